/*
 * Routes audio from three named glider prefabs into a mixer group taken from vanilla swing-sound
 * prefabs. The group is cached after the first success. Patches on ZNetScene and ZNetView Awake
 * and on AudioSource play calls feed objects or sources into RouteObject and RouteAudioSource.
 * Those methods check names first and only then resolve the mixer.
 */
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;
using UnityEngine.Audio;

namespace IBelieveICanFly.Patches;

public static class ValheimGliderAudioPatch
{
    /// <summary>
    /// Cached mixer group; null until Initialize finds one, so later calls retry until it succeeds.
    /// </summary>
    private static AudioMixerGroup _effectsMixer;

    /// <summary>
    /// Case-insensitive set, so "SFX_Flap_Glider_Ygg" also matches.
    /// </summary>
    private static readonly HashSet<string> TargetSounds =
        new(System.StringComparer.OrdinalIgnoreCase)
        {
            "sfx_gliding_glider_Ygg",
            "sfx_flap_glider_Ygg",
            "vfx_GjallFuelBurst_Ygg2"
        };

    public static bool Initialize()
    {
        if (_effectsMixer != null)
            return true;

        // Without the scene the prefabs cannot be looked up. Returning false leaves the cache
        // empty so a later call tries again.
        if (ZNetScene.instance == null)
            return false;

        string[] candidates =
        {
            "sfx_knife_swing",
            "sfx_axe_swing",
            "sfx_pickaxe_swing"
        };

        // Candidates are tried in order. The first prefab whose child AudioSource has a mixer
        // group set supplies it, and prefabs missing any of these parts are skipped.
        foreach (string candidate in candidates)
        {
            var prefab = ZNetScene.instance.GetPrefab(candidate);
            if (prefab == null)
            {
                continue;
            }

            var source = prefab.GetComponentInChildren<AudioSource>(true);
            if (source == null)
            {
                continue;
            }

            if (source.outputAudioMixerGroup == null)
            {
                continue;
            }

            _effectsMixer = source.outputAudioMixerGroup;
            Debug.Log("[ValheimGliders][AudioPatch] Using Valheim mixer: " + _effectsMixer.name);
            return true;
        }

        Debug.LogWarning("[ValheimGliders][AudioPatch] Could not find Valheim SFX mixer.");
        return false;
    }

    private static string CleanName(string name)
    {
        if (string.IsNullOrEmpty(name)) return string.Empty;
        // Strips Unity's instance suffix. For example, "sfx_flap_glider_Ygg(Clone)" becomes
        // "sfx_flap_glider_Ygg" and matches the set.
        return name.Replace("(Clone)", "").Trim();
    }

    private static bool IsTarget(string name)
    {
        return TargetSounds.Contains(CleanName(name));
    }

    public static void RouteObject(GameObject obj)
    {
        if (obj == null)
            return;

        // The name check comes before Initialize, so objects with non-target names never trigger a
        // mixer lookup.
        if (!IsTarget(obj.name))
            return;

        if (!Initialize())
            return;

        // The true argument includes inactive children, so sources that start disabled are routed
        // too.
        AudioSource[] sources = obj.GetComponentsInChildren<AudioSource>(true);
        foreach (AudioSource source in sources)
        {
            if (source == null)
            {
                continue;
            }

            source.outputAudioMixerGroup = _effectsMixer;
        }
    }

    public static void RouteAudioSource(AudioSource source)
    {
        if (source == null)
            return;

        Transform t = source.transform;
        // Walks from the source's own transform up through its parents, and routes the first
        // ancestor whose name is a target.
        while (t != null)
        {
            if (IsTarget(t.name))
            {
                RouteObject(t.gameObject);
                return;
            }

            t = t.parent;
        }
    }
}

[HarmonyPatch(typeof(ZNetScene), "Awake")]
public static class ValheimGliderAudio_ZNetScene_Awake
{
    static void Postfix()
    {
        // Tries to fill the mixer cache as soon as the scene exists; RouteObject will retry if
        // this fails.
        ValheimGliderAudioPatch.Initialize();
    }
}

[HarmonyPatch(typeof(ZNetView), "Awake")]
public static class ValheimGliderAudio_ZNetView_Awake
{
    static void Postfix(ZNetView __instance)
    {
        if (__instance == null)
            return;

        // Routes each networked object as it spawns, so matching sounds are set up before they
        // first play.
        ValheimGliderAudioPatch.RouteObject(__instance.gameObject);
    }
}

/// <summary>
/// Only the parameterless Play and the two PlayOneShot overloads below are patched. Each routes the
/// source just before it plays.
/// </summary>
[HarmonyPatch(typeof(AudioSource), "Play", new System.Type[] { })]
public static class ValheimGliderAudio_AudioSource_Play
{
    static void Prefix(AudioSource __instance)
    {
        ValheimGliderAudioPatch.RouteAudioSource(__instance);
    }
}

[HarmonyPatch(typeof(AudioSource), "PlayOneShot", new System.Type[] { typeof(AudioClip) })]
public static class ValheimGliderAudio_PlayOneShot_1
{
    static void Prefix(AudioSource __instance)
    {
        ValheimGliderAudioPatch.RouteAudioSource(__instance);
    }
}

[HarmonyPatch(typeof(AudioSource), "PlayOneShot", new System.Type[] { typeof(AudioClip), typeof(float) })]
public static class ValheimGliderAudio_PlayOneShot_2
{
    static void Prefix(AudioSource __instance)
    {
        ValheimGliderAudioPatch.RouteAudioSource(__instance);
    }
}
