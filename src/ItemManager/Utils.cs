/*
 * Plain data holders that describe an item's recipe inputs, crafting stations, trader listing and
 * creature drops. Each list class has Add helpers that append one entry to a public list, so
 * callers can fill these objects with simple calls or with collection initializers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Rendering;
using Object = UnityEngine.Object;

namespace ItemManager;

/// <summary>
/// Attribute whose only content is one string, fixed when the attribute is constructed.
/// </summary>
public class InternalName : Attribute
{
	public readonly string internalName;

	public InternalName(string internalName) => this.internalName = internalName;
}

[PublicAPI]
public class RequiredResourceList
{
	/// <summary>
	/// Fixed amount; quality defaults to 0 when omitted.
	/// </summary>
	public void Add(string itemName, int amount, int quality = 0) => Requirements.Add(new Requirement { itemName = itemName, amount = amount, quality = quality });
	/// <summary>
	/// Overload that stores a config entry in place of a fixed amount, so the amount can come from
	/// configuration.
	/// </summary>
	public void Add(string itemName, ConfigEntry<int> amountConfig, int quality = 0) => Requirements.Add(new Requirement { itemName = itemName, amountConfig = amountConfig, quality = quality });
	public readonly List<Requirement> Requirements = new();
	public bool Free = false;
}

[PublicAPI]
public class CraftingStationList
{
	public void Add(CraftingTable table, int level) => Stations.Add(new CraftingStationConfig { Table = table, level = level });
	/// <summary>
	/// A named custom station is always stored with CraftingTable.Custom, with the name kept in
	/// custom.
	/// </summary>
	public void Add(string customTable, int level) => Stations.Add(new CraftingStationConfig { Table = CraftingTable.Custom, level = level, custom = customTable });
	public readonly List<CraftingStationConfig> Stations = new();
}

[PublicAPI]
public class ItemRecipe
{
	public readonly RequiredResourceList RequiredItems = new();
	public readonly RequiredResourceList RequiredUpgradeItems = new();
	public readonly CraftingStationList Crafting = new();
	public int CraftAmount = 1;
	public bool RequireOnlyOneIngredient = false;
	public float QualityResultAmountMultiplier = 1;
	public ConfigEntryBase RecipeIsActive = null;
}

[PublicAPI]
public class Trade
{
	/// <summary>
	/// Defaults to Trader.None with price 0 and a stack of 1.
	/// </summary>
	public Trader Trader = ItemManager.Trader.None;
	public uint Price = 0;
	public uint Stack = 1;
	public string RequiredGlobalKey = null;
}

[PublicAPI]
public class DropTargets
{
	/// <summary>
	/// When max is omitted it takes the value of min; for example, Add("X", 0.5f, 2) records a drop
	/// with min 2 and max 2.
	/// </summary>
	public void Add(string creatureName, float chance, int min = 1, int? max = null, bool levelMultiplier = true)
	{
		Drops.Add(new DropTarget
		{
			creature = creatureName,
			chance = chance,
			min = min,
			max = max ?? min,
			levelMultiplier = levelMultiplier
		});
	}

	public readonly List<DropTarget> Drops = new();
}
