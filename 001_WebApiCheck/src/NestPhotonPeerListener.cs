// States and settings of the realtime (Photon) connection that shared battles, raids and live views use.
public class NestPhotonPeerListener
{
	public const float TimeOutGuildBattleStart = 10.0f;	// seconds a guild or PvP battle waits for its shared room

	// Connection to the realtime server. Not connected (at first, after a disconnect, after a lost
	// connection) is one state that the callers name None, Disconnected or Left.
	public enum State
	{
		None,
		Connecting,
		Connected,
		Disconnecting,
		Disconnected = None,
		Left = None,
	}

	// Place in a room. Connected but in no room (after connecting, after leaving) is one state that
	// the callers name None, Lobby or Left.
	public enum JState
	{
		None,
		Joinning,
		Joined,
		Leaving,
		Lobby = None,
		Left = None,
	}

	// Joining a game room through the load balancer.
	public enum LBJoinGameState
	{
		None,
		Joined,
	}

	public enum RoomType
	{
		Normal,
		Raid,
	}
}
