// Stand-in for XLabs.Platform.Device: the device and display contracts a platform device implements.
using XLabs.Platform.Services;

namespace XLabs.Platform.Device
{
    public interface IDevice
    {
        IDisplay Display { get; }
        INetwork Network { get; }
    }

    public interface IDisplay
    {
        /// <summary>Pixels per device-independent unit.</summary>
        double Scale { get; }
    }
}
