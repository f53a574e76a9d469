// States and settings of the realtime (Photon) connection that shared battles, raids and live views use.
public class NestPhotonPeerListener
{
	public const float TimeOutGuildBattleStart = 10.0f;	// seconds a guild or PvP battle waits for its shared room

	// Connection to the realtime server.
	public enum State
	{
		None,
		Connecting,
		Connected,
		Disconnecting,
		Disconnected,
		Left,
	}

	// Place in a room.
	public enum JState
	{
		None,
		Lobby,
		Joinning,
		Joined,
		Leaving,
		Left,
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
