// Stand-in for the mod loader (BepInEx): the plug-in attribute and base class, and a settings
// file that does the real work. Written from the plug-in's callers; not the loader's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }
    }

    public static class Paths
    {
        public static string ConfigPath { get; set; } = Path.Combine(Environment.CurrentDirectory, "BepInEx", "config");
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>The plug-in's settings file, named by its GUID in the loader's config folder.</summary>
        public Configuration.ConfigFile Config { get; }

        protected BaseUnityPlugin()
        {
            string guid = GetType().GetCustomAttribute<BepInPlugin>().GUID;
            Config = new Configuration.ConfigFile(Path.Combine(Paths.ConfigPath, guid + ".cfg"), true);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        public string Description { get; }
        public ConfigDescription(string description) => Description = description;
    }

    public abstract class ConfigEntryBase
    {
        public ConfigFile ConfigFile { get; internal init; }
        public string Section { get; internal init; }
        public string Key { get; internal init; }
        public ConfigDescription Description { get; internal init; }
        public object DefaultValue { get; internal init; }
        public abstract object BoxedValue { get; set; }

        internal string Serialize() => Text(BoxedValue);
        internal static string Text(object value) => value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);

        internal void Deserialize(string text)
        {
            try
            {
                // Only a FormatException is caught here, so text such as an out-of-range number
                // makes Bind throw; BepInEx instead logs any value it cannot parse and keeps the
                // default.
                BoxedValue = Convert.ChangeType(text, DefaultValue.GetType(), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                Debug.LogWarning($"[Config] {Section} / {Key}: '{text}' is not a valid value; the default stays.");
            }
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T value;

        public T Value
        {
            get => value;
            // Every set rewrites the whole file; BepInEx also raises SettingChanged and saves only
            // while the file's SaveOnConfigSet is on, which is the default.
            set
            {
                this.value = value;
                ConfigFile.Save();
            }
        }

        public override object BoxedValue { get => Value; set => Value = (T)value; }
        internal void Init(T initial) => value = initial;
    }

    /// <summary>
    /// A settings file: each bound entry takes the value saved in the file, else its default, and
    /// the file is written back with sections, each entry's description, type, default and value.
    /// </summary>
    public class ConfigFile
    {
        private readonly List<ConfigEntryBase> entries = new();
        private readonly Dictionary<(string, string), string> saved = new();

        public string ConfigFilePath { get; }

        public ConfigFile(string configPath, bool saveOnInit)
        {
            ConfigFilePath = configPath;
            if (File.Exists(configPath))
                Read();
            if (saveOnInit)
                Save();
        }

        private void Read()
        {
            string section = "";
            foreach (string line in File.ReadAllLines(ConfigFilePath).Select(l => l.Trim()))
            {
                int split = line.IndexOf('=');
                if (line.StartsWith('[') && line.EndsWith(']'))
                    section = line[1..^1];
                else if (!line.StartsWith('#') && split > 0)
                    saved[(section, line[..split].Trim())] = line[(split + 1)..].Trim();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            if (entries.FirstOrDefault(e => e.Section == section && e.Key == key) is ConfigEntry<T> existing)
                return existing;
            ConfigEntry<T> entry = new() { ConfigFile = this, Section = section, Key = key, Description = configDescription, DefaultValue = defaultValue };
            entry.Init(defaultValue);
            if (saved.TryGetValue((section, key), out string text))
                entry.Deserialize(text);
            entries.Add(entry);
            Save();
            return entry;
        }

        public void Save()
        {
            StringBuilder text = new();
            foreach (IGrouping<string, ConfigEntryBase> section in entries.GroupBy(e => e.Section))
            {
                text.Append($"[{section.Key}]\n\n");
                foreach (ConfigEntryBase entry in section)
                {
                    text.Append($"## {entry.Description?.Description}\n# Setting type: {entry.DefaultValue.GetType().Name}\n");
                    text.Append($"# Default value: {ConfigEntryBase.Text(entry.DefaultValue)}\n{entry.Key} = {entry.Serialize()}\n\n");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath)!);
            File.WriteAllText(ConfigFilePath, text.ToString());
        }
    }
}
