// Whether the device has a network connection; WebApiClient waits for one before it sends a request.
using System.Net.NetworkInformation;

public static class AndroidNetwork
{
	public static bool netWorkCheck()
	{
		return NetworkInterface.GetIsNetworkAvailable();
	}
}
