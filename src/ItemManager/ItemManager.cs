/*
 * Registers items from asset bundles embedded in the assembly and wires them into the game when
 * its databases wake. Creating an Item loads its prefab through PrefabManager, which caches each
 * bundle and queues the prefab. A prefix on ZNetScene.Awake adds the queued prefabs before the
 * scene indexes them, and a postfix there adds drops to creature prefabs. A postfix on
 * ObjectDB.Awake fills in names and descriptions, adds the items and builds their recipes, so
 * items and their settings must exist before both wake.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;

namespace ItemManager;

public enum CraftingTable
{
	/// <summary>
	/// The attribute names the station prefab that recipes look up; Custom has none and takes its
	/// name from CraftingStationConfig.custom.
	/// </summary>
	[InternalName("piece_workbench")] Workbench,
	[InternalName("blackforge")] BlackForge,
	Custom,
}

public enum Trader
{
	None,
}

public class Requirement
{
	public string itemName = "";
	public int amount = 1;
	/// <summary>
	/// When set, its value replaces amount, read when the object database wakes.
	/// </summary>
	public ConfigEntry<int>? amountConfig;
	public int quality = 0;
}

public class CraftingStationConfig
{
	public CraftingTable Table = CraftingTable.Workbench;
	public int level = 1;
	public string? custom = null;
}

public class DropTarget
{
	public string creature = null!;
	public int min;
	public int max;
	public float chance;
	public bool levelMultiplier = true;
}

/// <summary>
/// A display text of an item; the English text is what the item shows.
/// </summary>
[PublicAPI]
public class LocalizeKey
{
	/// <summary>
	/// Empty until English is called; the ObjectDB postfix copies it into the item's shared name or
	/// description.
	/// </summary>
	public string EnglishText { get; private set; } = "";

	public LocalizeKey English(string text)
	{
		EnglishText = text;
		return this;
	}
}

/// <summary>
/// An item from an asset bundle: its prefab joins the scene's prefabs, and when the object
/// database wakes it joins the items, with its name, description, recipes and drops.
/// </summary>
[PublicAPI]
public class Item
{
	private static readonly List<Item> registeredItems = new();

	public readonly GameObject Prefab;
	public readonly LocalizeKey Name = new();
	public readonly LocalizeKey Description = new();
	private readonly ItemRecipe recipe = new();
	public RequiredResourceList RequiredItems => recipe.RequiredItems;
	public CraftingStationList Crafting => recipe.Crafting;
	public int CraftAmount
	{
		get => recipe.CraftAmount;
		set => recipe.CraftAmount = value;
	}
	public readonly DropTargets DropsFrom = new();

	public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
	{
		Prefab = PrefabManager.RegisterPrefab(assetBundleFileName, prefabName, folderName);
		registeredItems.Add(this);
	}

	[HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
	internal static class Patch_ObjectDB_Awake
	{
		[HarmonyPostfix]
		[UsedImplicitly]
		private static void Postfix(ObjectDB __instance)
		{
			// Every item joins the object database before any recipe is built, so one registered
			// item can be an ingredient of another whatever their order.
			foreach (Item item in registeredItems)
			{
				ItemDrop.ItemData itemData = item.Prefab.GetComponent<ItemDrop>().m_itemData;
				itemData.m_dropPrefab = item.Prefab;
				itemData.m_shared.m_name = item.Name.EnglishText;
				itemData.m_shared.m_description = item.Description.EnglishText;
				__instance.m_items.Add(item.Prefab);
			}

			foreach (Item item in registeredItems)
			{
				// One recipe per station, numbered by its place in the list: Recipe_<prefab>_0,
				// Recipe_<prefab>_1.
				__instance.m_recipes.AddRange(item.recipe.Crafting.Stations.Select((station, i) => item.CreateRecipe(__instance, station, i)));
			}
		}
	}

	private Recipe CreateRecipe(ObjectDB objectDB, CraftingStationConfig station, int index)
	{
		Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
		recipe.name = $"Recipe_{Prefab.name}_{index}";
		recipe.m_item = Prefab.GetComponent<ItemDrop>();
		recipe.m_amount = CraftAmount;
		recipe.m_minStationLevel = station.level;
		string stationName = station.Table == CraftingTable.Custom ? station.custom! : InternalNameOf(station.Table);
		// The station is looked up by prefab name in the scene, so a missing scene or an unknown
		// name leaves the recipe without a station.
		recipe.m_craftingStation = ZNetScene.instance?.GetPrefab(stationName)?.GetComponent<CraftingStation>();
		// Ingredients are found by prefab name in this object database; an unknown name gives a
		// requirement with no item, and a configured amount wins over the fixed one.
		recipe.m_resources = RequiredItems.Requirements.Select(r => new Piece.Requirement
		{
			m_resItem = objectDB.GetItemPrefab(r.itemName)?.GetComponent<ItemDrop>(),
			m_amount = r.amountConfig?.Value ?? r.amount,
		}).ToArray();
		return recipe;
	}

	private static string InternalNameOf(CraftingTable table) =>
		typeof(CraftingTable).GetMember(table.ToString())[0].GetCustomAttribute<InternalName>()!.internalName;

	[HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
	internal static class Patch_ZNetScene_Awake
	{
		[HarmonyPostfix]
		[UsedImplicitly]
		private static void Postfix(ZNetScene __instance)
		{
			foreach (Item item in registeredItems)
			{
				foreach (DropTarget drop in item.DropsFrom.Drops)
				{
					// An unknown creature, or one without a CharacterDrop, gets no drop.
					CharacterDrop? characterDrop = __instance.GetPrefab(drop.creature)?.GetComponent<CharacterDrop>();
					characterDrop?.m_drops.Add(new CharacterDrop.Drop
					{
						m_prefab = item.Prefab,
						m_amountMin = drop.min,
						m_amountMax = drop.max,
						m_chance = drop.chance,
						m_levelMultiplier = drop.levelMultiplier,
					});
				}
			}
		}
	}
}

/// <summary>
/// Loads asset bundles embedded in this assembly (each once) and adds the registered prefabs to
/// the scene's prefabs when it wakes.
/// </summary>
[PublicAPI]
public static class PrefabManager
{
	private static readonly Dictionary<string, AssetBundle> bundleCache = new();
	private static readonly List<GameObject> prefabs = new();

	public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets")
	{
		// The key joins folder and file, for example assets.ibelieveicanfly; the manifest resource
		// is matched by its ending, and Single throws unless exactly one name matches.
		string resourceName = folderName + "." + assetBundleFileName;
		if (!bundleCache.TryGetValue(resourceName, out AssetBundle assets))
		{
			Assembly assembly = typeof(PrefabManager).Assembly;
			string resource = assembly.GetManifestResourceNames().Single(name => name.EndsWith(resourceName));
			assets = bundleCache[resourceName] = AssetBundle.LoadFromStream(assembly.GetManifestResourceStream(resource));
		}
		return assets;
	}

	public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, string folderName = "assets")
	{
		GameObject prefab = RegisterAssetBundle(assetBundleFileName, folderName).LoadAsset<GameObject>(prefabName);
		prefabs.Add(prefab);
		return prefab;
	}

	[HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
	internal static class Patch_ZNetScene_Awake
	{
		[HarmonyPrefix]
		[UsedImplicitly]
		private static void Prefix(ZNetScene __instance)
		{
			// Runs before the scene's Awake indexes its prefabs by name, so GetPrefab can find the
			// queued prefabs.
			__instance.m_prefabs.AddRange(prefabs);
		}
	}
}
