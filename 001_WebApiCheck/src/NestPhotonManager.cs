// The realtime (Photon) session of a shared battle: connection and room state, the raid room's data and the events other players send.
using System.Collections.Generic;
using UnityEngine;

public class NestPhotonManager : MonoBehaviour
{
	public delegate void Action<T1, T2, T3, T4, T5, T6, T7, T8>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8);

	// The connection states that mean "not connected", under the names the callers use.
	public static class ConnectStateEnum
	{
		public const NestPhotonPeerListener.State Inactive = NestPhotonPeerListener.State.Disconnected;
	}

	public static class PhotonConnectState
	{
		public const NestPhotonPeerListener.State None = NestPhotonPeerListener.State.Disconnected;
	}

	public static class ConnectionState
	{
		public const NestPhotonPeerListener.State NoConnected = NestPhotonPeerListener.State.Disconnected;
	}

	public static class JoinStateEnum
	{
		public const NestPhotonPeerListener.JState Inactive = NestPhotonPeerListener.JState.None;
	}

	// A stacking skill buff of another player, lasting until the server game frame EndFrame.
	public class BuffSkill
	{
		public int EndFrame { get; set; }
	}

	public NestPhotonPeerListener.State ConnectState { get; private set; }
	public NestPhotonPeerListener.JState JoinState { get; private set; }
	public NestPhotonPeerListener.LBJoinGameState LBJoinGameState { get; private set; }
	public RaidBossRoomData LocalRoomData { get; private set; }
	public Dictionary<int, BuffSkill> BuffSkills { get; private set; }

	void Awake()
	{
		ConnectState = NestPhotonPeerListener.State.Disconnected;
		JoinState = NestPhotonPeerListener.JState.None;
		LBJoinGameState = NestPhotonPeerListener.LBJoinGameState.None;
		LocalRoomData = new RaidBossRoomData();
		BuffSkills = new Dictionary<int, BuffSkill>();
	}
}
