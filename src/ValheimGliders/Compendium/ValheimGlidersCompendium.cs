/*
 * Adds two rich-text entries, a guide and a controls page, to the local player's known texts by
 * calling Player methods found through reflection by name. A Harmony postfix on Player.Update
 * calls EnsureAll once for each new local player instance. RefreshKnownText first overwrites an
 * existing entry, keyed by title or id, in the dictionary returned by GetKnownTexts; otherwise it
 * calls AddKnownText with arguments built from that method's parameter list. The method lookups
 * are cached once per process. s_sessionEnsured records the ids handled in this session and is the
 * fallback answer when the known texts cannot be read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace ValheimGliders.Compendium
{
    public static class ValheimGlidersCompendium
    {
        /// <summary>
        /// Ids are matched as dictionary keys and are passed as the first string argument when
        /// AddKnownText takes three or more strings.
        /// </summary>
        private const string GuideId = "ValheimGliders_Guide";
        private const string ControlsId = "ValheimGliders_Controls";
        private const string GuideTitle = "Valheim Gliders Guide";
        private const string ControlsTitle = "Glider Controls";

        /// <summary>
        /// Hex colours inserted into Unity rich-text color tags in the bodies below.
        /// </summary>
        private const string Gold = "#FFB81F";
        private const string Green = "#7CFC00";
        private const string Cyan = "#66E6FF";
        private const string Orange = "#FF8C32";
        private const string Red = "#FF5A5A";
        private const string SoftWhite = "#F2F2E8";

        private const string GuideBody =
            "<color=" + Gold + ">STARTING A GLIDE</color>\n" +
            "While airborne, press <color=" + Green + ">Space</color> once to open the glider.\n" +
            "Press <color=" + Green + ">Space</color> again to close it.\n" +
            "You must be at least 3 metres above the ground before the glider can open.\n\n" +

            "<color=" + Gold + ">HOW TO USE</color>\n" +
            "<color=" + Green + ">Space</color>  - Toggle glider open / closed\n" +
            "<color=" + Green + ">Hold W</color>  - Dip forward into a nose dive\n" +
            "<color=" + Green + ">Hold S</color>  - Slow down\n\n" +

            "<color=" + Gold + ">STAMINA</color>\n" +
            "Gliding can consume stamina while active when stamina drain is enabled in the mod configuration.\n" +
            "<color=" + Orange + ">Keep an eye on your stamina during longer flights.</color>\n\n" +

            "<color=" + Gold + ">FLIGHT SAFETY</color>\n" +
            "<color=#FF2020><b>Running out of height is still a problem.</b></color>\n" +
            "Plan your landing and keep enough altitude to correct your path.";

        private const string ControlsBody =
            "<color=" + Gold + ">HOW TO USE</color>\n" +
            "<color=" + Green + ">Space</color>  - Toggle glider open / closed\n" +
            "Requires at least 3 metres of height above the ground to open.\n\n" +

            "<color=" + Green + ">Hold W</color>  - Dip forward into a nose dive\n" +
            "<color=" + Green + ">Hold S</color>  - Slow down\n\n" +

            "<color=" + Gold + ">STAMINA</color>\n" +
            "Gliding can consume stamina while active when stamina drain is enabled in the mod configuration.\n\n" +

            "<color=" + Gold + ">FLIGHT SAFETY</color>\n" +
            "<color=#FF2020><b>Running out of height is still a problem.</b></color>";

        private static MethodInfo s_addKnownTextMethod;
        private static MethodInfo s_getKnownTextsMethod;
        private static bool s_methodsResolved;
        /// <summary>
        /// Ordinal set of ids added or refreshed for the current player; it is cleared when the
        /// local player instance changes or when ClearSessionCache is called.
        /// </summary>
        private static readonly HashSet<string> s_sessionEnsured = new HashSet<string>(StringComparer.Ordinal);
        /// <summary>
        /// Local player seen by the last Update postfix, compared by reference to detect a
        /// character change.
        /// </summary>
        private static Player s_lastLocalPlayer;
        /// <summary>
        /// Set after EnsureAll has run for the current player, so later Update postfixes return
        /// early.
        /// </summary>
        private static bool s_defaultEntriesEnsured;

        /// <summary>
        /// Falls back to the local player and returns false when there is none.
        /// </summary>
        public static bool EnsureGuide(Player player = null)
        {
            if (player == null) player = Player.m_localPlayer;
            if (player == null) return false;

            return RefreshKnownText(player, GuideId, GuideTitle, GuideBody);
        }

        public static bool EnsureControls(Player player = null)
        {
            if (player == null) player = Player.m_localPlayer;
            if (player == null) return false;

            return RefreshKnownText(player, ControlsId, ControlsTitle, ControlsBody);
        }

        /// <summary>
        /// Results of both calls are ignored; callers that need success should call EnsureGuide or
        /// EnsureControls directly.
        /// </summary>
        public static void EnsureAll(Player player = null)
        {
            if (player == null) player = Player.m_localPlayer;
            if (player == null) return;

            EnsureGuide(player);
            EnsureControls(player);
        }

        /// <summary>
        /// Returns true when the entry was updated, was already known, or was added. It returns
        /// false when no player is given, when AddKnownText cannot be found, or when the call
        /// fails.
        /// </summary>
        private static bool RefreshKnownText(Player player, string id, string title, string body)
        {
            if (player == null) return false;

            ResolveMethods();

            if (s_getKnownTextsMethod != null)
            {
                // Any reflection or dictionary error here is swallowed, and the method falls
                // through to the IsKnown and add path.
                try
                {
                    object knownTextsObj = s_getKnownTextsMethod.Invoke(player, null);

                    if (knownTextsObj is IDictionary dict)
                    {
                        // The title is checked before the id, and writing the body again replaces
                        // the text of an existing entry with the current text.
                        if (dict.Contains(title))
                        {
                            dict[title] = body;
                            s_sessionEnsured.Add(id);
                            return true;
                        }

                        if (dict.Contains(id))
                        {
                            dict[id] = body;
                            s_sessionEnsured.Add(id);
                            return true;
                        }
                    }
                }
                catch
                {
                }
            }

            // Because direct Contains checks already failed above, this mainly succeeds through
            // the key string scan or the session set.
            if (IsKnown(player, id, title))
                return true;

            // Lookup runs only once, so this warning repeats on every call when the method is
            // missing.
            if (s_addKnownTextMethod == null)
            {
                Debug.LogWarning("[ValheimGliders] Could not find Player.AddKnownText.");
                return false;
            }

            try
            {
                object[] args = BuildAddKnownTextArguments(s_addKnownTextMethod, id, title, body);
                // A null result means AddKnownText takes no parameters.
                if (args == null) return false;

                s_addKnownTextMethod.Invoke(player, args);
                s_sessionEnsured.Add(id);
                Debug.Log("[ValheimGliders] Added Compendium entry: " + title);
                return true;
            }
            catch (TargetInvocationException tie)
            {
                Debug.LogWarning("[ValheimGliders] AddKnownText failed: " + (tie.InnerException != null ? tie.InnerException.Message : tie.Message));
                return false;
            }
            catch (Exception e)
            {
                Debug.LogWarning("[ValheimGliders] AddKnownText failed: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks Contains first, then compares each key's string form, which also matches
        /// non-string keys whose ToString equals the id or title. It falls back to the session set
        /// when GetKnownTexts is missing, returns something other than a dictionary, or throws.
        /// </summary>
        private static bool IsKnown(Player player, string id, string title)
        {
            if (player == null) return false;

            ResolveMethods();

            if (s_getKnownTextsMethod == null)
                return s_sessionEnsured.Contains(id);

            try
            {
                object knownTextsObj = s_getKnownTextsMethod.Invoke(player, null);

                if (knownTextsObj is IDictionary dict)
                {
                    if (dict.Contains(id) || dict.Contains(title))
                        return true;

                    foreach (DictionaryEntry entry in dict)
                    {
                        // A null key becomes an empty string, so it never matches.
                        string key = entry.Key?.ToString() ?? string.Empty;
                        if (string.Equals(key, id, StringComparison.Ordinal) ||
                            string.Equals(key, title, StringComparison.Ordinal))
                            return true;
                    }
                }
            }
            catch
            {
            }

            return s_sessionEnsured.Contains(id);
        }

        /// <summary>
        /// The flag is set before scanning, so the scan runs only once even if nothing is found;
        /// ClearSessionCache does not reset it.
        /// </summary>
        private static void ResolveMethods()
        {
            if (s_methodsResolved) return;
            s_methodsResolved = true;

            MethodInfo[] methods = typeof(Player).GetMethods(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (MethodInfo m in methods)
            {
                if (m == null) continue;

                if (string.Equals(m.Name, "AddKnownText", StringComparison.Ordinal))
                {
                    ParameterInfo[] p = m.GetParameters();
                    // Among overloads, the one with the most parameters wins; for example, with
                    // 2-parameter and 3-parameter versions, the 3-parameter one is kept.
                    if (s_addKnownTextMethod == null || p.Length > s_addKnownTextMethod.GetParameters().Length)
                        s_addKnownTextMethod = m;
                }
                else if (string.Equals(m.Name, "GetKnownTexts", StringComparison.Ordinal))
                {
                    // Only a parameterless overload is used, since it is invoked with no
                    // arguments.
                    if (m.GetParameters().Length == 0)
                        s_getKnownTextsMethod = m;
                }
            }
        }

        /// <summary>
        /// String parameters are filled in order. With three or more strings they get id, title,
        /// body, and any extra strings also get body; with two they get title and body; with one it
        /// gets title. A non-string parameter gets its declared default, then false for bool, the
        /// zero value for other value types, and null otherwise.
        /// </summary>
        private static object[] BuildAddKnownTextArguments(MethodInfo method, string id, string title, string body)
        {
            if (method == null) return null;

            ParameterInfo[] ps = method.GetParameters();
            if (ps.Length == 0) return null;

            object[] args = new object[ps.Length];
            int stringIndex = 0;
            int stringCount = 0;

            // First pass counts string parameters, because the mapping above depends on the total
            // count.
            for (int i = 0; i < ps.Length; i++)
            {
                Type pt = ps[i].ParameterType;

                if (pt == typeof(string))
                    stringCount++;
            }

            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType;

                if (pt == typeof(string))
                {
                    if (stringCount >= 3)
                    {
                        switch (stringIndex)
                        {
                            case 0: args[i] = id; break;
                            case 1: args[i] = title; break;
                            default: args[i] = body; break;
                        }
                    }
                    else
                    {
                        if (stringCount == 2)
                            args[i] = stringIndex == 0 ? title : body;
                        else
                            args[i] = title;
                    }

                    stringIndex++;
                    continue;
                }

                // A declared default is checked before the bool case, so a parameter declared as
                // bool = true still receives true.
                if (p.HasDefaultValue)
                {
                    args[i] = p.DefaultValue;
                    continue;
                }

                if (pt == typeof(bool))
                {
                    args[i] = false;
                    continue;
                }

                if (pt.IsValueType)
                {
                    args[i] = Activator.CreateInstance(pt);
                    continue;
                }

                args[i] = null;
            }

            return args;
        }

        /// <summary>
        /// The next Update postfix for the local player runs EnsureAll again; cached method lookups
        /// are kept.
        /// </summary>
        public static void ClearSessionCache()
        {
            s_sessionEnsured.Clear();
            s_lastLocalPlayer = null;
            s_defaultEntriesEnsured = false;
        }

        [HarmonyPatch(typeof(Player), "Update")]
        private static class Player_Update_EnsureGliderCompendium_Patch
        {
            [HarmonyPostfix]
            private static void Postfix(Player __instance)
            {
                // Remote players and other Player instances are skipped.
                if (__instance == null || __instance != Player.m_localPlayer)
                    return;

                // A different local player instance, such as after changing character, clears the
                // flag and the session set so that player gets the entries too.
                if (s_lastLocalPlayer != __instance)
                {
                    s_lastLocalPlayer = __instance;
                    s_sessionEnsured.Clear();
                    s_defaultEntriesEnsured = false;
                }

                if (s_defaultEntriesEnsured)
                    return;

                EnsureAll(__instance);
                // The flag is set whether or not the entries were added, so there is no retry
                // until the player changes or the cache is cleared.
                s_defaultEntriesEnsured = true;
            }
        }
    }
}
