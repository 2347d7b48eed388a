/*
 * While the local player is gliding, this prefix on the Animator controller setter lets only two
 * controllers onto that player's animator: the original one and the glider controller for the
 * current wings index.
 */
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(Animator), nameof(Animator.runtimeAnimatorController), MethodType.Setter)]
public static class Animator_runtimeAnimatorController_Patch
{
    private static bool Prefix(Animator __instance, RuntimeAnimatorController value)
    {
        if (GliderSystem.IsCurrentlyGliding() && __instance == Player.m_localPlayer?.m_animator)
        {
            int wingsIndex = GliderSystem.GetCurrentWingsIndex();
            // Returning false skips the real setter, so any other controller is silently refused.
            return value == GliderSystem.GetOriginalController() || value == GliderSystem.GetGliderController(wingsIndex);
        }
        return true;
    }
}
