/*
 * Holds two unrelated patches. One drops single-argument Debug.Log calls whose message text
 * contains "PlatformUserID". The other, after AudioMan wakes, routes every AudioSource in this
 * mod's asset bundle to the game's first "SFX" mixer group.
 */
using HarmonyLib;
using ItemManager;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Audio;
using static ItemManager.PrefabManager;

namespace IBelieveICanFly.Patches;

public class Misc
{
    [HarmonyPatch(typeof(Debug))]
    internal static class DebugPatch
    {
        [HarmonyPatch(nameof(Debug.Log), typeof(object))]
        internal static bool Prefix(object message)
        {
            // A null message gives null, which is not true, so it is still logged; only matching
            // messages are suppressed by returning false.
            return message?.ToString().Contains("PlatformUserID") != true;
        }
    }

    [HarmonyPatch]
    public static class AudioPatches
    {
        [HarmonyPatch(typeof(AudioMan), nameof(AudioMan.Awake))]
        [HarmonyPostfix]
        [UsedImplicitly]
        private static void AudioMan_Awake_Postfix(AudioMan __instance)
        {
            try
            {
                var groups = __instance.m_masterMixer.FindMatchingGroups("SFX");
                if (groups == null || groups.Length == 0)
                    return;

                // Only the first group matching "SFX" is used, even if several match.
                AudioMixerGroup sfxGroup = groups[0];

                var all = RegisterAssetBundle("ibelieveicanfly", "assets")
                    .LoadAllAssets<GameObject>();
                
                foreach (var go in all)
                {
                    // The true argument includes inactive children, so sources disabled in the
                    // bundle are routed too.
                    foreach (var source in go.GetComponentsInChildren<AudioSource>(true))
                        source.outputAudioMixerGroup = sfxGroup;
                }
            }
            catch { }
        }
    }
}
