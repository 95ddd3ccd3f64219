/*
 * Reports whether any network connection is up, not whether a given server answers.
 */
using System.Net.NetworkInformation;
namespace Milelin
{
    public class NetworkCheck
    {
        public static bool IsInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
