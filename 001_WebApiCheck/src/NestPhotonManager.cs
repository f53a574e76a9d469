// The realtime (Photon) session of a shared battle: connects to the realtime server named in Configs, joins a room (raid boss, co-op,
// live view), sends the own boss actions, damage and messages as NestPhotonEventPacket events and hands the others' events to the
// delegates the battle screens set. A room event carries the packet bytes and the sender's user id; packet args are little-endian.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ExitGames.Client.Photon;
using UnityEngine;

public class NestPhotonManager : MonoBehaviour, IPhotonPeerListener
{
	public delegate void Action<T1, T2, T3, T4, T5, T6, T7, T8>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8);

	// Text with a binary payload from another player of the room.
	public delegate void BinaryDataDelegate(int frame, int userId, string message, ref byte[] binary);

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

	// A skill buff another player cast, lasting DurationFrame frames up to the server game frame EndFrame.
	public class BuffSkill
	{
		public int SkillId { get; set; }
		public int SkillLv { get; set; }
		public int DurationFrame { get; set; }
		public int EndFrame { get; set; }
		public bool IsAccumulated { get; set; }	// stacks with the buffs before it
	}

	// Operations and parameters of the realtime room server.
	private const byte OpJoinRoom = 1;
	private const byte OpLeaveRoom = 2;
	private const byte OpRaiseEvent = 3;
	private const byte OpReadyArchive = 4;
	private const byte ParamRoomName = 1;
	private const byte ParamPacket = 2;
	private const byte ParamUserId = 3;
	private const byte ParamUserName = 4;
	private const byte ParamActorList = 5;
	private const byte ParamSeed = 6;
	// The room's properties in the join reply: the members' names (beside ParamActorList), the boss's HP, its weak parts (the
	// current first), the parts already broken, the boss's start and end and the entry time (server seconds, UTC), and the HP of
	// each boss part by part id (-1: not known).
	private const byte ParamUserNames = 7;
	private const byte ParamBossHp = 8;
	private const byte ParamWeakPoints = 9;
	private const byte ParamBrokenParts = 10;
	private const byte ParamBossStartAt = 11;
	private const byte ParamBossEndAt = 12;
	private const byte ParamEnterAt = 13;
	private const byte ParamPartsHp = 14;
	private const byte ParamOwnDamage = 15;		// a raid's room: the own damage to the raid so far
	private const byte ParamWholeDamage = 16;	// a raid's room: the raid's damage by all

	// Room events (NestPhotonEventPacket.event_id).
	private const byte EvJoin = 1;
	private const byte EvLeave = 2;
	private const byte EvBroadcastData = 3;
	private const byte EvMessage = 4;
	private const byte EvBossAction = 5;
	private const byte EvBossDamage = 6;
	private const byte EvDestroyBuilding = 7;
	private const byte EvChangeHost = 8;
	private const byte EvCoopSync = 9;
	private const byte EvPublishConLV = 10;
	private const byte EvBattleReady = 11;
	private const byte EvBattleBegin = 12;
	private const byte EvBattleFinish = 13;
	private const byte EvForceOut = 14;
	private const byte EvTimeover = 15;
	private const byte EvBuffSkill = 16;
	private const byte EvDestroyPercent = 17;

	private const float ClearTimeoutSec = 10.0f;	// a manager being let go is dropped at the latest this long after

	// Time limits per kind of session (seconds) and how often a failed send is tried again.
	private const float DefaultTimeoutSec = 10.0f;
	private const float CoopTimeoutSec = 15.0f;
	private const float RaidTimeoutSec = 15.0f;
	private const float ArchiveTimeoutSec = 20.0f;
	private const float CpuLockTimeoutSec = 5.0f;
	private const int DefaultRetryCount = 3;

	private PhotonPeer peer_;
	private bool isLBConnection_;	// the connection is to the load balancer
	private string pendingRoomName_;
	private bool isOwnerLeft_;
	private bool isBattleStarted_;
	private float timeoutSec_ = DefaultTimeoutSec;
	private float connectStartTime_;
	private int retryCount_ = DefaultRetryCount;
	private Action<int> readyArchiveCallback_;
	private Dictionary<byte, object> pendingArchive_;

	public NestPhotonPeerListener.State ConnectState { get; private set; }
	public NestPhotonPeerListener.JState JoinState { get; private set; }
	public NestPhotonPeerListener.LBJoinGameState LBJoinGameState { get; private set; }
	public RaidBossRoomData LocalRoomData { get; private set; }
	public Dictionary<int, BuffSkill> BuffSkills { get; private set; }
	public int LatestUpdateBuffSkillFrame { get; private set; }
	public int LastBossHostID { get; private set; }
	public int CurrentRaidId { get; private set; }
	public int CurrentLocalRoomId { get; private set; }
	public int CoopBattleWillStartRtt { get; private set; }	// round trip (ms) measured when the co-op battle was announced, 0 before
	public int LatestCoopGameFrame { get; private set; }	// latest frame the room's master reported, -1 before
	public int LiveViewStartFrame { get; private set; }
	public float ClearPhotonManagerWhenDisconnectedOrTimeout { get; set; }	// Time.realtimeSinceStartup when the manager was let go, below 0 while in use

	public Action<long, Dictionary<int, string>, byte[], int> ResJoinRaidBossDel_;
	public Action<int, byte, long, int, bool, byte[], int, int> EvtBossHpChangeDel_;
	public Action<int, byte, long, int, bool, byte[], int, int> ResAddBossDamageDel_;
	public System.Action<int, string, int[]> EvtJoinDel_;
	public System.Action<int, string, int[]> EvtLeaveDel_;
	public System.Action ErrorJoinDel_;
	public System.Action<int> EvtBattleBeginDel_;
	public System.Action<int, int, int> EvtBattleFinishDel_;
	public System.Action<int, int> EvtForceOutDel_;
	public System.Action<int> EvtTimeoverDel_;
	public System.Action<Dictionary<int, int>> EvtPublishConLVDel_;
	public System.Action<NestPhotonBossActionPacket[]> EvtRunBossActionDel_;
	public System.Action<NestPhotonDestroyBuilding[]> EvtDestroyBuildDel_;
	public System.Action<int> EvtChangeHostDel_;
	public System.Action<int> EvtCoopSyncDel_;
	public BinaryDataDelegate EvtBroadcastDataDel_;
	public BinaryDataDelegate EvtSyncBinaryDel_;
	public System.Action<long, string, string> EvtBroadcastMessageDel_;
	public System.Action<long, string, string> SyncBroadcastMessageDel_;

	void Awake()
	{
		ConnectState = NestPhotonPeerListener.State.Disconnected;
		JoinState = NestPhotonPeerListener.JState.None;
		LBJoinGameState = NestPhotonPeerListener.LBJoinGameState.None;
		LocalRoomData = new RaidBossRoomData();
		BuffSkills = new Dictionary<int, BuffSkill>();
		LatestCoopGameFrame = -1;
		ClearPhotonManagerWhenDisconnectedOrTimeout = -1.0f;
	}

	void Update()
	{
		if (peer_ != null) {
			peer_.Service();
		}
		// A connection that has not come up within the time limit is given up.
		if (ConnectState == NestPhotonPeerListener.State.Connecting && timeoutSec_ <= Time.realtimeSinceStartup - connectStartTime_) {
			bool wasJoining = pendingRoomName_ != null;
			disconnect(false);
			if (wasJoining && ErrorJoinDel_ != null) {
				ErrorJoinDel_();
			}
		}
	}

	// Server game frames count the battle's fixed steps, as the client's frame count does.
	public static int clientFrameCountToServerGameFrame(int clientFrameCount)
	{
		return clientFrameCount;
	}

	public static int serverGameFrameToClientFrameCount(int serverGameFrame)
	{
		return serverGameFrame;
	}

	// Drops a manager that was let go once it has disconnected or its time is up (called every frame).
	public static void checkAndClearThis()
	{
		NestPhotonManager manager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (manager == null || manager.ClearPhotonManagerWhenDisconnectedOrTimeout < 0.0f) {
			return;
		}
		bool isDisconnected = manager.ConnectState == NestPhotonPeerListener.State.Disconnected;
		bool isTimeout = ClearTimeoutSec <= Time.realtimeSinceStartup - manager.ClearPhotonManagerWhenDisconnectedOrTimeout;
		if (isDisconnected || isTimeout) {
			ServiceLocator<NestPhotonManager>.clear();
		}
	}

	#region connection

	public bool connect()
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		return connectTo(configs.PhotonBase, configs.PhotonAppBase, false);
	}

	public bool connectLB()
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		return connectTo(configs.PhotonHost, configs.PhotonApp, true);
	}

	public bool connectCoopLB()
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		return connectTo(configs.PhotonCoopHost, configs.PhotonCoopApp, true);
	}

	private bool connectTo(string host, string app, bool isLBConnection)
	{
		if (string.IsNullOrEmpty(host) || ConnectState == NestPhotonPeerListener.State.Connecting || ConnectState == NestPhotonPeerListener.State.Connected) {
			return false;
		}
		if (peer_ == null) {
			peer_ = new PhotonPeer(this, ConnectionProtocol.Udp);
		}
		isLBConnection_ = isLBConnection;
		ConnectState = NestPhotonPeerListener.State.Connecting;
		connectStartTime_ = Time.realtimeSinceStartup;
		if (!peer_.Connect(host, app)) {
			ConnectState = NestPhotonPeerListener.State.Disconnected;
			return false;
		}
		return true;
	}

	// A load balancer is named (the login's host, or the host list's): a game is then reserved through it before the room is joined.
	public bool isLoadBalancer()
	{
		return !string.IsNullOrEmpty(ServiceLocator<Configs>.Instance.PhotonHost);
	}

	// Leaves the room first unless isLeaveRoom is false, then closes the connection.
	public void disconnect(bool isLeaveRoom = true)
	{
		if (isLeaveRoom) {
			leave();
		}
		pendingRoomName_ = null;
		if (peer_ != null && (ConnectState == NestPhotonPeerListener.State.Connected || ConnectState == NestPhotonPeerListener.State.Connecting)) {
			ConnectState = NestPhotonPeerListener.State.Disconnecting;
			peer_.Disconnect();
		}
		else {
			ConnectState = NestPhotonPeerListener.State.Disconnected;
		}
	}

	public void leave()
	{
		if (JoinState != NestPhotonPeerListener.JState.Joined) {
			return;
		}
		JoinState = NestPhotonPeerListener.JState.Leaving;
		if (!peer_.OpCustom(OpLeaveRoom, new Dictionary<byte, object>(), true)) {
			JoinState = NestPhotonPeerListener.JState.Left;
		}
	}

	public void clearDelegate()
	{
		ResJoinRaidBossDel_ = null;
		EvtBossHpChangeDel_ = null;
		ResAddBossDamageDel_ = null;
		EvtJoinDel_ = null;
		EvtLeaveDel_ = null;
		ErrorJoinDel_ = null;
		EvtBattleBeginDel_ = null;
		EvtBattleFinishDel_ = null;
		EvtForceOutDel_ = null;
		EvtTimeoverDel_ = null;
		EvtPublishConLVDel_ = null;
		EvtRunBossActionDel_ = null;
		EvtDestroyBuildDel_ = null;
		EvtChangeHostDel_ = null;
		EvtCoopSyncDel_ = null;
		EvtBroadcastDataDel_ = null;
		EvtSyncBinaryDel_ = null;
		EvtBroadcastMessageDel_ = null;
		SyncBroadcastMessageDel_ = null;
		readyArchiveCallback_ = null;
	}

	public void setDefaultTimeoutAndRetryCount() { setTimeoutAndRetryCount(DefaultTimeoutSec); }
	public void setCoopTimeoutAndRetryCount() { setTimeoutAndRetryCount(CoopTimeoutSec); }
	public void setRaidTimeoutAndRetryCount() { setTimeoutAndRetryCount(RaidTimeoutSec); }
	public void setArchiveTimeoutAndRetryCount() { setTimeoutAndRetryCount(ArchiveTimeoutSec); }
	public void setCpuLockTimeoutAndRetryCount() { setTimeoutAndRetryCount(CpuLockTimeoutSec); }

	private void setTimeoutAndRetryCount(float timeoutSec)
	{
		timeoutSec_ = timeoutSec;
		retryCount_ = DefaultRetryCount;
	}

	#endregion

	#region rooms

	public void joinRaidBoss(int raidId, int localRoomId, bool isRejoin = false)
	{
		CurrentRaidId = raidId;
		CurrentLocalRoomId = localRoomId;
		if (!isRejoin) {
			BuffSkills.Clear();
		}
		join("raid:" + raidId + ":" + localRoomId);
	}

	public void joinGameLB(int roomId)
	{
		join("coop:" + roomId);
	}

	public void joinGameLB(int raidId, int localRoomId, NestPhotonPeerListener.RoomType roomType)
	{
		CurrentRaidId = raidId;
		CurrentLocalRoomId = localRoomId;
		join((roomType == NestPhotonPeerListener.RoomType.Raid ? "raid:" : "normal:") + raidId + ":" + localRoomId);
	}

	public void joinCoopBattle(int roomId)
	{
		join("coop_battle:" + roomId);
	}

	public void joinCoopBoss(int roomId)
	{
		join("coop_boss:" + roomId);
	}

	// Joins the live-view room of a guild or PvP battle; callback gets 0, or an error code when the room cannot be joined.
	// The callers ask a manager just made: one not connected connects first and asks once connected.
	public void startReadyArchiveBattle(string roomId, long seed, System.Action<int> callback)
	{
		readyArchiveCallback_ = callback;
		pendingArchive_ = new Dictionary<byte, object>();
		pendingArchive_[ParamRoomName] = "archive:" + roomId;
		pendingArchive_[ParamSeed] = seed;
		if (ConnectState == NestPhotonPeerListener.State.Connected) {
			sendReadyArchive();
		}
		else if (ConnectState != NestPhotonPeerListener.State.Connecting && !connect()) {
			pendingArchive_ = null;
			readyArchiveCallback_ = null;
			callback(-1);
		}
	}

	private void sendReadyArchive()
	{
		Dictionary<byte, object> parameters = pendingArchive_;
		pendingArchive_ = null;
		if (!peer_.OpCustom(OpReadyArchive, parameters, true) && readyArchiveCallback_ != null) {
			System.Action<int> callback = readyArchiveCallback_;
			readyArchiveCallback_ = null;
			callback(-1);
		}
	}

	public void cancelReadyArchiveBattle()
	{
		readyArchiveCallback_ = null;
		leave();
	}

	private void join(string roomName)
	{
		LocalRoomData.clear();
		isOwnerLeft_ = false;
		isBattleStarted_ = false;
		LatestCoopGameFrame = -1;
		LBJoinGameState = NestPhotonPeerListener.LBJoinGameState.None;
		if (ConnectState == NestPhotonPeerListener.State.Connected) {
			sendJoin(roomName);
		}
		else if (ConnectState == NestPhotonPeerListener.State.Connecting) {
			pendingRoomName_ = roomName;
		}
		else if (ErrorJoinDel_ != null) {
			ErrorJoinDel_();
		}
	}

	private void sendJoin(string roomName)
	{
		pendingRoomName_ = null;
		JoinState = NestPhotonPeerListener.JState.Joinning;
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[ParamRoomName] = roomName;
		parameters[ParamUserId] = int.Parse(UserDataHolder.Own.Status.UserId);
		parameters[ParamUserName] = UserDataHolder.Own.Status.Name;
		if (!peer_.OpCustom(OpJoinRoom, parameters, true)) {
			JoinState = NestPhotonPeerListener.JState.None;
			if (ErrorJoinDel_ != null) {
				ErrorJoinDel_();
			}
		}
	}

	public bool IsOwnerLeft()
	{
		return isOwnerLeft_;
	}

	#endregion

	#region sending

	public void readyRemoteBattle() { raise(EvBattleReady, new byte[0]); }

	public void beginRemoteBattle() { raise(EvBattleBegin, new byte[0]); }

	// A raid boss that was just started is announced to the room as soon as the own player has joined it.
	public void queuedJustStartRaidBoss() { raise(EvBattleBegin, new byte[0]); }

	public void finishRemoteBattle(int battleFrame) { raise(EvBattleFinish, BitConverter.GetBytes(battleFrame)); }

	public void broadcastData(string message) { raise(EvBroadcastData, Encoding.UTF8.GetBytes(message)); }

	public void syncMessage(string chatItemId) { raise(EvMessage, Encoding.UTF8.GetBytes(chatItemId)); }

	public void updateCoopDestroyPercent(byte percent) { raise(EvDestroyPercent, new byte[] { percent }); }

	public void addBossAction(ref NestPhotonBossActionPacket packet)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		writer.Write(packet.id);
		int[] args = packet.args ?? new int[0];
		writer.Write((byte)args.Length);
		foreach (int arg in args) {
			writer.Write(arg);
		}
		raise(EvBossAction, stream.ToArray(), packet.frame);
	}

	public void addDestroyBuilding(ref NestPhotonDestroyBuilding info)
	{
		raise(EvDestroyBuilding, BitConverter.GetBytes(info.build_id), info.frame);
	}

	public void addBossDamage(byte partId, byte slotId, int damage)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		writer.Write(partId);
		writer.Write(slotId);
		writer.Write(damage);
		raise(EvBossDamage, stream.ToArray());
	}

	private void raise(byte eventId, byte[] args)
	{
		raise(eventId, args, 0 <= LatestCoopGameFrame ? LatestCoopGameFrame : 0);
	}

	private void raise(byte eventId, byte[] args, int frame)
	{
		if (JoinState != NestPhotonPeerListener.JState.Joined) {
			return;
		}
		NestPhotonEventPacket packet = new NestPhotonEventPacket();
		packet.event_id = eventId;
		packet.frame = frame;
		packet.args = args;
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[ParamPacket] = NestPhotonEventPacket.serialize(packet);
		for (int i = 0; i <= retryCount_; i++) {
			if (peer_.OpCustom(OpRaiseEvent, parameters, true)) {
				return;
			}
		}
	}

	#endregion

	#region room state

	// Part 0 is the boss itself; another part's HP is -1 when the room does not know it.
	public long getRaidBossPartsHpL(byte partId)
	{
		if (partId == 0) {
			return LocalRoomData.BossHpL;
		}
		return partId < LocalRoomData.PartsHpL.Length ? LocalRoomData.PartsHpL[partId] : -1;
	}

	// Buffs may be changed by the own side until the shared battle has begun; after that they come from the room.
	public bool isCanUpdateBuff()
	{
		return !isBattleStarted_;
	}

	public bool IsNeededSkipToLiveViewStartFrame()
	{
		return 0 < LiveViewStartFrame;
	}

	public void resetUpdateState()
	{
		LatestUpdateBuffSkillFrame = 0;
		BuffSkills.Clear();
	}

	// Keeps the master frame the room last reported as the co-op game frame (called once a frame while a shared battle runs).
	public void lateUpdateCommon()
	{
		if (JoinState == NestPhotonPeerListener.JState.Joined) {
			LatestCoopGameFrame = LocalRoomData.getFrame(RoomData.FrameKeyMaster);
		}
	}

	#endregion

	#region IPhotonPeerListener

	public void DebugReturn(DebugLevel level, string message)
	{
		Debug.Log(message);
	}

	public void OnStatusChanged(StatusCode statusCode)
	{
		switch (statusCode) {
		case StatusCode.Connect:
			ConnectState = NestPhotonPeerListener.State.Connected;
			JoinState = NestPhotonPeerListener.JState.Lobby;
			if (pendingRoomName_ != null) {
				sendJoin(pendingRoomName_);
			}
			if (pendingArchive_ != null) {
				sendReadyArchive();
			}
			break;
		case StatusCode.ExceptionOnConnect:
			pendingArchive_ = null;
			if (readyArchiveCallback_ != null) {
				System.Action<int> callback = readyArchiveCallback_;
				readyArchiveCallback_ = null;
				callback(-1);
			}
			if (pendingRoomName_ != null) {
				pendingRoomName_ = null;
				if (ErrorJoinDel_ != null) {
					ErrorJoinDel_();
				}
			}
			break;
		case StatusCode.Disconnect:
			ConnectState = NestPhotonPeerListener.State.Disconnected;
			JoinState = NestPhotonPeerListener.JState.None;
			LBJoinGameState = NestPhotonPeerListener.LBJoinGameState.None;
			if (readyArchiveCallback_ != null) {
				System.Action<int> callback = readyArchiveCallback_;
				readyArchiveCallback_ = null;
				callback(-1);
			}
			break;
		}
	}

	public void OnOperationResponse(OperationResponse response)
	{
		switch (response.OperationCode) {
		case OpJoinRoom:
			if (response.ReturnCode != 0) {
				JoinState = NestPhotonPeerListener.JState.None;
				if (ErrorJoinDel_ != null) {
					ErrorJoinDel_();
				}
				break;
			}
			JoinState = NestPhotonPeerListener.JState.Joined;
			if (isLBConnection_) {
				LBJoinGameState = NestPhotonPeerListener.LBJoinGameState.Joined;
			}
			LocalRoomData.init(parameter<string>(response.Parameters, ParamRoomName));
			LocalRoomData.addUsers(parameter<int[]>(response.Parameters, ParamActorList) ?? new int[0], parameter<string[]>(response.Parameters, ParamUserNames) ?? new string[0]);
			LocalRoomData.BossHpL = parameter<long>(response.Parameters, ParamBossHp);
			LocalRoomData.WeakPointIds = parameter<byte[]>(response.Parameters, ParamWeakPoints) ?? new byte[0];
			LocalRoomData.initialPartsBrokenCount_ = parameter<int>(response.Parameters, ParamBrokenParts);
			LocalRoomData.BossStartAtUtc = parameter<long>(response.Parameters, ParamBossStartAt);
			LocalRoomData.BossEndAtUtc = parameter<long>(response.Parameters, ParamBossEndAt);
			LocalRoomData.EnterUtc = parameter<long>(response.Parameters, ParamEnterAt);
			LocalRoomData.PartsHpL = parameter<long[]>(response.Parameters, ParamPartsHp) ?? new long[0];
			LocalRoomData.GlobalRaidBossParticularDamageAmount = parameter<long>(response.Parameters, ParamOwnDamage);
			LocalRoomData.GlobalRaidBossUniversalDamageAmount = parameter<long>(response.Parameters, ParamWholeDamage);
			if (ResJoinRaidBossDel_ != null) {
				ResJoinRaidBossDel_(LocalRoomData.BossHpL, LocalRoomData.UserDataDict, LocalRoomData.WeakPointIds, LocalRoomData.initialPartsBrokenCount_);
			}
			break;
		case OpLeaveRoom:
			JoinState = NestPhotonPeerListener.JState.Left;
			break;
		case OpReadyArchive:
			if (readyArchiveCallback_ != null) {
				System.Action<int> callback = readyArchiveCallback_;
				readyArchiveCallback_ = null;
				callback(response.ReturnCode);
			}
			break;
		}
	}

	public void OnEvent(EventData eventData)
	{
		byte[] bytes = parameter<byte[]>(eventData.Parameters, ParamPacket);
		if (bytes == null) {
			return;
		}
		NestPhotonEventPacket packet = (NestPhotonEventPacket)NestPhotonEventPacket.deserialize(bytes);
		int userId = parameter<int>(eventData.Parameters, ParamUserId);
		LocalRoomData.setServerFrame(packet.frame);
		BinaryReader reader = new BinaryReader(new MemoryStream(packet.args ?? new byte[0]));
		bool isSelf = userId.ToString() == UserDataHolder.Own.Status.UserId;

		switch (packet.event_id) {
		case EvJoin:
		case EvLeave: {
			string name = parameter<string>(eventData.Parameters, ParamUserName) ?? RoomData.UnknownUserName;
			int[] actors = parameter<int[]>(eventData.Parameters, ParamActorList) ?? new int[0];
			if (packet.event_id == EvJoin) {
				LocalRoomData.addUserWithValidate(userId, name, ref actors);
				if (EvtJoinDel_ != null) EvtJoinDel_(userId, name, actors);
			}
			else {
				isOwnerLeft_ |= userId == LastBossHostID;
				LocalRoomData.removeUserWithValidate(userId, ref actors);
				if (EvtLeaveDel_ != null) EvtLeaveDel_(userId, name, actors);
			}
			break;
		}
		case EvBroadcastData: {
			string message = Encoding.UTF8.GetString(packet.args);
			byte[] binary = packet.args;
			if (EvtBroadcastDataDel_ != null) EvtBroadcastDataDel_(packet.frame, userId, message, ref binary);
			if (EvtSyncBinaryDel_ != null) EvtSyncBinaryDel_(packet.frame, userId, message, ref binary);
			break;
		}
		case EvMessage: {
			long utc = ServiceLocator<ClockTimer>.Instance.ServerSec;
			string name = LocalRoomData.getUserName(userId);
			string message = Encoding.UTF8.GetString(packet.args);
			if (SyncBroadcastMessageDel_ != null) SyncBroadcastMessageDel_(utc, name, message);
			if (EvtBroadcastMessageDel_ != null) EvtBroadcastMessageDel_(utc, name, message);
			break;
		}
		case EvBossAction: {
			NestPhotonBossActionPacket action = new NestPhotonBossActionPacket();
			action.frame = packet.frame;
			action.id = reader.ReadInt16();
			action.args = new int[reader.ReadByte()];
			for (int i = 0; i < action.args.Length; i++) {
				action.args[i] = reader.ReadInt32();
			}
			if (EvtRunBossActionDel_ != null) EvtRunBossActionDel_(new NestPhotonBossActionPacket[] { action });
			break;
		}
		case EvBossDamage: {
			// part id, remaining hp, damage, slain flag, the member who made the last break (user id), damage actually given, weak part ids,
			// the sender's damage to the raid so far, the raid's damage by all
			byte partId = reader.ReadByte();
			long hpL = reader.ReadInt64();
			int damage = reader.ReadInt32();
			bool isSlain = reader.ReadBoolean();
			int lastBreakId = reader.ReadInt32();
			int trueDamage = reader.ReadInt32();
			byte[] weakIds = reader.ReadBytes(reader.ReadByte());
			long ownDamage = reader.ReadInt64();
			LocalRoomData.GlobalRaidBossUniversalDamageAmount = reader.ReadInt64();
			if (isSelf) {
				LocalRoomData.GlobalRaidBossParticularDamageAmount = ownDamage;
			}
			if (partId == 0) {
				LocalRoomData.BossHpL = hpL;
			}
			else if (partId < LocalRoomData.PartsHpL.Length) {
				LocalRoomData.PartsHpL[partId] = hpL;
			}
			LocalRoomData.WeakPointIds = weakIds;
			Action<int, byte, long, int, bool, byte[], int, int> handler = isSelf ? ResAddBossDamageDel_ : EvtBossHpChangeDel_;
			if (handler != null) handler(packet.frame, partId, hpL, damage, isSlain, weakIds, lastBreakId, trueDamage);
			break;
		}
		case EvDestroyBuilding: {
			NestPhotonDestroyBuilding info = new NestPhotonDestroyBuilding();
			info.frame = packet.frame;
			info.build_id = reader.ReadInt16();
			if (EvtDestroyBuildDel_ != null) EvtDestroyBuildDel_(new NestPhotonDestroyBuilding[] { info });
			break;
		}
		case EvChangeHost:
			LastBossHostID = reader.ReadInt32();
			if (EvtChangeHostDel_ != null) EvtChangeHostDel_(LastBossHostID);
			break;
		case EvCoopSync:
			LocalRoomData.setServerFrame(RoomData.FrameKeyMaster, packet.frame);
			LatestCoopGameFrame = packet.frame;
			if (EvtCoopSyncDel_ != null) EvtCoopSyncDel_(packet.frame);
			break;
		case EvPublishConLV: {
			Dictionary<int, int> levels = new Dictionary<int, int>();
			while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length) {
				int id = reader.ReadInt32();
				levels[id] = reader.ReadInt32();
			}
			if (EvtPublishConLVDel_ != null) EvtPublishConLVDel_(levels);
			break;
		}
		case EvBattleReady:
			CoopBattleWillStartRtt = reader.BaseStream.Length < 4 ? 0 : reader.ReadInt32();
			LiveViewStartFrame = packet.frame;
			break;
		case EvBattleBegin:
			isBattleStarted_ = true;
			if (EvtBattleBeginDel_ != null) EvtBattleBeginDel_(packet.frame);
			break;
		case EvBattleFinish:
			if (EvtBattleFinishDel_ != null) EvtBattleFinishDel_(packet.frame, reader.ReadInt32(), userId);
			break;
		case EvForceOut:
			if (EvtForceOutDel_ != null) EvtForceOutDel_(packet.frame, reader.ReadInt32());
			break;
		case EvTimeover:
			if (EvtTimeoverDel_ != null) EvtTimeoverDel_(reader.ReadInt32());
			break;
		case EvBuffSkill: {
			// skill id, level, duration, stacking flag
			BuffSkill buff = new BuffSkill();
			buff.SkillId = reader.ReadInt32();
			buff.SkillLv = reader.ReadInt32();
			buff.DurationFrame = reader.ReadInt32();
			buff.IsAccumulated = reader.ReadBoolean();
			buff.EndFrame = packet.frame + buff.DurationFrame;
			BuffSkills[userId] = buff;
			LatestUpdateBuffSkillFrame = packet.frame;
			break;
		}
		}
	}

	private static T parameter<T>(Dictionary<byte, object> parameters, byte key)
	{
		object value;
		return (parameters != null && parameters.TryGetValue(key, out value) && value is T) ? (T)value : default(T);
	}

	#endregion
}
