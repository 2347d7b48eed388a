/*
 * This prefix runs before ZNetScene.RemoveObjects and cleans its inputs. It strips null entries
 * from both ZDO lists and drops instance-table entries whose view is missing or unreachable. Only
 * then does it let the original run.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Patches;

[HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.RemoveObjects))]
public class ZNetSceneRemoveObjectsPatch
{
    [HarmonyPrefix]
    public static bool Prefix(ZNetScene __instance, List<ZDO> currentNearObjects, List<ZDO> currentDistantObjects)
    {
        try
        {
            // Returning false skips the original RemoveObjects entirely when any input or the
            // instance table is null.
            if (__instance == null || currentNearObjects == null || currentDistantObjects == null || __instance.m_instances == null)
                return false;

            // Iterating from the end keeps the remaining indices valid as entries are removed.
            for (int i = currentNearObjects.Count - 1; i >= 0; i--)
            {
                if (currentNearObjects[i] == null)
                    currentNearObjects.RemoveAt(i);
            }

            for (int i = currentDistantObjects.Count - 1; i >= 0; i--)
            {
                if (currentDistantObjects[i] == null)
                    currentDistantObjects.RemoveAt(i);
            }
            
            // Keys are collected first and removed after the loop, so the table is not changed
            // while it is being enumerated.
            var keysToRemove = new List<ZDO>();
            foreach (var kvp in __instance.m_instances)
            {
                try
                {
                    ZDO key = kvp.Key;
                    ZNetView view = kvp.Value;
                    
                    // Unity's overloaded equality makes a destroyed view compare equal to null
                    // here too.
                    if (view == null)
                    {
                        keysToRemove.Add(key);
                        continue;
                    }
                    
                    try
                    {
                        // Reading gameObject is a probe: a NullReferenceException marks the entry
                        // for removal, and other exceptions fall to the outer catch and leave the
                        // entry in place.
                        _ = view.gameObject;
                    }
                    catch (NullReferenceException)
                    {
                        keysToRemove.Add(key);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
            
            foreach (var key in keysToRemove)
            {
                __instance.m_instances.Remove(key);
            }
            
            return true;
        }
        catch (Exception)
        {
            // Any unexpected exception skips the original method for this call.
            return false;
        }
    }
}
