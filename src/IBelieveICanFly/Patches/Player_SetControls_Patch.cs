/*
 * While the local player is gliding, this prefix clears movement, run, attack and block inputs
 * before the original SetControls runs. The method still runs, just with neutral input.
 */
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(Player), "SetControls")]
public static class Player_SetControls_Patch
{
    private static void Prefix(Player __instance, ref Vector3 movedir, ref bool run, 
        ref bool attack, ref bool attackHold, ref bool secondaryAttack, 
        ref bool block, ref bool blockHold)
    {
        if (__instance != Player.m_localPlayer || !GliderSystem.IsCurrentlyGliding())
            return;

        movedir = Vector3.zero;
        run = false;
        attack = false;
        attackHold = false;
        secondaryAttack = false;
        block = false;
        blockHold = false;
    }
}
