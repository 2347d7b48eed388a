/*
 * Declares every user-editable glide setting as a BepInEx ConfigEntry and hands the values to the
 * rest of the mod: one toggle flag, three stamina values, and eight parallel wings sets of 44
 * entries each. RegisterAllConfigs creates all entries through the plugin context's config helper
 * and stores them in properties that start out null, so it must run before anything reads a Value.
 * GetWingsConfigForItem maps an item to a wings index from 1 to 8, or to -1. The GetWings*
 * accessors take that index and switch on it to return the matching entry's current Value, or a
 * fixed fallback for any other index.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace IBelieveICanFly.Registration
{
	public static class Config
	{
		/// <summary>
		/// The private setter means only RegisterAllConfigs assigns this entry and every other one
		/// here. The null! initializer only silences nullable warnings, so the property really is
		/// null until registration, and ToggleMode.Value throws NullReferenceException if read
		/// earlier. No accessor method wraps this entry, so callers read ToggleMode.Value
		/// themselves. Because Value is read fresh each time, a changed setting appears on the next
		/// read.
		/// </summary>
		public static ConfigEntry<bool> ToggleMode { get; private set; } = null!;
		
		/// <summary>
		/// When true, gliding drains stamina using the two entries below. This class only stores
		/// and returns this value; GliderSystem applies the drain.
		/// </summary>
		public static ConfigEntry<bool> GliderStaminaEnabled { get; private set; } = null!;
		/// <summary>
		/// Registered with a default of 3 in the 'Glider Stamina' section.
		/// GetGliderStaminaDrainPerSecond hands this Value back unchanged, with no clamping, so a
		/// zero or negative number typed into the config reaches the caller as is.
		/// </summary>
		public static ConfigEntry<float> GliderStaminaDrainPerSecond { get; private set; } = null!;
		/// <summary>
		/// Registered with a default of 10 next to the drain rate. Like the other two stamina
		/// entries it is global rather than per wings set: one value is shared by all eight sets,
		/// and GetGliderMinStaminaToStart returns it without any bound check.
		/// </summary>
		public static ConfigEntry<float> GliderMinStaminaToStart { get; private set; } = null!;
		
		#region Wings1 Configuration
		#region Wings1 General Settings
		/// <summary>
		/// Wings1 is the template that Wings2 through Wings8 repeat with only the number changed:
		/// 44 properties per set across the General, Flight, Tilt, Visuals, Effects and Visual
		/// Prefab regions. Enabled is read only by GetWingsConfigForItem. The per-index accessors
		/// below do not check it, so GetWingsScale(1) still returns Wings1Scale.Value while Wings1
		/// is disabled.
		/// </summary>
		public static ConfigEntry<bool> Wings1Enabled { get; private set; } = null!;
		/// <summary>
		/// Matched in GetWingsConfigForItem against the item's drop-prefab name by exact
		/// comparison, and against its shared name by exact comparison or substring. When this
		/// Value is null or empty the whole Wings1 test is skipped, so a blank name stops Wings1
		/// from matching any item even while Enabled is true.
		/// </summary>
		public static ConfigEntry<string> Wings1ItemName { get; private set; } = null!;
		/// <summary>
		/// The four Check flags are only stored here and returned by GetWingsCheckRightHand,
		/// GetWingsCheckLeftHand, GetWingsCheckUtility and GetWingsCheckShoulder.
		/// GetWingsConfigForItem ignores them and judges only the item it is given. These flags
		/// therefore affect which set is found only if a caller reads them when choosing which
		/// slot's item to pass in.
		/// </summary>
		public static ConfigEntry<bool> Wings1CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings1CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings1CheckUtility { get; private set; } = null!;
		/// <summary>
		/// Every set registers this flag as true, while the other three slot flags default to
		/// false. Out of the box, the shoulder slot is therefore the only slot switched on for all
		/// eight sets.
		/// </summary>
		public static ConfigEntry<bool> Wings1CheckShoulder { get; private set; } = null!;
		/// <summary>
		/// Returned by GetWingsUseFallReset. Every set defaults to true, and that accessor's
		/// fallback for an index outside 1 to 8 is also true, so the answer is true unless a user
		/// switches a specific set off.
		/// </summary>
		public static ConfigEntry<bool> Wings1UseFallReset { get; private set; } = null!;
		/// <summary>
		/// Defaults to true in every set. It is read back through GetWingsAnimation, which also
		/// answers true for an unmatched index.
		/// </summary>
		public static ConfigEntry<bool> Wings1Animation { get; private set; } = null!;
		#endregion

		#region Wings1 Flight Settings
		/// <summary>
		/// Registered as a negative number, -0.5 in every set, with the same sign as DescentSpeed
		/// and CushionDescentSpeed in this region. GetWingsMinActivationFallSpeed returns it
		/// unchanged, and its fallback of -0.5 equals every set's default, so an unmatched index
		/// gives the same number as an untouched set.
		/// </summary>
		public static ConfigEntry<float> Wings1MinActivationFallSpeed { get; private set; } = null!;
		/// <summary>
		/// Default maximum forward speed per set, Wings1 to Wings8: 10, 12, 20, 6, 20, 10, 9, 10.
		/// None of these equals the accessor fallback of 14.
		/// </summary>
		public static ConfigEntry<float> Wings1ForwardSpeed { get; private set; } = null!;
		/// <summary>
		/// Default forward force per set, Wings1 to Wings8: 5, 8, 12, 11, 14, 5, 5, 5. This class
		/// stores force and speed independently and imposes no relation between them.
		/// </summary>
		public static ConfigEntry<float> Wings1ForwardForce { get; private set; } = null!;
		/// <summary>
		/// Default maximum descent per set, Wings1 to Wings8: -2.5, -2, -2, -1, -1, -3, -4, -2.5.
		/// All are negative, and the larger magnitude is the steeper one, so Wings7's -4 is the
		/// steepest and Wings4 and Wings5 at -1 are the shallowest.
		/// </summary>
		public static ConfigEntry<float> Wings1DescentSpeed { get; private set; } = null!;
		/// <summary>
		/// Default air turn speed per set, Wings1 to Wings8: 120, 100, 100, 130, 150, 130, 120,
		/// 120. Wings5 has the highest value.
		/// </summary>
		public static ConfigEntry<float> Wings1AirTurnSpeed { get; private set; } = null!;
		/// <summary>
		/// LateralDamp, GroundProbeDistance, CushionDescentSpeed and CushionLerp are registered
		/// with the same defaults in all eight sets: 0.15, 2.5, -0.7 and 0.6. Their accessor
		/// fallbacks equal those numbers, so until a user edits one set, the index chosen makes no
		/// difference for these four.
		/// </summary>
		public static ConfigEntry<float> Wings1LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings1GroundProbeDistance { get; private set; } = null!;
		/// <summary>
		/// The near-ground descent value is negative like DescentSpeed but smaller in magnitude:
		/// -0.7 against defaults between -1 and -4. This class does not enforce that ordering if a
		/// user edits either value.
		/// </summary>
		public static ConfigEntry<float> Wings1CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings1CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings1 Tilt Settings
		/// <summary>
		/// The four tilt entries also share defaults across all sets: 25 and 35 degrees for pitch
		/// and roll, and 0.15 and 0.1 for the smooth times. These match the fallbacks in the tilt
		/// accessors, so any index returns the same tilt until a set is edited.
		/// </summary>
		public static ConfigEntry<float> Wings1TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings1TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings1TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings1TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings1 Visuals
		/// <summary>
		/// Default up/down offset per set, Wings1 to Wings8: 0.3, -0.18, -0.1, -2.0, -1, 0.5, -1.5,
		/// 0.1. The accessor fallback is 1.2, which is above all of them.
		/// </summary>
		public static ConfigEntry<float> Wings1UpDownOffset { get; private set; } = null!;
		/// <summary>
		/// The left/right offset is 0 in every set except Wings7, which registers 0.3. The accessor
		/// fallback is also 0.
		/// </summary>
		public static ConfigEntry<float> Wings1LeftRightOffset { get; private set; } = null!;
		/// <summary>
		/// Default forward/back offset per set, Wings1 to Wings8: 0.7, -0.15, -0.2, -5.0, -2.5,
		/// 0.9, -0.6, 0.0. The spread runs from -5.0 for Wings4 to 0.9 for Wings6.
		/// </summary>
		public static ConfigEntry<float> Wings1ForwardBackOffset { get; private set; } = null!;
		/// <summary>
		/// Default X rotation per set in degrees, Wings1 to Wings8: 10, 0, 0, 70, 70, 10, 170, 10.
		/// </summary>
		public static ConfigEntry<float> Wings1RotationX { get; private set; } = null!;
		/// <summary>
		/// Default Y rotation per set in degrees: 160 for Wings1 and Wings6 and 0 for the other
		/// six. The accessor's fallback of 180 matches none of them.
		/// </summary>
		public static ConfigEntry<float> Wings1RotationY { get; private set; } = null!;
		/// <summary>
		/// Default Z rotation per set: 0 except Wings6 and Wings8 at 0.1 and Wings7 at 0.08.
		/// </summary>
		public static ConfigEntry<float> Wings1RotationZ { get; private set; } = null!;
		/// <summary>
		/// Default scale per set, Wings1 to Wings8: 0.3, 0.3, 0.3, 0.4, 0.2, 0.3, 0.3, 0.2.
		/// GetWingsScale falls back to 1, so an unmatched index yields a scale larger than any
		/// set's default.
		/// </summary>
		public static ConfigEntry<float> Wings1Scale { get; private set; } = null!;
		#endregion

		#region Wings1 Effects
		/// <summary>
		/// SFX defaults to true in every set while VFX defaults to false in every set. By default,
		/// sounds are switched on and visual effects are switched off for all eight.
		/// </summary>
		public static ConfigEntry<bool> Wings1SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings1AttachSFXToPlayer { get; private set; } = null!;
		/// <summary>
		/// Start, loop and stop sound names are free text that GetWingsStartSFX, GetWingsLoopSFX
		/// and GetWingsStopSFX return without any check. Loop is blank by default in every set
		/// except Wings3. Wings5's start sound is the only one that differs from the shared
		/// start/stop name used elsewhere.
		/// </summary>
		public static ConfigEntry<string> Wings1StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings1LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings1StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings1VFX { get; private set; } = null!;
		/// <summary>
		/// Both attach flags default to false in every set. Their accessors fall back to true, so
		/// the answer for an unmatched index is the opposite of an untouched set's.
		/// </summary>
		public static ConfigEntry<bool> Wings1AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings1StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings1LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings1StopVFX { get; private set; } = null!;
		/// <summary>
		/// A free-form string. The only default, in every set, is 'Root'. This class does not
		/// compare it with the choices its description lists, so a misspelt value is returned
		/// exactly as typed.
		/// </summary>
		public static ConfigEntry<string> Wings1VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings1VFXScale { get; private set; } = null!;
		/// <summary>
		/// The custom X, Y and Z offsets default to 0, 1 and 0 in every set, and the three
		/// accessors fall back to those same numbers.
		/// </summary>
		public static ConfigEntry<float> Wings1VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings1VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings1VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings1 Visual Prefab
		/// <summary>
		/// Registered in each set's '.01' section next to Enabled and ItemName, even though it has
		/// its own region here. Each set registers a different default, so the eight sets start
		/// with eight distinct prefab names.
		/// </summary>
		public static ConfigEntry<string> Wings1VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings2 Configuration
		#region Wings2 General Settings
		/// <summary>
		/// The second set is stored in sections '03.01' to '03.08' and reached with index 2.
		/// GetWingsConfigForItem tests it only after Wings1 fails to match, so if both sets name
		/// the same item, index 2 is never returned for that item.
		/// </summary>
		public static ConfigEntry<bool> Wings2Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings2ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2Animation { get; private set; } = null!;
		#endregion

		#region Wings2 Flight Settings
		public static ConfigEntry<float> Wings2MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings2ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings2ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings2DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings2AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings2LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings2GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings2CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings2CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings2 Tilt Settings
		public static ConfigEntry<float> Wings2TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings2TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings2TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings2TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings2 Visuals
		public static ConfigEntry<float> Wings2UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings2LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings2ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings2RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings2RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings2RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings2Scale { get; private set; } = null!;
		#endregion

		#region Wings2 Effects
		public static ConfigEntry<bool> Wings2SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings2StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings2LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings2StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings2AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings2StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings2LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings2StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings2VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings2VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings2VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings2VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings2VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings2 Visual Prefab
		public static ConfigEntry<string> Wings2VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings3 Configuration
		#region Wings3 General Settings
		/// <summary>
		/// The third set uses sections '04.01' to '04.08' and index 3. It is the only set whose
		/// loop sound is non-empty by default, and it shares the highest default maximum forward
		/// speed, 20, with Wings5.
		/// </summary>
		public static ConfigEntry<bool> Wings3Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings3ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3Animation { get; private set; } = null!;
		#endregion

		#region Wings3 Flight Settings
		public static ConfigEntry<float> Wings3MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings3ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings3ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings3DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings3AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings3LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings3GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings3CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings3CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings3 Tilt Settings
		public static ConfigEntry<float> Wings3TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings3TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings3TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings3TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings3 Visuals
		public static ConfigEntry<float> Wings3UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings3LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings3ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings3RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings3RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings3RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings3Scale { get; private set; } = null!;
		#endregion

		#region Wings3 Effects
		public static ConfigEntry<bool> Wings3SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings3StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings3LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings3StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings3AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings3StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings3LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings3StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings3VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings3VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings3VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings3VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings3VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings3 Visual Prefab
		public static ConfigEntry<string> Wings3VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings4 Configuration
		#region Wings4 General Settings
		/// <summary>
		/// The fourth set uses sections '05.01' to '05.08' and index 4. Its visual defaults move
		/// the model far from the others: up/down -2.0 and forward/back -5.0, with a 70-degree X
		/// rotation and scale 0.4, the largest default scale of the eight.
		/// </summary>
		public static ConfigEntry<bool> Wings4Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings4ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4Animation { get; private set; } = null!;
		#endregion

		#region Wings4 Flight Settings
		public static ConfigEntry<float> Wings4MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings4ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings4ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings4DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings4AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings4LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings4GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings4CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings4CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings4 Tilt Settings
		public static ConfigEntry<float> Wings4TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings4TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings4TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings4TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings4 Visuals
		public static ConfigEntry<float> Wings4UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings4LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings4ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings4RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings4RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings4RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings4Scale { get; private set; } = null!;
		#endregion

		#region Wings4 Effects
		public static ConfigEntry<bool> Wings4SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings4StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings4LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings4StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings4AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings4StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings4LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings4StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings4VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings4VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings4VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings4VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings4VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings4 Visual Prefab
		public static ConfigEntry<string> Wings4VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings5 Configuration
		#region Wings5 General Settings
		/// <summary>
		/// The fifth set uses sections '06.01' to '06.08' and index 5. It is the only set
		/// registered with visual effect names filled in, yet its VFX flag defaults to false like
		/// every other set. The names are therefore returned while GetWingsVFX(5) reports false
		/// until the user turns it on.
		/// </summary>
		public static ConfigEntry<bool> Wings5Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings5ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5Animation { get; private set; } = null!;
		#endregion

		#region Wings5 Flight Settings
		public static ConfigEntry<float> Wings5MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings5ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings5ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings5DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings5AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings5LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings5GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings5CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings5CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings5 Tilt Settings
		public static ConfigEntry<float> Wings5TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings5TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings5TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings5TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings5 Visuals
		public static ConfigEntry<float> Wings5UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings5LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings5ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings5RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings5RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings5RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings5Scale { get; private set; } = null!;
		#endregion

		#region Wings5 Effects
		public static ConfigEntry<bool> Wings5SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings5StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings5LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings5StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings5AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings5StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings5LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings5StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings5VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings5VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings5VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings5VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings5VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings5 Visual Prefab
		public static ConfigEntry<string> Wings5VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings6 Configuration
		#region Wings6 General Settings
		/// <summary>
		/// The sixth set uses sections '07.01' to '07.08' and index 6. Its rotation defaults repeat
		/// Wings1's X 10 and Y 160 but add a 0.1 Z rotation, and its descent default of -3 is
		/// steeper than Wings1's -2.5.
		/// </summary>
		public static ConfigEntry<bool> Wings6Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings6ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6Animation { get; private set; } = null!;
		#endregion

		#region Wings6 Flight Settings
		public static ConfigEntry<float> Wings6MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings6ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings6ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings6DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings6AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings6LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings6GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings6CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings6CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings6 Tilt Settings
		public static ConfigEntry<float> Wings6TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings6TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings6TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings6TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings6 Visuals
		public static ConfigEntry<float> Wings6UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings6LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings6ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings6RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings6RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings6RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings6Scale { get; private set; } = null!;
		#endregion

		#region Wings6 Effects
		public static ConfigEntry<bool> Wings6SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings6StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings6LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings6StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings6AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings6StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings6LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings6StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings6VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings6VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings6VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings6VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings6VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings6 Visual Prefab
		public static ConfigEntry<string> Wings6VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings7 Configuration
		#region Wings7 General Settings
		/// <summary>
		/// The seventh set uses sections '08.01' to '08.08' and index 7. It has the steepest
		/// default descent (-4), the only non-zero left/right offset (0.3) and a 170-degree X
		/// rotation.
		/// </summary>
		public static ConfigEntry<bool> Wings7Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings7ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7Animation { get; private set; } = null!;
		#endregion

		#region Wings7 Flight Settings
		public static ConfigEntry<float> Wings7MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings7ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings7ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings7DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings7AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings7LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings7GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings7CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings7CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings7 Tilt Settings
		public static ConfigEntry<float> Wings7TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings7TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings7TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings7TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings7 Visuals
		public static ConfigEntry<float> Wings7UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings7LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings7ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings7RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings7RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings7RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings7Scale { get; private set; } = null!;
		#endregion

		#region Wings7 Effects
		public static ConfigEntry<bool> Wings7SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings7StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings7LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings7StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings7AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings7StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings7LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings7StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings7VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings7VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings7VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings7VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings7VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings7 Visual Prefab
		public static ConfigEntry<string> Wings7VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Wings8 Configuration
		#region Wings8 General Settings
		/// <summary>
		/// The eighth and last set uses sections '09.01' to '09.08' and index 8.
		/// GetWingsConfigForItem tests it after all seven others, so it can match only an item that
		/// no enabled earlier set has claimed.
		/// </summary>
		public static ConfigEntry<bool> Wings8Enabled { get; private set; } = null!;
		public static ConfigEntry<string> Wings8ItemName { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8CheckRightHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8CheckLeftHand { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8CheckUtility { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8CheckShoulder { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8UseFallReset { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8Animation { get; private set; } = null!;
		#endregion

		#region Wings8 Flight Settings
		public static ConfigEntry<float> Wings8MinActivationFallSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings8ForwardSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings8ForwardForce { get; private set; } = null!;
		public static ConfigEntry<float> Wings8DescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings8AirTurnSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings8LateralDamp { get; private set; } = null!;
		public static ConfigEntry<float> Wings8GroundProbeDistance { get; private set; } = null!;
		public static ConfigEntry<float> Wings8CushionDescentSpeed { get; private set; } = null!;
		public static ConfigEntry<float> Wings8CushionLerp { get; private set; } = null!;
		#endregion

		#region Wings8 Tilt Settings
		public static ConfigEntry<float> Wings8TiltMaxPitch { get; private set; } = null!;
		public static ConfigEntry<float> Wings8TiltMaxRoll { get; private set; } = null!;
		public static ConfigEntry<float> Wings8TiltPitchSmoothTime { get; private set; } = null!;
		public static ConfigEntry<float> Wings8TiltRollSmoothTime { get; private set; } = null!;
		#endregion

		#region Wings8 Visuals
		public static ConfigEntry<float> Wings8UpDownOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings8LeftRightOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings8ForwardBackOffset { get; private set; } = null!;
		public static ConfigEntry<float> Wings8RotationX { get; private set; } = null!;
		public static ConfigEntry<float> Wings8RotationY { get; private set; } = null!;
		public static ConfigEntry<float> Wings8RotationZ { get; private set; } = null!;
		public static ConfigEntry<float> Wings8Scale { get; private set; } = null!;
		#endregion

		#region Wings8 Effects
		public static ConfigEntry<bool> Wings8SFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8AttachSFXToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings8StartSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings8LoopSFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings8StopSFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8VFX { get; private set; } = null!;
		public static ConfigEntry<bool> Wings8AttachEffectsToPlayer { get; private set; } = null!;
		public static ConfigEntry<string> Wings8StartVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings8LoopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings8StopVFX { get; private set; } = null!;
		public static ConfigEntry<string> Wings8VFXPosition { get; private set; } = null!;
		public static ConfigEntry<float> Wings8VFXScale { get; private set; } = null!;
		public static ConfigEntry<float> Wings8VFXCustomX { get; private set; } = null!;
		public static ConfigEntry<float> Wings8VFXCustomY { get; private set; } = null!;
		public static ConfigEntry<float> Wings8VFXCustomZ { get; private set; } = null!;
		#endregion

		#region Wings8 Visual Prefab
		public static ConfigEntry<string> Wings8VisualPrefab { get; private set; } = null!;
		#endregion
		#endregion

		#region Global Settings Registration
		/// <summary>
		/// Creates all 356 entries (1 toggle, 3 stamina, 8 sets of 44) by calling the plugin
		/// context's config helper with a section, key, default and description, and stores each
		/// returned ConfigEntry. If IBelieveICanFlyPlugin.context is null, nothing runs and every
		/// property stays null, and any later accessor then throws on .Value. This method therefore
		/// has to run after the context is set and before any getter.
		/// </summary>
		public static void RegisterAllConfigs(BepInEx.Configuration.ConfigFile config, string modGuid)
		{
			// Only register configs if context is available to avoid null reference exception
			if (IBelieveICanFlyPlugin.context != null)
			{
				// The global toggle sits in section '02 - General Settings'. That section string
				// differs from Wings1's '02.01 - Wings 1' even though both begin with 02, so the
				// two never share an entry.
				ToggleMode = IBelieveICanFlyPlugin.context.config("02 - General Settings", "01 - Toggle Mode", true, "Whether to enable or disable if pressing Space will toggle gliding. When disabled, hold Space to glide.");
				
				// Glider Stamina Settings
				GliderStaminaEnabled = IBelieveICanFlyPlugin.context.config("Glider Stamina", "01 - Enable Stamina System", true, "When enabled, every glider drains stamina while gliding. When stamina runs out, gliding stops and the player falls.");
				// The three stamina entries share the 'Glider Stamina' section with keys 01 to 03.
				// Their defaults are true, 3 and 10, and none of them depends on a wings index.
				GliderStaminaDrainPerSecond = IBelieveICanFlyPlugin.context.config("Glider Stamina", "02 - Stamina Drain Per Second", 3f, "How much stamina is drained per second while gliding. Higher value drains stamina faster.");
				GliderMinStaminaToStart = IBelieveICanFlyPlugin.context.config("Glider Stamina", "03 - Minimum Stamina To Start Gliding", 10f, "Minimum stamina required before the player can start gliding. Set to 0 to allow starting with any stamina.");
				
				// The eight helpers each dereference context without checking it, relying on the
				// null guard above; they are private and are called only from here. Each one
				// assigns only its own set's properties, so reordering these calls would not
				// change any stored value.
				RegisterWings1();
				RegisterWings2();
				RegisterWings3();
				RegisterWings4();
				RegisterWings5();
				RegisterWings6();
				RegisterWings7();
				RegisterWings8();
			}
		}

		/// <summary>
		/// Builds Wings1's 44 entries across eight sections: '02.01' for enable, item and prefab;
		/// '02.02' for slot, fall and animation flags; '02.03' flight; '02.04' tilt; '02.05'
		/// position offsets; '02.06' rotation and scale; '02.07' sounds; '02.08' visual effects.
		/// Each later helper repeats this layout with the leading number raised by one.
		/// </summary>
		private static void RegisterWings1()
		{
			// General Settings
			Wings1Enabled = IBelieveICanFlyPlugin.context.config("02.01 - Wings 1", "01 - Enabled", true, "Whether to enable or disable Wings 1. When enabled, this wings configuration will be active.");
			// The trigger item name and the visual prefab name on the next line are independent
			// settings. GetWingsConfigForItem uses only the item name, GetWingsVisualPrefab
			// returns only the prefab name, and this class never links one to the other.
			Wings1ItemName = IBelieveICanFlyPlugin.context.config("02.01 - Wings 1", "02 - Item Name", "Glider_BackPack_Ygg", "Item prefab name that triggers Wings 1. Use vanilla item names like 'SwordIron' or custom item names.");
			Wings1VisualPrefab = IBelieveICanFlyPlugin.context.config("02.01 - Wings 1", "03 - Visual Prefab Override", "DragonWings_Ygg", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings1CheckRightHand = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 1 item.");
			Wings1CheckLeftHand = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 1 item.");
			Wings1CheckUtility = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 1 item.");
			// The key prefix '06' is registered before '04' and '05', so the numbers in key
			// strings do not follow the order of these calls. Each section-and-key pair stays
			// distinct, and that pair is what BepInEx uses to identify an entry.
			Wings1CheckShoulder = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 1.");
			Wings1UseFallReset = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 1.");
			Wings1Animation = IBelieveICanFlyPlugin.context.config("02.02 - Wings 1", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 1.");

			// Flight Settings
			Wings1MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 1.");
			// All nine flight values for Wings1 go into section '02.03'. Each default is a float
			// literal, matching the ConfigEntry<float> property that receives it.
			Wings1ForwardSpeed = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "02 - Max Forward Speed", 10f, "Maximum forward speed while gliding with Wings 1.");
			Wings1ForwardForce = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "03 - Forward Force", 5f, "Forward acceleration while gliding with Wings 1.");
			Wings1DescentSpeed = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "04 - Max Descent Speed", -2.5f, "How fast you can fall while gliding with Wings 1 (more negative = faster fall).");
			Wings1AirTurnSpeed = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "05 - Air Turn Speed", 120f, "Yaw control while gliding with Wings 1 (deg/sec).");
			Wings1LateralDamp = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 1.");
			// The ground probe and the two cushion entries on the following lines make up the
			// near-ground group. They are registered with the same numbers in all eight helpers.
			Wings1GroundProbeDistance = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 1.");
			Wings1CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 1.");
			Wings1CushionLerp = IBelieveICanFlyPlugin.context.config("02.03 - Wings 1", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 1.");

			// Tilt Settings
			Wings1TiltMaxPitch = IBelieveICanFlyPlugin.context.config("02.04 - Wings 1", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 1.");
			// Tilt values for Wings1 go into '02.04'. Pitch and roll limits are in degrees, while
			// the two smooth times are plain floats with no unit enforced here.
			Wings1TiltMaxRoll = IBelieveICanFlyPlugin.context.config("02.04 - Wings 1", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 1.");
			Wings1TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("02.04 - Wings 1", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 1.");
			Wings1TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("02.04 - Wings 1", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 1.");

			// Visuals
			Wings1UpDownOffset = IBelieveICanFlyPlugin.context.config("02.05 - Wings 1", "01 - Up/Down Offset", 0.3f, "Adjust Wings 1 vertical position on the player's back. Higher values move it up.");
			// The three position offsets go into '02.05', while rotation and scale go into
			// '02.06'. One visual adjustment of a set is therefore spread across two sections of
			// the config file.
			Wings1LeftRightOffset = IBelieveICanFlyPlugin.context.config("02.05 - Wings 1", "02 - Left/Right Offset", 0.0f, "Adjust Wings 1 horizontal position on the player's back. Positive values move it to the right.");
			Wings1ForwardBackOffset = IBelieveICanFlyPlugin.context.config("02.05 - Wings 1", "03 - Forward/Back Offset", 0.7f, "Adjust Wings 1 position front-to-back on the player. Negative values move it backward.");
			Wings1RotationX = IBelieveICanFlyPlugin.context.config("02.06 - Wings 1", "01 - X Rotation", 10f, "Adjust Wings 1 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings1RotationY = IBelieveICanFlyPlugin.context.config("02.06 - Wings 1", "02 - Y Rotation", 160f, "Adjust Wings 1 yaw rotation in degrees. Controls left/right facing.");
			Wings1RotationZ = IBelieveICanFlyPlugin.context.config("02.06 - Wings 1", "03 - Z Rotation", 0f, "Adjust Wings 1 roll rotation in degrees. Controls tilt to sides.");
			// Wings1 registers 0.3 here. Because the Wings1 accessor arm returns this Value
			// directly, an untouched Wings1 reports 0.3, not the fallback of 1.
			Wings1Scale = IBelieveICanFlyPlugin.context.config("02.06 - Wings 1", "04 - Scale", 0.3f, "Adjust the overall size of Wings 1. 1.0 is normal size.");

			// Effects Settings
			Wings1SFX = IBelieveICanFlyPlugin.context.config("02.07 - Wings 1", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 1.");
			// Sound switches and names go into '02.07' while visual effect settings go into
			// '02.08'. Sound and visuals for one set are edited in two separate sections.
			Wings1AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("02.07 - Wings 1", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 1 will be attached to the player and follow their movement.");
			Wings1StartSFX = IBelieveICanFlyPlugin.context.config("02.07 - Wings 1", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 1. Use vanilla sound effect names.");
			// Wings1's loop sound is registered as an empty string, and GetWingsLoopSFX(1) returns
			// that empty string unchanged.
			Wings1LoopSFX = IBelieveICanFlyPlugin.context.config("02.07 - Wings 1", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 1. Use vanilla sound effect names.");
			Wings1StopSFX = IBelieveICanFlyPlugin.context.config("02.07 - Wings 1", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 1. Use vanilla sound effect names.");
			// Registered false, so GetWingsVFX(1) is false by default even though the three Wings1
			// effect names below are also stored.
			Wings1VFX = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 1.");
			Wings1AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 1 will be attached to the player and follow their movement.");
			Wings1StartVFX = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 1. Use vanilla VFX names.");
			Wings1LoopVFX = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 1. Use vanilla VFX names.");
			Wings1StopVFX = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 1. Use vanilla VFX names.");
			// Registered as 'Root' here and in every other helper. The custom offsets on the
			// following lines are stored whatever this value is.
			Wings1VFXPosition = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "06 - VFX Position", "Root", "Position for VFX for Wings 1: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings1VFXScale = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 1. 1.0 is normal size.");
			Wings1VFXCustomX = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 1 (only used when VFX Position is set to 'Custom').");
			Wings1VFXCustomY = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 1 (only used when VFX Position is set to 'Custom').");
			Wings1VFXCustomZ = IBelieveICanFlyPlugin.context.config("02.08 - Wings 1", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 1 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same 44 registrations as RegisterWings1 with prefix '03' and the Wings2
		/// properties. The defaults that differ are the item and prefab names, the flight values
		/// (12 speed, 8 force, -2 descent, 100 turn), the offsets (-0.18 up/down, -0.15
		/// forward/back) and all three rotations at 0.
		/// </summary>
		private static void RegisterWings2()
		{
			// General Settings
			Wings2Enabled = IBelieveICanFlyPlugin.context.config("03.01 - Wings 2", "01 - Enabled", true, "Whether to enable or disable Wings 2. When enabled, this wings configuration will be active.");
			Wings2ItemName = IBelieveICanFlyPlugin.context.config("03.01 - Wings 2", "02 - Item Name", "Glider_BackPack_DragonModer_Ygg", "Item prefab name that triggers Wings 2. Use vanilla item names like 'SwordBronze' or custom item names.");
			Wings2VisualPrefab = IBelieveICanFlyPlugin.context.config("03.01 - Wings 2", "03 - Visual Prefab Override", "DragonWings_Ygg1", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings2CheckRightHand = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 2 item.");
			Wings2CheckLeftHand = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 2 item.");
			Wings2CheckUtility = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 2 item.");
			Wings2CheckShoulder = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 2.");
			Wings2UseFallReset = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 2.");
			Wings2Animation = IBelieveICanFlyPlugin.context.config("03.02 - Wings 2", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 2.");

			// Flight Settings
			Wings2MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 2.");
			Wings2ForwardSpeed = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "02 - Max Forward Speed", 12f, "Maximum forward speed while gliding with Wings 2.");
			Wings2ForwardForce = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "03 - Forward Force", 8f, "Forward acceleration while gliding with Wings 2.");
			Wings2DescentSpeed = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "04 - Max Descent Speed", -2f, "How fast you can fall while gliding with Wings 2 (more negative = faster fall).");
			Wings2AirTurnSpeed = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "05 - Air Turn Speed", 100f, "Yaw control while gliding with Wings 2 (deg/sec).");
			Wings2LateralDamp = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 2.");
			Wings2GroundProbeDistance = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 2.");
			Wings2CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 2.");
			Wings2CushionLerp = IBelieveICanFlyPlugin.context.config("03.03 - Wings 2", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 2.");

			// Tilt Settings
			Wings2TiltMaxPitch = IBelieveICanFlyPlugin.context.config("03.04 - Wings 2", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 2.");
			Wings2TiltMaxRoll = IBelieveICanFlyPlugin.context.config("03.04 - Wings 2", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 2.");
			Wings2TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("03.04 - Wings 2", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 2.");
			Wings2TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("03.04 - Wings 2", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 2.");

			// Visuals
			Wings2UpDownOffset = IBelieveICanFlyPlugin.context.config("03.05 - Wings 2", "01 - Up/Down Offset", -0.18f, "Adjust Wings 2 vertical position on the player's back. Higher values move it up.");
			Wings2LeftRightOffset = IBelieveICanFlyPlugin.context.config("03.05 - Wings 2", "02 - Left/Right Offset", 0.0f, "Adjust Wings 2 horizontal position on the player's back. Positive values move it to the right.");
			Wings2ForwardBackOffset = IBelieveICanFlyPlugin.context.config("03.05 - Wings 2", "03 - Forward/Back Offset", -0.15f, "Adjust Wings 2 position front-to-back on the player. Negative values move it backward.");
			// Wings2 registers 0 for X, Y and Z rotation, so every rotation accessor returns 0 for
			// index 2 until the user changes a value.
			Wings2RotationX = IBelieveICanFlyPlugin.context.config("03.06 - Wings 2", "01 - X Rotation", 0f, "Adjust Wings 2 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings2RotationY = IBelieveICanFlyPlugin.context.config("03.06 - Wings 2", "02 - Y Rotation", 0f, "Adjust Wings 2 yaw rotation in degrees. Controls left/right facing.");
			Wings2RotationZ = IBelieveICanFlyPlugin.context.config("03.06 - Wings 2", "03 - Z Rotation", 0f, "Adjust Wings 2 roll rotation in degrees. Controls tilt to sides.");
			Wings2Scale = IBelieveICanFlyPlugin.context.config("03.06 - Wings 2", "04 - Scale", 0.3f, "Adjust the overall size of Wings 2. 1.0 is normal size.");

			// Effects Settings
			Wings2SFX = IBelieveICanFlyPlugin.context.config("03.07 - Wings 2", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 2.");
			Wings2AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("03.07 - Wings 2", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 2 will be attached to the player and follow their movement.");
			Wings2StartSFX = IBelieveICanFlyPlugin.context.config("03.07 - Wings 2", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 2. Use vanilla sound effect names.");
			Wings2LoopSFX = IBelieveICanFlyPlugin.context.config("03.07 - Wings 2", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 2. Use vanilla sound effect names.");
			Wings2StopSFX = IBelieveICanFlyPlugin.context.config("03.07 - Wings 2", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 2. Use vanilla sound effect names.");
			Wings2VFX = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 2.");
			Wings2AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 2 will be attached to the player and follow their movement.");
			Wings2StartVFX = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 2. Use vanilla VFX names.");
			Wings2LoopVFX = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 2. Use vanilla VFX names.");
			Wings2StopVFX = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 2. Use vanilla VFX names.");
			Wings2VFXPosition = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "06 - VFX Position", "Root", "Position for VFX for Wings 2: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings2VFXScale = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 2. 1.0 is normal size.");
			Wings2VFXCustomX = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 2 (only used when VFX Position is set to 'Custom').");
			Wings2VFXCustomY = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 2 (only used when VFX Position is set to 'Custom').");
			Wings2VFXCustomZ = IBelieveICanFlyPlugin.context.config("03.08 - Wings 2", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 2 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same 44 registrations with prefix '04' for Wings3. Its distinct defaults
		/// are 20 speed, 12 force, -2 descent, 100 turn, offsets -0.1 and -0.2, zero rotations, and
		/// a loop sound name equal to its start and stop name.
		/// </summary>
		private static void RegisterWings3()
		{
			// General Settings
			Wings3Enabled = IBelieveICanFlyPlugin.context.config("04.01 - Wings 3", "01 - Enabled", true, "Whether to enable or disable Wings 3. When enabled, this wings configuration will be active.");
			Wings3ItemName = IBelieveICanFlyPlugin.context.config("04.01 - Wings 3", "02 - Item Name", "Glider_BackPack_BlackDragon_Ygg", "Item prefab name that triggers Wings 3. Use vanilla item names like 'SwordBlackmetal' or custom item names.");
			Wings3VisualPrefab = IBelieveICanFlyPlugin.context.config("04.01 - Wings 3", "03 - Visual Prefab Override", "DragonWings_Ygg2", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings3CheckRightHand = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 3 item.");
			Wings3CheckLeftHand = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 3 item.");
			Wings3CheckUtility = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 3 item.");
			Wings3CheckShoulder = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 3.");
			Wings3UseFallReset = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 3.");
			Wings3Animation = IBelieveICanFlyPlugin.context.config("04.02 - Wings 3", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 3.");

			// Flight Settings
			Wings3MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 3.");
			// With 20 as its maximum forward speed, Wings3 ties Wings5 for the highest speed
			// default and is almost double Wings1's 10.
			Wings3ForwardSpeed = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "02 - Max Forward Speed", 20f, "Maximum forward speed while gliding with Wings 3.");
			Wings3ForwardForce = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "03 - Forward Force", 12f, "Forward acceleration while gliding with Wings 3.");
			Wings3DescentSpeed = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "04 - Max Descent Speed", -2f, "How fast you can fall while gliding with Wings 3 (more negative = faster fall).");
			Wings3AirTurnSpeed = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "05 - Air Turn Speed", 100f, "Yaw control while gliding with Wings 3 (deg/sec).");
			Wings3LateralDamp = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 3.");
			Wings3GroundProbeDistance = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 3.");
			Wings3CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 3.");
			Wings3CushionLerp = IBelieveICanFlyPlugin.context.config("04.03 - Wings 3", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 3.");

			// Tilt Settings
			Wings3TiltMaxPitch = IBelieveICanFlyPlugin.context.config("04.04 - Wings 3", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 3.");
			Wings3TiltMaxRoll = IBelieveICanFlyPlugin.context.config("04.04 - Wings 3", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 3.");
			Wings3TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("04.04 - Wings 3", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 3.");
			Wings3TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("04.04 - Wings 3", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 3.");

			// Visuals
			Wings3UpDownOffset = IBelieveICanFlyPlugin.context.config("04.05 - Wings 3", "01 - Up/Down Offset", -0.1f, "Adjust Wings 3 vertical position on the player's back. Higher values move it up.");
			Wings3LeftRightOffset = IBelieveICanFlyPlugin.context.config("04.05 - Wings 3", "02 - Left/Right Offset", 0.0f, "Adjust Wings 3 horizontal position on the player's back. Positive values move it to the right.");
			Wings3ForwardBackOffset = IBelieveICanFlyPlugin.context.config("04.05 - Wings 3", "03 - Forward/Back Offset", -0.2f, "Adjust Wings 3 position front-to-back on the player. Negative values move it backward.");
			Wings3RotationX = IBelieveICanFlyPlugin.context.config("04.06 - Wings 3", "01 - X Rotation", 0f, "Adjust Wings 3 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings3RotationY = IBelieveICanFlyPlugin.context.config("04.06 - Wings 3", "02 - Y Rotation", 0f, "Adjust Wings 3 yaw rotation in degrees. Controls left/right facing.");
			Wings3RotationZ = IBelieveICanFlyPlugin.context.config("04.06 - Wings 3", "03 - Z Rotation", 0f, "Adjust Wings 3 roll rotation in degrees. Controls tilt to sides.");
			Wings3Scale = IBelieveICanFlyPlugin.context.config("04.06 - Wings 3", "04 - Scale", 0.3f, "Adjust the overall size of Wings 3. 1.0 is normal size.");

			// Effects Settings
			Wings3SFX = IBelieveICanFlyPlugin.context.config("04.07 - Wings 3", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 3.");
			Wings3AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("04.07 - Wings 3", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 3 will be attached to the player and follow their movement.");
			Wings3StartSFX = IBelieveICanFlyPlugin.context.config("04.07 - Wings 3", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 3. Use vanilla sound effect names.");
			// This is the one helper that registers a non-empty loop sound by default, so
			// GetWingsLoopSFX(3) returns a name where the other seven indices return an empty
			// string.
			Wings3LoopSFX = IBelieveICanFlyPlugin.context.config("04.07 - Wings 3", "04 - Loop SFX", "sfx_flap_glider_Ygg", "Sound effect to play continuously while gliding with Wings 3. Use vanilla sound effect names.");
			Wings3StopSFX = IBelieveICanFlyPlugin.context.config("04.07 - Wings 3", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 3. Use vanilla sound effect names.");
			Wings3VFX = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 3.");
			Wings3AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 3 will be attached to the player and follow their movement.");
			Wings3StartVFX = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 3. Use vanilla VFX names.");
			Wings3LoopVFX = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 3. Use vanilla VFX names.");
			Wings3StopVFX = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 3. Use vanilla VFX names.");
			Wings3VFXPosition = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "06 - VFX Position", "Root", "Position for VFX for Wings 3: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings3VFXScale = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 3. 1.0 is normal size.");
			Wings3VFXCustomX = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 3 (only used when VFX Position is set to 'Custom').");
			Wings3VFXCustomY = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 3 (only used when VFX Position is set to 'Custom').");
			Wings3VFXCustomZ = IBelieveICanFlyPlugin.context.config("04.08 - Wings 3", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 3 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same registrations with prefix '05' for Wings4. Its distinct defaults are 6
		/// speed, 11 force, -1 descent and 130 turn, together with large offsets, a 70-degree X
		/// rotation and a scale of 0.4.
		/// </summary>
		private static void RegisterWings4()
		{
			// General Settings
			Wings4Enabled = IBelieveICanFlyPlugin.context.config("05.01 - Wings 4", "01 - Enabled", true, "Whether to enable or disable Wings 4. When enabled, this wings configuration will be active.");
			Wings4ItemName = IBelieveICanFlyPlugin.context.config("05.01 - Wings 4", "02 - Item Name", "Glider_Gjall_BackPack_Ygg", "Item prefab name that triggers Wings 4. Use vanilla item names like 'SwordSilver' or custom item names.");
			Wings4VisualPrefab = IBelieveICanFlyPlugin.context.config("05.01 - Wings 4", "03 - Visual Prefab Override", "DragonWings_Ygg3", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings4CheckRightHand = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 4 item.");
			Wings4CheckLeftHand = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 4 item.");
			Wings4CheckUtility = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 4 item.");
			Wings4CheckShoulder = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 4.");
			Wings4UseFallReset = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 4.");
			Wings4Animation = IBelieveICanFlyPlugin.context.config("05.02 - Wings 4", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 4.");

			// Flight Settings
			Wings4MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 4.");
			// Wings4's maximum forward speed, 6, is the lowest of the eight sets, while its force
			// of 11 on the next line is among the highest.
			Wings4ForwardSpeed = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "02 - Max Forward Speed", 6f, "Maximum forward speed while gliding with Wings 4.");
			Wings4ForwardForce = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "03 - Forward Force", 11f, "Forward acceleration while gliding with Wings 4.");
			Wings4DescentSpeed = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "04 - Max Descent Speed", -1f, "How fast you can fall while gliding with Wings 4 (more negative = faster fall).");
			Wings4AirTurnSpeed = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "05 - Air Turn Speed", 130f, "Yaw control while gliding with Wings 4 (deg/sec).");
			Wings4LateralDamp = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 4.");
			Wings4GroundProbeDistance = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 4.");
			Wings4CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 4.");
			Wings4CushionLerp = IBelieveICanFlyPlugin.context.config("05.03 - Wings 4", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 4.");

			// Tilt Settings
			Wings4TiltMaxPitch = IBelieveICanFlyPlugin.context.config("05.04 - Wings 4", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 4.");
			Wings4TiltMaxRoll = IBelieveICanFlyPlugin.context.config("05.04 - Wings 4", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 4.");
			Wings4TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("05.04 - Wings 4", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 4.");
			Wings4TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("05.04 - Wings 4", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 4.");

			// Visuals
			Wings4UpDownOffset = IBelieveICanFlyPlugin.context.config("05.05 - Wings 4", "01 - Up/Down Offset", -2.0f, "Adjust Wings 4 vertical position on the player's back. Higher values move it up.");
			Wings4LeftRightOffset = IBelieveICanFlyPlugin.context.config("05.05 - Wings 4", "02 - Left/Right Offset", 0.0f, "Adjust Wings 4 horizontal position on the player's back. Positive values move it to the right.");
			// -5.0 is the largest forward/back offset magnitude of any set and pairs with the -2.0
			// up/down offset on the line above.
			Wings4ForwardBackOffset = IBelieveICanFlyPlugin.context.config("05.05 - Wings 4", "03 - Forward/Back Offset", -5.0f, "Adjust Wings 4 position front-to-back on the player. Negative values move it backward.");
			// Wings4 and Wings5 both register a 70-degree X rotation, the largest after Wings7's
			// 170.
			Wings4RotationX = IBelieveICanFlyPlugin.context.config("05.06 - Wings 4", "01 - X Rotation", 70.0f, "Adjust Wings 4 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings4RotationY = IBelieveICanFlyPlugin.context.config("05.06 - Wings 4", "02 - Y Rotation", 0.0f, "Adjust Wings 4 yaw rotation in degrees. Controls left/right facing.");
			Wings4RotationZ = IBelieveICanFlyPlugin.context.config("05.06 - Wings 4", "03 - Z Rotation", 0.0f, "Adjust Wings 4 roll rotation in degrees. Controls tilt to sides.");
			Wings4Scale = IBelieveICanFlyPlugin.context.config("05.06 - Wings 4", "04 - Scale", 0.4f, "Adjust the overall size of Wings 4. 1.0 is normal size.");

			// Effects Settings
			Wings4SFX = IBelieveICanFlyPlugin.context.config("05.07 - Wings 4", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 4.");
			Wings4AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("05.07 - Wings 4", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 4 will be attached to the player and follow their movement.");
			Wings4StartSFX = IBelieveICanFlyPlugin.context.config("05.07 - Wings 4", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 4. Use vanilla sound effect names.");
			Wings4LoopSFX = IBelieveICanFlyPlugin.context.config("05.07 - Wings 4", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 4. Use vanilla sound effect names.");
			Wings4StopSFX = IBelieveICanFlyPlugin.context.config("05.07 - Wings 4", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 4. Use vanilla sound effect names.");
			Wings4VFX = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 4.");
			Wings4AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 4 will be attached to the player and follow their movement.");
			Wings4StartVFX = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 4. Use vanilla VFX names.");
			Wings4LoopVFX = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 4. Use vanilla VFX names.");
			Wings4StopVFX = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 4. Use vanilla VFX names.");
			Wings4VFXPosition = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "06 - VFX Position", "Root", "Position for VFX for Wings 4: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings4VFXScale = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 4. 1.0 is normal size.");
			Wings4VFXCustomX = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 4 (only used when VFX Position is set to 'Custom').");
			Wings4VFXCustomY = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 4 (only used when VFX Position is set to 'Custom').");
			Wings4VFXCustomZ = IBelieveICanFlyPlugin.context.config("05.08 - Wings 4", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 4 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same registrations with prefix '06' for Wings5. Its distinct defaults are
		/// 20 speed, 14 force, -1 descent and 150 turn, offsets -1 and -2.5, a 70-degree X
		/// rotation, scale 0.2, a different start sound, and filled-in visual effect names.
		/// </summary>
		private static void RegisterWings5()
		{
			// General Settings
			Wings5Enabled = IBelieveICanFlyPlugin.context.config("06.01 - Wings 5", "01 - Enabled", true, "Whether to enable or disable Wings 5. When enabled, this wings configuration will be active.");
			Wings5ItemName = IBelieveICanFlyPlugin.context.config("06.01 - Wings 5", "02 - Item Name", "Glider_Gjall_Fader_BackPack_Ygg", "Item prefab name that triggers Wings 5. Use vanilla item names like 'SwordFlametal' or custom item names.");
			Wings5VisualPrefab = IBelieveICanFlyPlugin.context.config("06.01 - Wings 5", "03 - Visual Prefab Override", "DragonWings_Ygg4", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings5CheckRightHand = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 5 item.");
			Wings5CheckLeftHand = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 5 item.");
			Wings5CheckUtility = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 5 item.");
			Wings5CheckShoulder = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 5.");
			Wings5UseFallReset = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 5.");
			Wings5Animation = IBelieveICanFlyPlugin.context.config("06.02 - Wings 5", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 5.");

			// Flight Settings
			Wings5MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 5.");
			Wings5ForwardSpeed = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "02 - Max Forward Speed", 20f, "Maximum forward speed while gliding with Wings 5.");
			// A force of 14 and the turn speed of 150 two lines below are the highest defaults
			// among all the sets.
			Wings5ForwardForce = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "03 - Forward Force", 14f, "Forward acceleration while gliding with Wings 5.");
			Wings5DescentSpeed = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "04 - Max Descent Speed", -1f, "How fast you can fall while gliding with Wings 5 (more negative = faster fall).");
			Wings5AirTurnSpeed = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "05 - Air Turn Speed", 150f, "Yaw control while gliding with Wings 5 (deg/sec).");
			Wings5LateralDamp = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 5.");
			Wings5GroundProbeDistance = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 5.");
			Wings5CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 5.");
			Wings5CushionLerp = IBelieveICanFlyPlugin.context.config("06.03 - Wings 5", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 5.");

			// Tilt Settings
			Wings5TiltMaxPitch = IBelieveICanFlyPlugin.context.config("06.04 - Wings 5", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 5.");
			Wings5TiltMaxRoll = IBelieveICanFlyPlugin.context.config("06.04 - Wings 5", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 5.");
			Wings5TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("06.04 - Wings 5", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 5.");
			Wings5TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("06.04 - Wings 5", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 5.");

			// Visuals
			Wings5UpDownOffset = IBelieveICanFlyPlugin.context.config("06.05 - Wings 5", "01 - Up/Down Offset", -1f, "Adjust Wings 5 vertical position on the player's back. Higher values move it up.");
			Wings5LeftRightOffset = IBelieveICanFlyPlugin.context.config("06.05 - Wings 5", "02 - Left/Right Offset", 0f, "Adjust Wings 5 horizontal position on the player's back. Positive values move it to the right.");
			Wings5ForwardBackOffset = IBelieveICanFlyPlugin.context.config("06.05 - Wings 5", "03 - Forward/Back Offset", -2.5f, "Adjust Wings 5 position front-to-back on the player. Negative values move it backward.");
			Wings5RotationX = IBelieveICanFlyPlugin.context.config("06.06 - Wings 5", "01 - X Rotation", 70f, "Adjust Wings 5 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings5RotationY = IBelieveICanFlyPlugin.context.config("06.06 - Wings 5", "02 - Y Rotation", 0f, "Adjust Wings 5 yaw rotation in degrees. Controls left/right facing.");
			Wings5RotationZ = IBelieveICanFlyPlugin.context.config("06.06 - Wings 5", "03 - Z Rotation", 0f, "Adjust Wings 5 roll rotation in degrees. Controls tilt to sides.");
			Wings5Scale = IBelieveICanFlyPlugin.context.config("06.06 - Wings 5", "04 - Scale", 0.2f, "Adjust the overall size of Wings 5. 1.0 is normal size.");

			// Effects Settings
			Wings5SFX = IBelieveICanFlyPlugin.context.config("06.07 - Wings 5", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 5.");
			Wings5AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("06.07 - Wings 5", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 5 will be attached to the player and follow their movement.");
			Wings5StartSFX = IBelieveICanFlyPlugin.context.config("06.07 - Wings 5", "03 - Start SFX", "sfx_FireAddFuel", "Sound effect to play when starting to glide with Wings 5. Use vanilla sound effect names.");
			Wings5LoopSFX = IBelieveICanFlyPlugin.context.config("06.07 - Wings 5", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 5. Use vanilla sound effect names.");
			Wings5StopSFX = IBelieveICanFlyPlugin.context.config("06.07 - Wings 5", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 5. Use vanilla sound effect names.");
			Wings5VFX = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 5.");
			Wings5AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 5 will be attached to the player and follow their movement.");
			// The start, loop and stop effect names here are the only non-empty VFX defaults in
			// this class. They are still returned while the Wings5 VFX flag is false.
			Wings5StartVFX = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "03 - Start VFX", "vfx_GjallFuelBurst_Ygg", "Visual effect to play when starting to glide with Wings 5. Use vanilla VFX names.");
			Wings5LoopVFX = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "04 - Loop VFX", "vfx_GjallFuelBurst_Ygg2", "Visual effect to play continuously while gliding with Wings 5. Use vanilla VFX names.");
			Wings5StopVFX = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "05 - Stop VFX", "vfx_odin_despawn", "Visual effect to play when stopping gliding with Wings 5. Use vanilla VFX names.");
			Wings5VFXPosition = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "06 - VFX Position", "Root", "Position for VFX for Wings 5: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings5VFXScale = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 5. 1.0 is normal size.");
			Wings5VFXCustomX = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 5 (only used when VFX Position is set to 'Custom').");
			Wings5VFXCustomY = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 5 (only used when VFX Position is set to 'Custom').");
			Wings5VFXCustomZ = IBelieveICanFlyPlugin.context.config("06.08 - Wings 5", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 5 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same registrations with prefix '07' for Wings6. Its distinct defaults are a
		/// -3 descent, 130 turn, offsets 0.5 and 0.9, rotations 10, 160 and 0.1, and scale 0.3.
		/// </summary>
		private static void RegisterWings6()
		{
			// General Settings
			Wings6Enabled = IBelieveICanFlyPlugin.context.config("07.01 - Wings 6", "01 - Enabled", true, "Whether to enable or disable Wings 6. When enabled, this wings configuration will be active.");
			Wings6ItemName = IBelieveICanFlyPlugin.context.config("07.01 - Wings 6", "02 - Item Name", "Glider_Troll_Ygg", "Item prefab name that triggers Wings 6. Use vanilla item names or custom item names.");
			Wings6VisualPrefab = IBelieveICanFlyPlugin.context.config("07.01 - Wings 6", "03 - Visual Prefab Override", "DragonWings_Ygg5", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings6CheckRightHand = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 6 item.");
			Wings6CheckLeftHand = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 6 item.");
			Wings6CheckUtility = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 6 item.");
			Wings6CheckShoulder = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 6.");
			Wings6UseFallReset = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 6.");
			Wings6Animation = IBelieveICanFlyPlugin.context.config("07.02 - Wings 6", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 6.");

			// Flight Settings
			Wings6MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 6.");
			Wings6ForwardSpeed = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "02 - Max Forward Speed", 10f, "Maximum forward speed while gliding with Wings 6.");
			Wings6ForwardForce = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "03 - Forward Force", 5f, "Forward acceleration while gliding with Wings 6.");
			Wings6DescentSpeed = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "04 - Max Descent Speed", -3f, "How fast you can fall while gliding with Wings 6 (more negative = faster fall).");
			Wings6AirTurnSpeed = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "05 - Air Turn Speed", 130f, "Yaw control while gliding with Wings 6 (deg/sec).");
			Wings6LateralDamp = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 6.");
			Wings6GroundProbeDistance = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 6.");
			Wings6CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 6.");
			Wings6CushionLerp = IBelieveICanFlyPlugin.context.config("07.03 - Wings 6", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 6.");

			// Tilt Settings
			Wings6TiltMaxPitch = IBelieveICanFlyPlugin.context.config("07.04 - Wings 6", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 6.");
			Wings6TiltMaxRoll = IBelieveICanFlyPlugin.context.config("07.04 - Wings 6", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 6.");
			Wings6TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("07.04 - Wings 6", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 6.");
			Wings6TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("07.04 - Wings 6", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 6.");

			// Visuals
			Wings6UpDownOffset = IBelieveICanFlyPlugin.context.config("07.05 - Wings 6", "01 - Up/Down Offset", 0.5f, "Adjust Wings 6 vertical position on the player's back. Higher values move it up.");
			Wings6LeftRightOffset = IBelieveICanFlyPlugin.context.config("07.05 - Wings 6", "02 - Left/Right Offset", 0.0f, "Adjust Wings 6 horizontal position on the player's back. Positive values move it to the right.");
			// At 0.9, this is the largest positive forward/back offset registered by any helper.
			Wings6ForwardBackOffset = IBelieveICanFlyPlugin.context.config("07.05 - Wings 6", "03 - Forward/Back Offset", 0.9f, "Adjust Wings 6 position front-to-back on the player. Negative values move it backward.");
			Wings6RotationX = IBelieveICanFlyPlugin.context.config("07.06 - Wings 6", "01 - X Rotation", 10f, "Adjust Wings 6 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings6RotationY = IBelieveICanFlyPlugin.context.config("07.06 - Wings 6", "02 - Y Rotation", 160f, "Adjust Wings 6 yaw rotation in degrees. Controls left/right facing.");
			// Z rotation is given a small non-zero default here, 0.1, where Wings1 through Wings5
			// all use 0.
			Wings6RotationZ = IBelieveICanFlyPlugin.context.config("07.06 - Wings 6", "03 - Z Rotation", 0.1f, "Adjust Wings 6 roll rotation in degrees. Controls tilt to sides.");
			Wings6Scale = IBelieveICanFlyPlugin.context.config("07.06 - Wings 6", "04 - Scale", 0.3f, "Adjust the overall size of Wings 6. 1.0 is normal size.");

			// Effects Settings
			Wings6SFX = IBelieveICanFlyPlugin.context.config("07.07 - Wings 6", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 6.");
			Wings6AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("07.07 - Wings 6", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 6 will be attached to the player and follow their movement.");
			Wings6StartSFX = IBelieveICanFlyPlugin.context.config("07.07 - Wings 6", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 6. Use vanilla sound effect names.");
			Wings6LoopSFX = IBelieveICanFlyPlugin.context.config("07.07 - Wings 6", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 6. Use vanilla sound effect names.");
			Wings6StopSFX = IBelieveICanFlyPlugin.context.config("07.07 - Wings 6", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 6. Use vanilla sound effect names.");
			Wings6VFX = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 6.");
			Wings6AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 6 will be attached to the player and follow their movement.");
			Wings6StartVFX = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 6. Use vanilla VFX names.");
			Wings6LoopVFX = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 6. Use vanilla VFX names.");
			Wings6StopVFX = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 6. Use vanilla VFX names.");
			Wings6VFXPosition = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "06 - VFX Position", "Root", "Position for VFX for Wings 6: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings6VFXScale = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 6. 1.0 is normal size.");
			Wings6VFXCustomX = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 6 (only used when VFX Position is set to 'Custom').");
			Wings6VFXCustomY = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 6 (only used when VFX Position is set to 'Custom').");
			Wings6VFXCustomZ = IBelieveICanFlyPlugin.context.config("07.08 - Wings 6", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 6 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same registrations with prefix '08' for Wings7. Its distinct defaults are 9
		/// speed, -4 descent, offsets -1.5, 0.3 and -0.6, rotations 170, 0 and 0.08, and scale 0.3.
		/// </summary>
		private static void RegisterWings7()
		{
			// General Settings
			Wings7Enabled = IBelieveICanFlyPlugin.context.config("08.01 - Wings 7", "01 - Enabled", true, "Whether to enable or disable Wings 7. When enabled, this wings configuration will be active.");
			Wings7ItemName = IBelieveICanFlyPlugin.context.config("08.01 - Wings 7", "02 - Item Name", "Glider_Pelt_Ygg", "Item prefab name that triggers Wings 7. Use vanilla item names or custom item names.");
			Wings7VisualPrefab = IBelieveICanFlyPlugin.context.config("08.01 - Wings 7", "03 - Visual Prefab Override", "DragonWings_Ygg6", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings7CheckRightHand = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 7 item.");
			Wings7CheckLeftHand = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 7 item.");
			Wings7CheckUtility = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 7 item.");
			Wings7CheckShoulder = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 7.");
			Wings7UseFallReset = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 7.");
			Wings7Animation = IBelieveICanFlyPlugin.context.config("08.02 - Wings 7", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 7.");

			// Flight Settings
			Wings7MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 7.");
			Wings7ForwardSpeed = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "02 - Max Forward Speed", 9f, "Maximum forward speed while gliding with Wings 7.");
			Wings7ForwardForce = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "03 - Forward Force", 5f, "Forward acceleration while gliding with Wings 7.");
			// -4 is the steepest descent default and is the same number GetWingsDescentSpeed
			// returns for an unknown index.
			Wings7DescentSpeed = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "04 - Max Descent Speed", -4f, "How fast you can fall while gliding with Wings 7 (more negative = faster fall).");
			Wings7AirTurnSpeed = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "05 - Air Turn Speed", 120f, "Yaw control while gliding with Wings 7 (deg/sec).");
			Wings7LateralDamp = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 7.");
			Wings7GroundProbeDistance = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 7.");
			Wings7CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 7.");
			Wings7CushionLerp = IBelieveICanFlyPlugin.context.config("08.03 - Wings 7", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 7.");

			// Tilt Settings
			Wings7TiltMaxPitch = IBelieveICanFlyPlugin.context.config("08.04 - Wings 7", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 7.");
			Wings7TiltMaxRoll = IBelieveICanFlyPlugin.context.config("08.04 - Wings 7", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 7.");
			Wings7TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("08.04 - Wings 7", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 7.");
			Wings7TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("08.04 - Wings 7", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 7.");

			// Visuals
			Wings7UpDownOffset = IBelieveICanFlyPlugin.context.config("08.05 - Wings 7", "01 - Up/Down Offset", -1.5f, "Adjust Wings 7 vertical position on the player's back. Higher values move it up.");
			// This is the only left/right offset registered as non-zero.
			// GetWingsLeftRightOffset(7) returns 0.3 while every other index returns 0 by default.
			Wings7LeftRightOffset = IBelieveICanFlyPlugin.context.config("08.05 - Wings 7", "02 - Left/Right Offset", 0.3f, "Adjust Wings 7 horizontal position on the player's back. Positive values move it to the right.");
			Wings7ForwardBackOffset = IBelieveICanFlyPlugin.context.config("08.05 - Wings 7", "03 - Forward/Back Offset", -0.6f, "Adjust Wings 7 position front-to-back on the player. Negative values move it backward.");
			Wings7RotationX = IBelieveICanFlyPlugin.context.config("08.06 - Wings 7", "01 - X Rotation", 170f, "Adjust Wings 7 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings7RotationY = IBelieveICanFlyPlugin.context.config("08.06 - Wings 7", "02 - Y Rotation", 0f, "Adjust Wings 7 yaw rotation in degrees. Controls left/right facing.");
			Wings7RotationZ = IBelieveICanFlyPlugin.context.config("08.06 - Wings 7", "03 - Z Rotation", 0.08f, "Adjust Wings 7 roll rotation in degrees. Controls tilt to sides.");
			Wings7Scale = IBelieveICanFlyPlugin.context.config("08.06 - Wings 7", "04 - Scale", 0.3f, "Adjust the overall size of Wings 7. 1.0 is normal size.");

			// Effects Settings
			Wings7SFX = IBelieveICanFlyPlugin.context.config("08.07 - Wings 7", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 7.");
			Wings7AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("08.07 - Wings 7", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 7 will be attached to the player and follow their movement.");
			Wings7StartSFX = IBelieveICanFlyPlugin.context.config("08.07 - Wings 7", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 7. Use vanilla sound effect names.");
			Wings7LoopSFX = IBelieveICanFlyPlugin.context.config("08.07 - Wings 7", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 7. Use vanilla sound effect names.");
			Wings7StopSFX = IBelieveICanFlyPlugin.context.config("08.07 - Wings 7", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 7. Use vanilla sound effect names.");
			Wings7VFX = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 7.");
			Wings7AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 7 will be attached to the player and follow their movement.");
			Wings7StartVFX = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 7. Use vanilla VFX names.");
			Wings7LoopVFX = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 7. Use vanilla VFX names.");
			Wings7StopVFX = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 7. Use vanilla VFX names.");
			Wings7VFXPosition = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "06 - VFX Position", "Root", "Position for VFX for Wings 7: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings7VFXScale = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 7. 1.0 is normal size.");
			Wings7VFXCustomX = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 7 (only used when VFX Position is set to 'Custom').");
			Wings7VFXCustomY = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 7 (only used when VFX Position is set to 'Custom').");
			Wings7VFXCustomZ = IBelieveICanFlyPlugin.context.config("08.08 - Wings 7", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 7 (only used when VFX Position is set to 'Custom').");
		}

		/// <summary>
		/// Performs the same registrations with prefix '09' for Wings8. Its flight defaults equal
		/// Wings1's (10, 5, -2.5, 120). It differs in its offsets 0.1 and 0, its rotations 10, 0
		/// and 0.1, and its scale 0.2.
		/// </summary>
		private static void RegisterWings8()
		{
			// General Settings
			Wings8Enabled = IBelieveICanFlyPlugin.context.config("09.01 - Wings 8", "01 - Enabled", true, "Whether to enable or disable Wings 8. When enabled, this wings configuration will be active.");
			Wings8ItemName = IBelieveICanFlyPlugin.context.config("09.01 - Wings 8", "02 - Item Name", "Glider_BackPack_Dragon_Reward_Ygg", "Item prefab name that triggers Wings 8. Use vanilla item names or custom item names.");
			Wings8VisualPrefab = IBelieveICanFlyPlugin.context.config("09.01 - Wings 8", "03 - Visual Prefab Override", "DragonWings_Ygg7", "Optional: Override the visual prefab shown when gliding. If empty, uses the trigger item's model. Use this to show wings while having a ring/amulet as the trigger item.");
			Wings8CheckRightHand = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "01 - Check Right Hand", false, "Whether to enable or disable checking the right hand slot for Wings 8 item.");
			Wings8CheckLeftHand = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "02 - Check Left Hand", false, "Whether to enable or disable checking the left hand slot for Wings 8 item.");
			Wings8CheckUtility = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "03 - Check Utility Slot", false, "Whether to enable or disable checking the utility/belt slot for Wings 8 item.");
			Wings8CheckShoulder = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "06 - Check Shoulder Slot", true, "Whether to check the shoulder/cape slot for Wings 8.");
			Wings8UseFallReset = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "04 - Prevent Fall Damage", true, "Whether to enable or disable fall damage when landing after gliding with Wings 8.");
			Wings8Animation = IBelieveICanFlyPlugin.context.config("09.02 - Wings 8", "05 - Use Animation", true, "Whether to enable or disable using animation while gliding with Wings 8.");

			// Flight Settings
			Wings8MinActivationFallSpeed = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "01 - Min Activation Fall Speed", -0.5f, "Prevent glide trigger if you barely left ground for Wings 8.");
			Wings8ForwardSpeed = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "02 - Max Forward Speed", 10f, "Maximum forward speed while gliding with Wings 8.");
			Wings8ForwardForce = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "03 - Forward Force", 5f, "Forward acceleration while gliding with Wings 8.");
			Wings8DescentSpeed = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "04 - Max Descent Speed", -2.5f, "How fast you can fall while gliding with Wings 8 (more negative = faster fall).");
			Wings8AirTurnSpeed = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "05 - Air Turn Speed", 120f, "Yaw control while gliding with Wings 8 (deg/sec).");
			Wings8LateralDamp = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "06 - Lateral Damping", 0.15f, "Slight damping to stabilize lateral drift for Wings 8.");
			Wings8GroundProbeDistance = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "07 - Ground Probe Distance", 2.5f, "Start cushioning this far from ground for Wings 8.");
			Wings8CushionDescentSpeed = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "08 - Cushion Descent Speed", -0.7f, "Final descent cap near ground for Wings 8.");
			Wings8CushionLerp = IBelieveICanFlyPlugin.context.config("09.03 - Wings 8", "09 - Cushion Lerp", 0.6f, "How quickly we clamp toward the cushion speed for Wings 8.");

			// Tilt Settings
			Wings8TiltMaxPitch = IBelieveICanFlyPlugin.context.config("09.04 - Wings 8", "01 - Max Pitch", 25f, "Maximum pitch angle (nose up/down) in degrees for Wings 8.");
			Wings8TiltMaxRoll = IBelieveICanFlyPlugin.context.config("09.04 - Wings 8", "02 - Max Roll", 35f, "Maximum roll angle (banking) in degrees for Wings 8.");
			Wings8TiltPitchSmoothTime = IBelieveICanFlyPlugin.context.config("09.04 - Wings 8", "03 - Pitch Smooth Time", 0.15f, "How quickly pitch changes (lower = faster response) for Wings 8.");
			Wings8TiltRollSmoothTime = IBelieveICanFlyPlugin.context.config("09.04 - Wings 8", "04 - Roll Smooth Time", 0.1f, "How quickly roll/banking changes (lower = faster response) for Wings 8.");

			// Visuals
			Wings8UpDownOffset = IBelieveICanFlyPlugin.context.config("09.05 - Wings 8", "01 - Up/Down Offset", 0.1f, "Adjust Wings 8 vertical position on the player's back. Higher values move it up.");
			Wings8LeftRightOffset = IBelieveICanFlyPlugin.context.config("09.05 - Wings 8", "02 - Left/Right Offset", 0.0f, "Adjust Wings 8 horizontal position on the player's back. Positive values move it to the right.");
			Wings8ForwardBackOffset = IBelieveICanFlyPlugin.context.config("09.05 - Wings 8", "03 - Forward/Back Offset", 0.0f, "Adjust Wings 8 position front-to-back on the player. Negative values move it backward.");
			Wings8RotationX = IBelieveICanFlyPlugin.context.config("09.06 - Wings 8", "01 - X Rotation", 10f, "Adjust Wings 8 pitch rotation in degrees. Controls tilt forward/backward.");
			Wings8RotationY = IBelieveICanFlyPlugin.context.config("09.06 - Wings 8", "02 - Y Rotation", 0f, "Adjust Wings 8 yaw rotation in degrees. Controls left/right facing.");
			Wings8RotationZ = IBelieveICanFlyPlugin.context.config("09.06 - Wings 8", "03 - Z Rotation", 0.1f, "Adjust Wings 8 roll rotation in degrees. Controls tilt to sides.");
			// Wings8 shares the smallest default scale, 0.2, with Wings5.
			Wings8Scale = IBelieveICanFlyPlugin.context.config("09.06 - Wings 8", "04 - Scale", 0.2f, "Adjust the overall size of Wings 8. 1.0 is normal size.");

			// Effects Settings
			Wings8SFX = IBelieveICanFlyPlugin.context.config("09.07 - Wings 8", "01 - SFX", true, "Whether to enable or disable SFX when gliding with Wings 8.");
			Wings8AttachSFXToPlayer = IBelieveICanFlyPlugin.context.config("09.07 - Wings 8", "02 - Attach SFX To Player", false, "Whether to enable or disable SFX for Wings 8 will be attached to the player and follow their movement.");
			Wings8StartSFX = IBelieveICanFlyPlugin.context.config("09.07 - Wings 8", "03 - Start SFX", "sfx_flap_glider_Ygg", "Sound effect to play when starting to glide with Wings 8. Use vanilla sound effect names.");
			Wings8LoopSFX = IBelieveICanFlyPlugin.context.config("09.07 - Wings 8", "04 - Loop SFX", "", "Sound effect to play continuously while gliding with Wings 8. Use vanilla sound effect names.");
			Wings8StopSFX = IBelieveICanFlyPlugin.context.config("09.07 - Wings 8", "05 - Stop SFX", "sfx_flap_glider_Ygg", "Sound effect to play when stopping gliding with Wings 8. Use vanilla sound effect names.");
			Wings8VFX = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "01 - VFX", false, "Whether to enable or disable VFX when gliding with Wings 8.");
			Wings8AttachEffectsToPlayer = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "02 - Attach VFX To Player", false, "Whether to enable or disable VFX for Wings 8 will be attached to the player and follow their movement.");
			Wings8StartVFX = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "03 - Start VFX", "", "Visual effect to play when starting to glide with Wings 8. Use vanilla VFX names.");
			Wings8LoopVFX = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "04 - Loop VFX", "", "Visual effect to play continuously while gliding with Wings 8. Use vanilla VFX names.");
			Wings8StopVFX = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "05 - Stop VFX", "", "Visual effect to play when stopping gliding with Wings 8. Use vanilla VFX names.");
			Wings8VFXPosition = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "06 - VFX Position", "Root", "Position for VFX for Wings 8: 'Root' (at player's feet), 'Middle' (at player's center), or 'Custom' (use custom coordinates).");
			Wings8VFXScale = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "07 - VFX Scale", 1.0f, "Scale factor for VFX for Wings 8. 1.0 is normal size.");
			Wings8VFXCustomX = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "08 - Custom X Offset", 0.0f, "X offset for custom VFX position for Wings 8 (only used when VFX Position is set to 'Custom').");
			Wings8VFXCustomY = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "09 - Custom Y Offset", 1.0f, "Y offset for custom VFX position for Wings 8 (only used when VFX Position is set to 'Custom').");
			Wings8VFXCustomZ = IBelieveICanFlyPlugin.context.config("09.08 - Wings 8", "10 - Custom Z Offset", 0.0f, "Z offset for custom VFX position for Wings 8 (only used when VFX Position is set to 'Custom').");
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Determines if the given item should be treated as wings and returns the appropriate wings configuration
		/// </summary>
		/// <param name="item">The item to check</param>
		/// <returns>Tuple of (bool HasGlider, int WingsIndex) where WingsIndex is 1-8, or -1 when the item is not wings</returns>
		public static (bool HasGlider, int WingsIndex) GetWingsConfigForItem(ItemDrop.ItemData? item)
		{
			// A null item returns (false, -1), the same pair returned at the end when nothing
			// matches. Callers can treat both cases alike: HasGlider is true exactly when the
			// index lies between 1 and 8.
			if (item == null)
				return (false, -1);

			// m_dropPrefab is tested through its implicit bool conversion, and when that is false
			// the prefab name becomes the empty string. Every configured name that reaches the
			// comparisons below is non-empty, so an empty prefab name can never equal it, and only
			// the shared-name tests can match such an item.
			string itemPrefabName = item.m_dropPrefab ? item.m_dropPrefab.name : "";
			// The shared name is used for both the exact test and the substring test.
			// string.Equals and string.Contains are ordinal and case-sensitive here, so a setting
			// of 'glider' does not match a name containing 'Glider'.
			string itemName = item.m_shared.m_name;

			// Check each wings configuration in order
			if (Wings1Enabled.Value && !string.IsNullOrEmpty(Wings1ItemName.Value))
			{
				// Any one of three tests is enough: the prefab name equals the setting, the shared
				// name equals it, or the shared name contains it. For example, the setting
				// 'Glider_BackPack_Ygg' matches a shared name 'Glider_BackPack_Ygg_Red' through
				// Contains. The IsNullOrEmpty guard matters because Contains with an empty string
				// returns true for every name.
				if (itemPrefabName.Equals(Wings1ItemName.Value) || itemName.Equals(Wings1ItemName.Value) || itemName.Contains(Wings1ItemName.Value))
					return (true, 1);
			}

			// Sets are tried in order from 1 to 8 and the first hit returns. If Wings1 were set to
			// 'Glider_BackPack', an item named 'Glider_BackPack_DragonModer_Ygg' would resolve to
			// 1, and this Wings2 test would never run for it.
			if (Wings2Enabled.Value && !string.IsNullOrEmpty(Wings2ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings2ItemName.Value) || itemName.Equals(Wings2ItemName.Value) || itemName.Contains(Wings2ItemName.Value))
					return (true, 2);
			}

			// A disabled set is skipped entirely. With Wings2 turned off, an item that both Wings2
			// and Wings3 would match falls through to this test and resolves to 3.
			if (Wings3Enabled.Value && !string.IsNullOrEmpty(Wings3ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings3ItemName.Value) || itemName.Equals(Wings3ItemName.Value) || itemName.Contains(Wings3ItemName.Value))
					return (true, 3);
			}

			if (Wings4Enabled.Value && !string.IsNullOrEmpty(Wings4ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings4ItemName.Value) || itemName.Equals(Wings4ItemName.Value) || itemName.Contains(Wings4ItemName.Value))
					return (true, 4);
			}

			if (Wings5Enabled.Value && !string.IsNullOrEmpty(Wings5ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings5ItemName.Value) || itemName.Equals(Wings5ItemName.Value) || itemName.Contains(Wings5ItemName.Value))
					return (true, 5);
			}

			if (Wings6Enabled.Value && !string.IsNullOrEmpty(Wings6ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings6ItemName.Value) || itemName.Equals(Wings6ItemName.Value) || itemName.Contains(Wings6ItemName.Value))
					return (true, 6);
			}

			if (Wings7Enabled.Value && !string.IsNullOrEmpty(Wings7ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings7ItemName.Value) || itemName.Equals(Wings7ItemName.Value) || itemName.Contains(Wings7ItemName.Value))
					return (true, 7);
			}

			if (Wings8Enabled.Value && !string.IsNullOrEmpty(Wings8ItemName.Value))
			{
				if (itemPrefabName.Equals(Wings8ItemName.Value) || itemName.Equals(Wings8ItemName.Value) || itemName.Contains(Wings8ItemName.Value))
					return (true, 8);
			}

			// Reached when the item is non-null but no enabled set with a non-empty name matched.
			// The -1 index then selects the fallback arm in every accessor below.
			return (false, -1);
		}

		/// <summary>
		/// Gets the visual prefab for a specific wings configuration
		/// </summary>
		public static string GetWingsVisualPrefab(int wingsIndex)
		{
			// Arms 1 to 8 read the matching entry when called. Any other index, including the -1
			// from an unmatched item, returns the empty string. Every set registers a non-empty
			// default, so an empty result comes from this fallback or from a user clearing the
			// setting.
			return wingsIndex switch
			{
				1 => Wings1VisualPrefab.Value,
				2 => Wings2VisualPrefab.Value,
				3 => Wings3VisualPrefab.Value,
				4 => Wings4VisualPrefab.Value,
				5 => Wings5VisualPrefab.Value,
				6 => Wings6VisualPrefab.Value,
				7 => Wings7VisualPrefab.Value,
				8 => Wings8VisualPrefab.Value,
				_ => ""
			};
		}

		/// <summary>
		/// Gets slot checking settings for a specific wings configuration
		/// </summary>
		public static bool GetWingsCheckRightHand(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CheckRightHand.Value,
			2 => Wings2CheckRightHand.Value,
			3 => Wings3CheckRightHand.Value,
			4 => Wings4CheckRightHand.Value,
			5 => Wings5CheckRightHand.Value,
			6 => Wings6CheckRightHand.Value,
			7 => Wings7CheckRightHand.Value,
			8 => Wings8CheckRightHand.Value,
			_ => true
		};

		/// <summary>
		/// The left-hand fallback is false, while GetWingsCheckRightHand above falls back to true.
		/// With index -1, a caller therefore gets true for the right hand and false for the left
		/// hand, utility and shoulder slots.
		/// </summary>
		public static bool GetWingsCheckLeftHand(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CheckLeftHand.Value,
			2 => Wings2CheckLeftHand.Value,
			3 => Wings3CheckLeftHand.Value,
			4 => Wings4CheckLeftHand.Value,
			5 => Wings5CheckLeftHand.Value,
			6 => Wings6CheckLeftHand.Value,
			7 => Wings7CheckLeftHand.Value,
			8 => Wings8CheckLeftHand.Value,
			_ => false
		};

		/// <summary>
		/// All eight sets default to false for the utility slot, the same as the fallback, so
		/// GetWingsCheckUtility returns false for every index until a user edits a set.
		/// </summary>
		public static bool GetWingsCheckUtility(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CheckUtility.Value,
			2 => Wings2CheckUtility.Value,
			3 => Wings3CheckUtility.Value,
			4 => Wings4CheckUtility.Value,
			5 => Wings5CheckUtility.Value,
			6 => Wings6CheckUtility.Value,
			7 => Wings7CheckUtility.Value,
			8 => Wings8CheckUtility.Value,
			_ => false
		};

		/// <summary>
		/// Each set registers true, but the fallback arm returns false. GetWingsCheckShoulder(3) is
		/// true by default, while GetWingsCheckShoulder(0) or GetWingsCheckShoulder(-1) is false.
		/// </summary>
		public static bool GetWingsCheckShoulder(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CheckShoulder.Value,
			2 => Wings2CheckShoulder.Value,
			3 => Wings3CheckShoulder.Value,
			4 => Wings4CheckShoulder.Value,
			5 => Wings5CheckShoulder.Value,
			6 => Wings6CheckShoulder.Value,
			7 => Wings7CheckShoulder.Value,
			8 => Wings8CheckShoulder.Value,
			_ => false
		};

		/// <summary>
		/// Returns the per-set flag stored under the key '04 - Prevent Fall Damage'. This class
		/// only reports the flag and does no landing handling of its own.
		/// </summary>
		public static bool GetWingsUseFallReset(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1UseFallReset.Value,
			2 => Wings2UseFallReset.Value,
			3 => Wings3UseFallReset.Value,
			4 => Wings4UseFallReset.Value,
			5 => Wings5UseFallReset.Value,
			6 => Wings6UseFallReset.Value,
			7 => Wings7UseFallReset.Value,
			8 => Wings8UseFallReset.Value,
			_ => true
		};

		/// <summary>
		/// The animation flag defaults to true in every set and the fallback is also true, so only
		/// an explicit user change makes this return false.
		/// </summary>
		public static bool GetWingsAnimation(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1Animation.Value,
			2 => Wings2Animation.Value,
			3 => Wings3Animation.Value,
			4 => Wings4Animation.Value,
			5 => Wings5Animation.Value,
			6 => Wings6Animation.Value,
			7 => Wings7Animation.Value,
			8 => Wings8Animation.Value,
			_ => true
		};

		/// <summary>
		/// Gets flight settings for a specific wings configuration
		/// </summary>
		public static float GetWingsMinActivationFallSpeed(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1MinActivationFallSpeed.Value,
			2 => Wings2MinActivationFallSpeed.Value,
			3 => Wings3MinActivationFallSpeed.Value,
			4 => Wings4MinActivationFallSpeed.Value,
			5 => Wings5MinActivationFallSpeed.Value,
			6 => Wings6MinActivationFallSpeed.Value,
			7 => Wings7MinActivationFallSpeed.Value,
			8 => Wings8MinActivationFallSpeed.Value,
			_ => -0.5f
		};

		/// <summary>
		/// Gets effects settings for a specific wings configuration
		/// </summary>
		public static bool GetWingsSFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1SFX.Value,
			2 => Wings2SFX.Value,
			3 => Wings3SFX.Value,
			4 => Wings4SFX.Value,
			5 => Wings5SFX.Value,
			6 => Wings6SFX.Value,
			7 => Wings7SFX.Value,
			8 => Wings8SFX.Value,
			_ => true
		};

		/// <summary>
		/// Returns the start sound name exactly as typed, with no trimming or lookup. The fallback
		/// is the empty string, so an unmatched index and a blanked setting look the same to the
		/// caller.
		/// </summary>
		public static string GetWingsStartSFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1StartSFX.Value,
			2 => Wings2StartSFX.Value,
			3 => Wings3StartSFX.Value,
			4 => Wings4StartSFX.Value,
			5 => Wings5StartSFX.Value,
			6 => Wings6StartSFX.Value,
			7 => Wings7StartSFX.Value,
			8 => Wings8StartSFX.Value,
			_ => ""
		};

		/// <summary>
		/// For index 1 the default loop sound is empty. For index 3 it is the same name Wings3 uses
		/// for start and stop. Any index outside 1 to 8 returns the empty string.
		/// </summary>
		public static string GetWingsLoopSFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1LoopSFX.Value,
			2 => Wings2LoopSFX.Value,
			3 => Wings3LoopSFX.Value,
			4 => Wings4LoopSFX.Value,
			5 => Wings5LoopSFX.Value,
			6 => Wings6LoopSFX.Value,
			7 => Wings7LoopSFX.Value,
			8 => Wings8LoopSFX.Value,
			_ => ""
		};

		/// <summary>
		/// Every set except none registers the same stop sound name by default, so indices 1 to 8
		/// return one shared string until a set is edited, and any other index returns the empty
		/// string.
		/// </summary>
		public static string GetWingsStopSFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1StopSFX.Value,
			2 => Wings2StopSFX.Value,
			3 => Wings3StopSFX.Value,
			4 => Wings4StopSFX.Value,
			5 => Wings5StopSFX.Value,
			6 => Wings6StopSFX.Value,
			7 => Wings7StopSFX.Value,
			8 => Wings8StopSFX.Value,
			_ => ""
		};

		/// <summary>
		/// Every set defaults to false, but the fallback is true. GetWingsVFX(-1) returns true
		/// while GetWingsVFX(1) returns false.
		/// </summary>
		public static bool GetWingsVFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFX.Value,
			2 => Wings2VFX.Value,
			3 => Wings3VFX.Value,
			4 => Wings4VFX.Value,
			5 => Wings5VFX.Value,
			6 => Wings6VFX.Value,
			7 => Wings7VFX.Value,
			8 => Wings8VFX.Value,
			_ => true
		};

		/// <summary>
		/// Only Wings5 registers a non-empty start effect, so by default GetWingsStartVFX returns
		/// text for index 5 alone. The name is returned whatever GetWingsVFX says, so callers have
		/// to check that flag separately.
		/// </summary>
		public static string GetWingsStartVFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1StartVFX.Value,
			2 => Wings2StartVFX.Value,
			3 => Wings3StartVFX.Value,
			4 => Wings4StartVFX.Value,
			5 => Wings5StartVFX.Value,
			6 => Wings6StartVFX.Value,
			7 => Wings7StartVFX.Value,
			8 => Wings8StartVFX.Value,
			_ => ""
		};

		/// <summary>
		/// The loop effect follows the same pattern as the start effect: Wings5 is the only set
		/// with a default name, and the empty string is returned for every other index.
		/// </summary>
		public static string GetWingsLoopVFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1LoopVFX.Value,
			2 => Wings2LoopVFX.Value,
			3 => Wings3LoopVFX.Value,
			4 => Wings4LoopVFX.Value,
			5 => Wings5LoopVFX.Value,
			6 => Wings6LoopVFX.Value,
			7 => Wings7LoopVFX.Value,
			8 => Wings8LoopVFX.Value,
			_ => ""
		};

		/// <summary>
		/// The stop effect is read from each set's '.08' section under key 05, from '02.08' for
		/// Wings1 to '09.08' for Wings8, and is empty for unknown indices.
		/// </summary>
		public static string GetWingsStopVFX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1StopVFX.Value,
			2 => Wings2StopVFX.Value,
			3 => Wings3StopVFX.Value,
			4 => Wings4StopVFX.Value,
			5 => Wings5StopVFX.Value,
			6 => Wings6StopVFX.Value,
			7 => Wings7StopVFX.Value,
			8 => Wings8StopVFX.Value,
			_ => ""
		};

		/// <summary>
		/// Gets forward flight settings for a specific wings configuration
		/// </summary>
		public static float GetWingsForwardSpeed(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1ForwardSpeed.Value,
			2 => Wings2ForwardSpeed.Value,
			3 => Wings3ForwardSpeed.Value,
			4 => Wings4ForwardSpeed.Value,
			5 => Wings5ForwardSpeed.Value,
			6 => Wings6ForwardSpeed.Value,
			7 => Wings7ForwardSpeed.Value,
			8 => Wings8ForwardSpeed.Value,
			_ => 14f
		};

		/// <summary>
		/// The forward-speed accessor above falls back to 14 and this force accessor to 10. Neither
		/// number matches any set's default, so an unmatched index gets different flight numbers
		/// from any of the eight sets.
		/// </summary>
		public static float GetWingsForwardForce(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1ForwardForce.Value,
			2 => Wings2ForwardForce.Value,
			3 => Wings3ForwardForce.Value,
			4 => Wings4ForwardForce.Value,
			5 => Wings5ForwardForce.Value,
			6 => Wings6ForwardForce.Value,
			7 => Wings7ForwardForce.Value,
			8 => Wings8ForwardForce.Value,
			_ => 10f
		};

		/// <summary>
		/// The fallback of -4 equals Wings7's registered default, so index -1 and an untouched
		/// index 7 return the same descent.
		/// </summary>
		public static float GetWingsDescentSpeed(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1DescentSpeed.Value,
			2 => Wings2DescentSpeed.Value,
			3 => Wings3DescentSpeed.Value,
			4 => Wings4DescentSpeed.Value,
			5 => Wings5DescentSpeed.Value,
			6 => Wings6DescentSpeed.Value,
			7 => Wings7DescentSpeed.Value,
			8 => Wings8DescentSpeed.Value,
			_ => -4f
		};

		/// <summary>
		/// The fallback of 120 equals the Wings1, Wings7 and Wings8 defaults. Index 5 returns 150
		/// and index 2 returns 100 by default.
		/// </summary>
		public static float GetWingsAirTurnSpeed(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1AirTurnSpeed.Value,
			2 => Wings2AirTurnSpeed.Value,
			3 => Wings3AirTurnSpeed.Value,
			4 => Wings4AirTurnSpeed.Value,
			5 => Wings5AirTurnSpeed.Value,
			6 => Wings6AirTurnSpeed.Value,
			7 => Wings7AirTurnSpeed.Value,
			8 => Wings8AirTurnSpeed.Value,
			_ => 120f
		};

		/// <summary>
		/// Every set and the fallback use 0.15. This accessor returns 0.15 for any index unless a
		/// user changes a specific set.
		/// </summary>
		public static float GetWingsLateralDamp(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1LateralDamp.Value,
			2 => Wings2LateralDamp.Value,
			3 => Wings3LateralDamp.Value,
			4 => Wings4LateralDamp.Value,
			5 => Wings5LateralDamp.Value,
			6 => Wings6LateralDamp.Value,
			7 => Wings7LateralDamp.Value,
			8 => Wings8LateralDamp.Value,
			_ => 0.15f
		};

		/// <summary>
		/// The probe distance is 2.5 for every set and for the fallback. This class applies no
		/// lower bound, so a negative value typed by the user is returned as is.
		/// </summary>
		public static float GetWingsGroundProbeDistance(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1GroundProbeDistance.Value,
			2 => Wings2GroundProbeDistance.Value,
			3 => Wings3GroundProbeDistance.Value,
			4 => Wings4GroundProbeDistance.Value,
			5 => Wings5GroundProbeDistance.Value,
			6 => Wings6GroundProbeDistance.Value,
			7 => Wings7GroundProbeDistance.Value,
			8 => Wings8GroundProbeDistance.Value,
			_ => 2.5f
		};

		/// <summary>
		/// The cushion speed is -0.7 for every set and for the fallback, and it stays negative like
		/// the descent values from GetWingsDescentSpeed.
		/// </summary>
		public static float GetWingsCushionDescentSpeed(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CushionDescentSpeed.Value,
			2 => Wings2CushionDescentSpeed.Value,
			3 => Wings3CushionDescentSpeed.Value,
			4 => Wings4CushionDescentSpeed.Value,
			5 => Wings5CushionDescentSpeed.Value,
			6 => Wings6CushionDescentSpeed.Value,
			7 => Wings7CushionDescentSpeed.Value,
			8 => Wings8CushionDescentSpeed.Value,
			_ => -0.7f
		};

		/// <summary>
		/// The lerp value is 0.6 for every set and for the fallback. Nothing here limits it to the
		/// 0-to-1 range, so whatever number the user enters comes back unchanged.
		/// </summary>
		public static float GetWingsCushionLerp(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1CushionLerp.Value,
			2 => Wings2CushionLerp.Value,
			3 => Wings3CushionLerp.Value,
			4 => Wings4CushionLerp.Value,
			5 => Wings5CushionLerp.Value,
			6 => Wings6CushionLerp.Value,
			7 => Wings7CushionLerp.Value,
			8 => Wings8CushionLerp.Value,
			_ => 0.6f
		};

		/// <summary>
		/// Gets tilt settings for a specific wings configuration
		/// </summary>
		public static float GetWingsTiltMaxPitch(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1TiltMaxPitch.Value,
			2 => Wings2TiltMaxPitch.Value,
			3 => Wings3TiltMaxPitch.Value,
			4 => Wings4TiltMaxPitch.Value,
			5 => Wings5TiltMaxPitch.Value,
			6 => Wings6TiltMaxPitch.Value,
			7 => Wings7TiltMaxPitch.Value,
			8 => Wings8TiltMaxPitch.Value,
			_ => 25f
		};

		/// <summary>
		/// The roll limit falls back to 35, and the pitch limit in the accessor just above falls
		/// back to 25. Both equal every set's defaults.
		/// </summary>
		public static float GetWingsTiltMaxRoll(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1TiltMaxRoll.Value,
			2 => Wings2TiltMaxRoll.Value,
			3 => Wings3TiltMaxRoll.Value,
			4 => Wings4TiltMaxRoll.Value,
			5 => Wings5TiltMaxRoll.Value,
			6 => Wings6TiltMaxRoll.Value,
			7 => Wings7TiltMaxRoll.Value,
			8 => Wings8TiltMaxRoll.Value,
			_ => 35f
		};

		/// <summary>
		/// The pitch smooth time falls back to 0.15, matching all sets. A value of 0 or below is
		/// returned unchanged.
		/// </summary>
		public static float GetWingsTiltPitchSmoothTime(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1TiltPitchSmoothTime.Value,
			2 => Wings2TiltPitchSmoothTime.Value,
			3 => Wings3TiltPitchSmoothTime.Value,
			4 => Wings4TiltPitchSmoothTime.Value,
			5 => Wings5TiltPitchSmoothTime.Value,
			6 => Wings6TiltPitchSmoothTime.Value,
			7 => Wings7TiltPitchSmoothTime.Value,
			8 => Wings8TiltPitchSmoothTime.Value,
			_ => 0.15f
		};

		/// <summary>
		/// The roll smooth time falls back to 0.1, matching all sets. It is kept separate from
		/// pitch so the two can be tuned independently for each set.
		/// </summary>
		public static float GetWingsTiltRollSmoothTime(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1TiltRollSmoothTime.Value,
			2 => Wings2TiltRollSmoothTime.Value,
			3 => Wings3TiltRollSmoothTime.Value,
			4 => Wings4TiltRollSmoothTime.Value,
			5 => Wings5TiltRollSmoothTime.Value,
			6 => Wings6TiltRollSmoothTime.Value,
			7 => Wings7TiltRollSmoothTime.Value,
			8 => Wings8TiltRollSmoothTime.Value,
			_ => 0.1f
		};

		/// <summary>
		/// Gets visual settings for a specific wings configuration
		/// </summary>
		public static float GetWingsUpDownOffset(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1UpDownOffset.Value,
			2 => Wings2UpDownOffset.Value,
			3 => Wings3UpDownOffset.Value,
			4 => Wings4UpDownOffset.Value,
			5 => Wings5UpDownOffset.Value,
			6 => Wings6UpDownOffset.Value,
			7 => Wings7UpDownOffset.Value,
			8 => Wings8UpDownOffset.Value,
			_ => 1.2f
		};

		/// <summary>
		/// The up/down accessor just above falls back to 1.2, higher than any set's default. This
		/// left/right accessor falls back to 0, which matches seven of the eight sets.
		/// </summary>
		public static float GetWingsLeftRightOffset(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1LeftRightOffset.Value,
			2 => Wings2LeftRightOffset.Value,
			3 => Wings3LeftRightOffset.Value,
			4 => Wings4LeftRightOffset.Value,
			5 => Wings5LeftRightOffset.Value,
			6 => Wings6LeftRightOffset.Value,
			7 => Wings7LeftRightOffset.Value,
			8 => Wings8LeftRightOffset.Value,
			_ => 0f
		};

		/// <summary>
		/// The forward/back fallback is -0.1. For example, GetWingsForwardBackOffset(4) returns
		/// -5.0 by default and GetWingsForwardBackOffset(-1) returns -0.1.
		/// </summary>
		public static float GetWingsForwardBackOffset(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1ForwardBackOffset.Value,
			2 => Wings2ForwardBackOffset.Value,
			3 => Wings3ForwardBackOffset.Value,
			4 => Wings4ForwardBackOffset.Value,
			5 => Wings5ForwardBackOffset.Value,
			6 => Wings6ForwardBackOffset.Value,
			7 => Wings7ForwardBackOffset.Value,
			8 => Wings8ForwardBackOffset.Value,
			_ => -0.1f
		};

		/// <summary>
		/// The X rotation fallback is 0, matching the Wings2 and Wings3 defaults. Index 7 returns
		/// 170 by default.
		/// </summary>
		public static float GetWingsRotationX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1RotationX.Value,
			2 => Wings2RotationX.Value,
			3 => Wings3RotationX.Value,
			4 => Wings4RotationX.Value,
			5 => Wings5RotationX.Value,
			6 => Wings6RotationX.Value,
			7 => Wings7RotationX.Value,
			8 => Wings8RotationX.Value,
			_ => 0f
		};

		/// <summary>
		/// The Y rotation fallback is 180, which no set uses. An untouched Wings1 returns 160,
		/// while the fallback turns an unmatched model by 180.
		/// </summary>
		public static float GetWingsRotationY(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1RotationY.Value,
			2 => Wings2RotationY.Value,
			3 => Wings3RotationY.Value,
			4 => Wings4RotationY.Value,
			5 => Wings5RotationY.Value,
			6 => Wings6RotationY.Value,
			7 => Wings7RotationY.Value,
			8 => Wings8RotationY.Value,
			_ => 180f
		};

		/// <summary>
		/// The Z rotation fallback is 0. The only non-zero defaults are 0.1 for indices 6 and 8 and
		/// 0.08 for index 7.
		/// </summary>
		public static float GetWingsRotationZ(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1RotationZ.Value,
			2 => Wings2RotationZ.Value,
			3 => Wings3RotationZ.Value,
			4 => Wings4RotationZ.Value,
			5 => Wings5RotationZ.Value,
			6 => Wings6RotationZ.Value,
			7 => Wings7RotationZ.Value,
			8 => Wings8RotationZ.Value,
			_ => 0f
		};

		/// <summary>
		/// The scale fallback is 1, so index -1 returns a scale between 2.5 and 5 times larger than
		/// the 0.2 to 0.4 that the sets register.
		/// </summary>
		public static float GetWingsScale(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1Scale.Value,
			2 => Wings2Scale.Value,
			3 => Wings3Scale.Value,
			4 => Wings4Scale.Value,
			5 => Wings5Scale.Value,
			6 => Wings6Scale.Value,
			7 => Wings7Scale.Value,
			8 => Wings8Scale.Value,
			_ => 1f
		};

		/// <summary>
		/// Each set registers false, but the fallback is true. GetWingsAttachSFXToPlayer(2) is
		/// false by default and GetWingsAttachSFXToPlayer(9) is true.
		/// </summary>
		public static bool GetWingsAttachSFXToPlayer(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1AttachSFXToPlayer.Value,
			2 => Wings2AttachSFXToPlayer.Value,
			3 => Wings3AttachSFXToPlayer.Value,
			4 => Wings4AttachSFXToPlayer.Value,
			5 => Wings5AttachSFXToPlayer.Value,
			6 => Wings6AttachSFXToPlayer.Value,
			7 => Wings7AttachSFXToPlayer.Value,
			8 => Wings8AttachSFXToPlayer.Value,
			_ => true
		};

		/// <summary>
		/// This reads the entry keyed '02 - Attach VFX To Player' in each set's '.08' section. It
		/// follows the same pattern as the sound flag: false for an untouched set and true for an
		/// unknown index.
		/// </summary>
		public static bool GetWingsAttachEffectsToPlayer(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1AttachEffectsToPlayer.Value,
			2 => Wings2AttachEffectsToPlayer.Value,
			3 => Wings3AttachEffectsToPlayer.Value,
			4 => Wings4AttachEffectsToPlayer.Value,
			5 => Wings5AttachEffectsToPlayer.Value,
			6 => Wings6AttachEffectsToPlayer.Value,
			7 => Wings7AttachEffectsToPlayer.Value,
			8 => Wings8AttachEffectsToPlayer.Value,
			_ => true
		};

		/// <summary>
		/// Returns the stored text with no validation. The fallback 'Root' matches every set's
		/// default, so an unmatched index and an untouched set return the same word.
		/// </summary>
		public static string GetWingsVFXPosition(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFXPosition.Value,
			2 => Wings2VFXPosition.Value,
			3 => Wings3VFXPosition.Value,
			4 => Wings4VFXPosition.Value,
			5 => Wings5VFXPosition.Value,
			6 => Wings6VFXPosition.Value,
			7 => Wings7VFXPosition.Value,
			8 => Wings8VFXPosition.Value,
			_ => "Root"
		};

		/// <summary>
		/// The VFX scale is 1 in every set and in the fallback. This scale is separate from
		/// GetWingsScale, which sizes the wings model rather than the effects.
		/// </summary>
		public static float GetWingsVFXScale(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFXScale.Value,
			2 => Wings2VFXScale.Value,
			3 => Wings3VFXScale.Value,
			4 => Wings4VFXScale.Value,
			5 => Wings5VFXScale.Value,
			6 => Wings6VFXScale.Value,
			7 => Wings7VFXScale.Value,
			8 => Wings8VFXScale.Value,
			_ => 1f
		};

		/// <summary>
		/// The custom X offset defaults to 0 in all sets and in the fallback. The entry is returned
		/// whatever VFXPosition holds.
		/// </summary>
		public static float GetWingsVFXCustomX(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFXCustomX.Value,
			2 => Wings2VFXCustomX.Value,
			3 => Wings3VFXCustomX.Value,
			4 => Wings4VFXCustomX.Value,
			5 => Wings5VFXCustomX.Value,
			6 => Wings6VFXCustomX.Value,
			7 => Wings7VFXCustomX.Value,
			8 => Wings8VFXCustomX.Value,
			_ => 0f
		};

		/// <summary>
		/// The custom Y offset defaults to 1 in all sets and in the fallback. It is the only
		/// non-zero component of the three custom offsets by default.
		/// </summary>
		public static float GetWingsVFXCustomY(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFXCustomY.Value,
			2 => Wings2VFXCustomY.Value,
			3 => Wings3VFXCustomY.Value,
			4 => Wings4VFXCustomY.Value,
			5 => Wings5VFXCustomY.Value,
			6 => Wings6VFXCustomY.Value,
			7 => Wings7VFXCustomY.Value,
			8 => Wings8VFXCustomY.Value,
			_ => 1f
		};

		/// <summary>
		/// The custom Z offset defaults to 0 in all sets and in the fallback. Together with X and
		/// Y, the default custom offset is (0, 1, 0).
		/// </summary>
		public static float GetWingsVFXCustomZ(int wingsIndex) => wingsIndex switch
		{
			1 => Wings1VFXCustomZ.Value,
			2 => Wings2VFXCustomZ.Value,
			3 => Wings3VFXCustomZ.Value,
			4 => Wings4VFXCustomZ.Value,
			5 => Wings5VFXCustomZ.Value,
			6 => Wings6VFXCustomZ.Value,
			7 => Wings7VFXCustomZ.Value,
			8 => Wings8VFXCustomZ.Value,
			_ => 0f
		};

		/// <summary>
		/// The three stamina accessors take no index because the stamina entries are global. Each
		/// one reads Value on every call, so a changed setting is returned on the next call, and
		/// each throws if RegisterAllConfigs has not assigned the entry.
		/// </summary>
		public static bool GetGliderStaminaEnabled() => GliderStaminaEnabled.Value;
		/// <summary>
		/// Returns the drain setting as stored, 3 by default.
		/// </summary>
		public static float GetGliderStaminaDrainPerSecond() => GliderStaminaDrainPerSecond.Value;
		/// <summary>
		/// Returns the start threshold as stored, 10 by default. A value of 0 is returned as 0.
		/// </summary>
		public static float GetGliderMinStaminaToStart() => GliderMinStaminaToStart.Value;
		
		/// <summary>
		/// Gets the currently equipped wings index from the player
		/// </summary>
		/// <returns>The wings index</returns>
		public static int GetCurrentWingsIndex()
		{
			// Forwards to GliderSystem.GetCurrentWingsIndex and returns its result untouched. This
			// class adds no check, so a returned number outside 1 to 8, such as -1 or 0, selects
			// the fallback arm when passed to the GetWings* accessors.
			return IBelieveICanFly.Patches.GliderSystem.GetCurrentWingsIndex();
		}
		#endregion
	}
}
