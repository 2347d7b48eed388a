/*
 * After each Player update, this postfix runs GliderSystem's gliding logic for the local player
 * only.
 */
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(Player), "Update")]
public static class Player_Update_Patch
{
    private static void Postfix(Player __instance)
    {
        if (__instance == Player.m_localPlayer)
        {
            GliderSystem.HandleGliding(__instance);
        }
    }
}
