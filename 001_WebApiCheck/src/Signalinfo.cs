// Starts listening to the device's radio signal strength; a desktop run has no radio to listen to.
public static class Signalinfo
{
	public static void setupSignalStrength()
	{
	}
}
