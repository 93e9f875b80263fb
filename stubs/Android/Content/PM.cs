// Stand-in for Android.Content.PM (Mono.Android): permissions, screen orientation and the package manager.
using System;
using System.Collections.Generic;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    /// <summary>The installed app's package and the runtime permissions the user has granted it.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        readonly HashSet<string> _granted = new HashSet<string>();

        /// <summary>The app's version name; by default the informational version of the app's assembly.</summary>
        public static string VersionName { get; set; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var version = VersionName;
            if (version == null)
            {
                var assembly = Android.App.Application.Context.GetType().Assembly;
                version = assembly.GetName().Version?.ToString(3) ?? "1.0";
            }
            return new PackageInfo { PackageName = packageName, VersionName = version };
        }

        /// <summary>The user's answer in the permission dialog, per permission (the host plays the user; by default Allow).</summary>
        public static Func<string, Permission> UserAnswer { get; set; } = permission => Permission.Granted;

        /// <summary>What the user answered for a permission the app requests (the host plays the user).</summary>
        public void SetPermission(string permission, Permission result)
        {
            lock (_granted)
            {
                if (result == Permission.Granted) _granted.Add(permission);
                else _granted.Remove(permission);
            }
        }

        public Permission CheckPermission(string permission)
        {
            lock (_granted)
                return _granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        }
    }
}
