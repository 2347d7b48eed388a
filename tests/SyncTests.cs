/*
 * Covers how gliding is shared between players and what the plug-in patches around it. The local
 * glide state and wings index are published as two ZDO keys. Remote players whose keys say they
 * are gliding get a wings mesh and the matching controller. Other tests cover the animator guard,
 * routing glider sounds to the effects mixer group, dropping log lines that hold a platform user
 * id, and null handling in scene clean-up. The compendium tests check the guide texts written into
 * the player's known texts, which are kept per session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IBelieveICanFly.Patches;
using UnityEngine;
using UnityEngine.Audio;
using ValheimGliders.Compendium;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Multiplayer sync, animator guard, audio routing, log filter, scene clean-up, compendium.</summary>
public class SyncTests
{
    private static Player Player => World.Player;

    public SyncTests() => World.Reset();

    /// <summary>
    /// Creates a second player and writes the two ZDO keys the plug-in reads for remote players.
    /// Index 2 selects gliding_controller2.
    /// </summary>
    private static Player Remote(bool gliding, int wingsIndex = 2)
    {
        Player remote = Host.CreatePlayer("Remote", new Vector3(5f, 0f, 5f));
        remote.m_nview.GetZDO().Set("IBelieveICanFly_Gliding", gliding);
        remote.m_nview.GetZDO().Set("IBelieveICanFly_WingsIndex", wingsIndex);
        return remote;
    }

    /// <summary>
    /// The remote wings sit under a child named RemoteGliderAttachPoint. The mesh is that child's
    /// first child, or null if either is missing.
    /// </summary>
    private static Transform RemoteMesh(Player remote) =>
        remote.transform.Cast<Transform>().FirstOrDefault(t => t.name == "RemoteGliderAttachPoint")?.Cast<Transform>().FirstOrDefault();

    [Fact]
    public void LocalGlidingIsWrittenToTheZdoOnlyWhenItChanges()
    {
        ZDO zdo = Player.m_nview.GetZDO();
        World.Open("Glider_BackPack_DragonModer_Ygg");
        Host.Frame(0.02f);
        Assert.True(zdo.GetBool("IBelieveICanFly_Gliding"));
        // The DragonModer glider belongs to wings set 2, so index 2 is published.
        Assert.Equal(2, zdo.GetInt("IBelieveICanFly_WingsIndex"));

        // The flag is changed behind the plug-in's back while it is still gliding. It stays false
        // over the next 10 frames because the plug-in writes only when its own state changes.
        zdo.Set("IBelieveICanFly_Gliding", false);
        World.Frames(10);
        Assert.False(zdo.GetBool("IBelieveICanFly_Gliding"));
        Host.Frame(0.02f, "Jump");
        Host.Frame(0.02f);
        Assert.False(zdo.GetBool("IBelieveICanFly_Gliding"));
        // After the glide has closed and false was written once, a planted true is likewise left
        // alone.
        zdo.Set("IBelieveICanFly_Gliding", true);
        World.Frames(10);
        Assert.True(zdo.GetBool("IBelieveICanFly_Gliding"));
    }

    [Fact]
    public void RemoteGlidingPlayerGetsWingsAndControllerUntilTheyStopOrLeave()
    {
        Player remote = Remote(true);
        try
        {
            World.Frames(30);
            Transform mesh = RemoteMesh(remote);
            Assert.Equal($"RemoteGliderMesh_{remote.m_nview.GetZDO().m_uid}", mesh.name);
            // The attach point sits at (0, -0.18, -0.15) on the remote player, with the mesh at
            // 0.3 scale. The mesh name carries the ZDO id, giving one name per remote player.
            World.Near(new Vector3(0f, -0.18f, -0.15f), mesh.parent.localPosition);
            World.Near(Vector3.one * 0.3f, mesh.localScale);
            Assert.NotNull(mesh.GetComponent<MeshRenderer>());
            Assert.Equal("gliding_controller2", remote.m_animator.runtimeAnimatorController.name);
            World.Frames(60);
            // The same mesh object stays in place across later frames rather than being rebuilt.
            Assert.Same(mesh, RemoteMesh(remote));

            remote.m_nview.GetZDO().Set("IBelieveICanFly_Gliding", false);
            World.Frames(30);
            // When the remote flag turns false, the mesh is destroyed and the remote animator gets
            // back player_controller.
            Assert.False(mesh);
            Assert.Null(RemoteMesh(remote));
            Assert.Equal("player_controller", remote.m_animator.runtimeAnimatorController.name);

            remote.m_nview.GetZDO().Set("IBelieveICanFly_Gliding", true);
            World.Frames(30);
            mesh = RemoteMesh(remote);
            // A player who leaves the player list also loses their wings on a later frame.
            Player.GetAllPlayers().Remove(remote);
            World.Frames(30);
            Assert.False(mesh);
        }
        finally
        {
            Object.Destroy(remote.gameObject);
        }
    }

    [Fact]
    public void WhileGlidingTheLocalAnimatorRefusesOtherControllers()
    {
        RuntimeAnimatorController other = new() { name = "emote_controller" };
        RuntimeAnimatorController original = Player.m_animator.runtimeAnimatorController;
        Player remote = Remote(false);
        try
        {
            World.Open();
            Player.m_animator.runtimeAnimatorController = other;
            Assert.Same(GliderSystem.GetGliderController(1), Player.m_animator.runtimeAnimatorController);
            remote.m_animator.runtimeAnimatorController = other;
            // The guard covers only the local player while it glides. A remote player's controller
            // changes freely.
            Assert.Same(other, remote.m_animator.runtimeAnimatorController);

            Host.Frame(0.02f);
            Host.Frame(0.02f, "Jump");
            Player.m_animator.runtimeAnimatorController = other;
            // After closing, the local animator accepts other controllers again.
            Assert.Same(other, Player.m_animator.runtimeAnimatorController);
        }
        finally
        {
            Object.Destroy(remote.gameObject);
            Player.m_animator.runtimeAnimatorController = original;
        }
    }

    [Fact]
    public void GliderSoundsAreRoutedToTheEffectsGroupOnWakeAndBeforeEachPlay()
    {
        AudioSource Source(string name, bool child = false)
        {
            GameObject root = new(name);
            if (!child)
                return root.AddComponent<AudioSource>();
            GameObject holder = new("Audio");
            holder.transform.SetParent(root.transform);
            return holder.AddComponent<AudioSource>();
        }

        // The sound lives on a child object. Only the root's name, with its "(Clone)" suffix,
        // identifies it as a glider sound.
        AudioSource play = Source("sfx_gliding_glider_Ygg(Clone)", child: true);
        play.Play();
        AudioSource oneShot = Source("sfx_flap_glider_Ygg");
        oneShot.PlayOneShot(new AudioClip());
        AudioSource oneShotScaled = Source("vfx_GjallFuelBurst_Ygg2");
        oneShotScaled.PlayOneShot(new AudioClip(), 0.5f);
        AudioSource other = Source("sfx_axe_hit");
        other.Play();
        // Play and both PlayOneShot overloads route glider sounds to the effects group. The axe
        // sound keeps no group.
        Assert.Equal(new AudioMixerGroup[] { Host.SfxGroup, Host.SfxGroup, Host.SfxGroup, null },
            new[] { play, oneShot, oneShotScaled, other }.Select(s => s.outputAudioMixerGroup));

        // The object is built inactive so that the ZNetView wakes only on SetActive(true), after
        // the AudioSource exists.
        GameObject woken = new("sfx_flap_glider_Ygg");
        woken.SetActive(false);
        AudioSource source = woken.AddComponent<AudioSource>();
        woken.AddComponent<ZNetView>();
        woken.SetActive(true);
        Assert.Same(Host.SfxGroup, source.outputAudioMixerGroup);
    }

    [Fact]
    public void TheAudioManagerRoutesTheBundlesSourcesToItsFirstSfxGroup()
    {
        AudioSource flap = ZNetScene.instance.GetPrefab("sfx_flap_glider_Ygg").GetComponent<AudioSource>();
        Assert.Same(Host.SfxGroup, flap.outputAudioMixerGroup);

        void Wake(AudioMixer mixer)
        {
            GameObject gameObject = new("_AudioMan");
            gameObject.SetActive(false);
            gameObject.AddComponent<AudioMan>().m_masterMixer = mixer;
            gameObject.SetActive(true);
        }

        AudioMixerGroup first = new() { name = "SFX" };
        try
        {
            // From Master, SFX and SFX Reverb, the group named SFX is chosen, and it is also
            // applied to the bundle's prefabs.
            Wake(new AudioMixer(new AudioMixerGroup { name = "Master" }, first, new AudioMixerGroup { name = "SFX Reverb" }));
            Assert.Same(first, flap.outputAudioMixerGroup);
            Assert.Same(first, ZNetScene.instance.GetPrefab("vfx_GjallFuelBurst_Ygg2").GetComponent<AudioSource>().outputAudioMixerGroup);
            // A mixer with no SFX group leaves the earlier routing untouched.
            Wake(new AudioMixer(new AudioMixerGroup { name = "Music" }));
            Assert.Same(first, flap.outputAudioMixerGroup);
        }
        finally
        {
            // The game's own mixer is woken again so that later tests see Host.SfxGroup.
            Wake(Host.MasterMixer);
        }
    }

    [Fact]
    public void LogMessagesWithAPlatformUserIdAreDropped()
    {
        TextWriter console = Console.Out;
        StringWriter captured = new();
        Console.SetOut(captured);
        try
        {
            Debug.Log("Got PlatformUserID 1234");
            Debug.Log("Player connected");
            Debug.Log(null);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Only the line with a platform user id is dropped. Logging null still writes an empty
        // line.
        Assert.Equal("Player connected" + Environment.NewLine + Environment.NewLine, captured.ToString());
    }

    [Fact]
    public void RemoveObjectsStripsNullsAndDeadViewsAndSkipsOnNullInput()
    {
        ZNetScene scene = ZNetScene.instance;
        GameObject far = new("far");
        ZDO farZdo = far.AddComponent<ZNetView>().GetZDO();
        GameObject dead = new("dead");
        ZDO deadZdo = dead.AddComponent<ZNetView>().GetZDO();
        Object.Destroy(dead.GetComponent<ZNetView>());

        // With a null first list, the method does nothing: the far object survives and the dead
        // view stays registered.
        scene.RemoveObjects(null, new List<ZDO>());
        Assert.True(far);
        Assert.True(scene.m_instances.ContainsKey(deadZdo));

        // Every instance except far is kept near, plus a null entry. The distant list holds only
        // nulls.
        List<ZDO> near = scene.m_instances.Keys.Where(z => z != farZdo).Append(null).ToList();
        List<ZDO> distant = new() { null, null };
        scene.RemoveObjects(near, distant);

        // Nulls are removed from both lists in place. The view whose ZNetView was destroyed leaves
        // the instances. Far, which was left out of the near list, is destroyed while the player
        // remains.
        Assert.DoesNotContain(null, near);
        Assert.Empty(distant);
        Assert.False(scene.m_instances.ContainsKey(deadZdo));
        Assert.False(far);
        Assert.True(Player);
    }

    [Fact]
    public void CompendiumEntriesAreAddedOnceRefreshedAndAddedAgainAfterClearingTheCache()
    {
        Dictionary<string, string> texts = Player.GetKnownTexts();
        Assert.StartsWith("<color=#FFB81F>STARTING A GLIDE</color>", texts["Valheim Gliders Guide"]);
        Assert.StartsWith("<color=#FFB81F>HOW TO USE</color>", texts["Glider Controls"]);

        texts.Remove("Valheim Gliders Guide");
        texts["Glider Controls"] = "old text";
        Host.Frame(0.02f);
        // Within a session, the entries are added only once. A removed entry is not restored and
        // an edited one is not refreshed.
        Assert.False(texts.ContainsKey("Valheim Gliders Guide"));
        Assert.Equal("old text", texts["Glider Controls"]);

        // Clearing the session cache makes the next frame add both entries again and rewrite the
        // stale text.
        ValheimGlidersCompendium.ClearSessionCache();
        Host.Frame(0.02f);
        Assert.StartsWith("<color=#FFB81F>STARTING A GLIDE</color>", texts["Valheim Gliders Guide"]);
        Assert.StartsWith("<color=#FFB81F>HOW TO USE</color>", texts["Glider Controls"]);
        Assert.Equal(2, texts.Count);

        Player other = Host.CreatePlayer("Other", Vector3.zero);
        Player.m_localPlayer = other;
        try
        {
            Host.Frame(0.02f);
            // A new local player gets both entries on the next frame.
            Assert.Equal(new[] { "Valheim Gliders Guide", "Glider Controls" }, other.GetKnownTexts().Keys);
        }
        finally
        {
            Player.m_localPlayer = Player;
            Object.Destroy(other.gameObject);
        }
    }
}
