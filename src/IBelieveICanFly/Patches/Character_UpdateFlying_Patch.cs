/*
 * While the local player is gliding, this prefix replaces the game's flying update for that
 * player. It keeps the body free of gravity and spin, holds the ground and altitude trackers at
 * neutral values, and hands rotation to GliderSystem.
 */
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(Character), "UpdateFlying")]
public static class Character_UpdateFlying_Patch
{
    private static bool Prefix(Character __instance, float dt)
    {
        if (__instance != Player.m_localPlayer || !GliderSystem.IsCurrentlyGliding())
            return true;

        Rigidbody body = __instance.m_body;
        if (body != null)
        {
            // Gravity is switched off every frame because vertical motion while gliding is left to
            // other code rather than to the physics engine.
            body.useGravity = false;
            body.angularVelocity = Vector3.zero;
        }
        
        __instance.m_lastGroundTouch = 0f;
        // Resetting the peak altitude to the current height each frame means the recorded peak
        // never rises above where the player is now.
        __instance.m_maxAirAltitude = __instance.transform.position.y;
        
        GliderSystem.UpdateEyeRotation(__instance);
        
        // False skips the original UpdateFlying, so none of its movement logic runs for the
        // gliding local player.
        return false;
    }
}
