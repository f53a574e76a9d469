// Runtime storage permission of the app (asked at boot); a desktop run has no runtime permissions, its storage is always granted.
public static class NestAndroidPermissionSupport
{
	public static bool isCheckPermission()
	{
		return false;
	}

	public static bool checkStoragePermission()
	{
		return true;
	}

	public static bool checkStoragePermissionRationale()
	{
		return false;
	}

	public static void openSettingsWindow()
	{
	}

	public static void requestStoragePermission()
	{
	}

	public static void restartActivity()
	{
	}
}
