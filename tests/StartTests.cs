/*
 * Checks what the plug-in's start produces. It writes the settings file, loads the animator
 * controllers and applies the Harmony patches. It also checks the settings getters for each wings
 * set and how items match those sets. Last, it checks that items, recipes, a creature drop and
 * effect prefabs are registered into the game's object and scene databases. The config values are
 * static, so the item test restores the two it edits.
 */
using System.IO;
using System.Linq;
using HarmonyLib;
using IBelieveICanFly;
using IBelieveICanFly.Patches;
using UnityEngine;
using Xunit;
using Config = IBelieveICanFly.Registration.Config;

/// <summary>The start, the settings and the items.</summary>
public class StartTests
{
    public StartTests() => World.Reset();

    [Fact]
    public void StartWritesEverySettingLoadsControllersAndAppliesEveryPatch()
    {
        string[] lines = File.ReadAllLines(Host.Plugin.Config.ConfigFilePath);
        // The file holds 356 setting entries and 66 section headers, which is two plus 8 × 8.
        Assert.Equal(356, Host.ConfigEntryLines().Count());
        string[] sections = lines.Where(l => l.StartsWith("[")).ToArray();
        Assert.Equal(2 + 8 * 8, sections.Length);
        Assert.Contains("[02 - General Settings]", sections);
        Assert.Contains("[Glider Stamina]", sections);
        Assert.Contains("[09.08 - Wings 8]", sections);
        Assert.Contains("## Whether to enable or disable Wings 3. When enabled, this wings configuration will be active.", lines);

        Assert.Equal("gliding_controller2", GliderSystem.GetGliderController(2).name);
        Assert.Equal("gliding_controller3", GliderSystem.GetGliderController(3).name);
        // Wings set 8 has no numbered controller of its own, so it gets the default
        // gliding_controller.
        Assert.Equal("gliding_controller", GliderSystem.GetGliderController(8).name);

        var patched = new[]
        {
            AccessTools.Method(typeof(Player), "Update"), AccessTools.Method(typeof(Player), "SetControls"),
            AccessTools.Method(typeof(Character), "UpdateFlying"), AccessTools.PropertySetter(typeof(Animator), "runtimeAnimatorController"),
            AccessTools.Method(typeof(Debug), "Log"), AccessTools.Method(typeof(AudioMan), "Awake"), AccessTools.Method(typeof(ZNetScene), "Awake"),
            AccessTools.Method(typeof(ZNetScene), "RemoveObjects"), AccessTools.Method(typeof(ZNetView), "Awake"), AccessTools.Method(typeof(AudioSource), "Play"),
            AccessTools.Method(typeof(AudioSource), "PlayOneShot", new[] { typeof(AudioClip) }), AccessTools.Method(typeof(AudioSource), "PlayOneShot", new[] { typeof(AudioClip), typeof(float) }),
            AccessTools.Method(typeof(ObjectDB), "Awake"),
        };
        Assert.All(patched, method => Assert.Contains(IBelieveICanFlyPlugin.ModGUID, Harmony.GetPatchInfo(method).Owners));
        // Player.Update carries three postfixes from this plug-in, the only patched method here
        // expected to have more than one.
        Assert.Equal(3, Harmony.GetPatchInfo(patched[0]).Postfixes.Count);
    }

    [Fact]
    public void ValueEditedInTheSettingsFileIsReadAtTheStartAndKept()
    {
        Assert.Equal(9.5f, Config.GetWingsForwardSpeed(7));
        Assert.Contains("02 - Max Forward Speed = 9.5", File.ReadAllLines(Host.Plugin.Config.ConfigFilePath));
        // The file holds two Max Forward Speed entries. One was edited by hand to 9.5 and survives
        // the start. The other still has another set's default of 12.
        Assert.Contains("02 - Max Forward Speed = 12", File.ReadAllLines(Host.Plugin.Config.ConfigFilePath));
    }

    [Fact]
    public void GettersAnswerPerIndexAndFallBackOutsideOneToEight()
    {
        // Sets 1 and 2 return their own speeds of 10 and 12. Index 9 is outside 1 to 8 and gets
        // the fallback of 14.
        Assert.Equal(new[] { 10f, 12f, 14f }, new[] { Config.GetWingsForwardSpeed(1), Config.GetWingsForwardSpeed(2), Config.GetWingsForwardSpeed(9) });
        Assert.Equal("DragonWings_Ygg4", Config.GetWingsVisualPrefab(5));
        // Out of range, the visual prefab falls back to an empty name.
        Assert.Equal("", Config.GetWingsVisualPrefab(-1));
        Assert.Equal("vfx_GjallFuelBurst_Ygg2", Config.GetWingsLoopVFX(5));
        // The descent fallback at index 0 is -4. Outside 1 to 8, the right-hand check defaults to
        // true and the shoulder check to false.
        Assert.Equal(-4f, Config.GetWingsDescentSpeed(0));
        Assert.True(Config.GetWingsCheckRightHand(-1));
        Assert.False(Config.GetWingsCheckShoulder(-1));
        Assert.Equal(0.2f, Config.GetWingsScale(8));
    }

    [Fact]
    public void ItemMatchesSetsInOrderSkippingDisabledAndEmptyNames()
    {
        ItemDrop.ItemData Item(string prefab, string name) => new() { m_dropPrefab = new GameObject(prefab), m_shared = new() { m_name = name } };
        Assert.Equal((true, 1), Config.GetWingsConfigForItem(Item("Glider_BackPack_Ygg", "x")));
        // The display name matches by containment: "Big Glider_Pelt_Ygg cape" contains set 7's
        // item name.
        Assert.Equal((true, 7), Config.GetWingsConfigForItem(Item("Other", "Big Glider_Pelt_Ygg cape")));
        Assert.Equal((false, -1), Config.GetWingsConfigForItem(Item("Other", "Cape")));
        // A null item, or one that matches no set, gives (false, -1).
        Assert.Equal((false, -1), Config.GetWingsConfigForItem(null));
        Config.Wings1ItemName.Value = "Glider_Pelt_Ygg";
        try
        {
            // Set 1 now names the Pelt glider too, and wins over set 7 while it is enabled.
            Assert.Equal((true, 1), Config.GetWingsConfigForItem(Item("Glider_Pelt_Ygg", "x")));
            Config.Wings1Enabled.Value = false;
            // With set 1 disabled, the search moves on and set 7 matches. This shows the sets are
            // tried in order, 1 first.
            Assert.Equal((true, 7), Config.GetWingsConfigForItem(Item("Glider_Pelt_Ygg", "x")));
            Config.Wings1Enabled.Value = true;
            Config.Wings1ItemName.Value = "";
            // An empty item name matches nothing, so set 1 no longer claims the backpack glider.
            Assert.Equal((false, -1), Config.GetWingsConfigForItem(Item("Glider_BackPack_Ygg", "x")));
        }
        finally
        {
            Config.Wings1Enabled.Value = true;
            Config.Wings1ItemName.Value = "Glider_BackPack_Ygg";
        }
    }

    [Fact]
    public void ItemsRecipesDropAndEffectsAreRegisteredIntoTheGame()
    {
        GameObject[] items = ObjectDB.instance.m_items.Where(i => i.name.EndsWith("_Ygg") || i.name.StartsWith("DragonWings_Ygg")).ToArray();
        // 17 items carry the _Ygg suffix or the DragonWings_Ygg prefix.
        Assert.Equal(17, items.Length);
        ItemDrop.ItemData glider = ObjectDB.instance.GetItemPrefab("Glider_BackPack_Ygg").GetComponent<ItemDrop>().m_itemData;
        Assert.Equal(("Wolf Crystal Glider Bag", "Glider made from Glass Crystals, Wolfpelt and Fine Wood."), (glider.m_shared.m_name, glider.m_shared.m_description));
        Assert.Equal("Infused Gjall Balloon", ObjectDB.instance.GetItemPrefab("DragonWings_Ygg4").GetComponent<ItemDrop>().m_itemData.m_shared.m_name);

        Recipe black = Assert.Single(ObjectDB.instance.m_recipes, r => r.m_item.name == "Glider_BackPack_BlackDragon_Ygg");
        Assert.Equal(("blackforge", 0, 1), (black.m_craftingStation.name, black.m_minStationLevel, black.m_amount));
        Assert.Equal(new[] { "1 Glider_BackPack_DragonModer_Ygg", "10 FaderDrop", "1 TrophyFader" }, black.m_resources.Select(r => $"{r.m_amount} {r.m_resItem.name}"));
        Recipe pelt = Assert.Single(ObjectDB.instance.m_recipes, r => r.m_item.name == "Glider_Pelt_Ygg");
        Assert.Equal("piece_workbench", pelt.m_craftingStation.name);
        // Five recipes in all. The black dragon glider needs the DragonModer glider, 10 FaderDrop
        // and a TrophyFader at the black forge.
        Assert.Equal(5, ObjectDB.instance.m_recipes.Count);

        CharacterDrop.Drop drop = Assert.Single(ZNetScene.instance.GetPrefab("Dragon").GetComponent<CharacterDrop>().m_drops);
        // The Dragon drops the DragonModer glider with a 5% chance, always exactly one.
        Assert.Equal(("Glider_BackPack_DragonModer_Ygg", 0.05f, 1, 1), (drop.m_prefab.name, drop.m_chance, drop.m_amountMin, drop.m_amountMax));

        Assert.All(new[] { "sfx_flap_glider_Ygg", "sfx_gliding_glider_Ygg", "vfx_GjallFuelBurst_Ygg", "vfx_GjallFuelBurst_Ygg2", "DragonWings_Ygg" },
            name => Assert.NotNull(ZNetScene.instance.GetPrefab(name)));
        Shader Shader(string prefab) => ZNetScene.instance.GetPrefab(prefab).GetComponent<MeshRenderer>().sharedMaterials[0].shader;
        // Only some bundle prefabs are switched to the Standard shader. DragonWings_Ygg3 keeps its
        // own shader.
        Assert.Same(UnityEngine.Shader.Find("Standard"), Shader("DragonWings_Ygg4"));
        Assert.Same(UnityEngine.Shader.Find("Standard"), Shader("vfx_GjallFuelBurst_Ygg2"));
        Assert.NotSame(UnityEngine.Shader.Find("Standard"), Shader("DragonWings_Ygg3"));
    }
}
