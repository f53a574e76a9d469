// Starts listening to the device's battery state; a desktop run has no battery broadcast to listen to.
public static class BatteryLevels
{
	public static void setupBatteryInfo()
	{
	}
}
