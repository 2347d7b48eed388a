// The example: `dotnet run --project example [ITEM]`. The host loads the plug-in, then shows the
// settings, the items it registered, and a glide with the given glider.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Starts the host with a settings folder under the working directory, prints the settings file and
// each registered item whose name contains _Ygg with its recipe or drops, then flies the local
// player through a glide with the chosen glider by feeding held buttons frame by frame. A remote
// player then gets its ZDO flags flipped, and the sound routing, two log messages, object removal
// with null and destroyed entries, the compendium and the unload follow. The Watcher prints what
// changed after each step.
string gliderName = args.Length > 0 ? args[0] : "Glider_BackPack_Ygg";
Host.Start(Path.Combine(Environment.CurrentDirectory, "BepInEx", "config"));

Console.WriteLine($"settings file: {Host.Plugin.Config.ConfigFilePath} ({Host.ConfigEntryLines().Count()} entries)");
foreach (GameObject prefab in ObjectDB.instance.m_items.Where(p => p.name.Contains("_Ygg")))
{
    ItemDrop.ItemData item = prefab.GetComponent<ItemDrop>().m_itemData;
    // Each recipe for the prefab becomes "amount at station from n item, ..."; several recipes are
    // joined with "; ".
    string made = string.Join("; ", ObjectDB.instance.m_recipes.Where(r => r.m_item.gameObject == prefab).Select(r =>
        $"{r.m_amount} at {r.m_craftingStation.name} from " + string.Join(", ", r.m_resources.Select(q => $"{q.m_amount} {q.m_resItem.name}"))));
    // Drops are found by scanning every scene prefab's CharacterDrop components for entries that
    // point at this prefab; P0 prints the chance as a whole percentage, so 0.5 shows as 50 %.
    string drops = string.Join("; ", ZNetScene.instance.m_prefabs.SelectMany(p => p.GetComponents<CharacterDrop>().SelectMany(d => d.m_drops
        .Where(drop => drop.m_prefab == prefab).Select(drop => $"drops from {p.name} ({drop.m_chance:P0}, {drop.m_amountMin}-{drop.m_amountMax})"))));
    // A recipe wins over drops; an item with neither reads "not crafted".
    Console.WriteLine($"item {prefab.name}: \"{item.m_shared.m_name}\" - {item.m_shared.m_description} | {(made.Length > 0 ? "crafted " + made : drops.Length > 0 ? drops : "not crafted")}");
}

// A glide: the glider worn on the shoulder, high above the terrain and falling.
Player player = Host.LocalPlayer;
// Read once here; Flying and the messages below choose between the two ways of opening the glider
// by this value.
bool toggle = IBelieveICanFly.Registration.Config.ToggleMode.Value;
Host.Equip(player, gliderName);
player.transform.position = new Vector3(0f, 30f, 0f);
Console.WriteLine($"\n{gliderName} worn on the shoulder at 30 m; {(toggle ? "toggle mode: Jump opens and closes" : "hold mode: the glide lasts while Jump is held")}");
Watcher watcher = new();
float clock = 0f;

void Run(float seconds, string what, params string[] held)
{
    Console.WriteLine($"-- {what}");
    bool airborne = !player.IsOnGround();
    // At least one 0.02 s frame always runs, so Run(0.02f) is a single frame and a 1.5 s run is
    // about 75 frames.
    for (int frame = 0; frame < Mathf.Max(1f, seconds / 0.02f); frame++)
    {
        Host.Frame(0.02f, held);
        clock += 0.02f;
        // A landing counts only if the player was airborne when the run began, is now on the
        // ground and is no longer gliding; the run then stops early.
        bool landed = airborne && player.IsOnGround() && !IBelieveICanFly.Patches.GliderSystem.IsCurrentlyGliding();
        // A flight sample every 25th frame (every 0.5 s) and on landing; change lines can print on
        // any frame.
        watcher.Report(clock, frame % 25 == 24 || landed);
        if (landed)
            return;
    }
}

// In hold mode the glide needs Jump held on every frame, so Jump is added; in toggle mode the
// buttons pass through unchanged.
string[] Flying(params string[] held) => toggle ? held : held.Append("Jump").ToArray();
Run(0.5f, "falling");
Run(0.02f, "Jump pressed", "Jump");
Run(1.5f, "gliding", Flying());
Run(1.5f, "gliding with Forward held", Flying("Forward"));
GameCamera.instance.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
Run(1.5f, "gliding, the camera turned to the east", Flying());
// In toggle mode the frames before held no Jump, so this is a fresh press; in hold mode the empty
// list releases Jump.
Run(0.02f, toggle ? "Jump pressed again" : "Jump released", toggle ? new[] { "Jump" } : new string[0]);
Run(0.5f, "falling");
Run(0.02f, "Jump pressed", "Jump");
Run(30f, "gliding down to the ground", Flying());
Host.Frame(0.02f); // the character step after the landing applies the fall
clock += 0.02f;
Console.WriteLine($"landed, health {player.m_health:F0} of 100");

// A remote player: its client writes its gliding flag and wings index to its ZDO.
Player remote = Host.CreatePlayer("Remote", new Vector3(5f, 0f, 5f));
// Reports once so the remote player's first values are recorded; only later changes to them print
// as "before -> after".
watcher.Report(clock, false);
void RemoteSays(bool gliding, string what)
{
    // Writes the same keys the Watcher reads; the wings index stays 2 in all three calls, and only
    // the gliding flag changes.
    remote.m_nview.GetZDO().Set("IBelieveICanFly_Gliding", gliding);
    remote.m_nview.GetZDO().Set("IBelieveICanFly_WingsIndex", 2);
    // No buttons are held, so the local player stays where it landed while the remote player's
    // state is watched.
    Run(1f, what);
}
RemoteSays(true, "the remote player's ZDO says gliding with wings 2");
RemoteSays(false, "the remote player's ZDO says not gliding");
RemoteSays(true, "the remote player's ZDO says gliding again");

Console.WriteLine("\n-- the audio manager woke: the bundle's sounds go to its SFX group");
foreach (GameObject prefab in IBelieveICanFly.IBelieveICanFlyPlugin.GetAssetBundle("ibelieveicanfly").LoadAllAssets<GameObject>().Where(p => p.GetComponent<AudioSource>()))
    Console.WriteLine($"{prefab.name}: {prefab.GetComponent<AudioSource>().outputAudioMixerGroup?.name}");

Console.WriteLine("\n-- the game logs two messages; the one with a PlatformUserID is dropped");
Debug.Log("Player connected, PlatformUserID Steam_0000");
Debug.Log("Player connected");

Console.WriteLine("\n-- the scene removes objects out of range, with a null ZDO in its list and a destroyed view in its map");
// A clone of a bundle prefab with a ZNetView, which puts its view in the scene's map under a new
// ZDO, then is destroyed so that entry holds a destroyed view.
ZNetView dead = UnityEngine.Object.Instantiate(IBelieveICanFly.IBelieveICanFlyPlugin.GetAssetBundle("ibelieveicanfly").LoadAsset<GameObject>("sfx_flap_glider_Ygg")).GetComponent<ZNetView>();
UnityEngine.Object.Destroy(dead.gameObject);
int before = ZNetScene.instance.m_instances.Count;
// Every current key plus a null is passed as near, and a lone null as distant, so by its key alone
// no entry is out of range.
ZNetScene.instance.RemoveObjects(ZNetScene.instance.m_instances.Keys.Append(null).ToList(), new System.Collections.Generic.List<ZDO> { null });
Console.WriteLine($"instances: {before} -> {ZNetScene.instance.m_instances.Count} (the destroyed view's entry dropped)");

Console.WriteLine("\n-- the local player's compendium");
foreach (var (title, text) in player.GetKnownTexts())
    Console.WriteLine($"{title}: {text.Split('\n')[0]} ...");

Console.WriteLine("\n-- the plug-in unloads");
// Destroying the component runs the plug-in's OnDestroy, which ends the glide state and removes
// the patches.
UnityEngine.Object.Destroy(Host.Plugin);
watcher.Report(clock, false);
Console.WriteLine($"glide state cleared: gliding {IBelieveICanFly.Patches.GliderSystem.IsCurrentlyGliding()}, original controller {IBelieveICanFly.Patches.GliderSystem.GetOriginalController()?.name ?? "none"}");
