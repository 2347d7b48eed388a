/*
 * Registers the mod's glider and wing items and their effect prefabs through ItemManager, loading
 * the items from the asset bundle passed to RegisterAll. RegisterAll runs three steps in turn:
 * gliders with names, descriptions and a recipe or drop where one is set; wing items with names
 * and descriptions only; then sound and visual effect prefabs. Each created item is stored in a
 * static property so other code can reach it after registration. Several recipes consume an
 * earlier glider by its prefab name, forming upgrade chains, and three objects are queued for a
 * shader swap through PieceManager.MaterialReplacer.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace IBelieveICanFly.Registration
{
    /// <summary>
    /// Static holder for every item this mod creates; there is no instance state, so a second
    /// RegisterAll call would create the items again and overwrite these properties.
    /// </summary>
    public static class Item
    {
        /// <summary>
        /// These glider properties can only be set inside this class and stay null until
        /// RegisterAll has run, so any reader must run after registration.
        /// </summary>
        public static ItemManager.Item Glider_BackPack_Ygg { get; private set; }
        public static ItemManager.Item Glider_Pelt_Ygg { get; private set; }
        public static ItemManager.Item Glider_Gjall_BackPack_Ygg { get; private set; }
        public static ItemManager.Item Glider_Gjall_Fader_BackPack_Ygg { get; private set; }
        public static ItemManager.Item Glider_BackPack_DragonModer_Ygg { get; private set; }
        public static ItemManager.Item Glider_BackPack_BlackDragon_Ygg { get; private set; }
        public static ItemManager.Item Glider_BackPack_Dragon_Reward_Ygg { get; private set; }
        public static ItemManager.Item Glider_Troll_Ygg { get; private set; }
        public static ItemManager.Item Glider_BackPack_RedDragon_Ygg { get; private set; }

        /// <summary>
        /// Each WingN property holds the item whose prefab name ends in N minus one, with no suffix
        /// for the first.
        /// </summary>
        public static ItemManager.Item Wing1 { get; private set; }
        public static ItemManager.Item Wing2 { get; private set; }
        public static ItemManager.Item Wing3 { get; private set; }
        public static ItemManager.Item Wing4  { get; private set; }
        public static ItemManager.Item Wing5 { get; private set; }
        public static ItemManager.Item Wing6 { get; private set; }
        public static ItemManager.Item Wing7 { get; private set; }
        public static ItemManager.Item Wing8 { get; private set; }

        /// <summary>
        /// Single entry point; bundleName must name the bundle that holds the glider and wing
        /// prefabs under the "assets" folder, since every item constructor below loads from it.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            RegisterGliders(bundleName);
            RegisterWings(bundleName);
            RegisterFX(bundleName);            
        }

        /// <summary>
        /// Builds three upgrade chains: Deer Hide to Troll Hide to Wolf Crystal at the Workbench, a
        /// standalone Gjall balloon at the Black Forge, and a dropped Moder glider feeding the
        /// Black Dragon recipe.
        /// </summary>
        private static void RegisterGliders(string bundleName)
        {
            // Entry glider of the Workbench chain; it needs no other glider, only raw materials.
            Glider_Pelt_Ygg = new ItemManager.Item(bundleName, "Glider_Pelt_Ygg", "assets");
            Glider_Pelt_Ygg.Name.English("Deer Hide Glider");
            Glider_Pelt_Ygg.Description.English("A Glider made from Boar Leather, Deer Hide and Wood. *Jump while suspended in mid air to Activate*");
            Glider_Pelt_Ygg.Crafting.Add(ItemManager.CraftingTable.Workbench, 0);            
            Glider_Pelt_Ygg.RequiredItems.Add("DeerHide", 10);
            Glider_Pelt_Ygg.RequiredItems.Add("Resin", 10);
            Glider_Pelt_Ygg.RequiredItems.Add("LeatherScraps", 5);
            Glider_Pelt_Ygg.RequiredItems.Add("Wood", 10);
            Glider_Pelt_Ygg.CraftAmount = 1;

            // Upgrade step that uses up one Deer Hide glider, matched by its prefab name
            // "Glider_Pelt_Ygg".
            Glider_Troll_Ygg = new ItemManager.Item(bundleName, "Glider_Troll_Ygg", "assets");
            Glider_Troll_Ygg.Name.English("Troll Hide Glider");
            Glider_Troll_Ygg.Description.English("An Upgraded Glider made from Troll Hide and Core Wood.");
            Glider_Troll_Ygg.Crafting.Add(ItemManager.CraftingTable.Workbench, 0);
            Glider_Troll_Ygg.RequiredItems.Add("Glider_Pelt_Ygg", 1);
            Glider_Troll_Ygg.RequiredItems.Add("TrollHide", 10);
            Glider_Troll_Ygg.RequiredItems.Add("Resin", 10);
            Glider_Troll_Ygg.RequiredItems.Add("RoundLog", 5);
            Glider_Troll_Ygg.CraftAmount = 1;

            // Top of the Workbench chain; one Troll Hide glider is used up here. Worked through
            // the whole chain, a Wolf Crystal glider costs 30 Resin in total, 10 at each of the
            // three crafts.
            Glider_BackPack_Ygg = new ItemManager.Item(bundleName, "Glider_BackPack_Ygg", "assets");
            Glider_BackPack_Ygg.Name.English("Wolf Crystal Glider Bag");
            Glider_BackPack_Ygg.Description.English("Glider made from Glass Crystals, Wolfpelt and Fine Wood.");
            Glider_BackPack_Ygg.Crafting.Add(ItemManager.CraftingTable.Workbench, 0);
            Glider_BackPack_Ygg.RequiredItems.Add("WolfPelt", 5);
            Glider_BackPack_Ygg.RequiredItems.Add("Resin", 10);
            Glider_BackPack_Ygg.RequiredItems.Add("Crystal", 10);
            Glider_BackPack_Ygg.RequiredItems.Add("Glider_Troll_Ygg", 1);
            Glider_BackPack_Ygg.CraftAmount = 1;
            
            // Crafted at the Black Forge from raw materials alone, with no earlier glider
            // required, so it does not depend on the Workbench chain.
            Glider_Gjall_BackPack_Ygg = new ItemManager.Item(bundleName, "Glider_Gjall_BackPack_Ygg", "assets");
            Glider_Gjall_BackPack_Ygg.Name.English("Gjall Air Balloon");
            Glider_Gjall_BackPack_Ygg.Description.English("A Balloon Glider made from Gjall Trophy, Wisps and Yggdrassil Wood.");
            Glider_Gjall_BackPack_Ygg.Crafting.Add(ItemManager.CraftingTable.BlackForge, 0);
            Glider_Gjall_BackPack_Ygg.RequiredItems.Add("TrophyGjall", 1);
            Glider_Gjall_BackPack_Ygg.RequiredItems.Add("LinenThread", 5);
            Glider_Gjall_BackPack_Ygg.RequiredItems.Add("Wisp", 10);
            Glider_Gjall_BackPack_Ygg.RequiredItems.Add("YggdrasilWood", 5);
            Glider_Gjall_BackPack_Ygg.CraftAmount = 1;

            // Only a name and description are set here, so this glider gets no recipe and no drop.
            Glider_Gjall_Fader_BackPack_Ygg = new ItemManager.Item(bundleName, "Glider_Gjall_Fader_BackPack_Ygg", "assets");
            Glider_Gjall_Fader_BackPack_Ygg.Name.English("Infused Gjall Glider");
            Glider_Gjall_Fader_BackPack_Ygg.Description.English("Fader Infused Balloon Glider made from Gjall Trophy, Wisps and Yggdrassil Wood.");

            // Has no recipe; its only source is the drop entry for the creature prefab "Dragon",
            // which makes it the gate for the Black Dragon craft.
            Glider_BackPack_DragonModer_Ygg = new ItemManager.Item(bundleName, "Glider_BackPack_DragonModer_Ygg", "assets");
            Glider_BackPack_DragonModer_Ygg.Name.English("Silver Moder Glider Wings");
            Glider_BackPack_DragonModer_Ygg.Description.English("A Silver Dragon Glider Wing sack of Moder.");
            Glider_BackPack_DragonModer_Ygg.DropsFrom.Add("Dragon", 0.05f, 1, 1, true);
            
            // Uses up the dropped Moder glider, so the Black Dragon glider cannot be crafted until
            // that drop has been obtained.
            Glider_BackPack_BlackDragon_Ygg = new ItemManager.Item(bundleName, "Glider_BackPack_BlackDragon_Ygg", "assets");
            Glider_BackPack_BlackDragon_Ygg.Name.English("Black Dragon Glider Wings");
            Glider_BackPack_BlackDragon_Ygg.Description.English("A Dragon Glider back sack made from a special Black Dragon Wings.");
            Glider_BackPack_BlackDragon_Ygg.Crafting.Add(ItemManager.CraftingTable.BlackForge, 0);
            Glider_BackPack_BlackDragon_Ygg.RequiredItems.Add("Glider_BackPack_DragonModer_Ygg", 1);
            Glider_BackPack_BlackDragon_Ygg.RequiredItems.Add("FaderDrop", 10);
            Glider_BackPack_BlackDragon_Ygg.RequiredItems.Add("TrophyFader", 1);
            Glider_BackPack_BlackDragon_Ygg.CraftAmount = 1;

            // As with the Infused Gjall glider, no recipe or drop is set, so this item is neither
            // crafted nor dropped.
            Glider_BackPack_Dragon_Reward_Ygg = new ItemManager.Item(bundleName, "Glider_BackPack_Dragon_Reward_Ygg", "assets");
            Glider_BackPack_Dragon_Reward_Ygg.Name.English("Dragon Cloth Glider");
            Glider_BackPack_Dragon_Reward_Ygg.Description.English("Server Reward Glider");

            // Like the reward glider, this item gets no recipe or drop; only its texts are set.
            Glider_BackPack_RedDragon_Ygg = new ItemManager.Item(bundleName, "Glider_BackPack_RedDragon_Ygg", "assets");
            Glider_BackPack_RedDragon_Ygg.Name.English("Redwing");
            Glider_BackPack_RedDragon_Ygg.Description.English("Wing 8 Glider.");
        }

        /// <summary>
        /// Registers eight wing items with a name and description each and no recipe or drop.
        /// </summary>
        private static void RegisterWings(string bundleName)
        {
            // Prefab names count from no suffix: Wing1 loads "DragonWings_Ygg", Wing2
            // "DragonWings_Ygg1", up to Wing8 with "DragonWings_Ygg7". Wing3 and Wing4 reuse
            // display names of gliders above, so only their prefab names tell them apart.
            Wing1 = new ItemManager.Item(bundleName, "DragonWings_Ygg", "assets");
            Wing1.Name.English("Glider Glass");
            Wing1.Description.English("Wing 1");

            Wing2 = new ItemManager.Item(bundleName, "DragonWings_Ygg1", "assets");
            Wing2.Name.English("Dragon Glider Wings");
            Wing2.Description.English("Wing 2");

            Wing3 = new ItemManager.Item(bundleName, "DragonWings_Ygg2", "assets");
            Wing3.Name.English("Black Dragon Glider Wings");
            Wing3.Description.English("Wing 3");

            Wing4 = new ItemManager.Item(bundleName, "DragonWings_Ygg3", "assets");
            Wing4.Name.English("Gjall Air Balloon");
            Wing4.Description.English("Wing 4");

            Wing5 = new ItemManager.Item(bundleName, "DragonWings_Ygg4", "assets");
            Wing5.Name.English("Infused Gjall Balloon");
            Wing5.Description.English("Wing 5");
            // Wing5 is the one wing whose prefab is queued for the Unity shader swap; this reads
            // Wing5.Prefab, so it has to come after the item is constructed.
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(Wing5.Prefab, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);

            Wing6 = new ItemManager.Item(bundleName, "DragonWings_Ygg5", "assets");
            Wing6.Name.English("Celestial Wings");
            Wing6.Description.English("Wing 6");

            Wing7 = new ItemManager.Item(bundleName, "DragonWings_Ygg6", "assets");
            Wing7.Name.English("Wing 7");
            Wing7.Description.English("Wing 7");

            Wing8 = new ItemManager.Item(bundleName, "DragonWings_Ygg7", "assets");
            Wing8.Name.English("Wing 8");
            Wing8.Description.English("Wing 8");
        }

        /// <summary>
        /// Registers two sound prefabs and two Gjall burst visual effects, all loaded from the
        /// bundle named "ibelieveicanfly" given here as a literal, not from the bundleName
        /// argument.
        /// </summary>
        private static void RegisterFX(string bundleName)
        {
            ItemManager.PrefabManager.RegisterPrefab("ibelieveicanfly", "sfx_flap_glider_Ygg", "assets");
            ItemManager.PrefabManager.RegisterPrefab("ibelieveicanfly", "sfx_gliding_glider_Ygg", "assets");
            // The two visual effect objects are kept so they can be passed to the shader swap
            // below; the two sound registrations' return values are not used.
            GameObject vfxLoad = ItemManager.PrefabManager.RegisterPrefab("ibelieveicanfly", "vfx_GjallFuelBurst_Ygg", "assets");
            GameObject vfxLoad2 = ItemManager.PrefabManager.RegisterPrefab("ibelieveicanfly", "vfx_GjallFuelBurst_Ygg2", "assets");
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(vfxLoad, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);
            PieceManager.MaterialReplacer.RegisterGameObjectForShaderSwap(vfxLoad2, PieceManager.MaterialReplacer.ShaderType.UseUnityShader);
        }
    }

}
