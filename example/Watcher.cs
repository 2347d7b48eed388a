// The example's report: one line per event it sees in the scene after a frame, and flight samples.
using System;
using System.Collections.Generic;
using System.Linq;
using IBelieveICanFly.Patches;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Keeps the last text of each watched value and prints a "before -&gt; after" line when it
/// changes. It also prints lines for cloned objects that appear or vanish between reports and, when
/// asked, a flight sample of the local player. Report reads global state: the glide flag, each
/// player's animator controller, glider visual and ZDO flags, and the local player's health. The
/// first report of a value only records it, so callers report once before the changes they want
/// printed.
/// </summary>
public class Watcher
{
    private readonly Dictionary<string, string> last = new();
    private HashSet<GameObject> spawned = new();

    public void Report(float clock, bool sample)
    {
        Player player = Host.LocalPlayer;
        Change("glider", GliderSystem.IsCurrentlyGliding() ? "open" : "closed", clock);
        foreach (Player each in Player.GetAllPlayers())
        {
            string who = each == player ? "" : $" of {each.name}";
            Change("controller" + who, each.m_animator.runtimeAnimatorController?.name, clock);
            Change("wings visual" + who, Visual(each), clock);
            ZDO zdo = each.m_nview.GetZDO();
            // A wings index of -1 marks a ZDO that never received one.
            Change("ZDO" + who, $"gliding {zdo.GetBool("IBelieveICanFly_Gliding")}, wings {zdo.GetInt("IBelieveICanFly_WingsIndex", -1)}", clock);
        }
        Change("health", player.m_health.ToString("F0"), clock);

        // Clones are found by the "(Clone)" name suffix and compared with the previous report's
        // set, so a clone made and destroyed between two reports is never printed.
        HashSet<GameObject> now = Object.FindObjectsOfType<GameObject>().Where(g => g.name.EndsWith("(Clone)")).ToHashSet();
        foreach (GameObject go in now.Except(spawned))
        {
            AudioSource source = go.GetComponent<AudioSource>();
            string audio = source ? $", sound routed to {source.outputAudioMixerGroup?.name ?? "no mixer group"}" : "";
            Console.WriteLine($"{clock,5:F2}s spawned {go.name} at {go.transform.position}, scale {go.transform.localScale.x:F2}{audio}");
        }
        foreach (GameObject go in spawned.Except(now))
            Console.WriteLine($"{clock,5:F2}s destroyed {go.name}");
        spawned = now;

        if (sample)
            Console.WriteLine($"{clock,5:F2}s   height {player.transform.position.y:F1} m, velocity {player.m_body.linearVelocity}, stamina {player.GetStamina():F1}, heading {player.transform.rotation.eulerAngles.y:F0}°");
    }

    private static string Visual(Player player)
    {
        // Only the player's direct children are searched; the attach point's first child is taken
        // as the wings mesh.
        Transform attach = player.transform.Cast<Transform>().FirstOrDefault(t => t.name.EndsWith("GliderAttachPoint"));
        if (attach == null || attach.childCount == 0)
            return "none";
        Transform mesh = attach.GetChild(0);
        return $"{mesh.name} on the back at {attach.localPosition}, rotation {mesh.localRotation.eulerAngles}, scale {mesh.localScale.x:F2}";
    }

    private void Change(string what, string value, float clock)
    {
        // A key seen for the first time prints nothing.
        if (last.TryGetValue(what, out string before) && before != value)
            Console.WriteLine($"{clock,5:F2}s {what}: {before} -> {value}");
        last[what] = value;
    }
}
