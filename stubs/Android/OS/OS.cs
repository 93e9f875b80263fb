// Stand-in for Android.OS (Mono.Android): bundles of values, the build version, the vibrator and the public folders.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>Key/value store that activities and intents carry.</summary>
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle() { }

        public ICollection<string> KeySet() => _values.Keys;

        public bool ContainsKey(string key) => _values.ContainsKey(key);

        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => Get(key) as string;

        public void PutInt(string key, int value) => _values[key] = value;

        public int GetInt(string key, int defaultValue = 0) => Get(key) is int i ? i : defaultValue;

        public void PutBoolean(string key, bool value) => _values[key] = value;

        public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool b ? b : defaultValue;

        public void PutLong(string key, long value) => _values[key] = value;

        public long GetLong(string key, long defaultValue = 0) => Get(key) is long l ? l : defaultValue;

        internal void PutAll(Bundle other)
        {
            foreach (var pair in other._values)
                _values[pair.Key] = pair.Value;
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The device's API level; the stand-in device is an Android 9 phone (API 28).</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
        }
    }

    /// <summary>The vibrator motor: records each vibration instead of buzzing.</summary>
    public class Vibrator : Java.Lang.Object
    {
        readonly List<long> _vibrations = new List<long>();

        /// <summary>Durations (ms) of the vibrations asked for so far.</summary>
        public IReadOnlyList<long> Vibrations => _vibrations;

        public void Vibrate(long milliseconds)
        {
            lock (_vibrations)
                _vibrations.Add(milliseconds);
        }
    }

    public static class Environment
    {
        public static string DirectoryDownloads => "Download";

        /// <summary>The shared storage folder of that kind, under the app's folder's "storage" here; created on use.</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create), "storage", type);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
