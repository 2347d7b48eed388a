using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using IBelieveICanFly.Patches;
using UnityEngine;

namespace IBelieveICanFly;

/// <summary>
/// The start: the mod loader creates this component, which registers the settings and items,
/// loads the glider controllers and applies every patch of this assembly.
/// </summary>
[BepInPlugin(ModGUID, ModName, ModVersion)]
public class IBelieveICanFlyPlugin : BaseUnityPlugin
{
    public const string ModGUID = "IBelieveICanFly";
    public const string ModName = "IBelieveICanFly";
    public const string ModVersion = "1.0.0";
    private const string BundleName = "ibelieveicanfly";

    public static IBelieveICanFlyPlugin context = null!;
    private readonly Harmony harmony = new(ModGUID);

    private void Awake()
    {
        context = this;
        Registration.Config.RegisterAllConfigs(Config, ModGUID);
        Registration.Item.RegisterAll(BundleName);
        GliderSystem.Initialize();
        harmony.PatchAll(typeof(IBelieveICanFlyPlugin).Assembly);
    }

    private void OnDestroy()
    {
        GliderSystem.OnModUnload();
        GliderSystem.CleanupRemotePlayerGliders();
        harmony.UnpatchAll(ModGUID);
    }

    public ConfigEntry<T> config<T>(string group, string name, T value, string description) =>
        Config.Bind(group, name, value, new ConfigDescription(description));

    public static AssetBundle GetAssetBundle(string name) => ItemManager.PrefabManager.RegisterAssetBundle(name);
}
