using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IBelieveICanFly.Patches;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// The tests share the plug-in, Harmony and the glide state: one start, no parallel runs, and the
// unload test last.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("UnloadLast", "Tests")]

public class UnloadLast : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
        testCollections.OrderBy(c => c.DisplayName.Contains("Unload"));
}

/// <summary>The host with the plug-in loaded once, from a settings file edited before the start.</summary>
public static class World
{
    public static readonly string ConfigDir = Path.Combine(Path.GetTempPath(), "ibicf-tests-" + Guid.NewGuid().ToString("N"));
    public static Player Player => Host.LocalPlayer;

    static World()
    {
        Directory.CreateDirectory(ConfigDir);
        File.WriteAllText(Path.Combine(ConfigDir, "IBelieveICanFly.cfg"), "[08.03 - Wings 7]\n02 - Max Forward Speed = 9.5\n");
        Host.Start(ConfigDir);
    }

    /// <summary>Lands the local player and ends any glide, with an empty inventory and full stamina.</summary>
    public static void Reset()
    {
        Time.time += 10f;
        Player.GetInventory().GetAllItems().ForEach(item => item.m_equipped = false);
        Player.GetInventory().GetAllItems().Clear();
        Player.transform.position = Vector3.zero;
        Player.transform.rotation = Quaternion.identity;
        Player.m_body.linearVelocity = Vector3.zero;
        Host.Frame(0.02f);
        Host.Frame(0.02f);
        Player.m_stamina = 100f;
        Player.m_health = 100f;
        Player.m_waterLevel = -10000f;
        GameCamera.instance.transform.rotation = Quaternion.identity;
        Assert.False(GliderSystem.IsCurrentlyGliding());
    }

    /// <summary>Wears the glider, high above the terrain and falling.</summary>
    public static ItemDrop.ItemData Airborne(string glider = "Glider_BackPack_Ygg", float height = 50f)
    {
        ItemDrop.ItemData item = glider == null ? null : Host.Equip(Player, glider);
        Player.transform.position = new Vector3(0f, height, 0f);
        Player.m_body.linearVelocity = new Vector3(0f, -5f, 0f);
        return item;
    }

    /// <summary>Airborne, then Jump pressed for one frame.</summary>
    public static void Open(string glider = "Glider_BackPack_Ygg", float height = 50f)
    {
        Airborne(glider, height);
        Host.Frame(0.02f, "Jump");
    }

    public static GameObject[] Clones() => UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name.EndsWith("(Clone)")).ToArray();

    public static GameObject[] ClonesAfter(Action action)
    {
        GameObject[] before = Clones();
        action();
        return Clones().Except(before).ToArray();
    }

    /// <summary>The wings visual on the local player's back, if any.</summary>
    public static Transform Visual() =>
        Player.transform.Cast<Transform>().FirstOrDefault(t => t.name == "GliderAttachPoint")?.Cast<Transform>().FirstOrDefault();

    public static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True((expected - actual).magnitude < 0.02f, $"expected {expected}, got {actual}");

    public static void Frames(int count, params string[] held)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(0.02f, held);
    }
}
