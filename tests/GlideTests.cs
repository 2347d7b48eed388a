/*
 * Drives the glider through whole flights by pressing inputs frame by frame and then checking the
 * player's speed, stamina, animator and spawned objects. Every test starts from a fresh world. Any
 * static config value a test changes is put back in a finally block, so later tests see the
 * defaults. World.ClonesAfter captures only the objects created during the action it wraps. This
 * lets each check on sounds and effects look at that one step alone.
 */
using System;
using System.Linq;
using IBelieveICanFly.Patches;
using UnityEngine;
using Xunit;
using Config = IBelieveICanFly.Registration.Config;

/// <summary>Gliding: opening, flight, closing, hold mode and effects.</summary>
public class GlideTests
{
    private static Player Player => World.Player;

    /// <summary>
    /// xUnit creates a new instance for every test, so this constructor resets the world before
    /// each test.
    /// </summary>
    public GlideTests() => World.Reset();

    /// <summary>
    /// A closed glider shows up in three places, and all three must agree: the gliding flag, the
    /// animator's default controller and a missing wings visual.
    /// </summary>
    private static void AssertClosed()
    {
        Assert.False(GliderSystem.IsCurrentlyGliding());
        Assert.Equal("player_controller", Player.m_animator.runtimeAnimatorController.name);
        Assert.Null(World.Visual());
    }

    [Fact]
    public void JumpInTheAirOpensTheGliderWithControllerSoundAndWingsVisual()
    {
        // Only the flap sound clone is created by opening. The wings visual is checked separately
        // through World.Visual.
        GameObject[] spawned = World.ClonesAfter(() => World.Open());

        Assert.True(GliderSystem.IsCurrentlyGliding());
        Assert.Same(GliderSystem.GetGliderController(1), Player.m_animator.runtimeAnimatorController);
        Assert.True(Player.m_animator.GetBool("start_gliding"));
        Assert.Equal(new[] { "sfx_flap_glider_Ygg(Clone)" }, spawned.Select(g => g.name));
        Transform visual = World.Visual();
        Assert.Equal("VisualGlider_DragonWings_Ygg", visual.name);
        // The wings hang from a parent offset 0.3 up and 0.7 forward. They are turned 10° in pitch
        // and 160° in yaw, and shrunk to 0.3 scale.
        World.Near(new Vector3(0f, 0.3f, 0.7f), visual.parent.localPosition);
        World.Near(new Vector3(10f, 160f, 0f), visual.localRotation.eulerAngles);
        World.Near(Vector3.one * 0.3f, visual.localScale);
        Assert.NotNull(visual.GetComponent<MeshRenderer>());
    }

    [Fact]
    public void EachConditionRefusesTheOpening()
    {
        var cases = new (string why, Action setup)[]
        {
            ("too low", () => World.Airborne(height: 2f)),
            ("on the ground", () => World.Airborne(height: 0f)),
            ("in water", () => { World.Airborne(); Player.m_waterLevel = 100f; }),
            ("too little stamina", () => { World.Airborne(); Player.m_stamina = 9f; }),
            ("no glider", () => World.Airborne(null)),
            ("rising", () => { World.Airborne(); Player.m_body.linearVelocity = new Vector3(0f, 3f, 0f); }),
            ("slot not allowed", () => { World.Airborne(); Config.Wings1CheckShoulder.Value = false; }),
        };
        try
        {
            foreach (var (why, setup) in cases)
            {
                // Each setup changes the shared player, so the world is reset before every case.
                // Otherwise a leftover value from the previous case could be what blocks the
                // opening.
                World.Reset();
                setup();
                // A single Jump frame is the same input that opens the glider in the passing test.
                Host.Frame(0.02f, "Jump");
                Assert.False(GliderSystem.IsCurrentlyGliding(), why);
                Assert.Equal("player_controller", Player.m_animator.runtimeAnimatorController.name);
            }
        }
        finally
        {
            // The shoulder check is a static setting, so it is restored even if an assertion
            // fails.
            Config.Wings1CheckShoulder.Value = true;
        }
    }

    [Fact]
    public void FlightBlendsToForwardSpeedAndDescentDrainsStaminaAndResetsFallAltitude()
    {
        // The activation speed is faster than the descent: it holds only for the opening.
        Config.Wings1MinActivationFallSpeed.Value = -3f;
        try
        {
            World.Open();
            World.Frames(100);

            Assert.True(GliderSystem.IsCurrentlyGliding());
            // After 100 frames the speed has settled at set 1's forward speed of 10 and a descent
            // of 2.5. A fall of 2.5 is slower than the -3 activation threshold, so that threshold
            // no longer applies once the glide is open.
            World.Near(new Vector3(0f, -2.5f, 10f), Player.m_body.linearVelocity);
            // Stamina drains 3 per second: 100 frames × 0.02 s × 3 = 6, so 100 becomes 94.
            Assert.Equal(100f - 3f * 100 * 0.02f, Player.GetStamina(), 2);
            // The highest air altitude keeps following the current height, within 0.1. Landing
            // therefore counts only a short fall.
            Assert.InRange(Player.m_maxAirAltitude, Player.transform.position.y, Player.transform.position.y + 0.1f);
            Assert.Equal(0f, Player.m_lastGroundTouch);
        }
        finally
        {
            Config.Wings1MinActivationFallSpeed.Value = -0.5f;
        }
    }

    [Fact]
    public void ForwardDivesBackwardSlowsAndTheGroundCushionsTheDescent()
    {
        World.Open();
        World.Frames(60, "Forward");
        // Holding Forward scales the settled speeds to 12.5 forward (10 × 1.25) and 3.75 down (2.5
        // × 1.5). The body pitches 25° nose-down.
        World.Near(new Vector3(0f, -3.75f, 12.5f), Player.m_body.linearVelocity);
        Assert.Equal(25f, Player.transform.rotation.eulerAngles.x, 0);
        World.Frames(60, "Backward");
        // Holding Backward brings the speeds to 4.5 forward (10 × 0.45) and 1.25 down (2.5 × 0.5).
        World.Near(new Vector3(0f, -1.25f, 4.5f), Player.m_body.linearVelocity);

        // The player is moved 2 units up, which is close enough to the ground to trigger the
        // cushion.
        Player.transform.position = new Vector3(0f, 2f, 0f);
        World.Frames(40);
        // Near the ground the descent eases to 0.7 per second.
        Assert.Equal(-0.7f, Player.m_body.linearVelocity.y, 2);
    }

    [Fact]
    public void WhileGlidingInputIsZeroedAndTheFlyingUpdateIsReplaced()
    {
        World.Open();
        Host.Frame(0.02f, "Forward", "Attack", "Block", "Run");

        // While gliding, movement, attack, block and run inputs are cleared every frame, so the
        // pressed keys have no effect.
        Assert.Equal(Vector3.zero, Player.m_moveDir);
        Assert.False(Player.m_attack || Player.m_attackHold || Player.m_block || Player.m_blockHold || Player.m_run);
        // Gravity stays off because the glide sets the vertical speed itself.
        Assert.False(Player.m_body.useGravity);
        World.Near(Vector3.forward, Player.m_eye.rotation * Vector3.forward);
    }

    [Fact]
    public void HeadingTurnsTowardTheCameraAndTheBodyBanksIntoTheTurn()
    {
        World.Open();
        // The camera is turned 90° to the right. The heading then follows it over the next frames.
        GameCamera.instance.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        World.Frames(5);
        float roll = Player.transform.rotation.eulerAngles.z;
        // Unity reports a negative roll as an angle between 180° and 360°. A value in that range
        // means the body leans into the right turn.
        Assert.InRange(roll, 180f, 359f);
        World.Frames(150);

        // After 155 frames the forward speed of 10 points fully along +x, and the descent is still
        // 2.5.
        World.Near(new Vector3(10f, -2.5f, 0f), Player.m_body.linearVelocity);
        Assert.Equal(90f, Player.transform.rotation.eulerAngles.y, 0);
        World.Near(Vector3.right, Player.m_eye.rotation * Vector3.forward);
    }

    [Fact]
    public void JumpAgainLandingAndEmptyStaminaEachCloseTheGlider()
    {
        World.Open();
        Host.Frame(0.02f);
        // A second Jump in toggle mode closes the glider. The frame before it lets go of the Jump
        // that opened it, and closing plays the flap sound again.
        GameObject[] spawned = World.ClonesAfter(() => Host.Frame(0.02f, "Jump"));
        AssertClosed();
        Assert.Equal(new[] { "sfx_flap_glider_Ygg(Clone)" }, spawned.Select(g => g.name));
        Assert.True(Player.m_body.useGravity || !Player.IsOnGround());

        World.Reset();
        World.Open();
        // 1500 frames is 30 s, enough to descend from the starting height and land.
        World.Frames(1500);
        Assert.True(Player.IsOnGround());
        AssertClosed();
        // Landing after a long glide does no fall damage, because the fall altitude was kept
        // current.
        Assert.Equal(100f, Player.m_health);

        World.Reset();
        World.Open();
        // One frame drains 0.06 stamina (3 × 0.02), which empties the 0.01 left and closes the
        // glider.
        Player.m_stamina = 0.01f;
        Host.Frame(0.02f);
        AssertClosed();
    }

    [Fact]
    public void InHoldModeTheGlideLastsWhileJumpIsHeld()
    {
        // With toggle mode off, the glide lasts only as long as Jump is held. The first frame
        // without Jump closes it.
        Config.ToggleMode.Value = false;
        try
        {
            World.Open();
            World.Frames(20, "Jump");
            Assert.True(GliderSystem.IsCurrentlyGliding());
            Host.Frame(0.02f);
            AssertClosed();
        }
        finally
        {
            Config.ToggleMode.Value = true;
        }
    }

    [Fact]
    public void EffectsSpawnAtTheConfiguredPositionAndScaleAndTheLoopIsReplaced()
    {
        const string glider = "Glider_Gjall_Fader_BackPack_Ygg";
        // This glider uses wings set 5, whose effect settings are switched on here and reset in
        // finally.
        Config.Wings5VFX.Value = true;
        Config.Wings5VFXScale.Value = 2f;
        try
        {
            GameObject[] spawned = World.ClonesAfter(() => World.Open(glider));
            GameObject start = spawned.Single(g => g.name == "vfx_GjallFuelBurst_Ygg(Clone)");
            GameObject loop = spawned.Single(g => g.name == "vfx_GjallFuelBurst_Ygg2(Clone)");
            // The Root position puts the burst at the player's root height of 50. Its scale
            // follows the configured 2.
            World.Near(new Vector3(0f, 50f, 0f), start.transform.position);
            World.Near(Vector3.one * 2f, start.transform.localScale);

            Host.Frame(0.02f);
            GameObject[] stopped = World.ClonesAfter(() => Host.Frame(0.02f, "Jump"));
            Assert.Contains(stopped, g => g.name == "vfx_odin_despawn(Clone)");
            // A destroyed Unity object compares as false. So this asserts that closing removed the
            // loop effect and spawned the despawn effect.
            Assert.False(loop);

            Config.Wings5VFXPosition.Value = "Middle";
            World.Reset();
            start = World.ClonesAfter(() => World.Open(glider)).Single(g => g.name == "vfx_GjallFuelBurst_Ygg(Clone)");
            // Middle raises the spawn point 1 unit above the root, to 51.
            World.Near(new Vector3(0f, 51f, 0f), start.transform.position);

            (Config.Wings5VFXPosition.Value, Config.Wings5VFXCustomX.Value, Config.Wings5VFXCustomZ.Value) = ("Custom", 0.5f, 2f);
            World.Reset();
            start = World.ClonesAfter(() => World.Open(glider)).Single(g => g.name == "vfx_GjallFuelBurst_Ygg(Clone)");
            // Custom adds the X and Z offsets, 0.5 and 2, on top of the middle height of 51.
            World.Near(new Vector3(0.5f, 51f, 2f), start.transform.position);

            loop = World.Clones().Single(g => g.name == "vfx_GjallFuelBurst_Ygg2(Clone)");
            // Spawning the looping effect again destroys the old loop first, so exactly one copy
            // remains.
            GliderSystem.SpawnVFX(Player, "vfx_GjallFuelBurst_Ygg2", true);
            Assert.False(loop);
            Assert.Single(World.Clones(), g => g.name == "vfx_GjallFuelBurst_Ygg2(Clone)");
        }
        finally
        {
            Config.Wings5VFX.Value = false;
            Config.Wings5VFXScale.Value = 1f;
            (Config.Wings5VFXPosition.Value, Config.Wings5VFXCustomX.Value, Config.Wings5VFXCustomZ.Value) = ("Root", 0f, 0f);
        }
    }

    [Fact]
    public void TheLoopSoundIsReplacedNotStacked()
    {
        World.Open("Glider_BackPack_BlackDragon_Ygg");
        // The most recent flap clone is the looping sound started by opening.
        GameObject loop = World.Clones().Last(g => g.name == "sfx_flap_glider_Ygg(Clone)");
        GameObject[] spawned = World.ClonesAfter(() => GliderSystem.PlaySoundEffect(Player, "sfx_gliding_glider_Ygg", true));

        // Playing a new looping sound destroys the previous loop instead of stacking a second one.
        Assert.False(loop);
        Assert.Equal(new[] { "sfx_gliding_glider_Ygg(Clone)" }, spawned.Select(g => g.name));
        Host.Frame(0.02f);
        Host.Frame(0.02f, "Jump");
        // Closing the glider also destroys the looping sound that is playing.
        Assert.False(spawned[0]);
    }
}
