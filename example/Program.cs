// The example: `dotnet run --project example [ITEM]`. The host loads the plug-in, then shows the
// settings, the items it registered, and a glide with the given glider.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

string gliderName = args.Length > 0 ? args[0] : "Glider_BackPack_Ygg";
Host.Start(Path.Combine(Environment.CurrentDirectory, "BepInEx", "config"));

Console.WriteLine($"settings file: {Host.Plugin.Config.ConfigFilePath} ({Host.ConfigEntryLines().Count()} entries)");
foreach (GameObject prefab in ObjectDB.instance.m_items.Where(p => p.name.Contains("_Ygg")))
{
    ItemDrop.ItemData item = prefab.GetComponent<ItemDrop>().m_itemData;
    string made = string.Join("; ", ObjectDB.instance.m_recipes.Where(r => r.m_item.gameObject == prefab).Select(r =>
        $"{r.m_amount} at {r.m_craftingStation.name} from " + string.Join(", ", r.m_resources.Select(q => $"{q.m_amount} {q.m_resItem.name}"))));
    string drops = string.Join("; ", ZNetScene.instance.m_prefabs.SelectMany(p => p.GetComponents<CharacterDrop>().SelectMany(d => d.m_drops
        .Where(drop => drop.m_prefab == prefab).Select(drop => $"drops from {p.name} ({drop.m_chance:P0}, {drop.m_amountMin}-{drop.m_amountMax})"))));
    Console.WriteLine($"item {prefab.name}: \"{item.m_shared.m_name}\" - {item.m_shared.m_description} | {(made.Length > 0 ? "crafted " + made : drops.Length > 0 ? drops : "not crafted")}");
}
