// Hooks the device's volume keys to the app; a desktop run has no volume-key notifications to hook.
public static class DeviceVolumeBind
{
	public static void SetUpVolumeNotification()
	{
	}
}
