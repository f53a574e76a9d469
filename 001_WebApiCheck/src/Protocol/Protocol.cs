// Numbers the game server protocol names: the platform id every request carries.
namespace Protocol
{
	public enum PLATFORM_ID
	{
		ANDROID,
	}
}
