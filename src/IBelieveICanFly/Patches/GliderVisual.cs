/*
 * Builds, places and tears down a render-only copy of the equipped glider on the local player's
 * back. ShowGliderMesh resolves the item and an optional per-wings visual prefab, then clones or
 * rebuilds only the visual parts. It parents the copy to a new attach point under the player,
 * using offsets, rotation and scale from the wings config. All state lives in static fields, so
 * only one copy exists at a time. HideGliderMesh strips networking, animation and skinning from
 * the copy before destroying it, and always clears the fields.
 */
using System;
using System.Collections.Generic;
using IBelieveICanFly.Registration;
using UnityEngine;

namespace IBelieveICanFly.Patches;

public static class GliderVisual
{
    /// <summary>
    /// The single live copy; null when nothing is shown. Compared with Unity's overloaded equality,
    /// so a destroyed copy also reads as null.
    /// </summary>
    private static GameObject gliderMeshInstance;
    private static GameObject gliderAttachPoint;
    /// <summary>
    /// Name of the prefab the current copy was built from; ShowGliderMesh uses it to skip
    /// rebuilding the same visual.
    /// </summary>
    private static string currentGliderItemName;
    /// <summary>
    /// Re-entry guard: a nested or repeated call during creation returns at once. It is reset in
    /// the finally block, which runs even on the early returns.
    /// </summary>
    private static bool isCreatingGlider = false;

    public static void ShowGliderMesh(Player player)
    {
        if (isCreatingGlider || player == null) return;
        isCreatingGlider = true;
        
        try
        {
            var equippedGlider = GetEquippedGliderItem(player);
            if (equippedGlider == null)
                return;

            string prefabName = equippedGlider.m_dropPrefab?.name;
            if (string.IsNullOrEmpty(prefabName))
                return;

            int currentWingsIndex = GliderSystem.GetCurrentWingsIndex();
            string visualPrefabName = Config.GetWingsVisualPrefab(currentWingsIndex);
            // The configured visual prefab wins when non-empty; otherwise the item's own drop
            // prefab is shown. For example, an empty config value with drop prefab "X" gives "X".
            string prefabToUse = !string.IsNullOrEmpty(visualPrefabName) ? visualPrefabName : prefabName;
            
            // Nothing is rebuilt when the same prefab is already shown and active. Switching wings
            // index changes prefabToUse, so it forces a rebuild.
            if (currentGliderItemName == prefabToUse && gliderMeshInstance != null && gliderMeshInstance.activeInHierarchy)
                return;

            // The old copy is torn down before the prefab lookup, so a failed lookup leaves no
            // glider shown.
            HideGliderMesh();

            GameObject itemPrefab = ZNetScene.instance?.GetPrefab(prefabToUse);
            if (itemPrefab == null) return;

            gliderMeshInstance = CreateVisualOnlyGliderMesh(itemPrefab, prefabToUse);
            if (gliderMeshInstance == null)
            {
                return;
            }

            try
            {
                // Failures here are ignored; placement goes ahead either way.
                UnityEngine.Object.DontDestroyOnLoad(gliderMeshInstance);
            }
            catch (Exception) { }

            // The name is recorded only after a copy exists, so the cache check above never
            // matches a failed build.
            currentGliderItemName = prefabToUse;
            PositionGliderOnBack(player, gliderMeshInstance);
        }
        catch (Exception)
        {
            HideGliderMesh();
        }
        finally
        {
            isCreatingGlider = false;
        }
    }

    public static bool IsGliderMeshActive()
    {
        // A missing copy makes the null-conditional give null, which is not true, so the method
        // returns false.
        if (gliderMeshInstance?.activeInHierarchy != true)
            return false;

        // Only enabled MeshRenderer components on active objects count. A copy rendered purely by
        // a SkinnedMeshRenderer reports false.
        var renderers = gliderMeshInstance.GetComponentsInChildren<MeshRenderer>();
        foreach (var renderer in renderers)
        {
            if (renderer?.enabled == true)
            {
                return true;
            }
        }
        return false;
    }

    public static void HideGliderMesh()
    {
        try
        {
            if (gliderMeshInstance != null)
            {
                // Deactivating first hides the copy at once, because Unity's Destroy calls below
                // only take effect at the end of the frame.
                gliderMeshInstance.SetActive(false);

                ZNetView[] views = gliderMeshInstance.GetComponentsInChildren<ZNetView>(true);
                foreach (ZNetView v in views)
                {
                    if (v != null)
                    {
                        try
                        {
                            if (ZNetScene.instance != null && v.GetZDO() != null)
                            {
                                // The ZDO is dropped from the scene's instance table before the
                                // view is destroyed, so the table keeps no entry for it.
                                ZNetScene.instance.m_instances.Remove(v.GetZDO());
                            }
                        }
                        catch { }
                        UnityEngine.Object.Destroy(v);
                    }
                }

                Animator[] animators = gliderMeshInstance.GetComponentsInChildren<Animator>(true);
                foreach (Animator anim in animators)
                {
                    if (anim != null)
                    {
                        anim.enabled = false;
                        anim.runtimeAnimatorController = null;
                        UnityEngine.Object.Destroy(anim);
                    }
                }

                SkinnedMeshRenderer[] skinnedRenderers = gliderMeshInstance.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                foreach (SkinnedMeshRenderer skinnedRenderer in skinnedRenderers)
                {
                    if (skinnedRenderer != null)
                    {
                        skinnedRenderer.enabled = false;
                        skinnedRenderer.sharedMesh = null;
                        // Clearing the mesh, bones and root bone leaves the renderer holding no
                        // references to the prefab's bones or mesh before it is destroyed.
                        skinnedRenderer.bones = new Transform[0];
                        skinnedRenderer.rootBone = null;
                        UnityEngine.Object.Destroy(skinnedRenderer);
                    }
                }

                UnityEngine.Object.Destroy(gliderMeshInstance);
            }

            if (gliderAttachPoint != null)
            {
                UnityEngine.Object.Destroy(gliderAttachPoint);
            }
        }
        catch (Exception) { }
        finally
        {
            // The finally block resets all three fields even if teardown threw, so the next
            // ShowGliderMesh always starts clean.
            gliderMeshInstance = null;
            gliderAttachPoint = null;
            currentGliderItemName = null;
        }
    }

    private static void PositionGliderOnBack(Player player, GameObject gliderMesh)
    {
        // Skips placement when the player object is not in a valid loaded scene.
        if (player?.gameObject?.scene.IsValid() != true || 
            gliderMesh == null) return;

        try
        {
            gliderAttachPoint = new GameObject("GliderAttachPoint");
            gliderAttachPoint.transform.SetParent(player.transform);
            
            // Get wing selection config
            int currentWingsIndex = GliderSystem.GetCurrentWingsIndex();
            float upDownOffset = Config.GetWingsUpDownOffset(currentWingsIndex);
            float leftRightOffset = Config.GetWingsLeftRightOffset(currentWingsIndex);
            float forwardBackOffset = Config.GetWingsForwardBackOffset(currentWingsIndex);
            
            // Apply configurable positioning
            // Position offsets: Left/Right, Up/Down, Forward/Back
            gliderAttachPoint.transform.localPosition = new Vector3(leftRightOffset, upDownOffset, forwardBackOffset);
            gliderAttachPoint.transform.localRotation = Quaternion.identity;
            
            // The copy sits at zero under the attach point, so the offset lives only on the attach
            // point and the configured rotation and scale apply around it.
            gliderMesh.transform.SetParent(gliderAttachPoint.transform);
            gliderMesh.transform.localPosition = Vector3.zero;
            
            // Apply rotation configuration
            float rotationX = Config.GetWingsRotationX(currentWingsIndex);
            float rotationY = Config.GetWingsRotationY(currentWingsIndex);
            float rotationZ = Config.GetWingsRotationZ(currentWingsIndex);
            gliderMesh.transform.localRotation = Quaternion.Euler(rotationX, rotationY, rotationZ);
            
            // Apply scale configuration
            float scale = Config.GetWingsScale(currentWingsIndex);
            // Scale is uniform. A value of 1.5 gives (1.5, 1.5, 1.5).
            gliderMesh.transform.localScale = Vector3.one * scale;
        }
        catch (Exception)
        {
            if (gliderAttachPoint != null)
            {
                UnityEngine.Object.Destroy(gliderAttachPoint);
                gliderAttachPoint = null;
            }
            if (gliderMesh != null)
            {
                // On failure the copy is destroyed along with the attach point, so no half-placed
                // glider stays on the player.
                UnityEngine.Object.Destroy(gliderMesh);
            }
        }
    }

    /// <summary>
    /// Picks one of two ways to build the copy. A prefab that has a SkinnedMeshRenderer and a
    /// descendant named "Visual" (found case-insensitively) has that subtree cloned whole and then
    /// stripped. That keeps its bone transforms inside the copy. Every other prefab gets a fresh
    /// object filled by CopyVisualComponents.
    /// </summary>
    private static GameObject CreateVisualOnlyGliderMesh(GameObject itemPrefab, string prefabName)
    {
        if (itemPrefab == null) return null;

        bool hasSkinnedMeshRenderer = itemPrefab.GetComponentInChildren<SkinnedMeshRenderer>(true) != null;

        GameObject visualOnlyGlider;

        if (hasSkinnedMeshRenderer)
        {
            Transform visualTransform = FindChildByName(itemPrefab.transform, "Visual");
            if (visualTransform != null)
            {
                visualOnlyGlider = UnityEngine.Object.Instantiate(visualTransform.gameObject);
                visualOnlyGlider.name = "VisualGlider_" + prefabName;
                CleanupNonVisualComponents(visualOnlyGlider);
            }
            else
            {
                visualOnlyGlider = new GameObject("VisualGlider_" + prefabName);
                CopyVisualComponents(itemPrefab, visualOnlyGlider);
            }
        }
        else
        {
            visualOnlyGlider = new GameObject("VisualGlider_" + prefabName);
            CopyVisualComponents(itemPrefab, visualOnlyGlider);
        }

        return visualOnlyGlider;
    }

    /// <summary>
    /// First removes each ZNetView's ZDO from the scene's instance table. Then it destroys every
    /// component not on the keep-list: transform, mesh, renderers, animator, particles, light,
    /// audio. The ZNetViews themselves are destroyed by that list, and the method recurses into
    /// every child.
    /// </summary>
    private static void CleanupNonVisualComponents(GameObject obj)
    {
        if (obj == null) return;

        ZNetView[] views = obj.GetComponentsInChildren<ZNetView>(true);
        foreach (ZNetView v in views)
        {
            if (v != null)
            {
                try
                {
                    if (ZNetScene.instance != null && v.GetZDO() != null)
                    {
                        ZNetScene.instance.m_instances.Remove(v.GetZDO());
                    }
                }
                catch { }
            }
        }

        Component[] allComponents = obj.GetComponents<Component>();
        foreach (Component comp in allComponents)
        {
            if (!(comp is Transform) && 
                !(comp is MeshFilter) && 
                !(comp is MeshRenderer) && 
                !(comp is SkinnedMeshRenderer) &&
                !(comp is Animator) &&
                !(comp is ParticleSystem) &&
                !(comp is ParticleSystemRenderer) &&
                !(comp is Light) &&
                !(comp is AudioSource))
            {
                UnityEngine.Object.Destroy(comp);
            }
        }

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            CleanupNonVisualComponents(obj.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Mirrors the whole child tree of source under target, copying each child's local transform.
    /// Unlike CopyVisualComponents, it creates a node for every child, visual or not.
    /// </summary>
    private static void CopyHierarchyAndVisuals(GameObject source, GameObject target)
    {
        if (source == null || target == null) return;

        CopyVisualComponents(source, target);

        foreach (Transform child in source.transform)
        {
            GameObject childCopy = new GameObject(child.name);
            childCopy.transform.SetParent(target.transform);
            childCopy.transform.localPosition = child.localPosition;
            childCopy.transform.localRotation = child.localRotation;
            childCopy.transform.localScale = child.localScale;

            CopyHierarchyAndVisuals(child.gameObject, childCopy);
        }
    }

    /// <summary>
    /// Copies mesh, renderer, skinned renderer and animator settings by reference. Meshes,
    /// materials, controllers and bones are assigned, not duplicated, so skinned copies point at
    /// the source's bone transforms.
    /// </summary>
    private static void CopyVisualComponents(GameObject source, GameObject target)
    {
        if (source == null || target == null) return;

        MeshFilter meshFilter = source.GetComponent<MeshFilter>();
        if (meshFilter?.sharedMesh != null)
        {
            var targetMeshFilter = target.GetComponent<MeshFilter>();
            if (targetMeshFilter == null)
            {
                targetMeshFilter = target.AddComponent<MeshFilter>();
            }
            targetMeshFilter.sharedMesh = meshFilter.sharedMesh;
        }

        MeshRenderer meshRenderer = source.GetComponent<MeshRenderer>();
        if (meshRenderer != null)
        {
            var targetMeshRenderer = target.GetComponent<MeshRenderer>();
            if (targetMeshRenderer == null)
            {
                targetMeshRenderer = target.AddComponent<MeshRenderer>();
            }
            // An empty material list on the source leaves the target's materials as they are.
            if (meshRenderer.sharedMaterials != null && meshRenderer.sharedMaterials.Length > 0)
            {
                targetMeshRenderer.sharedMaterials = meshRenderer.sharedMaterials;
            }
            targetMeshRenderer.shadowCastingMode = meshRenderer.shadowCastingMode;
            targetMeshRenderer.receiveShadows = meshRenderer.receiveShadows;
            targetMeshRenderer.lightProbeUsage = meshRenderer.lightProbeUsage;
        }

        SkinnedMeshRenderer skinnedMeshRenderer = source.GetComponent<SkinnedMeshRenderer>();
        if (skinnedMeshRenderer != null)
        {
            var targetSkinnedMeshRenderer = target.GetComponent<SkinnedMeshRenderer>();
            if (targetSkinnedMeshRenderer == null)
            {
                targetSkinnedMeshRenderer = target.AddComponent<SkinnedMeshRenderer>();
            }
            targetSkinnedMeshRenderer.sharedMesh = skinnedMeshRenderer.sharedMesh;
            if (skinnedMeshRenderer.sharedMaterials != null && skinnedMeshRenderer.sharedMaterials.Length > 0)
            {
                targetSkinnedMeshRenderer.sharedMaterials = skinnedMeshRenderer.sharedMaterials;
            }
            targetSkinnedMeshRenderer.shadowCastingMode = skinnedMeshRenderer.shadowCastingMode;
            targetSkinnedMeshRenderer.receiveShadows = skinnedMeshRenderer.receiveShadows;
            targetSkinnedMeshRenderer.lightProbeUsage = skinnedMeshRenderer.lightProbeUsage;
            targetSkinnedMeshRenderer.rootBone = skinnedMeshRenderer.rootBone;       
            targetSkinnedMeshRenderer.bones = skinnedMeshRenderer.bones;        
            targetSkinnedMeshRenderer.quality = skinnedMeshRenderer.quality;     
            targetSkinnedMeshRenderer.updateWhenOffscreen = skinnedMeshRenderer.updateWhenOffscreen;
        }
        Animator animator = source.GetComponent<Animator>();
        if (animator != null)
        {
            var targetAnimator = target.GetComponent<Animator>();
            if (targetAnimator == null)
            {
                targetAnimator = target.AddComponent<Animator>();
            }
            targetAnimator.runtimeAnimatorController = animator.runtimeAnimatorController;
            targetAnimator.avatar = animator.avatar;
            targetAnimator.applyRootMotion = animator.applyRootMotion;
            targetAnimator.updateMode = animator.updateMode;
            targetAnimator.cullingMode = animator.cullingMode;
        }

        for (int i = 0; i < source.transform.childCount; i++)
        {
            Transform sourceChild = source.transform.GetChild(i);
            // Children with no visual component anywhere below them are skipped. A child that
            // holds none itself but has visual descendants still gets an empty node, so the
            // transform chain stays intact.
            if (!HasVisualComponents(sourceChild.gameObject))
                continue;

            GameObject childCopy = new GameObject(sourceChild.name);
            childCopy.transform.SetParent(target.transform);
            childCopy.transform.localPosition = sourceChild.localPosition;
            childCopy.transform.localRotation = sourceChild.localRotation;
            childCopy.transform.localScale = sourceChild.localScale;

            CopyVisualComponents(sourceChild.gameObject, childCopy);
        }
    }

    /// <summary>
    /// Depth-first, pre-order search that tests the parent itself first and returns the first
    /// case-insensitive match. For example, a root named "visual" matches a search for "Visual".
    /// </summary>
    public static Transform FindChildByName(Transform parent, string name)
    {
        if (parent == null || string.IsNullOrEmpty(name)) return null;

        if (parent.name.Equals(name, StringComparison.OrdinalIgnoreCase))
            return parent;

        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            Transform found = FindChildByName(child, name);
            if (found != null)
                return found;
        }

        return null;
    }

    private static bool HasVisualComponents(GameObject obj)
    {
        if (obj == null) return false;

        if (obj.GetComponent<MeshFilter>() != null ||
            obj.GetComponent<MeshRenderer>() != null ||
            obj.GetComponent<SkinnedMeshRenderer>() != null ||
            obj.GetComponent<Animator>() != null)
        {
            return true;
        }

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            if (HasVisualComponents(obj.transform.GetChild(i).gameObject))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns null unless GliderSystem reports equipped wings. Otherwise it returns the first
    /// equipped, equipable item, in inventory order, that GliderSystem classes as a glider item.
    /// </summary>
    private static ItemDrop.ItemData GetEquippedGliderItem(Player player)
    {
        if (player == null) return null;

        var (foundWings, _) = GliderSystem.GetEquippedWingsConfig(player);
        if (!foundWings) return null;

        Inventory inventory = player.GetInventory();
        if (inventory == null) return null;

        foreach (var item in inventory.GetAllItems())
        {
            if (item?.IsEquipable() == true && item.m_equipped)
            {
                if (GliderSystem.IsGliderItem(item))
                {
                    return item;
                }
            }
        }

        return null;
    }
}
