/*
 * Runs the local player's glide and shows other players' glides. Each frame HandleGliding calls
 * CanGlide, which finds equipped wings through GetEquippedWingsConfig and checks height, input,
 * stamina and fall speed. It then starts, keeps up or stops the glide, and ApplyGlidingPhysics and
 * ApplyVisualTilt drive the rigidbody from smoothed static state. StartGliding swaps in a
 * per-index animator controller and spawns effects, and StopGliding undoes both through
 * RestoreOriginalController. UpdateGlidingZDO publishes the state on the player's ZDO, and
 * UpdateAllRemotePlayers reads it for other players to build, pose and remove visual-only wings.
 */
using System.Collections.Generic;
using BepInEx;
using HarmonyLib;
using UnityEngine;
using IBelieveICanFly.Registration;
using System;
using System.Reflection;
using System.Linq;

namespace IBelieveICanFly.Patches
{
    /// <summary>
    /// Manages glider functionality, controllers, gliding state, and remote player gliders.
    /// </summary>
    public static class GliderSystem
    {
        // Animator constants per wings index
        private const string WINGS1_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS1_START_TRIGGER = "start_gliding";
        private const string WINGS1_STOP_TRIGGER = "stop_gliding";
        /// <summary>
        /// Exit durations are in seconds and are compared against Time.time in HandleGliding.
        /// </summary>
        private const float WINGS1_EXIT_DURATION = 0.1f;

        /// <summary>
        /// Indices 1 and 4 to 8 name the same controller, so Initialize loads one shared asset for
        /// all of them; only 2 and 3 get their own.
        /// </summary>
        private const string WINGS2_CONTROLLER_NAME = "gliding_controller2";
        private const string WINGS2_START_TRIGGER = "start_gliding";
        private const string WINGS2_STOP_TRIGGER = "stop_gliding";
        private const float WINGS2_EXIT_DURATION = 0.1f;

        private const string WINGS3_CONTROLLER_NAME = "gliding_controller3";
        private const string WINGS3_START_TRIGGER = "start_gliding";
        private const string WINGS3_STOP_TRIGGER = "stop_gliding";
        private const float WINGS3_EXIT_DURATION = 0.1f;

        private const string WINGS4_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS4_START_TRIGGER = "start_gliding";
        private const string WINGS4_STOP_TRIGGER = "stop_gliding";
        private const float WINGS4_EXIT_DURATION = 0.1f;

        private const string WINGS5_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS5_START_TRIGGER = "start_gliding";
        private const string WINGS5_STOP_TRIGGER = "stop_gliding";
        private const float WINGS5_EXIT_DURATION = 0.1f;

        private const string WINGS6_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS6_START_TRIGGER = "start_gliding";
        private const string WINGS6_STOP_TRIGGER = "stop_gliding";
        private const float WINGS6_EXIT_DURATION = 0.1f;

        private const string WINGS7_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS7_START_TRIGGER = "start_gliding";
        private const string WINGS7_STOP_TRIGGER = "stop_gliding";
        private const float WINGS7_EXIT_DURATION = 0.1f;

        private const string WINGS8_CONTROLLER_NAME = "gliding_controller";
        private const string WINGS8_START_TRIGGER = "start_gliding";
        private const string WINGS8_STOP_TRIGGER = "stop_gliding";
        private const float WINGS8_EXIT_DURATION = 0.1f;

        /// <summary>Minimum height above ground before the glider can open</summary>
        private const float MINIMUM_GLIDER_OPEN_HEIGHT = 3f;

        /// <summary>
        /// Cache window for GetEquippedWingsConfig. A result found less than itemCheckInterval
        /// seconds (0.5) after lastItemCheckTime is reused without rescanning the equipment. This
        /// holds only while cachedItemEquippedResult is set and the item is still equipped.
        /// </summary>
        private static float lastItemCheckTime = 0f;
        private static float itemCheckInterval = 0.5f;
        private static bool cachedItemEquippedResult = false;

        /// <summary>
        /// True from StartGliding until StopGliding or RestoreOriginalController; CanGlide uses it
        /// to relax its opening checks for a glide already in progress.
        /// </summary>
        private static bool isCurrentlyGliding = false;
        /// <summary>
        /// Keyed by wings index 1 to 8; filled by Initialize and read by the start, stop, keep-up
        /// and remote animator code.
        /// </summary>
        private static Dictionary<int, RuntimeAnimatorController> gliderControllers = new Dictionary<int, RuntimeAnimatorController>();
        /// <summary>
        /// Holds the player's own controller only while a glide controller is in place.
        /// StartGliding captures it once, and RestoreOriginalController sets it back to null when
        /// it puts the controller back.
        /// </summary>
        private static RuntimeAnimatorController originalController;
        /// <summary>
        /// When set, HandleGliding waits the index's exit duration past exitAnimationStartTime
        /// before restoring the controller, and skips the start and stop branches meanwhile.
        /// </summary>
        private static bool isExitingGlide = false;
        private static float exitAnimationStartTime = 0f;

        /// <summary>
        /// Item behind the last positive slot scan and the index it gave. A value of -1 means no
        /// wings were found, and the per-index getters then fall back to index 1's values.
        /// </summary>
        private static ItemDrop.ItemData equippedGliderItem = null;
        private static int currentWingsIndex = -1;

        /// <summary>
        /// In toggle mode, each jump press in CanGlide flips this flag. It is cleared on landing,
        /// in water, when stamina runs out, or when the held button is released in hold mode.
        /// </summary>
        private static bool toggleModeActive = false;
        private static bool lastSpaceKeyState = false;

        /// <summary>
        /// Layer mask for the ground probe in ApplyGlidingPhysics; ~0 sets every bit, so every
        /// layer is hit.
        /// </summary>
        public static LayerMask groundMask = ~0;
        /// <summary>
        /// Character's m_maxAirAltitude, found by reflection in Initialize. Writing the current
        /// height into it is how each stop and each glide frame restarts the fall measurement. It
        /// stays null if the lookup failed, and every write checks for that.
        /// </summary>
        private static FieldInfo _fiMaxAirAltitude = null;

        /// <summary>
        /// At most one looping effect of each kind is tracked; spawning a new loop destroys the
        /// previous one first.
        /// </summary>
        private static GameObject activeLoopVFX = null;
        private static GameObject activeLoopSFX = null;

        /// <summary>
        /// Per remote player, keyed by ZDO id: the wing mesh built for them, and the controller
        /// their animator had before a glide controller replaced it.
        /// </summary>
        private static readonly Dictionary<ZDOID, GameObject> remotePlayerGliders = [];
        private static readonly Dictionary<ZDOID, RuntimeAnimatorController> remotePlayerOriginalControllers = [];
        /// <summary>
        /// Keys are written on the local player's ZDO and read from every other player's ZDO, so
        /// all clients must use the same strings.
        /// </summary>
        private const string ZDO_GLIDING_KEY = "IBelieveICanFly_Gliding";
        private const string ZDO_WINGS_INDEX_KEY = "IBelieveICanFly_WingsIndex";

        // Smoothed flight state to keep motion readable while gliding.
        private static Vector3 _smoothedForward = Vector3.forward;
        /// <summary>
        /// The smoothed velocity is blended toward a target on each physics call. Pitch and roll
        /// use Mathf.SmoothDamp, which keeps its rate in the two velocity fields. Last position and
        /// time feed the fallback vertical speed and the elapsed time in ApplyVisualTilt.
        /// </summary>
        private static Vector3 _smoothedVelocity = Vector3.zero;
        private static float _currentPitch = 0f;
        private static float _currentRoll = 0f;
        private static float _pitchVelocity = 0f;
        private static float _rollVelocity = 0f;
        private static Vector3 _lastPosition = Vector3.zero;
        private static float _lastUpdateTime = 0f;

        /// <summary>
        /// Gets whether the local player is currently gliding.
        /// </summary>
        public static bool IsCurrentlyGliding() => isCurrentlyGliding;

        /// <summary>
        /// Gets the glider animator controller for a specific wings index.
        /// </summary>
        public static RuntimeAnimatorController GetGliderController(int wingsIndex)
        {
            // Returns null for an index that Initialize did not fill, such as -1 before any wings
            // are found; callers then skip the animator swap.
            return gliderControllers.TryGetValue(wingsIndex, out var controller) ? controller : null;
        }

        /// <summary>
        /// Gets the original animator controller before gliding started.
        /// </summary>
        public static RuntimeAnimatorController GetOriginalController() => originalController;

        /// <summary>
        /// Gets the current wings index being used for gliding.
        /// </summary>
        public static int GetCurrentWingsIndex() => currentWingsIndex;

        /// <summary>
        /// Gets the animator controller name for a specific wings index.
        /// </summary>
        public static string GetWingsControllerName(int wingsIndex)
        {
            // Any index outside 1 to 8, including 0 and -1, falls back to index 1's name, and the
            // three getters below follow the same rule. For example, GetWingsExitDuration(-1)
            // returns 0.1.
            return wingsIndex switch
            {
                1 => WINGS1_CONTROLLER_NAME,
                2 => WINGS2_CONTROLLER_NAME,
                3 => WINGS3_CONTROLLER_NAME,
                4 => WINGS4_CONTROLLER_NAME,
                5 => WINGS5_CONTROLLER_NAME,
                6 => WINGS6_CONTROLLER_NAME,
                7 => WINGS7_CONTROLLER_NAME,
                8 => WINGS8_CONTROLLER_NAME,
                _ => WINGS1_CONTROLLER_NAME,
            };
        }

        /// <summary>
        /// Gets the animator start trigger name for a specific wings index.
        /// </summary>
        public static string GetWingsStartTrigger(int wingsIndex)
        {
            return wingsIndex switch
            {
                1 => WINGS1_START_TRIGGER,
                2 => WINGS2_START_TRIGGER,
                3 => WINGS3_START_TRIGGER,
                4 => WINGS4_START_TRIGGER,
                5 => WINGS5_START_TRIGGER,
                6 => WINGS6_START_TRIGGER,
                7 => WINGS7_START_TRIGGER,
                8 => WINGS8_START_TRIGGER,
                _ => WINGS1_START_TRIGGER,
            };
        }

        /// <summary>
        /// Gets the animator stop trigger name for a specific wings index.
        /// </summary>
        public static string GetWingsStopTrigger(int wingsIndex)
        {
            return wingsIndex switch
            {
                1 => WINGS1_STOP_TRIGGER,
                2 => WINGS2_STOP_TRIGGER,
                3 => WINGS3_STOP_TRIGGER,
                4 => WINGS4_STOP_TRIGGER,
                5 => WINGS5_STOP_TRIGGER,
                6 => WINGS6_STOP_TRIGGER,
                7 => WINGS7_STOP_TRIGGER,
                8 => WINGS8_STOP_TRIGGER,
                _ => WINGS1_STOP_TRIGGER,
            };
        }

        /// <summary>
        /// Gets the animator exit duration for a specific wings index.
        /// </summary>
        public static float GetWingsExitDuration(int wingsIndex)
        {
            return wingsIndex switch
            {
                1 => WINGS1_EXIT_DURATION,
                2 => WINGS2_EXIT_DURATION,
                3 => WINGS3_EXIT_DURATION,
                4 => WINGS4_EXIT_DURATION,
                5 => WINGS5_EXIT_DURATION,
                6 => WINGS6_EXIT_DURATION,
                7 => WINGS7_EXIT_DURATION,
                8 => WINGS8_EXIT_DURATION,
                _ => WINGS1_EXIT_DURATION,
            };
        }

        /// <summary>
        /// Initializes glider controllers from the asset bundle.
        /// </summary>
        public static void Initialize()
        {
            // Clearing the slot cache makes the next GetEquippedWingsConfig call scan the
            // equipment again instead of trusting an item found before initialization.
            lastItemCheckTime = 0f;
            cachedItemEquippedResult = false;

            // Without the bundle no controllers are registered, so GetGliderController returns
            // null for every index and each animator swap is skipped.
            AssetBundle assetBundle = IBelieveICanFlyPlugin.GetAssetBundle("ibelieveicanfly");
            if (assetBundle != null)
            {
                for (int wingsIndex = 1; wingsIndex <= 8; wingsIndex++)
                {
                    string controllerName = GetWingsControllerName(wingsIndex);
                    // A missing asset leaves that index out of the dictionary rather than storing
                    // null.
                    RuntimeAnimatorController controller = assetBundle.LoadAsset<RuntimeAnimatorController>(controllerName);
                    if (controller != null)
                        gliderControllers[wingsIndex] = controller;
                }

                // If no per-index name loaded, index 1's controller is loaded again and, if
                // present, given to all eight indices so each of them still animates.
                if (gliderControllers.Count == 0)
                {
                    RuntimeAnimatorController controller = assetBundle.LoadAsset<RuntimeAnimatorController>(WINGS1_CONTROLLER_NAME);
                    if (controller != null)
                    {
                        for (int wingsIndex = 1; wingsIndex <= 8; wingsIndex++)
                            gliderControllers[wingsIndex] = controller;
                    }
                }
            }

            try
            {
                // Looked up by name across public and non-public instance fields. A null result or
                // a thrown exception both leave the field null, which turns off every fall-height
                // reset.
                _fiMaxAirAltitude = typeof(Character).GetField("m_maxAirAltitude", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            }
            catch (Exception)
            {
                _fiMaxAirAltitude = null;
            }
        }

        /// <summary>
        /// Determines if the player meets all conditions to glide.
        /// </summary>
        private static bool CanGlide(Player player)
        {
            (bool hasGlider, int detectedWingsIndex) = GetEquippedWingsConfig(player);

            if (!hasGlider)
                return false;

            // Side effect: the detected index becomes the one used by start, stop, physics and
            // HandleGliding, even if a later check below returns false.
            currentWingsIndex = detectedWingsIndex;

            bool isOnGround = player.IsOnGround();
            bool isInWater = player.InWater();
            bool isAttached = player.IsAttached();

            // Water and being attached end an active glide as well as blocking a new one.
            if (isInWater || isAttached)
                return false;

            // Standing on ground only blocks opening. An open glide is ended instead by the
            // fall-speed check below, once vertical speed is no longer negative.
            if (isOnGround && !isCurrentlyGliding)
                return false;

            // The height rule applies only to opening, and the height comes from ZoneSystem's
            // ground height, not from a raycast. Example: at y = 105 over ground at 103 the player
            // is 2 units up, below the 3 unit minimum, so the glide does not open.
            if (!isCurrentlyGliding && ZoneSystem.instance != null)
            {
                float groundHeight = ZoneSystem.instance.GetGroundHeight(player.transform.position);
                float heightAboveGround = player.transform.position.y - groundHeight;
                if (heightAboveGround < MINIMUM_GLIDER_OPEN_HEIGHT)
                    return false;
            }

            // Keyboard jump, the joystick jump binding and raw joystick button 0 all count. The
            // held form serves hold mode and the pressed-this-frame form serves toggle mode.
            bool hasSpaceKey = ZInput.GetButton("Jump") || ZInput.GetButton("JoyJump") || Input.GetKey(KeyCode.JoystickButton0);
            bool hasSpaceKeyDown = ZInput.GetButtonDown("Jump") || ZInput.GetButtonDown("JoyJump") || Input.GetKeyDown(KeyCode.JoystickButton0);

            // Toggle mode: each press flips the flag, and gliding continues without holding. A
            // press counts only if the earlier checks passed this frame, so pressing on the ground
            // or in water does nothing.
            if (Config.ToggleMode.Value)
            {
                if (hasSpaceKeyDown)
                    toggleModeActive = !toggleModeActive;

                if (!toggleModeActive)
                    return false;
            }
            else
            {
                // Hold mode: releasing the button ends the glide, and the flag is cleared so that
                // switching to toggle mode later starts from off.
                if (!hasSpaceKey)
                {
                    toggleModeActive = false;
                    return false;
                }
            }

            // Minimum stamina gates only opening; ConsumeGliderStamina drains and ends an active
            // glide instead. Failing here also turns toggle mode off, so the player must press
            // again.
            if (!isCurrentlyGliding && Config.GetGliderStaminaEnabled())
            {
                float minStaminaToStart = Config.GetGliderMinStaminaToStart();
                if (player.GetStamina() < minStaminaToStart)
                {
                    toggleModeActive = false;
                    return false;
                }
            }

            Rigidbody rb = player.GetComponent<Rigidbody>();
            if (rb == null)
                return false;

            // Unity's Y axis points up, so falling velocities are negative. Gliding opens only
            // once the fall is at least as fast as the configured threshold; an upward or slower
            // fall fails the check. An open glide, whose descent may be slower, ends only once it
            // no longer falls, as on landing.
            float fallSpeed = rb.linearVelocity.y;
            // Example with a threshold of -5: falling at -6 opens the glide, while falling at -3
            // does not. Once the glide is open, any vertical speed of 0 or more closes it.
            float minActivationSpeed = Config.GetWingsMinActivationFallSpeed(currentWingsIndex);
            if (isCurrentlyGliding ? fallSpeed >= 0f : fallSpeed > minActivationSpeed)
                return false;

            return true;
        }

        /// <summary>
        /// Checks if item is in any configured glider slot.
        /// </summary>
        public static bool IsGliderItem(ItemDrop.ItemData item)
        {
            // An item without a drop prefab is never treated as wings, whatever the config says.
            if (item?.m_dropPrefab == null)
                return false;

            return Config.GetWingsConfigForItem(item).HasGlider;
        }

        /// <summary>
        /// Gets the first configured wings item equipped in an allowed slot.
        /// </summary>
        public static (bool hasGlider, int wingsIndex) GetEquippedWingsConfig(Player player)
        {
            if (player == null)
                return (false, -1);

            // Fast path: within the interval, the cached item is checked again for still being
            // configured and still sitting in an allowed slot. Unequipping or moving it is
            // therefore noticed at once, even before the interval ends.
            if (Time.time < lastItemCheckTime + itemCheckInterval && cachedItemEquippedResult && equippedGliderItem != null && equippedGliderItem.m_equipped)
            {
                var cachedConfig = Config.GetWingsConfigForItem(equippedGliderItem);
                if (cachedConfig.HasGlider && IsAllowedGliderSlot(player, equippedGliderItem, cachedConfig.WingsIndex))
                    return cachedConfig;
            }

            // Rescan: the cache is cleared first, so an empty result leaves no stale item behind.
            lastItemCheckTime = Time.time;
            equippedGliderItem = null;
            cachedItemEquippedResult = false;

            Inventory inventory = player.GetInventory();
            if (inventory != null)
            {
                foreach (ItemDrop.ItemData item in inventory.GetAllItems())
                {
                    // Only equipped items whose type reads as Shoulder are considered here, in
                    // inventory order. The first configured one with its shoulder check enabled
                    // wins.
                    if (item == null || !item.m_equipped || item.m_shared == null || item.m_shared.m_itemType.ToString() != "Shoulder")
                        continue;

                    var itemConfig = Config.GetWingsConfigForItem(item);
                    if (itemConfig.HasGlider && Config.GetWingsCheckShoulder(itemConfig.WingsIndex))
                    {
                        equippedGliderItem = item;
                        cachedItemEquippedResult = true;
                        return itemConfig;
                    }
                }
            }

            // After shoulder items come the right hand, the left hand and the utility slot, in
            // that order. The first item that is configured and allowed for its slot decides the
            // index.
            ItemDrop.ItemData rightItem = player.GetRightItem();
            if (rightItem != null)
            {
                var itemConfig = Config.GetWingsConfigForItem(rightItem);
                if (itemConfig.HasGlider && Config.GetWingsCheckRightHand(itemConfig.WingsIndex))
                {
                    equippedGliderItem = rightItem;
                    cachedItemEquippedResult = true;
                    return itemConfig;
                }
            }

            ItemDrop.ItemData leftItem = player.GetLeftItem();
            if (leftItem != null)
            {
                var itemConfig = Config.GetWingsConfigForItem(leftItem);
                if (itemConfig.HasGlider && Config.GetWingsCheckLeftHand(itemConfig.WingsIndex))
                {
                    equippedGliderItem = leftItem;
                    cachedItemEquippedResult = true;
                    return itemConfig;
                }
            }

            if (player.m_utilityItem != null)
            {
                var itemConfig = Config.GetWingsConfigForItem(player.m_utilityItem);
                if (itemConfig.HasGlider && Config.GetWingsCheckUtility(itemConfig.WingsIndex))
                {
                    equippedGliderItem = player.m_utilityItem;
                    cachedItemEquippedResult = true;
                    return itemConfig;
                }
            }

            // No allowed wings gives index -1, which CanGlide stores as the current index.
            return (false, -1);
        }

        /// <summary>
        /// The slot is decided by item type first, so a Shoulder item is judged only by the
        /// shoulder setting, even if it is also the hand or utility item. Any other item must be
        /// the exact object held in the right hand, left hand or utility slot.
        /// </summary>
        private static bool IsAllowedGliderSlot(Player player, ItemDrop.ItemData item, int wingsIndex)
        {
            if (item == null || !item.m_equipped || item.m_shared == null)
                return false;

            if (item.m_shared.m_itemType.ToString() == "Shoulder")
                return Config.GetWingsCheckShoulder(wingsIndex);
            if (item == player.GetRightItem())
                return Config.GetWingsCheckRightHand(wingsIndex);
            if (item == player.GetLeftItem())
                return Config.GetWingsCheckLeftHand(wingsIndex);
            if (item == player.m_utilityItem)
                return Config.GetWingsCheckUtility(wingsIndex);

            return false;
        }

        /// <summary>
        /// Starts gliding for the local player.
        /// </summary>
        private static void StartGliding(Player player)
        {
            // The reset runs first so the smoothed heading and velocity start from the player's
            // current facing and rigidbody velocity, not the previous glide's values.
            ResetFlightState(player);

            // Captured only when empty, so a second start without a restore cannot store the glide
            // controller as the original.
            if (originalController == null && player.m_animator != null)
                originalController = player.m_animator.runtimeAnimatorController;

            RuntimeAnimatorController glideController = GetGliderController(currentWingsIndex);

            // Update(0f) makes the animator evaluate the new controller and its start trigger in
            // this same frame.
            if (Config.GetWingsAnimation(currentWingsIndex) && player.m_animator != null && glideController != null)
            {
                player.m_animator.runtimeAnimatorController = glideController;
                player.m_animator.SetBool("wakeup", false);
                player.m_animator.SetTrigger(GetWingsStartTrigger(currentWingsIndex));
                player.m_animator.Update(0f);
            }

            // The loop sound and loop effect replace any earlier ones, because PlaySoundEffect and
            // SpawnVFX destroy the tracked loop before spawning a new one.
            if (currentWingsIndex > 0 && Config.GetWingsSFX(currentWingsIndex))
            {
                string startSFX = Config.GetWingsStartSFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(startSFX))
                    PlaySoundEffect(player, startSFX, false);

                string loopSFX = Config.GetWingsLoopSFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(loopSFX))
                    PlaySoundEffect(player, loopSFX, true);
            }

            if (currentWingsIndex > 0 && Config.GetWingsVFX(currentWingsIndex))
            {
                string startVFX = Config.GetWingsStartVFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(startVFX))
                    SpawnVFX(player, startVFX, false);
            }

            if (currentWingsIndex > 0 && Config.GetWingsVFX(currentWingsIndex))
            {
                string loopVFX = Config.GetWingsLoopVFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(loopVFX))
                    SpawnVFX(player, loopVFX, true);
            }

            // The flag is raised only after the swap and effects; HandleGliding shows the wing
            // mesh right after this returns.
            isCurrentlyGliding = true;
        }

        /// <summary>
        /// Stops gliding for the local player.
        /// </summary>
        private static void StopGliding(Player player)
        {
            // Returning early when no glide is active makes a second stop do nothing.
            if (!isCurrentlyGliding)
                return;

            isCurrentlyGliding = false;

            // Writing the current height restarts the fall measurement at the point of stopping,
            // so the glide's whole drop is not counted as one fall.
            if (_fiMaxAirAltitude != null)
                _fiMaxAirAltitude.SetValue(player, player.transform.position.y);

            ResetFlightState(player);

            // The wing mesh and loop effects are removed before the ZNetScene check, so they go
            // even when the scene is gone.
            GliderVisual.HideGliderMesh();
            CleanupEffects();

            // Without ZNetScene no prefab can be looked up, so the stop sound and stop effect are
            // skipped and only the controller is restored.
            if (ZNetScene.instance == null)
            {
                RestoreOriginalController(player);
                return;
            }

            if (currentWingsIndex > 0 && Config.GetWingsSFX(currentWingsIndex))
            {
                string stopSFX = Config.GetWingsStopSFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(stopSFX))
                    PlaySoundEffect(player, stopSFX, false);
            }

            if (currentWingsIndex > 0 && Config.GetWingsVFX(currentWingsIndex))
            {
                string stopVFX = Config.GetWingsStopVFX(currentWingsIndex);
                if (!string.IsNullOrEmpty(stopVFX))
                    SpawnVFX(player, stopVFX, false);
            }

            RuntimeAnimatorController glideController = GetGliderController(currentWingsIndex);

            // The stop trigger is set only if the animator still holds this index's glide
            // controller; either way, the original controller is put back.
            if (Config.GetWingsAnimation(currentWingsIndex) &&
                player.m_animator != null &&
                player.m_animator.runtimeAnimatorController == glideController)
            {
                player.m_animator.SetTrigger(GetWingsStopTrigger(currentWingsIndex));
                RestoreOriginalController(player);
                return;
            }

            RestoreOriginalController(player);
        }

        /// <summary>
        /// Restores the player to their original animator controller.
        /// </summary>
        private static void RestoreOriginalController(Player player)
        {
            // With no saved controller or no animator there is nothing to restore, so only the
            // effects are cleared, and isCurrentlyGliding is left as it was.
            if (originalController == null || player?.m_animator == null)
            {
                CleanupEffects();
                return;
            }

            if (_fiMaxAirAltitude != null)
                _fiMaxAirAltitude.SetValue(player, player.transform.position.y);

            // Velocity is read before the controller swap and written back afterwards, so the swap
            // leaves the body's motion as it was.
            Vector3 velocity = player.GetVelocity();

            // Parameters are first set on the glide controller and evaluated. They are set again
            // after the swap because a newly assigned controller starts from its own default
            // parameter values.
            isCurrentlyGliding = false;
            player.m_animator.SetBool("wakeup", false);
            player.m_animator.SetBool("sleeping", false);
            player.m_animator.SetFloat("forward_speed", 0.1f);
            player.m_animator.SetBool("onGround", true);
            player.m_animator.Update(0f);

            RuntimeAnimatorController restored = originalController;
            // Cleared before assigning, so the next StartGliding captures the then-current
            // controller again.
            originalController = null;
            player.m_animator.runtimeAnimatorController = restored;
            player.m_animator.SetBool("wakeup", false);
            player.m_animator.SetBool("sleeping", false);
            player.m_animator.SetFloat("forward_speed", 0.1f);
            player.m_animator.SetBool("onGround", true);
            player.m_animator.Update(0f);

            if (player.m_body != null)
                player.m_body.linearVelocity = velocity;

            CleanupEffects();
        }

        /// <summary>
        /// Cleans up all glider resources on mod unload, preventing stale references
        /// and missing-object exceptions during reload.
        /// </summary>
        public static void OnModUnload()
        {
            // The local player's own controller is put back, the wings visual taken off and
            // effects cleaned up; the loaded glide controllers stay, as Initialize() will reload
            // them shortly after.
            RestoreOriginalController(Player.m_localPlayer);
            GliderVisual.HideGliderMesh();
            CleanupEffects();

            // Set here too, because RestoreOriginalController leaves the flag untouched when it
            // has no saved controller.
            isCurrentlyGliding = false;
            isExitingGlide = false;
            exitAnimationStartTime = 0f;

            // Nullify cached controllers to avoid using stale references
            originalController = null;

            // Reset cached input/physics state
            cachedItemEquippedResult = false;
            lastItemCheckTime = 0f;
            toggleModeActive = false;
            lastSpaceKeyState = false;
        }

        /// <summary>
        /// Returns false only when it has ended the glide for lack of stamina; every case where no
        /// drain applies returns true. Example: a drain of 5 per second over a 0.02 s frame takes
        /// 0.1 stamina, so with 0.05 left the glide stops instead of draining.
        /// </summary>
        private static bool ConsumeGliderStamina(Player player)
        {
            if (!isCurrentlyGliding || currentWingsIndex <= 0)
                return true;

            if (!Config.GetGliderStaminaEnabled())
                return true;

            float drainPerSecond = Config.GetGliderStaminaDrainPerSecond();
            if (drainPerSecond <= 0f)
                return true;

            float currentStamina = player.GetStamina();
            float drainAmount = drainPerSecond * Time.deltaTime;

            // Stopping also turns toggle mode off, so a toggled glide does not reopen as soon as
            // stamina returns.
            if (currentStamina <= 0f || currentStamina < drainAmount)
            {
                toggleModeActive = false;
                StopGliding(player);
                return false;
            }

            player.UseStamina(drainAmount);
            return true;
        }

        /// <summary>
        /// Main gliding tick. Handles start, continue, and stop states for the local player.
        /// </summary>
        public static void HandleGliding(Player player)
        {
            // Read before CanGlide updates the index, so it uses last frame's index; -1 falls back
            // to index 1's duration.
            float exitDuration = GetWingsExitDuration(currentWingsIndex);

            // Once the exit delay has passed, the fall height is reset, the original controller
            // restored and the mesh hidden, and nothing else runs this frame.
            if (isExitingGlide && Time.time > exitAnimationStartTime + exitDuration)
            {
                if (_fiMaxAirAltitude != null)
                    _fiMaxAirAltitude.SetValue(player, player.transform.position.y);

                RestoreOriginalController(player);
                isExitingGlide = false;
                GliderVisual.HideGliderMesh();
                return;
            }

            // CanGlide runs every frame even when no glide is active, because it also detects the
            // wings index and handles toggle presses.
            bool shouldGlide = CanGlide(player);
            // For this check, water and being attached count as ground, so any of them ends toggle
            // mode while no glide is active.
            bool isOnGround = player.IsOnGround() || player.InWater() || player.IsAttached();

            if (isOnGround && !isCurrentlyGliding)
                toggleModeActive = false;

            // Reset fall distance each frame while gliding so landing damage never occurs.
            if (isCurrentlyGliding && _fiMaxAirAltitude != null)
            {
                _fiMaxAirAltitude.SetValue(player, player.transform.position.y);
            }

            // Defensive: periodically ensure glider mesh exists while gliding (helps if Unequip removed it during reload)
            if (isCurrentlyGliding && shouldGlide && (Time.time % 1f) < 0.1f)
            {
                if (!GliderVisual.IsGliderMeshActive())
                    GliderVisual.ShowGliderMesh(player);
            }

            // The three branches open a glide, close one that CanGlide now rejects, or keep up an
            // active glide. When CanGlide is false and no glide is active, none of them runs.
            if (shouldGlide && !isCurrentlyGliding && !isExitingGlide)
            {
                StartGliding(player);
                GliderVisual.ShowGliderMesh(player);
            }
            else if (isCurrentlyGliding && !shouldGlide && !isExitingGlide)
            {
                StopGliding(player);
            }
            else if (shouldGlide || isExitingGlide)
            {
                // Only maintain glide visuals (animation / mesh) when actually gliding or exiting.
                RuntimeAnimatorController glideController = GetGliderController(currentWingsIndex);

                // The glide controller is put back if anything else replaced it, and wakeup is
                // held false on every frame of the glide.
                if ((isCurrentlyGliding || isExitingGlide) &&
                    Config.GetWingsAnimation(currentWingsIndex) &&
                    player.m_animator != null &&
                    glideController != null)
                {
                    if (player.m_animator.runtimeAnimatorController != glideController)
                        player.m_animator.runtimeAnimatorController = glideController;

                    player.m_animator.SetBool("wakeup", false);
                }

                if (isCurrentlyGliding)
                {
                    // Stamina is handled before physics; if it ended the glide this frame, no
                    // glide physics are applied afterwards.
                    if (!ConsumeGliderStamina(player))
                        return;

                    ApplyGlidingPhysics(player);
                }
            }
        }

        /// <summary>
        /// Public entry point to clean up all glider effects.
        /// </summary>
        public static void CleanupEffects()
        {
            CleanupVFX();
            CleanupSFX();
        }

        #region Utility Methods

        /// <summary>
        /// Takes the field by reference so the static tracker is set to null in finally, even when
        /// detaching or destroying throws.
        /// </summary>
        private static void SafeDestroy(ref GameObject obj)
        {
            if (obj == null)
                return;

            try
            {
                // Detached first, so the object no longer sits under the player's transform for
                // the rest of the frame before Destroy takes effect.
                if (obj.transform != null && obj.transform.parent != null)
                    obj.transform.SetParent(null);

                // Objects not in a valid scene, such as prefab assets, are not destroyed; only the
                // reference is dropped.
                if (obj.scene.IsValid())
                    UnityEngine.Object.Destroy(obj);
            }
            catch (Exception) { }
            finally
            {
                obj = null;
            }
        }

        private static void CleanupVFX()
        {
            SafeDestroy(ref activeLoopVFX);
        }

        private static void CleanupSFX()
        {
            SafeDestroy(ref activeLoopSFX);
        }

        /// <summary>
        /// Plays a sound effect from the game's SFX library.
        /// </summary>
        public static void PlaySoundEffect(Player player, string sfxName, bool isLoopSFX = false)
        {
            // Skips missing or inactive players and empty names; !player.gameObject uses Unity's
            // own check for destroyed objects.
            if (player == null || string.IsNullOrEmpty(sfxName) || !player.gameObject || !player.gameObject.activeInHierarchy)
                return;

            if (ZNetScene.instance == null)
                return;

            // The old loop is removed before the prefab lookup, so a loop name that fails to
            // resolve still stops the previous loop sound.
            if (isLoopSFX)
            {
                CleanupSFX();
            }

            GameObject sfxPrefab = ZNetScene.instance.GetPrefab(sfxName);

            if (sfxPrefab == null || player.transform == null)
                return;

            // Spawned at the player's position with no parent, so it does not follow the player.
            // One-shot sounds are not tracked here.
            GameObject sfxInstance = UnityEngine.Object.Instantiate(sfxPrefab, player.transform.position, Quaternion.identity);

            if (sfxInstance == null)
                return;

            // Track loop SFX locally
            if (isLoopSFX)
            {
                activeLoopSFX = sfxInstance;
            }
        }

        /// <summary>
        /// Spawns a VFX effect at the player's position.
        /// </summary>
        public static void SpawnVFX(Player player, string vfxName, bool isLoopVFX = false)
        {
            if (player == null || string.IsNullOrEmpty(vfxName) || !player.gameObject || !player.gameObject.activeInHierarchy)
                return;

            if (ZNetScene.instance == null)
                return;

            // As with sounds, the previous loop effect is destroyed even if the new prefab then
            // fails to load.
            if (isLoopVFX)
            {
                CleanupVFX();
            }

            Vector3 vfxPosition;
            // Any exception while working out the offset falls back to the player's root position.
            try
            {
                vfxPosition = GetVFXPosition(player);
            }
            catch (Exception)
            {
                vfxPosition = player.transform.position;
            }

            GameObject vfxPrefab = ZNetScene.instance.GetPrefab(vfxName);
            if (vfxPrefab == null)
                return;

            // Instantiate the VFX prefab at the calculated world position
            GameObject vfxInstance = UnityEngine.Object.Instantiate(vfxPrefab, vfxPosition, Quaternion.identity);
            if (vfxInstance == null)
                return;

            // Apply global VFX scaling from config (safe: wrapped in try/catch)
            try
            {
                // The scale comes from the index Config reports as current, or 1 when that index
                // is 0 or below. It is applied uniformly on all three axes, and a failure leaves
                // the prefab's own scale.
                int wingsIndex = Config.GetCurrentWingsIndex();
                float vfxScale = (wingsIndex > 0) ? Config.GetWingsVFXScale(wingsIndex) : 1f;
                if (vfxInstance.transform != null)
                    vfxInstance.transform.localScale = new Vector3(vfxScale, vfxScale, vfxScale);
            }
            catch (Exception) { }

            // Track loop VFX locally
            if (isLoopVFX)
            {
                activeLoopVFX = vfxInstance;
            }
        }

        /// <summary>
        /// Calculates the world position for VFX based on current wings offset configuration.
        /// </summary>
        public static Vector3 GetVFXPosition(Player player)
        {
            // Returns the world origin for a missing player or transform.
            if (player?.transform == null)
                return Vector3.zero;

            Vector3 vfxPosition = player.transform.position;
            // Root is the default mode. It is kept for index 0 or below, for a failing config
            // read, and for any unknown mode name.
            string vfxPositionMode = "Root";
            int wingsIndex = Config.GetCurrentWingsIndex();
            if (wingsIndex > 0)
            {
                try
                {
                    vfxPositionMode = Config.GetWingsVFXPosition(wingsIndex);
                }
                catch { }
            }

            // Mode names match regardless of case. Middle lifts the point 1 unit along the
            // player's up axis.
            if (vfxPositionMode.Equals("Middle", StringComparison.OrdinalIgnoreCase))
            {
                vfxPosition += player.transform.up * 1f; // Approximate center of character
            }
            else if (vfxPositionMode.Equals("Custom", StringComparison.OrdinalIgnoreCase) && wingsIndex > 0)
            {
                // Offsets are in the player's local frame. Example: Z 0.5, Y 1.2, X -0.3 puts the
                // effect 0.5 ahead, 1.2 up and 0.3 to the left, because a negative X moves against
                // transform.right.
                float customZ = Config.GetWingsVFXCustomZ(wingsIndex);
                float customY = Config.GetWingsVFXCustomY(wingsIndex);
                float customX = Config.GetWingsVFXCustomX(wingsIndex);
                
                // Apply Z offset (forward/backward relative to player facing)
                vfxPosition += player.transform.forward * customZ;
                // Apply Y offset (up/down)
                vfxPosition += player.transform.up * customY;
                // Apply X offset (left/right relative to player facing)
                vfxPosition += player.transform.right * customX;
            }

            return vfxPosition;
        }
        
        /// <summary>
        /// Updates the glider state in the ZDO for network synchronization.
        /// </summary>
        public static void UpdateGlidingZDO(Player player, bool isGliding)
        {
            // Needs a valid network view; otherwise nothing is written, and other clients keep
            // reading the last published values.
            if (player == null || player.m_nview == null || !player.m_nview.IsValid())
                return;

            player.m_nview.m_zdo.Set(ZDO_GLIDING_KEY, isGliding);
            int wingsIndex = GetCurrentWingsIndex();
            // The stored index is the local current one, so it is -1 while no wings are detected;
            // readers then get -1 rather than the default of 1.
            player.m_nview.m_zdo.Set(ZDO_WINGS_INDEX_KEY, wingsIndex);
        }

        /// <summary>
        /// Gets the wings index from the ZDO of a remote player.
        /// </summary>
        public static int GetRemotePlayerWingsIndex(Player player)
        {
            // Defaults to 1 both for an invalid view and for a ZDO that never had the key written.
            if (player == null || player.m_nview == null || !player.m_nview.IsValid())
                return 1;

            return player.m_nview.m_zdo.GetInt(ZDO_WINGS_INDEX_KEY, 1);
        }
        
        /// <summary>
        /// Checks if a player is currently gliding by reading their ZDO state.
        /// </summary>
        public static bool IsPlayerGliding(Player player)
        {
            if (player == null || player.m_nview == null || !player.m_nview.IsValid())
                return false;

            // The local player is answered from the static flag, not from the ZDO, so the result
            // does not lag behind an unpublished state change.
            if (player == Player.m_localPlayer)
            {
                return isCurrentlyGliding;
            }
            
            return player.m_nview.m_zdo.GetBool(ZDO_GLIDING_KEY, false);
        }
        
        /// <summary>
        /// Updates visual representation of remote player glider based on their ZDO state.
        /// </summary>
        public static void UpdateRemotePlayerGlider(Player player)
        {
            // Only other players with a valid view are handled. Each call shows or hides the mesh,
            // then switches the animator to match.
            if (player == null || player == Player.m_localPlayer || player.m_nview?.IsValid() != true)
                return;

            bool isGliding = player.m_nview.m_zdo.GetBool(ZDO_GLIDING_KEY, false);

            if (isGliding)
            {
                ShowRemotePlayerGlider(player);
            }
            else
            {
                HideRemotePlayerGlider(player);
            }

            UpdateRemotePlayerAnimator(player, isGliding);
        }
        
        /// <summary>
        /// Shows glider mesh for remote player if not already instantiated.
        /// </summary>
        private static void ShowRemotePlayerGlider(Player player)
        {
            // Defensive checks: avoid interacting with destroyed players or other local player
            if (player == null || player == Player.m_localPlayer || player?.m_nview?.IsValid() != true)
                return;

            // The ZDO id keys both remote dictionaries and is also part of the mesh's name.
            var playerId = player.m_nview.m_zdo.m_uid;

            // A mesh already built for this player is kept as it is; a destroyed mesh compares
            // equal to null and is rebuilt.
            if (remotePlayerGliders.TryGetValue(playerId, out GameObject existingMesh) && 
                existingMesh != null)
            {
                return;
            }

            int remoteWingsIndex = GetRemotePlayerWingsIndex(player);
            string wingsPrefab = Config.GetWingsVisualPrefab(remoteWingsIndex);
            string glidingItemName;
            // A configured visual prefab name wins. Otherwise the item name for that index is
            // used, and any index outside 1 to 8 uses index 1's name.
            if (!string.IsNullOrEmpty(wingsPrefab))
            {
                glidingItemName = wingsPrefab;
            }
            else
            {
                glidingItemName = remoteWingsIndex switch
                {
                    1 => Config.Wings1ItemName.Value,
                    2 => Config.Wings2ItemName.Value,
                    3 => Config.Wings3ItemName.Value,
                    4 => Config.Wings4ItemName.Value,
                    5 => Config.Wings5ItemName.Value,
                    6 => Config.Wings6ItemName.Value,
                    7 => Config.Wings7ItemName.Value,
                    8 => Config.Wings8ItemName.Value,
                    _ => Config.Wings1ItemName.Value
                };
            }

            if (string.IsNullOrEmpty(glidingItemName))
                return;

            // The prefab is looked up by name in ZNetScene; an unknown name shows nothing, without
            // any error.
            GameObject gliderPrefab = ZNetScene.instance.GetPrefab(glidingItemName);
            if (gliderPrefab == null)
                return;

            GameObject gliderMesh = CreateVisualOnlyRemoteGliderMesh(gliderPrefab, $"RemoteGliderMesh_{playerId}");
            if (gliderMesh == null)
                return;

            // The mesh is parented under the player through a new attach point, so it follows the
            // player without further updates.
            PositionRemoteGliderOnBack(player, gliderMesh);
            
            // Only track remote players in the dictionary
            if (player != Player.m_localPlayer)
            {
                remotePlayerGliders[playerId] = gliderMesh;
            }
            else
            {
                // For local player, just destroy the mesh as it's managed by normal equip system
                UnityEngine.Object.Destroy(gliderMesh);
            }
        }
        
        /// <summary>
        /// Positions and scales glider mesh on remote player's back.
        /// </summary>
        private static void PositionRemoteGliderOnBack(Player player, GameObject gliderMesh)
        {
            // Defensive: ensure we have a valid, loaded player transform and mesh
            if (player == null || player?.gameObject?.scene.IsValid() != true || gliderMesh == null)
                return;


            // The attach point is named so the hide and cleanup paths can recognise it and destroy
            // it together with the mesh.
            GameObject attachPoint = new("RemoteGliderAttachPoint");
            attachPoint.transform.SetParent(player.transform);

            int wingsIndex = GetRemotePlayerWingsIndex(player);
            float upDownOffset = Config.GetWingsUpDownOffset(wingsIndex);
            float leftRightOffset = Config.GetWingsLeftRightOffset(wingsIndex);
            float forwardBackOffset = Config.GetWingsForwardBackOffset(wingsIndex);
            // Offsets are local to the player: X is left-right, Y up-down and Z forward-back, each
            // read for the remote player's index.
            attachPoint.transform.localPosition = new Vector3(leftRightOffset, upDownOffset, forwardBackOffset);
            attachPoint.transform.localRotation = Quaternion.identity;

            gliderMesh.transform.SetParent(attachPoint.transform);
            gliderMesh.transform.localPosition = Vector3.zero;

            float rotX = Config.GetWingsRotationX(wingsIndex);
            float rotY = Config.GetWingsRotationY(wingsIndex);
            float rotZ = Config.GetWingsRotationZ(wingsIndex);
            // Rotation and uniform scale are set on the mesh, leaving the attach point unrotated
            // and unscaled.
            gliderMesh.transform.localRotation = Quaternion.Euler(rotX, rotY, rotZ);

            float visualScale = Config.GetWingsScale(wingsIndex);
            gliderMesh.transform.localScale = Vector3.one * visualScale;
        }
        
        /// <summary>
        /// Hides and destroys the glider mesh of a remote player.
        /// </summary>
        private static void HideRemotePlayerGlider(Player player)
        {
            if (player == null || player == Player.m_localPlayer || player?.m_nview?.IsValid() != true)
                return;

            var playerId = player.m_nview.m_zdo.m_uid;
            
            if (remotePlayerGliders.TryGetValue(playerId, out GameObject gliderMesh) && 
                gliderMesh != null)
            {
                // The mesh may be a clone of a prefab's hierarchy; its animators and skinned renderers
                // are unhooked before it is destroyed.
                gliderMesh.SetActive(false);
                
                // Each view's ZDO is removed from ZNetScene.m_instances before the view is
                // destroyed, so the scene's map keeps no entry for it. A failure in that removal
                // is ignored, and the view is still destroyed.
                var znetViews = gliderMesh.GetComponentsInChildren<ZNetView>(true);
                foreach (var znetView in znetViews)
                {
                    if (znetView != null)
                    {
                        try
                        {
                            if (ZNetScene.instance != null && znetView.GetZDO() != null)
                            {
                                ZNetScene.instance.m_instances.Remove(znetView.GetZDO());
                            }
                        }
                        catch (Exception)
                        {
                        }
                        UnityEngine.Object.Destroy(znetView);
                    }
                }
                
                // Animators lose their controller, and skinned renderers their mesh and bones,
                // before destruction. Nothing then references these in the frame before Destroy
                // takes effect.
                var animators = gliderMesh.GetComponentsInChildren<Animator>(true);
                foreach (var animator in animators)
                {
                    if (animator != null)
                    {
                        animator.enabled = false;
                        animator.runtimeAnimatorController = null;
                        UnityEngine.Object.Destroy(animator);
                    }
                }
                
                var skinnedMeshRenderers = gliderMesh.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
                {
                    if (skinnedMeshRenderer != null)
                    {
                        skinnedMeshRenderer.enabled = false;
                        skinnedMeshRenderer.sharedMesh = null;
                        skinnedMeshRenderer.bones = [];
                        skinnedMeshRenderer.rootBone = null;
                        UnityEngine.Object.Destroy(skinnedMeshRenderer);
                    }
                }
                
                // Destroy the attach point if it exists, otherwise destroy the mesh directly
                if (gliderMesh.transform.parent != null && gliderMesh.transform.parent.name == "RemoteGliderAttachPoint")
                {
                    // Destroying the attach point also destroys the mesh under it.
                    UnityEngine.Object.Destroy(gliderMesh.transform.parent.gameObject);
                }
                else
                {
                    UnityEngine.Object.Destroy(gliderMesh);
                }
                
                // Removing the entry lets this player's next glide build a fresh mesh.
                remotePlayerGliders.Remove(playerId);
            }
        }
        
        /// <summary>
        /// Updates animator for remote player based on their gliding state.
        /// </summary>
        private static void UpdateRemotePlayerAnimator(Player player, bool isGliding)
        {
            // Returns early when animation is off for the index, no animator exists or no
            // controller is loaded. If that happens on a stop, a saved original stays stored until
            // a later call can restore it.
            int wingsIndex = GetRemotePlayerWingsIndex(player);
            bool useAnimation = Config.GetWingsAnimation(wingsIndex);
            RuntimeAnimatorController glideController = GetGliderController(wingsIndex);
            if (!useAnimation || player?.m_animator == null || glideController == null)
                return;

            var playerId = player.m_nview.m_zdo.m_uid;

            if (isGliding)
            {
                // The original is saved only once per glide, and only if it is not already the
                // glide controller, so a glide controller is never stored as the original.
                if (!remotePlayerOriginalControllers.ContainsKey(playerId) &&
                    player.m_animator.runtimeAnimatorController != glideController)
                {
                    remotePlayerOriginalControllers[playerId] = player.m_animator.runtimeAnimatorController;
                }
                
                // Assigning the controller and firing the start trigger only on a change means the
                // trigger fires once per glide, not every frame.
                if (player.m_animator.runtimeAnimatorController != glideController)
                {
                    player.m_animator.runtimeAnimatorController = glideController;
                    player.m_animator.SetBool("wakeup", false);
                    player.m_animator.SetTrigger(GetWingsStartTrigger(wingsIndex));
                    player.m_animator.Update(0f);
                }
            }
            else
            {
                // The restore mirrors RestoreOriginalController: parameters are set on the glide
                // controller, the original is assigned, and they are set again for it. The entry
                // is then removed, so the next glide saves the controller again.
                if (remotePlayerOriginalControllers.TryGetValue(playerId, out RuntimeAnimatorController originalCtrl) && 
                    originalCtrl != null)
                {
                    player.m_animator.SetBool("wakeup", false);
                    player.m_animator.SetBool("sleeping", false);
                    player.m_animator.SetFloat("forward_speed", 0.1f);
                    player.m_animator.SetBool("onGround", true);
                    player.m_animator.Update(0f);
                    player.m_animator.runtimeAnimatorController = originalCtrl;
                    player.m_animator.SetBool("wakeup", false);
                    player.m_animator.SetBool("sleeping", false);
                    player.m_animator.SetFloat("forward_speed", 0.1f);
                    player.m_animator.SetBool("onGround", true);
                    player.m_animator.Update(0f);
                    remotePlayerOriginalControllers.Remove(playerId);
                }
            }
        }
        
        /// <summary>
        /// Creates a visual-only GameObject from the itemPrefab, extracting only mesh/visual components.
        /// </summary>
        private static GameObject CreateVisualOnlyRemoteGliderMesh(GameObject itemPrefab, string meshName)
        {
            if (itemPrefab == null)
                return null;

            // There are two paths. A skinned prefab with a child named Visual has that subtree
            // cloned and stripped; any other prefab gets a new object into which its visual
            // components are copied.
            bool hasSkinnedMeshRenderer = itemPrefab.GetComponentInChildren<SkinnedMeshRenderer>(true) != null;
            
            GameObject visualMesh;
            if (hasSkinnedMeshRenderer)
            {
                // FindChildByName checks the root itself too, so a prefab whose root is named
                // Visual is cloned whole.
                var visualTransform = FindChildByName(itemPrefab.transform, "Visual");
                if (visualTransform != null)
                {
                    visualMesh = UnityEngine.Object.Instantiate(visualTransform.gameObject);
                    visualMesh.name = meshName;
                    
                    // Remove all components except visual ones
                    CleanupNonVisualComponentsForRemote(visualMesh);
                }
                else
                {
                    visualMesh = new GameObject(meshName);
                    CopyVisualComponentsForRemote(itemPrefab, visualMesh);
                }
            }
            else
            {
                visualMesh = new GameObject(meshName);
                CopyVisualComponentsForRemote(itemPrefab, visualMesh);
            }
            
            return visualMesh;
        }

        /// <summary>
        /// Removes all non-visual components from a GameObject recursively.
        /// </summary>
        private static void CleanupNonVisualComponentsForRemote(GameObject obj)
        {
            if (obj == null)
                return;
            
            // Network views are taken out of ZNetScene's instance map here but not destroyed yet;
            // the loop below destroys them along with every other non-visual component.
            var znetViews = obj.GetComponentsInChildren<ZNetView>(true);
            foreach (var znetView in znetViews)
            {
                if (znetView != null)
                {
                    try
                    {
                        if (ZNetScene.instance != null && znetView.GetZDO() != null)
                        {
                            ZNetScene.instance.m_instances.Remove(znetView.GetZDO());
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            
            // Destroy is deferred to the end of the frame, so the component array stays usable
            // while it is walked. Transforms, meshes, renderers, animators, particles, lights and
            // audio sources are kept.
            var components = obj.GetComponents<Component>();
            foreach (var comp in components)
            {
                if (!(comp is Transform || comp is MeshFilter || comp is MeshRenderer ||
                      comp is SkinnedMeshRenderer || comp is Animator || comp is ParticleSystem ||
                      comp is ParticleSystemRenderer || comp is Light || comp is AudioSource))
                {
                    UnityEngine.Object.Destroy(comp);
                }
            }
            
            // Children are handled by recursion, so every level of the clone is stripped the same
            // way.
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                CleanupNonVisualComponentsForRemote(obj.transform.GetChild(i).gameObject);
            }
        }
        
        /// <summary>
        /// Copies only visual components from source GameObject to target GameObject for remote players
        /// </summary>
        private static void CopyVisualComponentsForRemote(GameObject source, GameObject target)
        {
            if (source == null || target == null)
                return;

            // Copy mesh components
            var sourceMeshFilter = source.GetComponent<MeshFilter>();
            // Meshes and materials are shared by reference, not copied, so the remote wings draw
            // with the prefab's own assets.
            if (sourceMeshFilter?.sharedMesh != null)
            {
                var targetMeshFilter = target.GetComponent<MeshFilter>();
                if (targetMeshFilter == null)
                {
                    targetMeshFilter = target.AddComponent<MeshFilter>();
                }
                targetMeshFilter.sharedMesh = sourceMeshFilter.sharedMesh;
            }

            var sourceMeshRenderer = source.GetComponent<MeshRenderer>();
            if (sourceMeshRenderer != null)
            {
                var targetMeshRenderer = target.GetComponent<MeshRenderer>();
                if (targetMeshRenderer == null)
                {
                    targetMeshRenderer = target.AddComponent<MeshRenderer>();
                }
                // An empty source material list leaves the new renderer's default material in
                // place.
                if (sourceMeshRenderer.sharedMaterials != null && sourceMeshRenderer.sharedMaterials.Length > 0)
                {
                    targetMeshRenderer.sharedMaterials = sourceMeshRenderer.sharedMaterials;
                }
                // Copy other renderer properties
                targetMeshRenderer.shadowCastingMode = sourceMeshRenderer.shadowCastingMode;
                targetMeshRenderer.receiveShadows = sourceMeshRenderer.receiveShadows;
                targetMeshRenderer.lightProbeUsage = sourceMeshRenderer.lightProbeUsage;
            }

            var sourceSkinnedMeshRenderer = source.GetComponent<SkinnedMeshRenderer>();
            if (sourceSkinnedMeshRenderer != null)
            {
                var targetSkinnedMeshRenderer = target.GetComponent<SkinnedMeshRenderer>();
                if (targetSkinnedMeshRenderer == null)
                {
                    targetSkinnedMeshRenderer = target.AddComponent<SkinnedMeshRenderer>();
                }
                targetSkinnedMeshRenderer.sharedMesh = sourceSkinnedMeshRenderer.sharedMesh;
                if (sourceSkinnedMeshRenderer.sharedMaterials != null && sourceSkinnedMeshRenderer.sharedMaterials.Length > 0)
                {
                    targetSkinnedMeshRenderer.sharedMaterials = sourceSkinnedMeshRenderer.sharedMaterials;
                }
                // Copy other skinned renderer properties
                targetSkinnedMeshRenderer.shadowCastingMode = sourceSkinnedMeshRenderer.shadowCastingMode;
                targetSkinnedMeshRenderer.receiveShadows = sourceSkinnedMeshRenderer.receiveShadows;
                targetSkinnedMeshRenderer.lightProbeUsage = sourceSkinnedMeshRenderer.lightProbeUsage;
                targetSkinnedMeshRenderer.rootBone = sourceSkinnedMeshRenderer.rootBone;
                targetSkinnedMeshRenderer.bones = sourceSkinnedMeshRenderer.bones;
                targetSkinnedMeshRenderer.quality = sourceSkinnedMeshRenderer.quality;
                targetSkinnedMeshRenderer.updateWhenOffscreen = sourceSkinnedMeshRenderer.updateWhenOffscreen;
            }

            // Copy animator and its settings
            var sourceAnimator = source.GetComponent<Animator>();
            if (sourceAnimator != null)
            {
                var targetAnimator = target.GetComponent<Animator>();
                if (targetAnimator == null)
                {
                    targetAnimator = target.AddComponent<Animator>();
                }
                targetAnimator.runtimeAnimatorController = sourceAnimator.runtimeAnimatorController;
                targetAnimator.avatar = sourceAnimator.avatar;
                targetAnimator.applyRootMotion = sourceAnimator.applyRootMotion;
                targetAnimator.updateMode = sourceAnimator.updateMode;
                targetAnimator.cullingMode = sourceAnimator.cullingMode;
            }

            // A child with no visual component anywhere beneath it is skipped. Each kept child
            // gets its local position, rotation and scale, so the layout matches the prefab.
            for (int i = 0; i < source.transform.childCount; i++)
            {
                var childSource = source.transform.GetChild(i);
                
                if (!HasVisualComponentsForRemote(childSource.gameObject))
                    continue;

                var childTarget = new GameObject(childSource.name);
                childTarget.transform.SetParent(target.transform);
                childTarget.transform.localPosition = childSource.localPosition;
                childTarget.transform.localRotation = childSource.localRotation;
                childTarget.transform.localScale = childSource.localScale;

                CopyVisualComponentsForRemote(childSource.gameObject, childTarget);
            }
        }

        /// <summary>
        /// Recursively finds a child transform by name (case-insensitive).
        /// </summary>
        private static Transform FindChildByName(Transform parent, string name)
        {
            // Depth-first: the parent itself is checked first, then each child subtree in order,
            // and the first match is returned.
            if (parent == null || string.IsNullOrEmpty(name))
                return null;
            
            if (parent.name.Equals(name, StringComparison.OrdinalIgnoreCase))
                return parent;
            
            for (int i = 0; i < parent.childCount; i++)
            {
                var child = parent.GetChild(i);
                var result = FindChildByName(child, name);
                if (result != null)
                    return result;
            }
            
            return null;
        }

        /// <summary>
        /// Checks if a GameObject has any visual components (mesh, renderer, etc.)
        /// </summary>
        private static bool HasVisualComponentsForRemote(GameObject obj)
        {
            if (obj == null)
                return false;

            // Only mesh filters, mesh renderers, skinned renderers and animators count here,
            // checked on the object and then recursively on its children.
            if (obj.GetComponent<MeshFilter>() != null ||
                obj.GetComponent<MeshRenderer>() != null ||
                obj.GetComponent<SkinnedMeshRenderer>() != null ||
                obj.GetComponent<Animator>() != null)
            {
                return true;
            }

            for (int i = 0; i < obj.transform.childCount; i++)
            {
                if (HasVisualComponentsForRemote(obj.transform.GetChild(i).gameObject))
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Cleans up all remote player gliders when unloading mod.
        /// </summary>
        public static void CleanupRemotePlayerGliders()
        {
            // Each stored mesh gets the same teardown as in HideRemotePlayerGlider. Both
            // dictionaries are then emptied, so no saved controller outlives the meshes.
            foreach (var mesh in remotePlayerGliders.Values)
            {
                if (mesh != null)
                {
                    // The mesh may be a clone of a prefab's hierarchy; its animators and skinned renderers
                    // are unhooked before it is destroyed.
                    mesh.SetActive(false);

                    var animators = mesh.GetComponentsInChildren<Animator>(true);
                    foreach (var animator in animators)
                    {
                        if (animator != null)
                        {
                            animator.enabled = false;
                            animator.runtimeAnimatorController = null;
                            UnityEngine.Object.Destroy(animator);
                        }
                    }

                    var skinnedMeshRenderers = mesh.GetComponentsInChildren<SkinnedMeshRenderer>(true);
                    foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
                    {
                        if (skinnedMeshRenderer != null)
                        {
                            skinnedMeshRenderer.enabled = false;
                            skinnedMeshRenderer.sharedMesh = null;
                            skinnedMeshRenderer.bones = [];
                            skinnedMeshRenderer.rootBone = null;
                            UnityEngine.Object.Destroy(skinnedMeshRenderer);
                        }
                    }
                    
                    // Destroying the attach point takes the mesh with it.
                    if (mesh.transform.parent != null && mesh.transform.parent.name == "RemoteGliderAttachPoint")
                    {
                        UnityEngine.Object.Destroy(mesh.transform.parent.gameObject);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(mesh);
                    }
                }
            }
            remotePlayerGliders.Clear();
            remotePlayerOriginalControllers.Clear();
        }
               
        /// <summary>
        /// Main update loop for all remote players. Called each frame.
        /// </summary>
        public static void UpdateAllRemotePlayers()
        {
            // !ZNet.instance uses Unity's own null check; with an empty m_players list nothing is
            // updated or pruned.
            if (!ZNet.instance || ZNet.instance.m_players.Count == 0)
                return;

            // The local player is skipped, and every other player is synced from their ZDO.
            var allPlayers = Player.GetAllPlayers();
            
            foreach (var player in allPlayers)
            {
                if (player == Player.m_localPlayer)
                    continue;
                    
                UpdateRemotePlayerGlider(player);
            }

            // Ids are collected first and removed after the loop, because a dictionary cannot be
            // changed while its keys are being enumerated.
            var toRemove = new List<ZDOID>();
            foreach (var playerId in remotePlayerGliders.Keys)
            {
                // Defensive: clean up entries whose associated player is gone, the object was destroyed, or is the local player
                if (Player.m_localPlayer?.m_nview?.IsValid() == true && Player.m_localPlayer.m_nview.m_zdo.m_uid == playerId)
                {
                    toRemove.Add(playerId);
                    continue;
                }

                bool foundRemote = false;
                // An entry is kept only while some other player with a valid view still has that
                // ZDO id; each check walks the whole player list.
                foreach (var p in allPlayers)
                {
                    if (p != Player.m_localPlayer && p?.m_nview?.IsValid() == true && p.m_nview.m_zdo.m_uid == playerId)
                    {
                        foundRemote = true;
                        break;
                    }
                }
                if (!foundRemote)
                {
                    toRemove.Add(playerId);
                }
            }

            // Removal clears both the mesh and any saved original controller for that id.
            foreach (var playerId in toRemove)
            {
                if (remotePlayerGliders.TryGetValue(playerId, out GameObject mesh) && 
                    mesh != null)
                {
                    UnityEngine.Object.Destroy(mesh);
                }
                remotePlayerGliders.Remove(playerId);
                remotePlayerOriginalControllers.Remove(playerId);
            }
        }

        #endregion

        #region Flight Controls

        private static bool IsGlideForwardHeld()
        {
            // The forward and backward tests also accept the joystick left stick past ±0.5, with
            // negative stick Y counting as forward and positive as backward.
            return ZInput.GetButton("Forward") || ZInput.GetJoyLeftStickY() < -0.5f;
        }

        private static bool IsGlideBackwardHeld()
        {
            return ZInput.GetButton("Backward") || ZInput.GetJoyLeftStickY() > 0.5f;
        }

        public static void ResetFlightState(Player player)
        {
            // Zeroing the SmoothDamp velocities as well keeps the next glide from inheriting the
            // last one's pitch and roll momentum.
            _currentPitch = 0f;
            _currentRoll = 0f;
            _pitchVelocity = 0f;
            _rollVelocity = 0f;

            if (player != null)
            {
                _smoothedForward = player.transform.forward;
                _lastPosition = player.transform.position;

                var rb = player.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    _smoothedVelocity = rb.linearVelocity;
                }

                // Only yaw is kept, removing any pitch and roll that ApplyVisualTilt left on the
                // transform.
                var euler = player.transform.localEulerAngles;
                player.transform.localRotation = Quaternion.Euler(0f, euler.y, 0f);
            }

            // Setting the time here keeps the first tilt step's elapsed time short.
            _lastUpdateTime = Time.time;
        }

        public static void UpdateEyeRotation(Character character)
        {
            if (character?.m_eye == null)
                return;

            // LookRotation needs a non-zero direction, so a near-zero smoothed heading leaves the
            // eye as it is.
            if (_smoothedForward.sqrMagnitude <= 0.001f)
                return;

            character.m_eye.rotation = Quaternion.LookRotation(_smoothedForward, Vector3.up);
        }

        public static void ApplyGlidingPhysics(Player player)
        {
            if (player == null)
                return;

            // An index of zero or below disables the physics entirely.
            int wings = Config.GetCurrentWingsIndex();
            if (wings <= 0)
                return;

            var rb = player.GetComponent<Rigidbody>();
            if (rb == null)
                return;

            // The heading comes from the smoothed forward, which ApplyVisualTilt turns toward the
            // camera; the transform's forward is used only when that is near zero.
            Vector3 targetForward = _smoothedForward;
            if (targetForward.sqrMagnitude <= 0.001f)
            {
                targetForward = player.transform.forward;
            }
            targetForward.Normalize();

            float forwardSpeed = Config.GetWingsForwardSpeed(wings);
            float descentSpeed = Config.GetWingsDescentSpeed(wings);

            bool isHoldingForward = IsGlideForwardHeld();
            bool isHoldingBack = IsGlideBackwardHeld();
            // Holding forward trades height for speed, and holding back slows both. Example:
            // forward 10 and descent -2 become 12.5 and -3 with forward held, or 4.5 and -1 with
            // back held. Forward wins when both are held.
            if (isHoldingForward)
            {
                forwardSpeed *= 1.25f;
                descentSpeed *= 1.5f;
            }
            else if (isHoldingBack)
            {
                forwardSpeed *= 0.45f;
                descentSpeed *= 0.5f;
            }

            // The horizontal part comes from the heading, and the vertical part is replaced
            // outright by the descent value.
            Vector3 desiredVelocity = targetForward * forwardSpeed;
            desiredVelocity.y = descentSpeed;

            float groundProbeDistance = Config.GetWingsGroundProbeDistance(wings);
            float cushionDescentSpeed = Config.GetWingsCushionDescentSpeed(wings);
            RaycastHit hit;
            // A ray starting 0.2 above the player's position runs down to the probe distance and
            // ignores trigger colliders. Any hit replaces the vertical target with the cushion
            // speed.
            if (Physics.Raycast(player.transform.position + Vector3.up * 0.2f, Vector3.down, out hit, groundProbeDistance, groundMask, QueryTriggerInteraction.Ignore))
            {
                desiredVelocity.y = cushionDescentSpeed;
            }

            // Each call closes 15% of the gap to the target. Example: moving from a vertical speed
            // of 0 toward -3, the first call gives -0.45 and the second about -0.83.
            _smoothedVelocity = Vector3.Lerp(_smoothedVelocity, desiredVelocity, 0.15f);

            if (Config.GetWingsUseFallReset(wings) && _fiMaxAirAltitude != null)
            {
                _fiMaxAirAltitude.SetValue(player, player.transform.position.y);
            }

            // Tilt runs before the velocity write, so it reads the rigidbody's vertical speed from
            // before this step.
            ApplyVisualTilt(player, wings, Time.deltaTime);

            // The blend starts from the stored smoothed velocity, not the rigidbody's, so whatever
            // else changed the rigidbody between calls is replaced here.
            rb.linearVelocity = _smoothedVelocity;
        }

        private static void ApplyVisualTilt(Player player, int wingsIndex, float deltaTime)
        {
            if (player == null)
                return;

            Transform t = player.transform;
            Rigidbody rb = player.GetComponent<Rigidbody>();

            // Elapsed time is measured from the last tilt or reset. Two calls at the same
            // Time.time fall back to deltaTime, so the turn step is not zero.
            float elapsed = Time.time - _lastUpdateTime;
            if (elapsed <= 0f)
                elapsed = deltaTime;
            _lastUpdateTime = Time.time;

            // Forward direction for gliding comes from the camera.
            // Keep it flattened to avoid pitch from camera nods.
            GameCamera cam = GameCamera.instance;
            if (cam != null)
            {
                Vector3 targetForward = cam.transform.forward;
                targetForward.y = 0f;

                if (targetForward.sqrMagnitude > 0.01f)
                {
                    targetForward.Normalize();

                    // Smooth toward target yaw. Higher value = more responsive.
                    float airTurnSpeed = Config.GetWingsAirTurnSpeed(wingsIndex);
                    // Example: a turn speed of 50 over 0.02 s gives 50 × 0.02 × 0.02 = 0.02, so
                    // the heading moves 2% of the way toward the camera's flat forward. Slerp
                    // clamps the factor at 1.
                    float turnLerp = airTurnSpeed * elapsed * 0.02f;
                    _smoothedForward = Vector3.Slerp(_smoothedForward, targetForward, turnLerp);
                    if (_smoothedForward.sqrMagnitude > 0.001f)
                    {
                        _smoothedForward.Normalize();
                    }
                }
            }

            // Calculate vertical velocity for pitch.
            float verticalVelocity;
            if (rb != null)
            {
                // Vertical speed comes from the rigidbody when there is one, otherwise from the
                // height change since the last call.
                verticalVelocity = rb.linearVelocity.y;
            }
            else
            {
                verticalVelocity = (t.position.y - _lastPosition.y) / Mathf.Max(elapsed, 0.001f);
            }
            _lastPosition = t.position;

            float maxPitch = Config.GetWingsTiltMaxPitch(wingsIndex);
            float maxRoll = Config.GetWingsTiltMaxRoll(wingsIndex);
            float pitchSmoothTime = Config.GetWingsTiltPitchSmoothTime(wingsIndex);
            float rollSmoothTime = Config.GetWingsTiltRollSmoothTime(wingsIndex);

            // Target pitch: falling velocity maps to negative pitch (nose-down), clamp to limits.
            float targetPitch = Mathf.Clamp(-verticalVelocity * 2f, -maxPitch, maxPitch);

            // Example with a maximum of 30: a vertical speed of -5 gives 10, and forward held adds
            // 35 to make 45, which the second clamp brings back to 30. With back held instead, the
            // result is 10 - 22 = -12.
            bool isHoldingForward = IsGlideForwardHeld();
            bool isHoldingBack = IsGlideBackwardHeld();
            if (isHoldingForward)
            {
                targetPitch += 35f;
            }
            else if (isHoldingBack)
            {
                targetPitch -= 22f;
            }

            targetPitch = Mathf.Clamp(targetPitch, -maxPitch, maxPitch);

            // Calculate roll based on lateral turn to lean into side movement.
            float targetRoll = 0f;
            if (cam != null)
            {
                Vector3 camFlat = cam.transform.forward;
                camFlat.y = 0f;
                if (camFlat.sqrMagnitude > 0.001f)
                {
                    camFlat.Normalize();
                }

                Vector3 gliderFlat = _smoothedForward;
                gliderFlat.y = 0f;
                if (gliderFlat.sqrMagnitude > 0.001f)
                {
                    gliderFlat.Normalize();
                }

                // The Y part of the cross product is the sine of the signed angle from the glider
                // heading to the camera. Example: heading north with the camera east gives 1 and a
                // roll target of -maxRoll. Because the value is tripled and clamped, any gap of
                // about 19.5 degrees or more gives full roll.
                float cross = Vector3.Cross(gliderFlat, camFlat).y;
                float turnAmount = Mathf.Clamp(cross * 3f, -1f, 1f);
                targetRoll = -turnAmount * maxRoll;
            }

            // SmoothDamp eases each angle toward its target over roughly the configured smooth
            // time, keeping its rate in the velocity fields between calls.
            _currentPitch = Mathf.SmoothDamp(_currentPitch, targetPitch, ref _pitchVelocity, pitchSmoothTime);
            _currentRoll = Mathf.SmoothDamp(_currentRoll, targetRoll, ref _rollVelocity, rollSmoothTime);

            if (_smoothedForward.sqrMagnitude > 0.001f && rb != null)
            {
                // Keep physics rotation aligned with gliding forward so translation and orientation match.
                // Pitch is driven by the visual smoothing, roll by the same smoothing.
                Quaternion targetQuat = Quaternion.LookRotation(_smoothedForward, Vector3.up);
                // Only the heading's yaw is used; pitch and roll come from the smoothed values,
                // and MoveRotation applies the result through the physics body.
                float yaw = targetQuat.eulerAngles.y;
                Quaternion bodyQuat = Quaternion.Euler(_currentPitch, yaw, _currentRoll);
                rb.MoveRotation(bodyQuat);
            }
        }

        #endregion
    }
}
