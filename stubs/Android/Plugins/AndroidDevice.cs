// Stand-in for XLabs.Platform.Device.AndroidDevice: the device's display (density from the resources' display metrics) and network.
using System.Net.NetworkInformation;
using XLabs.Platform.Services;

namespace XLabs.Platform.Device
{
    public class AndroidDevice : IDevice
    {
        static AndroidDevice _current;

        AndroidDevice() { }

        public static IDevice CurrentDevice => _current ?? (_current = new AndroidDevice());

        public IDisplay Display { get; } = new AndroidDisplay();

        public INetwork Network { get; } = new AndroidNetwork();

        class AndroidDisplay : IDisplay
        {
            public double Scale => global::Android.App.Application.Context.Resources.DisplayMetrics.Density;
        }

        class AndroidNetwork : INetwork
        {
            /// <summary>Reachable when the machine has a network interface up (counted as Wi-Fi), else not reachable.</summary>
            public NetworkStatus InternetConnectionStatus()
                => NetworkInterface.GetIsNetworkAvailable() ? NetworkStatus.ReachableViaWiFiNetwork : NetworkStatus.NotReachable;
        }
    }
}
