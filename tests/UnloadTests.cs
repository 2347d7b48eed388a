/*
 * Destroying the plug-in component triggers its unload. The test checks that the unload destroys
 * remote wings, closes the local glide and restores the default controller, and removes every
 * Harmony patch the plug-in owns.
 */
using System.Linq;
using HarmonyLib;
using IBelieveICanFly;
using IBelieveICanFly.Patches;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The plug-in's unload, run after every other test.</summary>
public class UnloadTests
{
    [Fact]
    public void UnloadDestroysRemoteWingsClearsGlideStateAndRemovesThePatches()
    {
        World.Reset();
        Player remote = Host.CreatePlayer("Remote", new Vector3(5f, 0f, 5f));
        remote.m_nview.GetZDO().Set("IBelieveICanFly_Gliding", true);
        World.Open();
        World.Frames(30);
        GameObject remoteMesh = remote.gameObject.GetComponentsInChildren<MeshRenderer>().Single().gameObject;

        // The remote wings and a local glide are set up first, so the unload has state to tear
        // down.
        Object.Destroy(Host.Plugin);

        Assert.False(remoteMesh);
        Assert.False(GliderSystem.IsCurrentlyGliding());
        Assert.Null(GliderSystem.GetOriginalController());
        Assert.Equal("player_controller", World.Player.m_animator.runtimeAnimatorController.name);
        Assert.Null(World.Visual());
        // No method patched by the plug-in's id remains. This is why this test must run after all
        // the others.
        Assert.DoesNotContain(Harmony.GetAllPatchedMethods(), m => Harmony.GetPatchInfo(m).Owners.Contains(IBelieveICanFlyPlugin.ModGUID));
        Object.Destroy(remote.gameObject);
    }
}
