// Stand-in for Plugin.DeviceInfo: the device id, generated once and kept in a file in the app's folder.
using System;
using System.IO;

namespace Plugin.DeviceInfo
{
    public interface IDeviceInfo
    {
        string DeviceId { get; }
    }

    public static class CrossDevice
    {
        public static IDeviceInfo Device { get; } = new DeviceInfoImpl();
    }

    class DeviceInfoImpl : IDeviceInfo
    {
        static readonly object Lock = new object();

        public string DeviceId
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "device_id");
                lock (Lock)
                {
                    if (File.Exists(path))
                        return File.ReadAllText(path);
                    // The library reads the platform's own device id, whereas this stub makes a
                    // random GUID once and keeps it in a file.
                    var id = Guid.NewGuid().ToString("N");
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, id);
                    return id;
                }
            }
        }
    }
}
