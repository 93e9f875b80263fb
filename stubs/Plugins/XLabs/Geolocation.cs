// Stand-in for XLabs.Platform.Services.Geolocation: the geolocator service, a plain device with no position source.
namespace XLabs.Platform.Services.Geolocation
{
    public interface IGeolocator
    {
    }

    public class Geolocator : IGeolocator
    {
    }
}
