// Stand-in for Plugin.Settings (Xam.Plugins.Settings): key/value settings kept in a file in the app's folder, so a restart keeps them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue = default(T));
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    /// <summary>
    /// The values live in settings.json in the app's folder (Environment.SpecialFolder.Personal),
    /// fixed when the app first reads a setting, as an app's folder is for its life. A null value
    /// removes the key, as on Android's shared preferences.
    /// </summary>
    class FileSettings : ISettings
    {
        static readonly object Lock = new object();

        static readonly string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "settings.json");

        public T GetValueOrDefault<T>(string key, T defaultValue = default(T))
        {
            string text;
            lock (Lock)
            {
                if (!Read().TryGetValue(key, out text))
                    return defaultValue;
            }
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            lock (Lock)
            {
                var values = Read();
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                var path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var temp = path + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(values));
                File.Move(temp, path, true);
            }
            return true;
        }

        static Dictionary<string, string> Read()
        {
            var path = FilePath;
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
        }
    }
}
