// Stand-in for the analysis utilities library's connection check: asks the operating system
// whether any network interface is up.
using System.Net.NetworkInformation;

namespace EcotectUtilities
{
    public static class EInternetUtils
    {
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
