// The host's part: what the game and the mod loader would hold and do here, and no more. It
// builds the game's vanilla content, creates the plug-in as the loader does, wakes the object
// database and the scene, makes players and runs frames.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BepInEx;
using IBelieveICanFly;
using UnityEngine;
using UnityEngine.Audio;

public static class Host
{
    /// <summary>The game's own prefabs that the plug-in's recipes, drops, sounds and effects name.</summary>
    private const string VanillaAssets = """
        DeerHide ItemDrop:Material
        Resin ItemDrop:Material
        LeatherScraps ItemDrop:Material
        Wood ItemDrop:Material
        TrollHide ItemDrop:Material
        RoundLog ItemDrop:Material
        WolfPelt ItemDrop:Material
        Crystal ItemDrop:Material
        TrophyGjall ItemDrop:Material
        LinenThread ItemDrop:Material
        Wisp ItemDrop:Material
        YggdrasilWood ItemDrop:Material
        FaderDrop ItemDrop:Material
        TrophyFader ItemDrop:Material
        piece_workbench CraftingStation
        blackforge CraftingStation
        Dragon CharacterDrop
        sfx_axe_swing ZNetView AudioSource
        sfx_FireAddFuel ZNetView AudioSource
        vfx_odin_despawn ZNetView MeshFilter MeshRenderer
        player_controller controller
        """;

    public static IBelieveICanFlyPlugin Plugin { get; private set; }
    public static Player LocalPlayer { get; private set; }
    public static AudioMixerGroup SfxGroup { get; } = new() { name = "SFX" };
    public static AudioMixer MasterMixer { get; } = new(new AudioMixerGroup { name = "Master" }, SfxGroup, new AudioMixerGroup { name = "Music" });
    private static AssetBundle vanilla;

    public static void Start(string configPath)
    {
        Paths.ConfigPath = configPath;
        vanilla = AssetBundle.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(VanillaAssets)));
        foreach (string sound in new[] { "sfx_axe_swing", "sfx_FireAddFuel" })
            vanilla.LoadAsset<GameObject>(sound).GetComponent<AudioSource>().outputAudioMixerGroup = SfxGroup;
        vanilla.LoadAsset<GameObject>("piece_workbench").GetComponent<CraftingStation>().m_name = "$piece_workbench";
        vanilla.LoadAsset<GameObject>("blackforge").GetComponent<CraftingStation>().m_name = "$piece_blackforge";
        new GameObject("Terrain").AddComponent<Terrain>();
        new GameObject("Main Camera").AddComponent<GameCamera>();
        new GameObject("ZNet").AddComponent<ZNet>();
        new GameObject("ZoneSystem").AddComponent<ZoneSystem>();

        // The loader creates the plug-in's component on its manager object.
        Plugin = new GameObject("BepInEx_Manager").AddComponent<IBelieveICanFlyPlugin>();

        AudioMan audioMan = Inactive("_AudioMan").AddComponent<AudioMan>();
        audioMan.m_masterMixer = MasterMixer;
        audioMan.gameObject.SetActive(true);

        ZNetScene scene = Inactive("_NetScene").AddComponent<ZNetScene>();
        scene.m_prefabs.AddRange(vanilla.LoadAllAssets<GameObject>());
        scene.gameObject.SetActive(true);
        ObjectDB objectDB = Inactive("_GameMain").AddComponent<ObjectDB>();
        objectDB.m_items.AddRange(vanilla.LoadAllAssets<GameObject>().Where(p => p.GetComponent<ItemDrop>()));
        objectDB.gameObject.SetActive(true);

        LocalPlayer = CreatePlayer("Player", new Vector3(0f, 0f, 0f));
        Player.m_localPlayer = LocalPlayer;
    }

    private static GameObject Inactive(string name)
    {
        GameObject gameObject = new(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>A player with its network view, body, animator and eye; the network knows it.</summary>
    public static Player CreatePlayer(string name, Vector3 position)
    {
        GameObject gameObject = Inactive(name);
        gameObject.transform.position = position;
        new GameObject("EyePos").transform.SetParent(gameObject.transform, false);
        gameObject.AddComponent<ZNetView>();
        gameObject.AddComponent<Rigidbody>();
        gameObject.AddComponent<Animator>().runtimeAnimatorController = vanilla.LoadAsset<RuntimeAnimatorController>("player_controller");
        Player player = gameObject.AddComponent<Player>();
        gameObject.SetActive(true);
        ZNet.instance.m_players.Add(new ZNet.PlayerInfo());
        return player;
    }

    /// <summary>Puts a copy of the item in the player's inventory, equipped.</summary>
    public static ItemDrop.ItemData Equip(Player player, string itemName)
    {
        ItemDrop.ItemData item = ObjectDB.instance.GetItemPrefab(itemName).GetComponent<ItemDrop>().m_itemData.Clone();
        item.m_equipped = true;
        player.GetInventory().GetAllItems().Add(item);
        return item;
    }

    /// <summary>
    /// One frame: the clock, the buttons held, each player's controls and update, the character
    /// step, then the bodies move.
    /// </summary>
    public static void Frame(float dt, params string[] held)
    {
        Time.deltaTime = dt;
        Time.time += dt;
        ZInput.SetHeld(held);
        foreach (Player player in Player.GetAllPlayers().ToList())
        {
            bool local = player == LocalPlayer;
            Vector3 move = local && held.Contains("Forward") ? Vector3.forward : Vector3.zero;
            bool attack = local && held.Contains("Attack");
            player.SetControls(move, local && held.Contains("Run"), attack, attack, false, local && held.Contains("Block"), local && held.Contains("Block"));
            player.Update();
            player.FixedStep(dt);
        }
        Physics.Simulate(dt);
    }

    public static IEnumerable<string> ConfigEntryLines() =>
        File.ReadAllLines(Plugin.Config.ConfigFilePath).Where(line => line.Contains(" = ") && !line.StartsWith("#"));
}
