// Whether the device is rooted, sent at login: true when a su binary lies in one of the usual places.
using System.IO;

public static class AndroidRoot
{
	private static readonly string[] suPaths_g = {
		"/system/bin/su",
		"/system/xbin/su",
		"/system/sd/xbin/su",
		"/data/local/xbin/su",
		"/data/local/bin/su",
	};

	public static bool isDeviceRooted()
	{
		foreach (string path in suPaths_g)
		{
			if (File.Exists(path))
			{
				return true;
			}
		}
		return false;
	}
}
