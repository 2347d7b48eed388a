/*
 * Tracks the local player's gliding state each frame. On a change it writes the new state through
 * UpdateGlidingZDO and refreshes remote players at once. Otherwise it refreshes them on a timer
 * that runs half as often while gliding.
 */
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(Player), "Update")]
public static class Player_Update_Glider_Patch
{
    /// <summary>
    /// Static fields hold the last seen state and the time since the last refresh, across frames.
    /// </summary>
    private static bool wasGliding = false;
    private static float updateTimer = 0f;
    
    static void Postfix(Player __instance)
    {
        if (__instance != Player.m_localPlayer)
            return;

        bool isGliding = GliderSystem.IsCurrentlyGliding();
        
        if (isGliding != wasGliding)
        {
            GliderSystem.UpdateGlidingZDO(__instance, isGliding);
            wasGliding = isGliding;
            GliderSystem.UpdateAllRemotePlayers();
            // The timer resets on each state change, so the next periodic refresh counts from the
            // change.
            updateTimer = 0f;
        }
        else
        {
            const float updateInterval = 0.5f;
            
            updateTimer += Time.deltaTime;
            if (updateTimer >= updateInterval)
            {
                if (isGliding)
                {
                    // Still update but less frequently
                    if (updateTimer >= updateInterval * 2f)
                    {
                        GliderSystem.UpdateAllRemotePlayers();
                        updateTimer = 0f;
                    }
                }
                else
                {
                    GliderSystem.UpdateAllRemotePlayers();
                    updateTimer = 0f;
                }
            }
        }
    }
}
