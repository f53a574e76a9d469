/*
 * Runs the waiting screen shown before a raid boss battle. It registers the player for the boss
 * through the web API, fills the boss and reward panels, then joins the Photon room for that boss
 * and keeps the member list and chat in step with room events. create builds the object
 * off-screen, and setup starts the fade-in and the setupData coroutine, which moves the object
 * back into place once the room is joined. While requireJoin_ is set, FixedUpdate reconnects and
 * rejoins, times out when no join arrives within the interval, and enables the start button only
 * while joined and no battle is starting. Defeat, escape and entry limits go through raidDead, and
 * startRaid runs its checks before startBattle loads the raid map; the static isJoined, hasStart
 * and presetPos_ are shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// 【！】レイド
/// BattleQuestRaidReadyHudPrefabにアタッチされているもの
public class BattleQuestRaidReadyHud : MonoBehaviour
{
	/// <summary>
	/// Receives the result code of the guild or recommended-user call API; callMemberApi passes it
	/// on unchanged, and setupData passes no callback at all.
	/// </summary>
	private delegate void CallMemberApiCallBack(int resultcode);
	
	public readonly static string bossIdKey_g = "bossId";

	public readonly static string ownerKey_g = "isOwner";

	public readonly static string callTypeKey_g = "callType";

	[SerializeField]
	private SpriteText memberNum_;

	[SerializeField]
	private UIScrollList memberList_;

	[SerializeField]
	private BattleQuestRaidBossInfo bossInfo_;

	[SerializeField]
	private BattleQuestRaidRewardInfo rewardInfo_;

	[SerializeField]
	private SpriteText useBp_;

	[SerializeField]
	private SpriteText nowBp_;

	[SerializeField]
	private SpriteText bpText_;

	[SerializeField]
	private UIButton startBtn_;

	/// <summary>
	/// Managed id of the boss instance, used for raidEntry, the call APIs, the Photon room join and
	/// the quest settings.
	/// </summary>
	private int bossId_;

	/// <summary>
	/// Taken from boss_id in the entry response and turned into a string for the boss and reward
	/// panels.
	/// </summary>
	private string bossMasterId;

	/// <summary>
	/// Taken from boss_table_id; it keys the drop table, the boss panel and the raid stage id.
	/// </summary>
	private string bossLevelMasterId;

	private bool isOwner_;

	/// <summary>
	/// Static so that create, which runs before the component is set up, can record the prefab's
	/// authored position; setupData restores it once the room is joined.
	/// </summary>
	private static UnityEngine.Vector3 presetPos_;

	/// <summary>
	/// Set to 10 in the constructor; FixedUpdate adds frame time until this value is reached
	/// without a join and then calls serverTimeOut.
	/// </summary>
	private float photonIntervalTime;

	private float photonElapsedTime_;

	/// <summary>
	/// Set only by raidDead, so that Update does not start the escape handling again on every frame
	/// after it has run once.
	/// </summary>
	private bool deadFlag;

	private int useBp;

	/// <summary>
	/// Readonly and set to 30 in the constructor; it is the denominator of the member count label
	/// and the base of RemainMember.
	/// </summary>
	public readonly int MaxUsers;

	private int level;

	/// <summary>
	/// Server time in seconds after which the boss escapes. It stays 0 until entry succeeds, and
	/// the checks in Update, startRaid and startBattle skip a zero value.
	/// </summary>
	private long escapeTime;

	private int active_status;

	private GameObject memberTextPrefab_;

	private ScrollListSlider slider_;

	private MessageTableAccessor msgTable_;

	private BattleChatMain battleChat_;

	/// <summary>
	/// Set once setupData has finished its load-balancer step; it allows FixedUpdate's reconnect
	/// and rejoin loop, and destroy clears it first so that loop stops.
	/// </summary>
	private bool requireJoin_;

	/// <summary>
	/// Static join flag: delJoinRoomSuccess sets it, while Disconnect and a Left connection state
	/// in FixedUpdate clear it.
	/// </summary>
	private static bool isJoined;

	public event Action RaidSuddenDeathCallBack;

	/// <summary>
	/// Static; set when startBattle begins and cleared in the map-load callback, so the start
	/// button stays disabled while the map loads.
	/// </summary>
	private static bool hasStart;

	/// <summary>
	/// While true, FixedUpdate does not reconnect or rejoin the room.
	/// </summary>
	public bool IsEnableExit
	{
		get;
		set;
	}

	private bool isDestroyed_;

	/// <summary>
	/// Set by raidDead and serverTimeOut; it stops the join timeout counter and keeps a slain HP
	/// event from calling raidDead a second time.
	/// </summary>
	private bool isFinished;

	private int joinMember;

	/// <summary>
	/// Maps a room user id to its row in the member list; it is created in setupData before
	/// requireJoin_ lets FixedUpdate bind the room delegates.
	/// </summary>
	private Dictionary<int, UIListItemContainer> userIds;

	private long bossHpL;

	/// <summary>
	/// matching_user_count from the entry response; callMember compares it with the
	/// raidbossEntryMaxCount define.
	/// </summary>
	private int matchingUserCnt;

	/// <summary>
	/// Chooses the message raidDead shows; EntryMax and Other use the same message keys.
	/// </summary>
	private enum RaidDeadType
	{
		Dead,
		Escape,
		EntryMax,
		UserEntryMax,
		Other
	}

	/// <summary>
	/// Window opened by callMember's entry-limit message, kept through its start callback so that
	/// commonWindowKill can close it.
	/// </summary>
	private GameObject cmnWnd;

	/// <summary>
	/// End callback for that window: it forwards to cmnWndEndCallBackFunc, which clears cmnWnd by
	/// default, but raidDead can swap in its own follow-up through commonWindowKill.
	/// </summary>
	private SceneManager.PrefabEndCallback callBackfunc;

	private BattleQuestRaidReadyHud.CommonWndEndCallBackFunc cmnWndEndCallBackFunc;

	private delegate void CommonWndEndCallBackFunc();

	/// <summary>
	/// Passed to the chat view as its HashInit in setupData.
	/// </summary>
	private Hashtable initHashtable;

	public BattleQuestRaidReadyHud()
	{
		this.photonIntervalTime = 10f;
		this.MaxUsers = 30;
	}

	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "BattleQuestRaidReadyHud");
	}

	/// <summary>
	/// Parks the new instance at x=10000 after saving its authored position, so it stays out of
	/// view until setupData finishes. Example of the BP label: Value 120 with Capacity 100 uses the
	/// over-capacity message with both numbers, while Value 80 gives "80/100".
	/// </summary>
	public static BattleQuestRaidReadyHud create(Hashtable in_hashTbl)
	{
		GameObject original = BattleQuestRaidReadyHud.createPrefab();
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(original);
		BattleQuestRaidReadyHud component = gameObject.GetComponent<BattleQuestRaidReadyHud>();
		BattleQuestRaidReadyHud.presetPos_ = component.transform.localPosition;
		component.transform.localPosition = new Vector3(10000f, 0f, 0f);
		component.initHashtable = in_hashTbl;
		// The window end callback has to call through the field, not a copy, so that a later
		// commonWindowKill can replace what runs when the window closes.
		component.callBackfunc = delegate(Hashtable hash)
		{
			if (component.cmnWndEndCallBackFunc != null)
			{
				component.cmnWndEndCallBackFunc();
			}
		};
		component.cmnWndEndCallBackFunc = delegate()
		{
			component.cmnWnd = null;
		};
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		if (component.bpText_ != null)
		{
			component.bpText_.Text = instance.getMessage("SystemMsg_Bp");
		}
		if (component.nowBp_ != null)
		{
			UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
			if (battlePoint.Capacity < battlePoint.Value)
			{
				component.nowBp_.Text = StringUtil.format(instance.getMessage("SystemMsg_BpOver_B"), new object[]
				{
					battlePoint.Value,
					battlePoint.Capacity
				});
			}
			else
			{
				component.nowBp_.Text = battlePoint.Value.ToString() + "/" + battlePoint.Capacity.ToString();
			}
		}
		return component;
	}

	public void destroy()
	{
		// requireJoin_ is cleared before disconnecting so that FixedUpdate does not reconnect in
		// the meantime; passing true also clears the Photon delegates, so room events stop
		// reaching this object.
		this.requireJoin_ = false;
		BattleQuestRaidReadyHud.Disconnect(true);
		UnityEngine.Object.Destroy(base.gameObject);
		this.isDestroyed_ = true;
	}

	/// <summary>
	/// Called on a successful room join, with the full member list. Every entry is added
	/// unconditionally, so earlier entries are removed first, because Dictionary.Add throws on a duplicate
	/// id. The local user's join line is passed true in the fourth argument of addMessage, and
	/// others get false.
	/// </summary>
	private void delJoinRoomSuccess(long hpL, Dictionary<int, string> userdata, byte[] weakPointNodeIds, int brokenPartsCount)
	{
		BattleQuestRaidReadyHud.isJoined = true;
		this.bossInfo_.setHpL(hpL);
		this.bossHpL = hpL;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		foreach (UIListItemContainer oldItem in this.userIds.Values)
		{
			this.memberList_.RemoveItem(oldItem, true);
		}
		this.userIds.Clear();
		// The count is reset to the server's full list rather than incremented, so a rejoin after
		// a reconnect does not count anyone twice.
		this.joinMember = userdata.Count;
		foreach (KeyValuePair<int, string> keyValuePair in userdata)
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.memberTextPrefab_);
			TextMesh component = gameObject.GetComponent<TextMesh>();
			UIListItemContainer container = gameObject.GetComponent<UIListItemContainer>();
			component.text = keyValuePair.Value;
			gameObject.transform.localPosition = Vector3.zero;
			this.memberList_.AddItem(gameObject);
			this.userIds.Add(keyValuePair.Key, container);
			// The user id is stored as a string, so it is parsed for the comparison with the
			// integer room ids.
			if (keyValuePair.Key != int.Parse(UserDataHolder.Own.UserId))
			{
				this.battleChat_.addMessage("msg:" + instance.getMessage("ChatMsg_raidboss_join"), keyValuePair.Value, -1L, false, true);
			}
			else
			{
				this.battleChat_.addMessage("msg:" + instance.getMessage("ChatMsg_raidboss_join"), keyValuePair.Value, -1L, true, true);
			}
		}
		this.slider_.calcSize();
		this.memberNum_.Text = this.createMemberNumFormatText(this.joinMember);
	}

	private void delBossHpChange(int frame, byte id, long hpL, int damage, bool isSlain, byte[] weakPointNodeIds, int lastBreakId, int trueGiveDamage)
	{
		// Only id 0 changes the shown HP; events for other ids are ignored here.
		if (id == 0)
		{
			this.bossInfo_.setHpL(hpL);
			this.bossHpL = hpL;
			// isFinished keeps a late slain event from opening a second defeat window after
			// raidDead or serverTimeOut has run.
			if (isSlain && !this.isFinished)
			{
				this.raidDead(BattleQuestRaidReadyHud.RaidDeadType.Dead);
			}
		}
	}

	private void delwhosJoinRoom(int id, string name, int[] actorList)
	{
		// A known id is ignored apart from the slider resize. Example: with 3 members a new id
		// gives joinMember 4, RemainMember 30-4=26 and the label "4/30"; the player's own id gets
		// a row but no chat line.
		if (!this.userIds.ContainsKey(id))
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.memberTextPrefab_);
			UIListItemContainer component = gameObject.GetComponent<UIListItemContainer>();
			TextMesh textMesh = gameObject.GetComponent<TextMesh>();
			textMesh.text = name;
			this.memberList_.AddItem(gameObject);
			this.userIds.Add(id, component);
			this.joinMember++;
			this.bossInfo_.RemainMember = this.MaxUsers - this.joinMember;
			this.memberNum_.Text = this.createMemberNumFormatText(this.joinMember);
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			if (id != int.Parse(UserDataHolder.Own.UserId))
			{
				this.battleChat_.addMessage("msg:" + instance.getMessage("ChatMsg_raidboss_join"), name, -1L, false, true);
			}
		}
		this.slider_.calcSize();
	}

	private void delwhosLeaveRoom(int id, string name, int[] actorList)
	{
		// An unknown id is ignored, so a repeated leave event cannot push the count below the
		// number of rows.
		if (this.userIds.ContainsKey(id))
		{
			this.memberList_.RemoveItem(this.userIds[id], true);
			this.userIds.Remove(id);
			this.joinMember--;
			this.bossInfo_.RemainMember = this.MaxUsers - this.joinMember;
			this.memberNum_.Text = this.createMemberNumFormatText(this.joinMember);
			this.slider_.calcSize();
		}
	}

	private void delErrorJoin()
	{
	}

	/// <summary>
	/// isJoined is cleared even when no manager exists; only destroy passes true, while raidDead
	/// and serverTimeOut keep the delegates.
	/// </summary>
	private static void Disconnect(bool clearDelegate = false)
	{
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (instanceOrNull != null)
		{
			instanceOrNull.disconnect(false);
			instanceOrNull.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
			if (clearDelegate)
			{
				instanceOrNull.clearDelegate();
			}
		}
		BattleQuestRaidReadyHud.isJoined = false;
	}

	private bool connectServer()
	{
		// All five room delegates are rebound to this instance before each connect, because
		// destroy and startBattle clear them; FixedUpdate ignores the returned result.
		NestPhotonManager instance = ServiceLocator<NestPhotonManager>.Instance;
		instance.ResJoinRaidBossDel_ = new Action<long, Dictionary<int, string>, byte[], int>(this.delJoinRoomSuccess);
		instance.EvtBossHpChangeDel_ = new NestPhotonManager.Action<int, byte, long, int, bool, byte[], int, int>(this.delBossHpChange);
		instance.EvtJoinDel_ = new Action<int, string, int[]>(this.delwhosJoinRoom);
		instance.EvtLeaveDel_ = new Action<int, string, int[]>(this.delwhosLeaveRoom);
		instance.ErrorJoinDel_ = new Action(this.delErrorJoin);
		return instance.connect();
	}

	private bool connectLBServer(NestPhotonManager photonManager)
	{
		return photonManager.connectLB();
	}

	private void raidDead(BattleQuestRaidReadyHud.RaidDeadType type = BattleQuestRaidReadyHud.RaidDeadType.Dead)
	{
		// Both flags are set first: deadFlag stops Update from repeating escape handling, and
		// isFinished stops the join timeout and further slain events.
		this.deadFlag = true;
		this.isFinished = true;
		if (base.gameObject.activeInHierarchy)
		{
			base.StartCoroutine(this.fadeout(0f));
		}
		string title = string.Empty;
		string body = string.Empty;
		switch (type)
		{
		case BattleQuestRaidReadyHud.RaidDeadType.Dead:
			title = this.msgTable_.getMessage("WindowMsg_196_Title");
			body = this.msgTable_.getMessage("WindowMsg_196_Body");
			break;
		case BattleQuestRaidReadyHud.RaidDeadType.Escape:
			title = this.msgTable_.getMessage("WindowMsg_169_Title");
			body = this.msgTable_.getMessage("WindowMsg_169_Body");
			break;
		case BattleQuestRaidReadyHud.RaidDeadType.EntryMax:
			title = this.msgTable_.getMessage("WindowMsg_269_Title");
			body = this.msgTable_.getMessage("WindowMsg_269_Body");
			break;
		case BattleQuestRaidReadyHud.RaidDeadType.UserEntryMax:
			title = this.msgTable_.getMessage("WindowMsg_464_Title");
			body = this.msgTable_.getMessage("WindowMsg_464_Body");
			break;
		case BattleQuestRaidReadyHud.RaidDeadType.Other:
			title = this.msgTable_.getMessage("WindowMsg_269_Title");
			body = this.msgTable_.getMessage("WindowMsg_269_Body");
			break;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		UIManager.instance.UnlockInput();
		// func closes the other windows, pops the layout, then shows the message; on OK it
		// disconnects and fires RaidSuddenDeathCallBack so the caller can leave the screen.
		BattleQuestRaidReadyHud.CommonWndEndCallBackFunc func = delegate()
		{
			Action action = delegate()
			{
				SceneManager.PrefabEndCallback endFunc = delegate(Hashtable winHash)
				{
					UIManager.instance.LockInput();
					BattleQuestRaidReadyHud.Disconnect(false);
					UIManager.instance.UnlockInput();
					if (this.RaidSuddenDeathCallBack != null)
					{
						this.RaidSuddenDeathCallBack();
					}
				};
				commonWindow.pushOneButtonWindow(title, body, this.msgTable_.getMessage("WindowMsg_OK"), null, endFunc, 0f, null, true, false);
			};
			SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
			sceneManager.removeNowScenePrefab("commonWindow", null);
			sceneManager.removeNowScenePrefab("battleQuestRaidCallMemberWindow(Clone)", null);
			sceneManager.removeNowScenePrefab("SoundPushGemPrefab(Clone)", delegate
			{
				HudMain.Instance.popLayout(null);
			});
			action();
		};
		// If the entry-limit window is open, func becomes its end callback and runs after that
		// window closes; otherwise it runs at once.
		bool killed = this.commonWindowKill(func);
		if (!killed)
		{
			func();
		}
	}

	private void serverTimeOut()
	{
		// Unlike raidDead this does not set deadFlag; the window is pushed before Disconnect, and
		// its OK button fires RaidSuddenDeathCallBack.
		this.isFinished = true;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		UIManager.instance.UnlockInput();
		string title = this.msgTable_.getMessage("WindowMsg_201_Title");
		string body = this.msgTable_.getMessage("WindowMsg_201_Body");
		SceneManager.PrefabEndCallback endFunc = delegate(Hashtable winHash)
		{
			UIManager.instance.LockInput();
			if (this.RaidSuddenDeathCallBack != null)
			{
				this.RaidSuddenDeathCallBack();
			}
			UIManager.instance.UnlockInput();
		};
		commonWindow.pushOneButtonWindow(title, body, Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK"), null, endFunc, 0f, null, true, false);
		BattleQuestRaidReadyHud.Disconnect(false);
	}

	public void setup(int in_BossId, int callType = -1)
	{
		// Resets the join timeout and finish flag, hides the reward panel, then runs the fade-in
		// and setupData side by side.
		this.photonElapsedTime_ = 0f;
		this.isFinished = false;
		this.rewardInfo_.gameObject.SetActive(false);
		base.StartCoroutine(this.fadein(0.25f));
		base.StartCoroutine(this.setupData(in_BossId, callType));
	}

	public IEnumerator setupData(int in_BossId, int callType = -1)
	{
		this.msgTable_ = Singleton<MessageTableAccessor>.Instance;
		// Input stays locked through entry and joining; it is released near the end of this
		// coroutine.
		UIManager.instance.LockInput();
		Fader fader = ServiceLocator<Fader>.Instance;
		while (fader.IsRunning)
		{
			yield return null;
		}
		this.slider_ = this.memberList_.slider.GetComponent<ScrollListSlider>();
		if (this.slider_ == null)
		{
			Debug.Break();
		}
		this.userIds = new Dictionary<int, UIListItemContainer>();
		this.bossId_ = in_BossId;
		this.memberTextPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", "raidMatchMemberText");
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "matchingChatView");
		GameObject chatObj = (GameObject)UnityEngine.Object.Instantiate(prefab);
		chatObj.transform.parent = base.transform;
		chatObj.transform.localPosition = new Vector3(-230f, -36f, -15f);
		this.battleChat_ = chatObj.GetComponent<BattleChatMain>();
		this.battleChat_.HashInit = this.initHashtable;
		this.battleChat_.ChatCheerButton.transform.parent.gameObject.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.battleChat_.ChatGreetButton.transform.parent.gameObject.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.battleChat_.ChatBattleButton.transform.parent.gameObject.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.battleChat_.ChatStampButton.transform.parent.gameObject.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.battleChat_.ChatSettingButton.transform.parent.gameObject.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		// Cleared only on a successful entry. On any failure raidDead is called and the loop below
		// keeps waiting, so nothing after it runs.
		bool needWait = true;
		string name = string.Empty;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.raidEntry(this.bossId_, delegate(object result)
			{
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (resultCode != 0)
				{
					BattleQuestRaidReadyHud.RaidDeadType type;
					// Known entry error codes map to their own messages; any other nonzero code is
					// shown as Dead.
					switch (resultCode)
					{
					case 26004:
						type = BattleQuestRaidReadyHud.RaidDeadType.Escape;
						break;
					case 26020:
						type = BattleQuestRaidReadyHud.RaidDeadType.EntryMax;
						break;
					case 26035:
						type = BattleQuestRaidReadyHud.RaidDeadType.UserEntryMax;
						break;
					default:
						type = BattleQuestRaidReadyHud.RaidDeadType.Dead;
						break;
					}
					this.raidDead(type);
				}
				else
				{
					Hashtable hash = hashAccessor.getHash("boss_info");
					HashAccessor bossAccessor = new HashAccessor(hash);
					long maxHp = bossAccessor.getInt("maxhp");
					long hp = bossAccessor.getInt("hp");
					name = bossAccessor.getString("name");
					this.bossHpL = hp;
					this.level = bossAccessor.getInt("level");
					this.matchingUserCnt = bossAccessor.getInt("matching_user_count");
					this.active_status = bossAccessor.getInt("active_status");
					this.escapeTime = long.Parse(bossAccessor.getString("escape_at"));
					this.bossMasterId = bossAccessor.getInt("boss_id").ToString();
					this.bossLevelMasterId = bossAccessor.getString("boss_table_id");
					// Example: escape_at 1000 and server time 940 leave 60 seconds, so entry goes
					// on; at 0 or below the boss has escaped, but Dead wins when HP is also 0 or
					// below.
					long remainSec = this.escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
					if (hp <= 0L || remainSec <= 0L)
					{
						BattleQuestRaidReadyHud.RaidDeadType deadType = (hp <= 0L) ? BattleQuestRaidReadyHud.RaidDeadType.Dead : BattleQuestRaidReadyHud.RaidDeadType.Escape;
						this.raidDead(deadType);
					}
					else
					{
						this.useBp = bossAccessor.getInt("use_bp");
						this.useBp_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_BpNeeded"), new object[]
						{
							this.useBp.ToString()
						});
						// The last argument is MaxUsers - 1, that is 29.
						this.bossInfo_.setup(this.bossLevelMasterId, this.bossMasterId, name, this.level, hp, maxHp, this.escapeTime, this.MaxUsers - 1);
						HashAccessor ownerAccessor = new HashAccessor(bossAccessor.getHash("owner"));
						// Owner is decided by comparing the owner's user id with the player's id
						// as strings.
						this.isOwner_ = (ownerAccessor.getInt("user_id").ToString() == UserDataHolder.Own.Status.UserId);
						needWait = false;
					}
				}
			});
		});
		while (needWait)
		{
			yield return null;
		}
		// A guild or recommend call type from the select hud asks those members once entry succeeded.
		if (callType == BattleQuestRaidCallMemberWindow.callTypeGuild_g || callType == BattleQuestRaidCallMemberWindow.callTypeRecommend_g)
		{
			this.callMemberApi(callType == BattleQuestRaidCallMemberWindow.callTypeGuild_g, null);
		}
		BossTableAccessor bossParamsTable = Singleton<BossTableAccessor>.Instance;
		Boss_drop_rate_TableAccessor dropTable = bossParamsTable.getDropTable(this.bossLevelMasterId);
		PoliticQuestSettings raidSettings = Singleton<PoliticQuestSettings>.Instance;
		raidSettings.IsRaidbossOwn = this.isOwner_;
		this.rewardInfo_.setup(this.bossMasterId, dropTable.getGolddrop(this.bossLevelMasterId), dropTable.getSilverdrop(this.bossLevelMasterId), this.level, name, this.bossLevelMasterId);
		{
			// An existing manager is disconnected, and the coroutine waits until InstanceOrNull
			// reports none before Instance is fetched below.
			NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (photonManager != null)
			{
				photonManager.disconnect(false);
				photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
				while (ServiceLocator<NestPhotonManager>.InstanceOrNull != null)
				{
					yield return null;
				}
			}
		}
		{
			NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.Instance;
			// For a load balancer: connect, join the game for this boss, wait for Joined, then
			// disconnect and wait for Left; FixedUpdate then sees Left and calls connectServer.
			if (photonManager.isLoadBalancer())
			{
				this.connectLBServer(photonManager);
				while (photonManager.ConnectState != NestPhotonPeerListener.State.Connected)
				{
					yield return null;
				}
				photonManager.joinGameLB(this.bossId_, -1, NestPhotonPeerListener.RoomType.Normal);
				while (photonManager.LBJoinGameState != NestPhotonPeerListener.LBJoinGameState.Joined)
				{
					yield return null;
				}
				photonManager.disconnect(false);
				while (photonManager.ConnectState != NestPhotonPeerListener.State.Left)
				{
					yield return null;
				}
			}
		}
		// From here FixedUpdate connects and joins the room; this coroutine only waits for
		// delJoinRoomSuccess to set isJoined.
		this.requireJoin_ = true;
		while (!BattleQuestRaidReadyHud.isJoined)
		{
			yield return null;
		}
		{
			NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (photonManager != null)
			{
				this.battleChat_.setSyncBroadcastMessageDel(photonManager);
			}
		}
		// Zeroing the lock count clears any remaining LockInput calls instead of relying on
		// matched unlocks.
		UIManager.instance.UnlockInput();
		UIManager.instance.blockInput = false;
		UIManager.instance.InputLockCount = 0;
		base.transform.localPosition = BattleQuestRaidReadyHud.presetPos_;
		base.StartCoroutine(this.fadeout(1f));
		while (fader.IsRunning)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Input is locked until the API answers, and each response handler unlocks it before reading
	/// the result code.
	/// </summary>
	private void callMemberApi(bool isGuild, BattleQuestRaidReadyHud.CallMemberApiCallBack callback)
	{
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			if (isGuild)
			{
				webApiClient.raidCallGuildMembers(this.bossId_, delegate(object result)
				{
					UIManager.instance.UnlockInput();
					HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
					int resultCode = hashAccessor.getInt("result");
					if (callback != null)
					{
						callback(resultCode);
					}
				});
			}
			else
			{
				webApiClient.raidCallRecomendedUsers(this.bossId_, delegate(object result)
				{
					UIManager.instance.UnlockInput();
					HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
					int resultCode = hashAccessor.getInt("result");
					if (callback != null)
					{
						callback(resultCode);
					}
				});
			}
		});
	}

	private void callMember()
	{
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
		{
			ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
			return;
		}
		// Example: with a limit of 30 and 30 matching users, a window with an empty title is shown
		// and tracked in cmnWnd instead of opening the call window.
		if ((int)Singleton<DefinesTableAccessor>.Instance.getValue("raidbossEntryMaxCount") <= this.matchingUserCnt)
		{
			string title = string.Empty;
			string body = this.msgTable_.getMessage("WindowMsg_269_Body");
			SceneManager.PrefabStartCallback startFunc = delegate(GameObject obj)
			{
				this.cmnWnd = obj;
			};
			commonWindow.pushOneButtonWindow(title, body, this.msgTable_.getMessage("WindowMsg_OK"), startFunc, this.callBackfunc, 0f, null, true, false);
			return;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		GameObject gameObject = BattleQuestRaidCallMemberWindow.createPrefab();
		Hashtable param = new Hashtable
		{
			{
				"bossManagedId",
				this.bossId_
			}
		};
		// The call window opens over this screen and gets the boss id under bossManagedId.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(gameObject, param, null, null);
	}

	private void callReward()
	{
		// The panel is activated before the scale coroutine runs, and the coroutine grows it from
		// 0 to 1.
		this.rewardInfo_.gameObject.SetActive(true);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		base.StartCoroutine(this.rewardInfo_.windowScale(0f, 1f));
	}

	private void startRaid()
	{
		// Checks run in this order: maintenance, escape time, HP, a usable deck, then battle
		// points; each failure ends the method.
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
		{
			ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
			return;
		}
		if (this.escapeTime != 0L && this.escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec < 0L)
		{
			this.raidDead(BattleQuestRaidReadyHud.RaidDeadType.Escape);
			return;
		}
		if (this.bossHpL <= 0L)
		{
			this.raidDead(BattleQuestRaidReadyHud.RaidDeadType.Dead);
			return;
		}
		int doCount = 0;
		// doCount stays 0 unless the checker calls this delegate before returning, and then the
		// method stops.
		QuestSelectSafeChecker.checkCanUsedDeckAnyOne(delegate
		{
			doCount++;
		});
		if (doCount == 0)
		{
			return;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		bool isBPCheck = false;
		// Use is set before the comparison with Total. Example: needing 20 BP with 15 in total
		// starts the purchase flow, and startBattle runs only if the recovery succeeds.
		UserDataHolder.Own.Status.BattlePoint.Use = this.useBp;
		int useBp = this.useBp;
		bool isRecoverSuccess = false;
		UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
		if (useBp > battlePoint.Total)
		{
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			string title = instance.getMessage("WindowMsg_136_Title");
			string greetingText = StringUtil.format(instance.getMessage("WindowMsg_136_Body"), new object[]
			{
				UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem
			});
			base.StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(title, greetingText, delegate(bool result)
			{
				isRecoverSuccess = result;
				isBPCheck = true;
				if (isBPCheck)
				{
					if (!isRecoverSuccess)
					{
						return;
					}
					this.startBattle();
				}
			}));
		}
		else
		{
			this.startBattle();
		}
	}

	private void startBattle()
	{
		// Escape time is checked again because the purchase flow can take a while after
		// startRaid's check.
		if (this.escapeTime != 0L && this.escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec < 0L)
		{
			return;
		}
		// The button is disabled and hasStart set before the HP check, so FixedUpdate keeps the
		// button grey from here on.
		this.startBtn_.controlIsEnabled = false;
		BattleQuestRaidReadyHud.hasStart = true;
		if (this.bossHpL <= 0L)
		{
			return;
		}
		PoliticMapLoader instance = ServiceLocator<PoliticMapLoader>.Instance;
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (instanceOrNull != null)
		{
			// Clearing the delegates stops room events from reaching this HUD while the map loads.
			instanceOrNull.clearDelegate();
		}
		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		questSettings.setup(PoliticQuestSettings.QuestType.Raid, PoliticQuestSettings.ArchiveBattleType.None);
		questSettings.RaidBossId = this.bossId_;
		questSettings.LocalRoomId = -1;
		questSettings.RaidBossMasterId = this.bossLevelMasterId;
		questSettings.RaidBossLevel = this.level;
		questSettings.RaidBossEscapeTime = this.escapeTime;
		questSettings.RaidBossActiveStatus = this.active_status;
		questSettings.setRaidStageId(this.bossLevelMasterId);
		PoliticMapLoader politicMapLoader = instance;
		PoliticQuestSettings quest = questSettings;
		// When the map is loaded, hasStart is cleared and the HUD layout, scene prefabs and
		// building buttons are cleared.
		politicMapLoader.loadFromPresetMap(quest, delegate()
		{
			BattleQuestRaidReadyHud.hasStart = false;
			HudMain.Instance.clearLayout();
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
			HudMain.Instance.BldgEventMenu.clearButtons();
		}, null);
	}

	private void Awake()
	{
		this.isDestroyed_ = false;
	}

	private void Update()
	{
		// Runs only after joining and once escapeTime is loaded; deadFlag limits it to one
		// raidDead call.
		if (BattleQuestRaidReadyHud.isJoined && this.escapeTime != 0L && this.escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec < 0L && !this.deadFlag)
		{
			this.raidDead(BattleQuestRaidReadyHud.RaidDeadType.Escape);
		}
	}

	private string createMemberNumFormatText(int num)
	{
		// Example: 5 gives "5/30".
		return num.ToString() + "/" + this.MaxUsers.ToString();
	}

	public IEnumerator fadeout(float sec)
	{
		Fader fader = ServiceLocator<Fader>.Instance;
		// Waits for any running fade, then starts a fade to 0 over sec seconds and returns without
		// waiting for it.
		while (fader.IsRunning)
		{
			yield return null;
		}
		fader.play(0f, sec, true, null);
		yield break;
	}

	public IEnumerator fadein(float sec)
	{
		Fader fader = ServiceLocator<Fader>.Instance;
		// Sets the fader to white, then fades to 1; when that ends, input is locked while
		// resources unload and unlocked in the unload callback.
		fader.setColor(255f, 255f, 255f);
		while (fader.IsRunning)
		{
			yield return null;
		}
		fader.play(1f, sec, true, delegate
		{
			UIManager.instance.LockInput();
			RegularGarbageCollector instance = ServiceLocator<RegularGarbageCollector>.Instance;
			instance.unloadResources(delegate
			{
				UIManager.instance.UnlockInput();
			}, true);
		});
		yield break;
	}

	private bool commonWindowKill(BattleQuestRaidReadyHud.CommonWndEndCallBackFunc func = null)
	{
		// Returns true only when a window is tracked; a null func leaves the current end callback
		// in place, and cmnWnd is cleared before the back button is pressed.
		if (this.cmnWnd != null)
		{
			if (func != null)
			{
				this.cmnWndEndCallBackFunc = func;
			}
			commonWindow component = this.cmnWnd.GetComponent<commonWindow>();
			this.cmnWnd = null;
			if (component != null)
			{
				component.onBackButton();
			}
			return true;
		}
		return false;
	}

	private void FixedUpdate()
	{
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		// A Left connection starts a new connect with this HUD's delegates; once connected with
		// the room left, the boss room is joined again.
		if (instanceOrNull != null && !this.IsEnableExit && !this.isDestroyed_ && this.requireJoin_)
		{
			NestPhotonPeerListener.State connectState = instanceOrNull.ConnectState;
			if (connectState == NestPhotonPeerListener.State.Left)
			{
				BattleQuestRaidReadyHud.isJoined = false;
				this.connectServer();
			}
			else if (connectState == NestPhotonPeerListener.State.Connected)
			{
				if (instanceOrNull.JoinState == NestPhotonPeerListener.JState.Left)
				{
					instanceOrNull.joinRaidBoss(this.bossId_, -1, false);
				}
			}
		}
		// Before entry escapeTime is 0, so the time check fails and the timer does not run. In
		// FixedUpdate, Time.deltaTime is the fixed step, so 10 seconds at 0.02 takes 500 steps.
		if (!this.isFinished && !BattleQuestRaidReadyHud.isJoined && this.photonElapsedTime_ < this.photonIntervalTime && this.escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec >= 0L)
		{
			this.photonElapsedTime_ += Time.deltaTime;
			if (this.photonElapsedTime_ >= this.photonIntervalTime)
			{
				base.StartCoroutine(this.fadeout(0f));
				this.serverTimeOut();
			}
		}
		// The button state is set again on every step: active and white only while joined and no
		// battle is starting.
		if (BattleQuestRaidReadyHud.isJoined && !BattleQuestRaidReadyHud.hasStart)
		{
			this.startBtn_.controlIsEnabled = true;
			this.startBtn_.SetColor(Color.white);
		}
		else
		{
			this.startBtn_.controlIsEnabled = false;
			this.startBtn_.SetColor(Color.gray);
		}
	}
}
