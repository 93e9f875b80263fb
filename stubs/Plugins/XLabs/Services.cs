// Stand-in for XLabs.Platform.Services: the network contract and its connection states.
namespace XLabs.Platform.Services
{
    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }

    public interface INetwork
    {
        NetworkStatus InternetConnectionStatus();
    }
}
