/*
 * Runs the co-op battle lobby screen for both the room owner and guests. create instantiates the
 * lobby prefab, fills its fixed texts and wires the buttons; Start then loads the joined room from
 * the web API, decides owner or guest, and hooks the Photon event delegates. Each frame, Update
 * handles maintenance, the guest preparation countdown, room expiry and timers, drives photonInit
 * until the Photon room is joined, and re-fetches the room when updateRequest is set. Photon
 * events and broadcasts change the member state dictionaries and request refreshes, which
 * setRoomDispData applies once new data lands in the shared gRoomData. The exit paths disconnect
 * Photon, call endCallBack and destroy the object, while coopStart hands the room to the quest
 * settings and loads the battle map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleCoopLobbyHud : MonoBehaviour
{
	/// <summary>
	/// Invoked when the lobby closes itself: after leaving, after an error or timeout window is
	/// dismissed, or when the room has expired.
	/// </summary>
	public delegate void EndCallBack();

	/// <summary>
	/// Snapshot of the server's room_info hash; setData rebuilds every field and orders the members
	/// so the owner comes first.
	/// </summary>
	protected class RoomData
	{
		/// <summary>
		/// One room member: profile fields, the dragon id kept as animaID, and the member's deck
		/// monsters.
		/// </summary>
		public class RoonMember
		{
			public class Monster
			{
				public int userMonsterID { get; set; }

				public string monsterID { get; set; }

				public int lv { get; set; }

				public int unitNum { get; set; }

				/// <summary>
				/// Reads the four deck-entry keys straight into the properties; no defaults are
				/// applied here.
				/// </summary>
				public void setData(HashAccessor monsterHashAccessor)
				{
					userMonsterID = monsterHashAccessor.getInt("user_monster_id");
					monsterID = monsterHashAccessor.getString("monster_id");
					lv = monsterHashAccessor.getInt("level");
					unitNum = monsterHashAccessor.getInt("unit");
				}
			}

			/// <summary>
			/// Built in the order the deck hash's Keys yields entries; setRoomDispData shows the
			/// monster ids of the first two.
			/// </summary>
			public List<Monster> decks;

			public int userID { get; set; }

			public string userName { get; set; }

			public int lv { get; set; }

			public string animaID { get; set; }

			/// <summary>
			/// Reads the nested "profile" and "dragon" hashes, then replaces decks with a new list
			/// on every call, so a re-parse never keeps old monsters.
			/// </summary>
			public void setData(HashAccessor memberHashAccesor)
			{
				HashAccessor profile = memberHashAccesor.getHashAccessor("profile");
				userID = profile.getInt("user_id");
				userName = profile.getString("name");
				lv = profile.getInt("level");
				HashAccessor dragon = memberHashAccesor.getHashAccessor("dragon");
				animaID = dragon.getString("dragon_id");
				HashAccessor deckHash = new HashAccessor(memberHashAccesor.getHash("decks"));
				decks = new List<Monster>();
				foreach (string key in deckHash.Keys)
				{
					Monster monster = new Monster();
					monster.setData(deckHash[key]);
					decks.Add(monster);
				}
			}
		}

		public List<RoonMember> members;

		public int roomID { get; set; }

		public string areaID { get; set; }

		public string stageID { get; set; }

		public int ownerID { get; set; }

		public int gold { get; set; }

		public int mana { get; set; }

		public int gran { get; set; }

		public string entrantNo { get; set; }

		public string stageName { get; set; }

		/// <summary>
		/// Guest ordering follows the member hash's key order. Example: members A (guest), B
		/// (owner), C (guest) with ownerID B give [B, A, C], so panel 0 and CoopMemberAdd both
		/// start with the owner.
		/// </summary>
		public void setData(HashAccessor roomInfoHashAccesor)
		{
			roomID = roomInfoHashAccesor.getInt("room_id");
			areaID = roomInfoHashAccesor.getString("area_id");
			stageID = roomInfoHashAccesor.getString("stage_id");
			ownerID = roomInfoHashAccesor.getInt("owner_id");
			gold = roomInfoHashAccesor.getInt("gold");
			mana = roomInfoHashAccesor.getInt("mana");
			gran = roomInfoHashAccesor.getInt("gran");
			entrantNo = roomInfoHashAccesor.getString("entrant_no");
			HashAccessor memberHash = new HashAccessor(roomInfoHashAccesor.getHash("members"));
			// The array has one slot per member. Slot 0 is reserved for the entry whose user id
			// equals ownerID, so this placement expects exactly one such entry.
			RoonMember[] sortedMembers = new RoonMember[memberHash.Count];
			int guestCount = 0;
			foreach (string key in memberHash.Keys)
			{
				RoonMember member = new RoonMember();
				member.setData(memberHash[key]);
				if (member.userID == ownerID)
				{
					sortedMembers[0] = member;
				}
				else
				{
					sortedMembers[guestCount + 1] = member;
					guestCount++;
				}
			}
			members = new List<RoonMember>(sortedMembers);
			// The stage label is "<number> <name>", looked up in the quest_{areaID}_list table.
			Quest_stage_listTableAccessor questStageList = new Quest_stage_listTableAccessor(StringUtil.format("quest_{0}_list", areaID));
			stageName = questStageList.getNo(stageID) + " " + questStageList.getName(stageID);
		}
	}

	/// <summary>
	/// Countdown advanced by frame deltas. init rearms it and makes it active, isActive pauses it
	/// without resetting the remaining time, and the callback fires once, on the call that reaches
	/// zero.
	/// </summary>
	private class LocalTimer
	{
		public delegate void FinishCallback();

		private float finishTime;

		private FinishCallback callBack;

		public bool isEnd { get; private set; }

		public bool isActive { get; set; }

		public void init(float second, FinishCallback func)
		{
			finishTime = second;
			callBack = func;
			isEnd = false;
			isActive = true;
		}

		/// <summary>
		/// Returns isEnd. Example: after init(3), three play(1f) calls leave 2, 1 and 0 seconds;
		/// the third sets isEnd and runs the callback, and later calls return true without calling
		/// it again.
		/// </summary>
		public bool play(float deltaTime)
		{
			if (isEnd || !isActive)
			{
				return isEnd;
			}
			finishTime -= deltaTime;
			if (finishTime <= 0f)
			{
				isEnd = true;
				if (callBack != null)
				{
					callBack();
				}
			}
			return isEnd;
		}
	}

	/// <summary>
	/// Steps of photonInit's connection state machine. ERROR_WAIT has no case there, so photonInit
	/// then does nothing and returns false.
	/// </summary>
	private enum INITSTATE
	{
		STANDBY,
		START_JOINGAMELB,
		WAIT_JOINGAMELB,
		START_JOINCOOP,
		ERROR_WAIT
	}

	/// <summary>
	/// Tracks the room re-fetch. Start covers a coopQuestGetJoinedRoom request in flight and End
	/// marks its reply; Update starts a new request only from None or End.
	/// </summary>
	private enum LOADSTATE
	{
		None,
		Start,
		End,
		Disable
	}

	/// <summary>
	/// Per-user lobby state, filled from Photon: Joined on "coopNotReady", Ready on "coopReady" or
	/// after the ready sound, Leave on the leave event. setRoomDispData drops Leave entries.
	/// </summary>
	private enum MemberState
	{
		Joined,
		Ready,
		Leave
	}

	/// <summary>
	/// Local code that Update passes to roomDataError when a guest's preparation time runs out;
	/// roomDataError treats it like the room-down codes.
	/// </summary>
	private const int ERROR_PREPARE_TIMEOUT = -123456;

	/// <summary>
	/// Has the same 3-second value that Update waits between room re-fetch checks.
	/// </summary>
	private const float roomDataCheckInterval = 3f;

	/// <summary>
	/// Has the same value of 2 that checkCoopStartMemberNum uses as the minimum room size.
	/// </summary>
	private const int coopStartMemberNum = 2;

	[SerializeField]
	private SpriteText pageTitle_;

	[SerializeField]
	private SpriteText roomIDTag_;

	[SerializeField]
	private SpriteText roomID_;

	[SerializeField]
	private SpriteText callInfotext_;

	[SerializeField]
	private SpriteText menberListHederText_;

	[SerializeField]
	private SpriteText exitBtnText_;

	[SerializeField]
	private SpriteText startBtnText_;

	[SerializeField]
	private SpriteText useBPText_;

	[SerializeField]
	private SpriteText nowBPText_;

	[SerializeField]
	private SpriteText nowBP_;

	[SerializeField]
	private SpriteText stageNameText_;

	[SerializeField]
	private SpriteText stageDifficult_;

	[SerializeField]
	private SpriteText manaText_;

	[SerializeField]
	private SpriteText goldText_;

	[SerializeField]
	private SpriteText granText_;

	[SerializeField]
	private UIButton mana_;

	[SerializeField]
	private UIButton gold_;

	[SerializeField]
	private UIButton gran_;

	[SerializeField]
	private QuestSelectRewardObject rewardObj_;

	/// <summary>
	/// Stage medal objects; Start activates as many as the stage's max_star from the area stage
	/// list.
	/// </summary>
	[SerializeField]
	private List<GameObject> medalList_;

	[SerializeField]
	private SpriteText conectWaitText_;

	[SerializeField]
	private SpriteText headingText_;

	[SerializeField]
	private SpriteText deckButtonText_;

	[SerializeField]
	private BTButton exitBtn_;

	[SerializeField]
	private BTButton deckBtn_;

	[SerializeField]
	private BTButton startBtn_;

	[SerializeField]
	private UIButton callBtn_;

	[SerializeField]
	private UIButton callFriendBtn_;

	[SerializeField]
	private BTButton infoBtn_;

	[SerializeField]
	private Transform btnRoot_;

	[SerializeField]
	private UIButton freeCallBtn_;

	[SerializeField]
	private GameObject useBP_;

	[SerializeField]
	private BTButton infoBg_;

	/// <summary>
	/// Member panels in display order. Panel i shows roomData.members[i], so panel 0 is the owner.
	/// </summary>
	[SerializeField]
	private List<BattleCoopLobbyMember> memberList_;

	[SerializeField]
	private GameObject prepare_;

	[SerializeField]
	private SpriteText prepareInfoText_;

	[SerializeField]
	private SpriteText prepareTime_;

	/// <summary>
	/// Registered with the HUD aspect anchor adjuster in Start and removed again in OnDestroy.
	/// </summary>
	[SerializeField]
	private List<Transform> anchors;

	public Action<BattleCoopLobbyHud, long, string, string> onChangeBattleScene;

	/// <summary>
	/// Keyed by user id. Start replaces it with a fresh dictionary, and OnDestroy clears it.
	/// </summary>
	private Dictionary<int, MemberState> memberStateList_ = new Dictionary<int, MemberState>();

	/// <summary>
	/// The common window this lobby currently has open. The exit and deck buttons ignore taps while
	/// it is set, and commonWindowKill closes it.
	/// </summary>
	private GameObject cmnWnd;

	/// <summary>
	/// Server-time deadline for the room, compared with ClockTimer.ServerSec; a value of 0 or less
	/// turns every expiry check off.
	/// </summary>
	private long endTime;

	/// <summary>
	/// The three values that follow are defaults; create overwrites this one, ownerKickSec and
	/// roomLimitSec from the defines table, and Start overwrites prepareSec with "coopKickTime".
	/// </summary>
	private float photonInitTimeOutSec = 15f;

	private float ownerKickSec = 30f;

	private float prepareSec = 120f;

	/// <summary>
	/// Delay before the guest's countdown panel appears; Update decrements it, and prepareClose
	/// puts it back to 30.
	/// </summary>
	private float prepareGuideSec = 30f;

	private float roomLimitSec = 600f;

	private bool isOwner;

	/// <summary>
	/// Set by checkRoomDataStart's reply once gRoomData is refilled; Update then redraws the room
	/// and clears the flag.
	/// </summary>
	private bool roomDataUpdate;

	/// <summary>
	/// Becomes true when the stage-list reply in Start arrives. Until then Update neither refreshes
	/// the room nor runs photonInit, and the join and leave events do not rebroadcast readiness.
	/// </summary>
	private bool firstDataLoad;

	/// <summary>
	/// True once photonInit reports that the Photon room is joined; Update then watches the
	/// connection instead.
	/// </summary>
	private bool isPhotonAlready;

	/// <summary>
	/// Set by coopStart. Update does nothing once it is set, and OnDestroy no longer disconnects
	/// Photon.
	/// </summary>
	private bool isCoopStart;

	/// <summary>
	/// Asks Update to re-fetch the room at the next 3-second check; Photon events and coopReady set
	/// it.
	/// </summary>
	private bool updateRequest;

	/// <summary>
	/// Blocks room re-fetches while an exit dialog is open, after the battle starts, or while the
	/// lobby is closing.
	/// </summary>
	private bool updateRequestStop;

	/// <summary>
	/// Connection timeout started by photonInit's STANDBY step; when it fires, timeOut ends the
	/// lobby.
	/// </summary>
	private LocalTimer photonTimeOutTimer;

	/// <summary>
	/// Runs while the owner is missing from Photon; when it fires, the owner is kicked and the room
	/// is deleted.
	/// </summary>
	private LocalTimer ownerKickTimer;

	/// <summary>
	/// Created only for the owner in Start; when the room lifetime runs out, it deletes the room
	/// and calls timeOut.
	/// </summary>
	private LocalTimer roomLimitTimer;

	/// <summary>
	/// Latched the first time maintenance is detected, so notifyForce runs only once.
	/// </summary>
	private bool isMaintenannce;

	/// <summary>
	/// When set, the invite reply handlers skip their result windows.
	/// </summary>
	public bool isEnd;

	/// <summary>
	/// Makes the owner's ready vibration happen once; a leave event resets it.
	/// </summary>
	private bool wasNoticed;

	/// <summary>
	/// The invite flags below mean that invite is used up or unavailable, so setRoomDispData does
	/// not re-enable its button.
	/// </summary>
	private bool isGuildInvite;

	private bool isFriendInvite;

	private bool isFreeInvite;

	/// <summary>
	/// Set when a guest confirms ready; checkCanStart then leaves the start button alone.
	/// </summary>
	private bool isReadyWhenIsGuest;

	/// <summary>
	/// Set by coopReady only when a Photon manager exists; guests rebroadcast it on join and leave
	/// events.
	/// </summary>
	private bool isReady;

	/// <summary>
	/// Seconds since the last re-fetch check; it keeps growing while no refresh is requested.
	/// </summary>
	private float timer;

	private float waitEffectTimer;

	private int waitEffectCnt;

	/// <summary>
	/// Battle points the stage needs, loaded only for the owner; coopStart writes it to
	/// BattlePoint.Use.
	/// </summary>
	private int useBP;

	private LOADSTATE loadState;

	private INITSTATE initState;

	/// <summary>
	/// Static, so every lobby instance shares it. After Start assigns roomData to it, both names
	/// refer to one object, and a re-fetch overwrites roomData's fields as soon as the reply
	/// arrives.
	/// </summary>
	private static RoomData gRoomData = new RoomData();

	private EndCallBack endCallBack;

	/// <summary>
	/// Static guard against leaving twice and against late callbacks acting after leaving; Start
	/// resets it for each new lobby.
	/// </summary>
	private static bool isSessionOut = false;

	/// <summary>
	/// Index of the local user's panel, recorded in setRoomDispData; monsterDeckSet uses it to
	/// refresh that panel's icons.
	/// </summary>
	private int ownDeckNum;

	/// <summary>
	/// Starts as an empty RoomData whose members list is null, which is why Update checks members
	/// before using it.
	/// </summary>
	private RoomData roomData = new RoomData();

	private string conectWaitTextOriginal = string.Empty;

	/// <summary>
	/// Boss name from the stage table. A non-empty value makes photonInit join a boss room and
	/// makes coopStart set the raid fields.
	/// </summary>
	private string bossMasterId = string.Empty;

	private int bossLevel = 1;

	/// <summary>
	/// Recomputed by setRoomDispData from the panels' ready icons. Join and leave events clear it
	/// until the next refresh.
	/// </summary>
	private bool allReady = true;

	/// <summary>
	/// Set once the room can no longer be used; it blocks the buttons, the invites and any further
	/// error windows.
	/// </summary>
	private bool isRoomDown;

	/// <summary>
	/// Ready flags from Photon broadcasts, held until the next setRoomDispData applies them to the
	/// panels and removes them.
	/// </summary>
	private Dictionary<int, bool> userIdListFromPhotonIsReady = new Dictionary<int, bool>();

	/// <summary>
	/// A room can start with two or more members; for example, 1 gives false and 2 gives true.
	/// </summary>
	public bool checkCoopStartMemberNum(int in_num)
	{
		return 2 <= in_num;
	}

	/// <summary>
	/// Must run before Unity calls Start on the clone, because Start reads the endTime and
	/// endCallBack set here. Input stays locked until unloadResources reports it has finished.
	/// </summary>
	public static BattleCoopLobbyHud create(long endTime, EndCallBack in_endCallBack)
	{
		GameObject coopRoom = SceneResources.load<GameObject>("globalAssets.unity3d", "battleCoopLobby");
		GameObject clone = UnityEngine.Object.Instantiate(coopRoom);
		BattleCoopLobbyHud component = clone.GetComponent<BattleCoopLobbyHud>();
		component.StartCoroutine(component.fadein(0f));
		UIManager.instance.LockInput();
		ServiceLocator<RegularGarbageCollector>.Instance.unloadResources(delegate
		{
			UIManager.instance.UnlockInput();
		}, true);
		MessageTableAccessor msgTble = Singleton<MessageTableAccessor>.Instance;
		component.pageTitle_.Text = msgTble.getMessage("SystemMsg_Coop");
		component.roomIDTag_.Text = msgTble.getMessage("SystemMsg_Coop_RoomID");
		component.roomID_.Text = string.Empty;
		component.callInfotext_.Text = msgTble.getMessage("SystemMsg_Coop_Lobby_CallGuildMemberTitle");
		// Placeholder count; Update rewrites it from roomData.members once data exists.
		component.menberListHederText_.Text = "1/4";
		component.exitBtnText_.Text = msgTble.getMessage("SystemMsg_Coop_Lobby_Exit");
		component.startBtnText_.Text = msgTble.getMessage("SystemMsg_Coop_Lobby_Start");
		component.useBPText_.Text = StringUtil.format(msgTble.getMessage("SystemMsg_BpNeeded"), string.Empty);
		if (component.nowBPText_ != null)
		{
			component.nowBPText_.Text = msgTble.getMessage("SystemMsg_Bp");
		}
		if (component.nowBP_ != null)
		{
			UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
			// Over capacity uses the over-cap message format; otherwise the text is
			// "value/capacity", for example 7/10.
			if (battlePoint.Capacity < battlePoint.Value)
			{
				component.nowBP_.Text = StringUtil.format(msgTble.getMessage("SystemMsg_BpOver_B"), battlePoint.Value, battlePoint.Capacity);
			}
			else
			{
				component.nowBP_.Text = battlePoint.Value + "/" + battlePoint.Capacity;
			}
		}
		component.conectWaitTextOriginal = msgTble.getMessage("SystemMsg_Coop_ConectWait");
		component.conectWaitText_.Text = component.conectWaitTextOriginal;
		component.headingText_.Text = msgTble.getMessage("SystemMsg_CoopMatchingInviteMessage");
		component.deckButtonText_.Text = msgTble.getMessage("SystemMsg_CoopMatchingDeckChange");
		component.memberAllClear();
		component.endCallBack = in_endCallBack;
		component.photonInitTimeOutSec = Singleton<DefinesTableAccessor>.Instance.getValue("coopPhotonInitTimeoutSec");
		component.ownerKickSec = Singleton<DefinesTableAccessor>.Instance.getValue("coopPhotonRoomOwnerKickSec");
		component.roomLimitSec = Singleton<DefinesTableAccessor>.Instance.getValue("coopPhotonRoomLifeTime");
		// Panel 0 is always the owner, who has no ready step, so the owner's icon starts lit.
		component.memberList_[0].readyIconOn();
		component.endTime = endTime;
		// Without saved gran, the gran button is hidden and mana and gold are re-centred on either
		// side.
		if (!UserDataHolder.Own.Status.isSaveGran())
		{
			component.mana_.transform.localPosition = new Vector3(-64f, 16f, -1f);
			component.gold_.transform.localPosition = new Vector3(64f, 16f, -1f);
			component.gran_.gameObject.SetActive(false);
		}
		// With no guild, or with no friends below, the invite counts as used, so room refreshes
		// never enable that button.
		if (UserDataHolder.Own.Status.GuildId == 0)
		{
			component.isGuildInvite = true;
			component.changeCallButton(component.callBtn_, false);
		}
		if (UserDataHolder.Own.Status.FriendCount <= 0)
		{
			component.isFriendInvite = true;
			component.changeCallButton(component.callFriendBtn_, false);
		}
		HudUtil.setButtonDelegate(component.callBtn_, "nt_sys_000", delegate
		{
			component.callGuildMember();
		});
		HudUtil.setButtonDelegate(component.exitBtn_, "nt_sys_000", delegate
		{
			if (!(component.cmnWnd != null))
			{
				component.exitBtnFunc();
			}
		});
		HudUtil.setButtonDelegate(component.deckBtn_, "nt_sys_000", delegate
		{
			if (!(component.cmnWnd != null))
			{
				component.monsterDeckSet();
			}
		});
		HudUtil.setButtonDelegate(component.infoBtn_, "nt_sys_000", delegate
		{
			bool activeSelf = component.infoBg_.gameObject.activeSelf;
			component.infoBg_.gameObject.SetActive(!activeSelf);
		});
		// Start button as the owner sees it: an empty deck offers deck registration; otherwise,
		// after confirmation, the room needs at least two members before coopStart runs.
		HudUtil.setButtonDelegate(component.startBtn_, "nt_sys_000", delegate
		{
			if (!component.isRoomDown)
			{
				summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
				MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
				component.commonWindowKill();
				if (summonCache.CoopDeckData.IsEmpty())
				{
					commonWindow.pushOneButtonWindow(mta.getMessage("SystemMsg_Coop_PartyEmpty"), mta.getMessage("WindowMsg_030_Body"), mta.getMessage("WindowMsg_ToMonsterRegist"), delegate(GameObject obj)
					{
						component.cmnWnd = obj;
					}, delegate(Hashtable hashTable)
					{
						component.cmnWnd = null;
						if (hashTable != null)
						{
							component.monsterDeckSet();
						}
					}, -100f);
				}
				else
				{
					commonWindow.pushYesNoWindow(msgTble.getMessage("SystemMsg_Coop_Lobby_Start"), msgTble.getMessage("SystemMsg_Coop_Lobby_StartMsg"), delegate(GameObject obj)
					{
						component.cmnWnd = obj;
					}, delegate(Hashtable res)
					{
						component.cmnWnd = null;
						if (commonWindow_ContentYesNo.isResultYes(res))
						{
							if (!component.checkCoopStartMemberNum(component.roomData.members.Count))
							{
								commonWindow.pushOneButtonWindow(msgTble.getMessage("SystemMsg_Coop_Room"), msgTble.getMessage("SystemMsg_Coop_MemberShortage"), msgTble.getMessage("SystemMsg_OK"), delegate(GameObject obj)
								{
									component.cmnWnd = obj;
								}, delegate
								{
									component.cmnWnd = null;
								}, -20f, component.transform);
							}
							else
							{
								component.coopStart();
							}
						}
					}, -20f);
				}
			}
		});
		HudUtil.setButtonDelegate(component.callFriendBtn_, "nt_sys_000", delegate
		{
			component.callFriend();
		});
		component.callBtn_.AddInputDelegate(delegate
		{
		});
		HudUtil.setButtonDelegate(component.freeCallBtn_, "nt_sys_000", delegate
		{
			component.callFree();
		});
		return component;
	}

	/// <summary>
	/// Opening the confirmation stops room re-fetches. Yes leaves through sessionOut unless the
	/// battle has started, and No resumes refreshes.
	/// </summary>
	public void exitBtnFunc()
	{
		if (!isRoomDown)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindowKill();
			commonWindow.pushYesNoWindow(msgTable.getMessage("SystemMsg_Coop_Lobby_Exit"), (!isOwner) ? msgTable.getMessage("SystemMsg_Coop_Lobby_ExitMsg_Member") : msgTable.getMessage("SystemMsg_Coop_Lobby_ExitMsg_Owner"), delegate(GameObject obj)
			{
				cmnWnd = obj;
				updateRequestStop = true;
			}, delegate(Hashtable res)
			{
				// The lobby may already be destroyed or have left when the dialog closes; Unity's
				// == null catches a destroyed object.
				if (!(this == null) && !isSessionOut)
				{
					cmnWnd = null;
					if (commonWindow_ContentYesNo.isResultYes(res))
					{
						if (!isCoopStart)
						{
							sessionOut();
						}
					}
					else
					{
						updateRequestStop = false;
					}
				}
			}, -20f);
		}
	}

	private void memberAllClear()
	{
		List<BattleCoopLobbyMember> list = memberList_;
		list.ForEach(delegate(BattleCoopLobbyMember member)
		{
			member.clear();
		});
	}

	/// <summary>
	/// Latches the static isSessionOut and disconnects Photon first. The owner then deletes the
	/// room while a guest leaves it, and either way the lobby ends whatever the result code is.
	/// </summary>
	private void sessionOut()
	{
		if (!isSessionOut)
		{
			isSessionOut = true;
			photonEnd();
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				if (isOwner)
				{
					// The owner's lobby is closed and destroyed whatever the delete result is.
					webApiClient.coopQuestDeleteRoom(roomData.roomID, delegate(object deleteRoomResult)
					{
						HashAccessor deleteRoomHash = new HashAccessor((Hashtable)deleteRoomResult);
						int resultCode = deleteRoomHash.getInt("result");
						if (resultCode == 0)
						{
							endCallBack();
							UnityEngine.Object.Destroy(base.gameObject);
						}
						else
						{
							endCallBack();
							UnityEngine.Object.Destroy(base.gameObject);
						}
					});
				}
				else
				{
					webApiClient.coopQuestLeaveRoom(roomData.roomID, delegate(object leaveRoomResult)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)leaveRoomResult);
						int resultCode = hashAccessor.getInt("result");
						if (resultCode == 0)
						{
							endCallBack();
							UnityEngine.Object.Destroy(base.gameObject);
						}
						else
						{
							endCallBack();
							UnityEngine.Object.Destroy(base.gameObject);
						}
					});
				}
			});
		}
	}

	/// <summary>
	/// Rechecks expiry first, because the room may have run out while it waited. Example: endTime
	/// 1000 with ServerSec 1005 tears the lobby down and shows the expiry message instead of
	/// starting.
	/// </summary>
	private void coopStart()
	{
		if (endTime > 0 && endTime <= ServiceLocator<ClockTimer>.Instance.ServerSec)
		{
			commonWindowKill();
			deleteRoom();
			UnityEngine.Object.Destroy(base.gameObject);
			endCallBack();
			MessageTableAccessor msgTble = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTble.getMessage("WindowMsg_347_Title"), msgTble.getMessage("WindowMsg_347_Body"), msgTble.getMessage("SystemMsg_OK"));
		}
		else
		{
			// Flags go up before anything else, so Update stops and OnDestroy will keep the Photon
			// connection for the battle.
			isCoopStart = true;
			updateRequestStop = true;
			HudMain.MultiTouchEnable = true;
			UserDataHolder.Own.Status.BattlePoint.Use = useBP;
			PoliticMapLoader politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
			NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (nestPhotonManager != null)
			{
				nestPhotonManager.clearDelegate();
				// The remote battle begins only when the connection is both up and joined to the
				// room.
				if (nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Connected && nestPhotonManager.JoinState == NestPhotonPeerListener.JState.Joined)
				{
					nestPhotonManager.beginRemoteBattle();
				}
			}
			PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
			questSettings.setup(PoliticQuestSettings.QuestType.Coop, PoliticQuestSettings.ArchiveBattleType.None);
			questSettings.CoopRoomId = roomData.roomID;
			questSettings.setAreaId(roomData.areaID, new Hashtable());
			questSettings.setStageId(roomData.stageID);
			// A boss stage marks the quest as a raid, with fixed raid and local room ids.
			if (bossMasterId != string.Empty)
			{
				questSettings.RaidBossId = 1;
				questSettings.LocalRoomId = -1;
			}
			questSettings.RaidBossMasterId = bossMasterId;
			questSettings.RaidBossLevel = bossLevel;
			// Cleared so the member list is rebuilt in roomData order, owner first.
			questSettings.CoopMemberList = null;
			for (int i = 0; i < roomData.members.Count; i++)
			{
				RoomData.RoonMember roonMember = roomData.members[i];
				questSettings.CoopMemberAdd(roonMember.userID, roonMember.userName, roonMember.lv, roonMember.animaID);
			}
			questSettings.GoldGainCount = roomData.gold;
			questSettings.ManaGainCount = roomData.mana;
			questSettings.GranGainCount = roomData.gran;
			politicMapLoader.loadFromPresetMap(questSettings, delegate
			{
				HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);
				HudMain.Instance.clearLayout();
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
			}, delegate
			{
				questSettings.coopMapLoadFinished();
			});
		}
	}

	/// <summary>
	/// Requests a refresh, lights the local panel found by comparing user id strings, and tells the
	/// other players through Photon.
	/// </summary>
	private void coopReady()
	{
		updateRequest = true;
		for (int i = 0; i < memberList_.Count; i++)
		{
			if (UserDataHolder.Own.UserId == memberList_[i].userID.ToString())
			{
				memberList_[i].readyIconOn();
				break;
			}
		}
		NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (nestPhotonManager != null)
		{
			nestPhotonManager.broadcastData("coopReady");
			isReady = true;
		}
	}

	/// <summary>
	/// Redraws everything from one room snapshot: the room texts, the member panels, the ready
	/// icons, the owner's start button and vibration, the invite buttons, then sound for members
	/// who left.
	/// </summary>
	private void setRoomDispData(RoomData in_roomData)
	{
		roomID_.Text = in_roomData.entrantNo;
		manaText_.Text = StringUtil.ToSeparatorString(in_roomData.mana);
		goldText_.Text = StringUtil.ToSeparatorString(in_roomData.gold);
		granText_.Text = StringUtil.ToSeparatorString(in_roomData.gran);
		memberAllClear();
		int memberCount = 0;
		using (List<RoomData.RoonMember>.Enumerator enumerator = in_roomData.members.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				RoomData.RoonMember current = enumerator.Current;
				// Two monster slots per panel; a missing deck entry becomes an empty string.
				// Example: a one-monster deck gives [id0, ""].
				string[] monsterIds = new string[2];
				for (int i = 0; i < 2; i++)
				{
					if (i < current.decks.Count)
					{
						monsterIds[i] = current.decks[i].monsterID;
					}
					else
					{
						monsterIds[i] = string.Empty;
					}
				}
				if (current.userID.ToString() == UserDataHolder.Own.UserId)
				{
					ownDeckNum = memberCount;
				}
				memberList_[memberCount].setMemberData(current.userID, current.userName, current.lv, current.animaID, monsterIds[0], monsterIds[1]);
				memberCount++;
			}
		}
		allReady = true;
		int panelCount = memberList_.Count;
		// Ready icons are rebuilt per panel: a guest's own panel follows isReady, buffered Photon
		// flags override it, and any panel left with its icon off clears allReady.
		for (int j = 0; j < panelCount; j++)
		{
			// Parses the own user id as an integer, so it must be numeric.
			if (!isOwner && memberList_[j].userID == int.Parse(UserDataHolder.Own.UserId))
			{
				if (isReady)
				{
					memberList_[j].readyIconOn();
					checkAndPlayReadySe(memberList_[j].userID);
				}
				else
				{
					memberList_[j].readyIconOff();
				}
			}
			int memberUserId = memberList_[j].userID;
			if (userIdListFromPhotonIsReady.ContainsKey(memberUserId))
			{
				if (userIdListFromPhotonIsReady[memberUserId])
				{
					memberList_[j].readyIconOn();
					checkAndPlayReadySe(memberList_[j].userID);
				}
				else
				{
					memberList_[j].readyIconOff();
				}
				// Removed once applied, so each broadcast affects exactly one redraw.
				userIdListFromPhotonIsReady.Remove(memberUserId);
			}
			if (memberList_[j].isReadOff())
			{
				allReady = false;
			}
		}
		// The owner's start button follows allReady, then checkCanStart can still disable it when
		// the deck has no units.
		if (isOwner)
		{
			if (!allReady)
			{
				startBtn_.controlIsEnabled = false;
			}
			else
			{
				startBtn_.controlIsEnabled = true;
				checkCanStart();
			}
			int readyCount = 0;
			foreach (KeyValuePair<int, MemberState> readyCheckEntry in memberStateList_)
			{
				if (readyCheckEntry.Value == MemberState.Ready)
				{
					readyCount++;
				}
			}
			// Vibrates once when three or more tracked users are Ready, if vibration is enabled in
			// the settings.
			if (!wasNoticed && 3 <= readyCount)
			{
				wasNoticed = true;
				if (ServiceLocator<Configs>.Instance.EnableVibrateSetting)
				{
					NestUtil.Vibrate(1f);
				}
			}
		}
		// With four members every invite button is off; below that, each unused invite comes back,
		// and the free invite returns only for the owner.
		if (4 <= memberCount)
		{
			changeCallButton(callBtn_, false);
			changeCallButton(callFriendBtn_, false);
			changeCallButton(freeCallBtn_, false);
		}
		else
		{
			if (!isGuildInvite)
			{
				changeCallButton(callBtn_, true);
			}
			if (!isFriendInvite)
			{
				changeCallButton(callFriendBtn_, true);
			}
			if (!isFreeInvite && isOwner)
			{
				changeCallButton(freeCallBtn_, true);
			}
		}
		// Fewer than two members always disables starting, overriding the ready checks above.
		if (in_roomData.members.Count < 2)
		{
			startBtn_.controlIsEnabled = false;
			allReady = false;
		}
		if (memberStateList_ != null && 0 < memberStateList_.Count)
		{
			// Leave keys are gathered first and removed afterwards, because removing from a
			// Dictionary while enumerating it throws. One leave sound plays per departed user.
			List<int> list = new List<int>();
			foreach (KeyValuePair<int, MemberState> leaveCheckEntry in memberStateList_)
			{
				if (leaveCheckEntry.Value == MemberState.Leave)
				{
					list.Add(leaveCheckEntry.Key);
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_007");
				}
			}
			int leftCount = list.Count;
			for (int k = 0; k < leftCount; k++)
			{
				memberStateList_.Remove(list[k]);
			}
		}
	}

	/// <summary>
	/// Marks the load as started and fetches the joined room under an input lock. Success refills
	/// the shared gRoomData and raises roomDataUpdate; failure goes to roomDataError.
	/// </summary>
	private void checkRoomDataStart()
	{
		loadState = LOADSTATE.Start;
		if (!isSessionOut)
		{
			UIManager.instance.LockInput();
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				webApiClient.coopQuestGetJoinedRoom(delegate(object joinedRoomResult)
				{
					UIManager.instance.UnlockInput();
					if (!isSessionOut)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)joinedRoomResult);
						int resultCode = hashAccessor.getInt("result");
						// End is set before the result is inspected, so a failed fetch does not
						// block the next one.
						loadState = LOADSTATE.End;
						if (resultCode == 0)
						{
							HashAccessor roomInfoHashAccesor = hashAccessor.getHashAccessor("room_info");
							gRoomData.setData(roomInfoHashAccesor);
							roomDataUpdate = true;
						}
						else
						{
							roomDataError(resultCode);
						}
					}
				});
			});
		}
	}

	/// <summary>
	/// Picks a message and window callbacks for a server result code. Codes 27001, 27012, 27007 and
	/// ERROR_PREPARE_TIMEOUT bring the room down; their window disconnects Photon when shown and
	/// closes the lobby when dismissed. Other listed codes only show a message, and unlisted codes
	/// show nothing.
	/// </summary>
	private void roomDataError(int errorCode)
	{
		if (!isSessionOut && !isRoomDown)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			// Default callbacks: track the window and release the input lock taken before it is
			// pushed.
			SceneManager.PrefabStartCallback startCallback = delegate(GameObject obj)
			{
				cmnWnd = obj;
				UIManager.instance.UnlockInput();
			};
			SceneManager.PrefabEndCallback endCallback = delegate
			{
				cmnWnd = null;
			};
			string msg = string.Empty;
			bool showWindow = true;
			switch (errorCode)
			{
			case 27001:
				msg = msgTable.getMessage("SystemMsg_Coop_Error_RoomDissolution");
				isRoomDown = true;
				startCallback = delegate(GameObject obj)
				{
					ownerKickTimer.isActive = false;
					exitBtn_.enabled = false;
					UIManager.instance.UnlockInput();
					// Another tracked window still open is closed before this one takes its place.
					if (cmnWnd != null || this == null)
					{
						commonWindowKill();
					}
					cmnWnd = obj;
					photonEnd();
				};
				endCallback = delegate
				{
					if (!isSessionOut)
					{
						cmnWnd = null;
						endCallBack();
						if (this != null)
						{
							UnityEngine.Object.Destroy(base.gameObject);
						}
					}
				};
				break;
			case 27012:
				msg = msgTable.getMessage("SystemMsg_Coop_Error_RoomDissolution");
				isRoomDown = true;
				startCallback = delegate(GameObject obj)
				{
					ownerKickTimer.isActive = false;
					exitBtn_.enabled = false;
					UIManager.instance.UnlockInput();
					if (cmnWnd != null || this == null)
					{
						commonWindowKill();
					}
					cmnWnd = obj;
					photonEnd();
				};
				endCallback = delegate
				{
					if (!isSessionOut)
					{
						cmnWnd = null;
						endCallBack();
						if (this != null)
						{
							UnityEngine.Object.Destroy(base.gameObject);
						}
					}
				};
				break;
			case 27002:
				msg = "REQUEST_ERROR_ALRAEDYJOIN";
				break;
			case 27003:
				msg = "REQUEST_ERROR_ALRAEDYJOIN";
				break;
			case 27004:
				msg = "WEBAPI_REQUEST_ERROR_NOTOPENSTAGE";
				break;
			case 27005:
				msg = "WEBAPI_REQUEST_ERROR_ALRAEDYBATTLESTART";
				break;
			case 27006:
				msg = "WEBAPI_REQUEST_ERROR_NOTROOMMEMBER";
				break;
			case 27007:
				msg = msgTable.getMessage("SystemMsg_Coop_Error_RoomDissolution");
				isRoomDown = true;
				startCallback = delegate(GameObject obj)
				{
					ownerKickTimer.isActive = false;
					exitBtn_.enabled = false;
					UIManager.instance.UnlockInput();
					if (cmnWnd != null || this == null)
					{
						commonWindowKill();
					}
					cmnWnd = obj;
					photonEnd();
				};
				endCallback = delegate
				{
					if (!isSessionOut)
					{
						cmnWnd = null;
						photonEnd();
						endCallBack();
						if (this != null)
						{
							UnityEngine.Object.Destroy(base.gameObject);
						}
					}
				};
				break;
			case 27008:
				msg = "WEBAPI_REQUEST_ERROR_NONEACTIVEROOM";
				break;
			case 27016:
				msg = msgTable.getMessage("SystemMsg_Coop_Lobby_CallFriendError");
				break;
			case ERROR_PREPARE_TIMEOUT:
				msg = msgTable.getMessage("SystemMsg_Coop_Error_PrepareTimeout");
				isRoomDown = true;
				startCallback = delegate(GameObject obj)
				{
					ownerKickTimer.isActive = false;
					exitBtn_.enabled = false;
					UIManager.instance.UnlockInput();
					if (cmnWnd != null || this == null)
					{
						commonWindowKill();
					}
					cmnWnd = obj;
					photonEnd();
				};
				endCallback = delegate
				{
					if (!isSessionOut)
					{
						cmnWnd = null;
						endCallBack();
						if (this != null)
						{
							UnityEngine.Object.Destroy(base.gameObject);
						}
					}
				};
				break;
			default:
				showWindow = false;
				break;
			}
			// Input is locked until the new window's start callback unlocks it, and the window is
			// pushed only after any current one has finished closing.
			if (showWindow)
			{
				UIManager.instance.LockInput();
				commonWindowKill(delegate
				{
					commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop_Room"), msg, msgTable.getMessage("SystemMsg_OK"), startCallback, endCallback, -20f);
				});
			}
		}
	}

	/// <summary>
	/// Called once per frame by Update until it returns true. STANDBY disconnects and starts the
	/// timeout, then chooses the load-balancer path or a direct join. The load-balancer path
	/// connects, joins the game and disconnects again before the co-op connect. Joining waits for a
	/// non-zero room id and returns true once the state is Joined.
	/// </summary>
	private bool photonInit(int in_roomID)
	{
		NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.Instance;
		switch (initState)
		{
		case INITSTATE.STANDBY:
			// Any live connection is dropped, so every join begins from Disconnected.
			if (nestPhotonManager.ConnectState != NestPhotonPeerListener.State.Disconnecting && nestPhotonManager.ConnectState != NestPhotonPeerListener.State.Disconnected)
			{
				nestPhotonManager.disconnect();
			}
			photonInitTimeOutTimerStart();
			if (nestPhotonManager.isLoadBalancer())
			{
				initState = INITSTATE.START_JOINGAMELB;
			}
			else
			{
				initState = INITSTATE.START_JOINCOOP;
			}
			break;
		case INITSTATE.START_JOINGAMELB:
			if (nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Disconnected)
			{
				nestPhotonManager.connectCoopLB();
			}
			else if (nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Connected && in_roomID != 0)
			{
				nestPhotonManager.joinGameLB(in_roomID);
				initState = INITSTATE.WAIT_JOINGAMELB;
			}
			break;
		case INITSTATE.WAIT_JOINGAMELB:
			if (nestPhotonManager.LBJoinGameState == NestPhotonPeerListener.LBJoinGameState.Joined && nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Connected)
			{
				nestPhotonManager.disconnect();
				initState = INITSTATE.START_JOINCOOP;
			}
			break;
		case INITSTATE.START_JOINCOOP:
			if (nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Disconnected)
			{
				nestPhotonManager.connect();
			}
			else if (nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Connected)
			{
				// In the lobby a join request is sent; the Joined state on a later frame ends the
				// sequence.
				if (nestPhotonManager.JoinState == NestPhotonPeerListener.JState.Lobby)
				{
					if (in_roomID != 0)
					{
						if (bossMasterId != string.Empty)
						{
							nestPhotonManager.joinCoopBoss(in_roomID);
						}
						else
						{
							nestPhotonManager.joinCoopBattle(in_roomID);
						}
					}
				}
				else if (nestPhotonManager.JoinState == NestPhotonPeerListener.JState.Joined)
				{
					return true;
				}
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Detaches this lobby's handlers from the Photon manager, disconnects it, and stamps the
	/// current realtime on the manager.
	/// </summary>
	private void photonEnd()
	{
		NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (nestPhotonManager != null)
		{
			nestPhotonManager.clearDelegate();
			nestPhotonManager.disconnect();
			nestPhotonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// After confirmation, the guild button is disabled for good and the call goes through the
	/// reliable RPC queue. Result 0 shows the finished message and 70 shows the guild call error
	/// message; any other code goes to roomDataError.
	/// </summary>
	private void callGuildMember()
	{
		if (!isSessionOut && !isRoomDown)
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			MessageTableAccessor msgTa_ = Singleton<MessageTableAccessor>.Instance;
			string title = msgTa_.getMessage("WindowMsg_343_Title");
			string body = StringUtil.format(msgTa_.getMessage("WindowMsg_343_Body"), roomData.stageName, roomData.entrantNo);
			commonWindowKill();
			commonWindow.pushCoopYesNoWindow(title, body, delegate(GameObject obj)
			{
				cmnWnd = obj;
			}, delegate(Hashtable objRes)
			{
				if (commonWindow_ContentYesNo.isResultYes(objRes))
				{
					changeCallButton(callBtn_, false);
					isGuildInvite = true;
					connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
					UIManager.instance.LockInput();
					ServiceLocator<RpcQueue>.Instance.reliable(delegate(object objSec)
					{
						WebApiClient webApiClient = (WebApiClient)objSec;
						webApiClient.coopQuestCallGuildMember(roomData.roomID, delegate(object result)
						{
							UIManager.instance.UnlockInput();
							connectingPanel.onDisable();
							// Replies that arrive after the room went down, after leaving or after
							// the end are ignored, apart from releasing the input lock and the
							// loading panel.
							if (!isRoomDown && !isSessionOut && !isEnd)
							{
								HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
								int resultCode = hashAccessor.getInt("result");
								MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
								if (resultCode == 0)
								{
									commonWindowKill();
									commonWindow.pushOneButtonWindow(messageTableAccessor.getMessage("SystemMsg_Coop"), messageTableAccessor.getMessage("SystemMsg_Coop_Lobby_CallGuildMembeFfinish"), messageTableAccessor.getMessage("SystemMsg_OK"), delegate(GameObject obj)
									{
										cmnWnd = obj;
									}, delegate
									{
										cmnWnd = null;
									}, -20f);
								}
								else if (resultCode == 70)
								{
									commonWindowKill();
									commonWindow.pushOneButtonWindow(messageTableAccessor.getMessage("SystemMsg_Coop"), messageTableAccessor.getMessage("SystemMsg_Coop_Lobby_CallGuildMemberError"), messageTableAccessor.getMessage("SystemMsg_OK"), delegate(GameObject obj)
									{
										cmnWnd = obj;
									}, delegate
									{
										cmnWnd = null;
									}, -20f);
								}
								else
								{
									roomDataError(resultCode);
								}
							}
						});
					});
				}
			});
		}
	}

	/// <summary>
	/// Same flow as callGuildMember for friends, except that every non-zero result goes to
	/// roomDataError.
	/// </summary>
	private void callFriend()
	{
		if (!isSessionOut && !isRoomDown)
		{
			MessageTableAccessor msgTa_ = Singleton<MessageTableAccessor>.Instance;
			string title = msgTa_.getMessage("WindowMsg_344_Title");
			string body = StringUtil.format(msgTa_.getMessage("WindowMsg_344_Body"), roomData.stageName, roomData.entrantNo);
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			commonWindowKill();
			commonWindow.pushCoopYesNoWindow(title, body, delegate(GameObject obj)
			{
				cmnWnd = obj;
			}, delegate(Hashtable obj)
			{
				if (commonWindow_ContentYesNo.isResultYes(obj))
				{
					changeCallButton(callFriendBtn_, false);
					isFriendInvite = true;
					connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
					UIManager.instance.LockInput();
					ServiceLocator<RpcQueue>.Instance.reliable(delegate(object sender)
					{
						WebApiClient webApiClient = (WebApiClient)sender;
						webApiClient.coopQuestCallFriend(roomData.roomID, delegate(object result)
						{
							UIManager.instance.UnlockInput();
							connectingPanel.onDisable();
							if (!isRoomDown && !isSessionOut && !isEnd)
							{
								HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
								int resultCode = hashAccessor.getInt("result");
								if (resultCode == 0)
								{
									commonWindowKill();
									commonWindow.pushOneButtonWindow(msgTa_.getMessage("SystemMsg_Coop"), msgTa_.getMessage("SystemMsg_Coop_Lobby_CallFriendFinish"), msgTa_.getMessage("SystemMsg_OK"), delegate(GameObject objSec)
									{
										cmnWnd = objSec;
									}, delegate
									{
										cmnWnd = null;
									}, -20f);
								}
								else
								{
									roomDataError(resultCode);
								}
							}
						});
					});
				}
			});
		}
	}

	/// <summary>
	/// The matching window's result hash carries the "crown" and "lv" conditions, cast to int for
	/// the recruit request, which is sent on the sequential queue.
	/// </summary>
	private void callFree()
	{
		if (!isSessionOut && !isRoomDown)
		{
			ConnectingPanel conPanel = ServiceLocator<ConnectingPanel>.Instance;
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindowKill();
			commonWindow.pushCoopMatchingWindow(msgTable.getMessage("WindowMsg_338_Title"), StringUtil.format(msgTable.getMessage("WindowMsg_338_Body"), roomData.stageName, roomData.entrantNo), delegate(GameObject obj)
			{
				cmnWnd = obj;
			}, delegate(Hashtable res)
			{
				if (commonWindow_ContentYesNo.isResultYes(res))
				{
					changeCallButton(freeCallBtn_, false);
					isFreeInvite = true;
					conPanel.onEnable(ConnectingPanel.PanelType.Loading);
					UIManager.instance.LockInput();
					ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
					{
						WebApiClient webApiClient = (WebApiClient)sender;
						int crown = (int)res["crown"];
						int lv = (int)res["lv"];
						webApiClient.coopQuestRecruit(roomData.roomID, crown, lv, delegate(object result)
						{
							UIManager.instance.UnlockInput();
							conPanel.onDisable();
							if (!isRoomDown && !isSessionOut && !isEnd)
							{
								HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
								int resultCode = hashAccessor.getInt("result");
								if (resultCode == 0)
								{
									commonWindowKill();
									commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop"), msgTable.getMessage("SystemMsg_Coop_Lobby_CallFreeFinish"), msgTable.getMessage("SystemMsg_OK"), delegate(GameObject obj)
									{
										cmnWnd = obj;
									}, delegate
									{
										cmnWnd = null;
									}, -20f);
								}
								else
								{
									roomDataError(resultCode);
								}
							}
						});
					});
				}
			});
		}
	}

	/// <summary>
	/// Asks the server to remove a user from the room through the reliable queue; the lobby carries
	/// on without waiting for the reply.
	/// </summary>
	private void memberKick(int kickUserID)
	{
		ServiceLocator<RpcQueue>.Instance.reliable(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.coopQuestKickRoom(roomData.roomID, kickUserID, delegate(object result)
			{
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
			});
		});
	}

	/// <summary>
	/// Starts a fade and asks the server to delete the room through the reliable queue, without
	/// waiting for the reply.
	/// </summary>
	private void deleteRoom()
	{
		StartCoroutine(fadeout(0f));
		ServiceLocator<RpcQueue>.Instance.reliable(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			long roomID = roomData.roomID;
			webApiClient.coopQuestDeleteRoom(roomID, delegate(object result)
			{
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
			});
		});
	}

	/// <summary>
	/// Closes the tracked window, if any, and then runs the callback.
	/// </summary>
	private void commonWindowKill(Action callBack_ = null)
	{
		StartCoroutine(commonWindowKillCoro(callBack_));
	}

	/// <summary>
	/// With no window open, the callback runs inside StartCoroutine itself, before the first yield.
	/// Otherwise the window's back action runs and the callback waits until the window is no longer
	/// the forward scene window.
	/// </summary>
	private IEnumerator commonWindowKillCoro(Action callBack_)
	{
		if (cmnWnd != null)
		{
			commonWindow wnd = cmnWnd.GetComponent<commonWindow>();
			// Cleared before the wait, so checks on cmnWnd see no window while the old one is
			// closing.
			cmnWnd = null;
			if (wnd != null)
			{
				wnd.onBackButton();
			}
			while (wnd.IsFowardSceneWnd())
			{
				yield return null;
			}
			if (callBack_ != null)
			{
				callBack_();
			}
		}
		else if (callBack_ != null)
		{
			callBack_();
		}
	}

	/// <summary>
	/// Ignored after the battle starts or after leaving. A join resets readiness, closes any open
	/// window, makes guests rebroadcast their ready state, requests a refresh with a sound for
	/// other users, and stops the owner kick timer when the owner comes back.
	/// </summary>
	private void photonRoomJoinEvent(int in_userID, string in_userName, int[] actorList)
	{
		if (!isCoopStart && !isSessionOut)
		{
			allReady = false;
			if (isOwner)
			{
				startBtn_.controlIsEnabled = false;
			}
			if (cmnWnd != null)
			{
				cmnWnd.GetComponent<commonWindow>().onBackButton();
			}
			NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (nestPhotonManager != null && firstDataLoad && !isOwner)
			{
				if (isReady)
				{
					nestPhotonManager.broadcastData("coopReady");
				}
				else
				{
					nestPhotonManager.broadcastData("coopNotReady");
				}
			}
			if (int.Parse(UserDataHolder.Own.UserId) != in_userID)
			{
				updateRequest = true;
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_006");
			}
			if (roomData.ownerID == in_userID)
			{
				ownerKickTimer.isActive = false;
			}
		}
	}

	/// <summary>
	/// Buffers the sender's ready flag. A memberStateList_ entry is added only when the user has
	/// none, so an existing Ready or Leave entry is not changed here. Any message, including
	/// "refreshDeck", requests a refresh.
	/// </summary>
	private void photoRoomReadyEvent(int frame, int in_userID, string in_msg, ref byte[] localBinaryg)
	{
		bool alreadyBuffered = userIdListFromPhotonIsReady.ContainsKey(in_userID);
		if (in_msg == "coopReady")
		{
			if (alreadyBuffered)
			{
				userIdListFromPhotonIsReady[in_userID] = true;
			}
			else
			{
				userIdListFromPhotonIsReady.Add(in_userID, true);
			}
			if (!memberStateList_.ContainsKey(in_userID))
			{
				memberStateList_.Add(in_userID, MemberState.Ready);
			}
		}
		else if (in_msg == "coopNotReady")
		{
			if (alreadyBuffered)
			{
				userIdListFromPhotonIsReady[in_userID] = false;
			}
			else
			{
				userIdListFromPhotonIsReady.Add(in_userID, false);
			}
			if (!memberStateList_.ContainsKey(in_userID))
			{
				memberStateList_.Add(in_userID, MemberState.Joined);
			}
		}
		updateRequest = true;
	}

	/// <summary>
	/// Like the join event, but a tracked leaver is marked Leave. A guest leaving is kicked on the
	/// server by the owner; the owner leaving starts the kick timer if it is not already running.
	/// </summary>
	private void photonRoomLeaveEvent(int in_userID, string in_userName, int[] actorList)
	{
		if (!isCoopStart && !isSessionOut)
		{
			allReady = false;
			wasNoticed = false;
			if (isOwner)
			{
				startBtn_.controlIsEnabled = false;
			}
			if (cmnWnd != null)
			{
				cmnWnd.GetComponent<commonWindow>().onBackButton();
			}
			if (memberStateList_.ContainsKey(in_userID))
			{
				memberStateList_[in_userID] = MemberState.Leave;
			}
			NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (nestPhotonManager != null && firstDataLoad && !isOwner)
			{
				if (isReady)
				{
					nestPhotonManager.broadcastData("coopReady");
				}
				else
				{
					nestPhotonManager.broadcastData("coopNotReady");
				}
			}
			if (roomData.ownerID != in_userID)
			{
				if (isOwner)
				{
					memberKick(in_userID);
				}
				updateRequest = true;
			}
			else if (!ownerKickTimer.isActive)
			{
				ownerKickTimerSet();
				updateRequest = true;
			}
		}
	}

	/// <summary>
	/// A guest who is not ready when the battle begins kicks themselves and gets the room-down
	/// window; otherwise the lobby starts the battle unless it has already started or left.
	/// </summary>
	private void photonBattleStartEvent(int param)
	{
		if (!isReady)
		{
			memberKick(int.Parse(UserDataHolder.Own.UserId));
			roomDataError(27007);
		}
		else if (!isCoopStart && !isSessionOut)
		{
			coopStart();
		}
	}

	/// <summary>
	/// Enters ERROR_WAIT once, which stops photonInit, and then shows the kick window.
	/// </summary>
	private void photonErrJoinCoop()
	{
		if (!isCoopStart && !isSessionOut && initState != INITSTATE.ERROR_WAIT)
		{
			initState = INITSTATE.ERROR_WAIT;
			photonErrDisconnect();
		}
	}

	/// <summary>
	/// Runs once per room-down. The window stops refreshes and disconnects when shown and ends the
	/// lobby when dismissed; stopping the timeout timer keeps timeOut from firing too.
	/// </summary>
	private void photonErrDisconnect()
	{
		if (!isRoomDown)
		{
			isRoomDown = true;
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindowKill(delegate
			{
				commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop_Room"), msgTable.getMessage("SystemMsg_Coop_Error_KickRoom"), msgTable.getMessage("SystemMsg_OK"), delegate(GameObject obj)
				{
					cmnWnd = obj;
					updateRequestStop = true;
					photonEnd();
				}, delegate
				{
					cmnWnd = null;
					endCallBack();
					UnityEngine.Object.Destroy(base.gameObject);
				}, -20f);
			});
			photonTimeOutTimer.isActive = false;
		}
	}

	/// <summary>
	/// Shows signal levels for the members listed in evalScoreDict. For guests, a missing or
	/// negative owner score starts the kick timer, and a score of 0 or more stops it.
	/// </summary>
	private void photonPublishConLV(Dictionary<int, int> evalScoreDict)
	{
		if (!isCoopStart && !isSessionOut)
		{
			int signalCount = 0;
			string log = string.Empty;
			for (int i = 0; i < memberList_.Count; i++)
			{
				int score;
				if (evalScoreDict.TryGetValue(memberList_[i].userID, out score))
				{
					memberList_[i].setSignalLevel(score);
					string str = log;
					log = str + "[" + memberList_[i].userID + ":Lv" + score + "]";
					signalCount++;
				}
			}
			int ownerScore;
			bool hasOwnerScore = evalScoreDict.TryGetValue(roomData.ownerID, out ownerScore);
			if (!isOwner)
			{
				if ((!hasOwnerScore || ownerScore < 0) && !ownerKickTimer.isActive)
				{
					ownerKickTimerSet();
				}
				else if (hasOwnerScore && 0 <= ownerScore)
				{
					ownerKickTimer.isActive = false;
				}
			}
			// Refreshes when the counts disagree, unless only the owner is missing. Example: 3
			// members with 2 scores but none for the owner gives 3 - 1 == 2, so no refresh; 2
			// scores that include the owner trigger one.
			if (roomData.members.Count != signalCount && (hasOwnerScore || roomData.members.Count - 1 != signalCount))
			{
				updateRequest = true;
			}
		}
	}

	/// <summary>
	/// Re-arms the timeout from the full photonInitTimeOutSec each time a join sequence starts.
	/// </summary>
	private void photonInitTimeOutTimerStart()
	{
		photonTimeOutTimer.init(photonInitTimeOutSec, delegate
		{
			timeOut();
		});
	}

	/// <summary>
	/// On expiry the absent owner is kicked, the room is deleted, refreshes stop and the
	/// room-dissolution window follows through code 27001.
	/// </summary>
	private void ownerKickTimerSet()
	{
		ownerKickTimer.init(ownerKickSec, delegate
		{
			memberKick(roomData.ownerID);
			deleteRoom();
			updateRequestStop = true;
			roomDataError(27001);
		});
	}

	/// <summary>
	/// Both fades wait until the fader is idle before starting, so a running fade is not cut short.
	/// </summary>
	public IEnumerator fadeout(float sec)
	{
		Fader fader = ServiceLocator<Fader>.Instance;
		while (fader.IsRunning)
		{
			yield return null;
		}
		fader.play(0f, sec);
	}

	public IEnumerator fadein(float sec)
	{
		Fader fader = ServiceLocator<Fader>.Instance;
		fader.setColor(255f, 255f, 255f);
		while (fader.IsRunning)
		{
			yield return null;
		}
		fader.play(1f, sec);
	}

	/// <summary>
	/// Resets the per-lobby flags and the static isSessionOut, since the class keeps them across
	/// instances, and stops straight away if the room has already expired. It then registers the
	/// anchors and Photon handlers and loads the joined room. A successful load sets up owner or
	/// guest mode and asks for the area stage list; a failed load goes to timeOut.
	/// </summary>
	private void Start()
	{
		prepare_.SetActive(false);
		isSessionOut = false;
		isCoopStart = false;
		firstDataLoad = false;
		loadState = LOADSTATE.None;
		initState = INITSTATE.STANDBY;
		timer = 0f;
		waitEffectTimer = 0f;
		waitEffectCnt = 0;
		if (endTime > 0 && endTime <= ServiceLocator<ClockTimer>.Instance.ServerSec)
		{
			commonWindowKill();
			deleteRoom();
			UnityEngine.Object.Destroy(base.gameObject);
			endCallBack();
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_347_Title"), msgTable.getMessage("WindowMsg_347_Body"), msgTable.getMessage("SystemMsg_OK"));
			return;
		}
		HudAspectAnchorAdjuster aspectAnchorAdjuster = ServiceLocator<HudRoot>.Instance.AspectAnchorAdjuster;
		aspectAnchorAdjuster.addAnchor(anchors);
		NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.Instance;
		nestPhotonManager.EvtJoinDel_ = photonRoomJoinEvent;
		nestPhotonManager.EvtLeaveDel_ = photonRoomLeaveEvent;
		nestPhotonManager.EvtBattleBeginDel_ = photonBattleStartEvent;
		nestPhotonManager.ErrorJoinDel_ = photonErrJoinCoop;
		nestPhotonManager.EvtPublishConLVDel_ = photonPublishConLV;
		nestPhotonManager.EvtBroadcastDataDel_ = photoRoomReadyEvent;
		nestPhotonManager.EvtSyncBinaryDel_ = null;
		isPhotonAlready = false;
		infoBg_.gameObject.SetActive(true);
		conectWaitText_.gameObject.SetActive(true);
		btnRoot_.gameObject.SetActive(false);
		photonTimeOutTimer = new LocalTimer();
		ownerKickTimer = new LocalTimer();
		// Stays inactive until ownerKickTimerSet arms it, so play does nothing before then.
		ownerKickTimer.isActive = false;
		memberStateList_ = new Dictionary<int, MemberState>();
		HudMain.MultiTouchEnable = false;
		HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;
		HudMain.Instance.Politic.ChatViewObj.RequestFormActive = false;
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.coopQuestGetJoinedRoom(delegate(object joinedRoomResult)
			{
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)joinedRoomResult);
				int resultCode = hashAccessor.getInt("result");
				if (resultCode == 0)
				{
					HashAccessor roomInfoHashAccesor = hashAccessor.getHashAccessor("room_info");
					gRoomData.setData(roomInfoHashAccesor);
					// From here on roomData and gRoomData are the same object.
					roomData = gRoomData;
					setRoomDispData(roomData);
					memberList_[0].readyIconOn();
					roomDataUpdate = false;
					string path = StringUtil.format("quest_{0}_list", roomData.areaID);
					Quest_stage_listTableAccessor quest_stage_listTableAccessor = new Quest_stage_listTableAccessor(path);
					Reward01_battle_quest_coopTableAccessor reward01_battle_quest_coop = new Reward01_battle_quest_coopTableAccessor();
					stageNameText_.Text = quest_stage_listTableAccessor.getNo(roomData.stageID) + " " + quest_stage_listTableAccessor.getName(roomData.stageID);
					MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
					string text = msgTable.getMessage("SystemMsg_Lv_Title") + " " + quest_stage_listTableAccessor.getLv(roomData.stageID);
					stageDifficult_.Text = text;
					string reward10_id = quest_stage_listTableAccessor.getReward(roomData.stageID);
					string itemId = reward01_battle_quest_coop.getItemId1(reward10_id);
					int count = (int)reward01_battle_quest_coop.getCount1min(reward10_id);
					RewardItem reward = new RewardItem(itemId, count);
					setReward(reward);
					infoBg_.gameObject.SetActive(true);
					// The owner is whoever has the room's owner id, compared as the parsed own
					// user id.
					isOwner = ((roomData.ownerID == int.Parse(UserDataHolder.Own.UserId)) ? true : false);
					if (isOwner)
					{
						// Only the owner pays battle points and carries the room lifetime limit.
						useBP = quest_stage_listTableAccessor.getUseBp(roomData.stageID);
						roomLimitTimer = new LocalTimer();
						roomLimitTimer.init(roomLimitSec, delegate
						{
							deleteRoom();
							timeOut();
						});
					}
					else
					{
						// Guests get a ready button instead: the same empty-deck check, then a
						// confirmation that marks them ready.
						startBtnText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_CoopMatchingReady");
						changeCallButton(freeCallBtn_, false);
						HudUtil.setButtonDelegate(startBtn_, "nt_sys_000", delegate
						{
							summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
							MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
							commonWindowKill();
							if (summonCache.CoopDeckData.IsEmpty())
							{
								commonWindow.pushOneButtonWindow(mta.getMessage("SystemMsg_Coop_PartyEmpty"), mta.getMessage("WindowMsg_030_Body"), mta.getMessage("WindowMsg_ToMonsterRegist"), delegate(GameObject obj)
								{
									cmnWnd = obj;
								}, delegate(Hashtable hashTable)
								{
									cmnWnd = null;
									if (hashTable != null)
									{
										monsterDeckSet();
									}
								}, -100f);
							}
							else
							{
								commonWindow.pushYesNoWindow(mta.getMessage("WindowMsg_346_Title"), mta.getMessage("WindowMsg_346_Body"), delegate(GameObject obj)
								{
									cmnWnd = obj;
								}, delegate(Hashtable obj)
								{
									if (commonWindow_ContentYesNo.isResultYes(obj))
									{
										// Once ready, the start, battle point and deck controls
										// are locked, and isReadyWhenIsGuest stops checkCanStart
										// from enabling the button again.
										isReadyWhenIsGuest = true;
										coopReady();
										startBtn_.controlIsEnabled = false;
										useBP_.gameObject.SetActive(false);
										deckBtn_.controlIsEnabled = false;
									}
								}, 0f);
							}
						});
					}
					useBPText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BpNeeded"), (object)useBP);
					prepareInfoText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Coop_Prepare_Guide");
					prepareSec = Singleton<DefinesTableAccessor>.Instance.getValue("coopKickTime");
					bossMasterId = quest_stage_listTableAccessor.getBossName(roomData.stageID);
					bossLevel = int.Parse("1");
					UIManager.instance.LockInput();
					ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender2)
					{
						WebApiClient stageListClient = (WebApiClient)sender2;
						stageListClient.coopQuestAreaStageList(roomData.areaID, delegate(object stgListRes)
						{
							UIManager.instance.UnlockInput();
							HashAccessor stageListHash = new HashAccessor((Hashtable)stgListRes);
							Hashtable stagesTable = stageListHash.getHash("stages");
							if (stagesTable.ContainsKey(roomData.stageID))
							{
								HashAccessor stagesHash = new HashAccessor(stagesTable);
								for (int i = 0; i < medalList_.Count; i++)
								{
									// Medal i is lit when i is below the stage's max_star; for
									// example, max_star 2 with three medals lights the first two.
									medalList_[i].SetActive(i < stagesHash[roomData.stageID].getInt("max_star"));
								}
								// At three stars or more, the full-clear reward is shown as
								// already cleared.
								if (3 <= stagesHash[roomData.stageID].getInt("max_star"))
								{
									rewardIconGrayout();
								}
							}
							// Set even when the stage is missing from the list, so the lobby
							// proceeds without medal data.
							firstDataLoad = true;
						});
					});
				}
				else
				{
					timeOut();
				}
				checkCanStart();
				StartCoroutine(fadeout(2.3f));
			});
		});
	}

	/// <summary>
	/// Shows the remaining preparation time as minutes and seconds; for example, 95.4 seconds reads
	/// 1 : 35. Nothing happens once the time is negative.
	/// </summary>
	private void prepareGuide()
	{
		if (!(prepareSec < 0f))
		{
			int minutes = Mathf.FloorToInt(prepareSec / 60f);
			int seconds = Mathf.FloorToInt(prepareSec % 60f);
			prepareTime_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Shop_SubscriptionPeriodNum"), StringUtil.format("   {0} : {1:00}  ", minutes, seconds));
			if (!prepare_.activeSelf)
			{
				prepare_.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Hides the countdown and restores the 30-second delay before it reappears.
	/// </summary>
	private void prepareClose()
	{
		prepare_.SetActive(false);
		prepareGuideSec = 30f;
	}

	/// <summary>
	/// The order matters. Maintenance is checked first, then the guest countdown, then expiry, then
	/// the two ending timers, each of which can return early, before the waiting effect, the room
	/// refresh and Photon run.
	/// </summary>
	private void Update()
	{
		if (!isCoopStart)
		{
			if (!isMaintenannce)
			{
				MainteAnnounce service = Singleton<MainteAnnounce>.Instance;
				if (service.isMaintenannce(MainteAnnounce.MainteType.Coop))
				{
					isMaintenannce = true;
					ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "coop");
					return;
				}
			}
			// Example with prepareSec 120: the first 30 seconds only count down prepareGuideSec,
			// then the panel updates every frame, and at zero the prepare-timeout window appears.
			// After that the else branch returns, so the rest of Update never runs again for this
			// guest.
			if (!isOwner && !isReady)
			{
				if (0f < prepareSec)
				{
					prepareSec -= Time.deltaTime;
					if (prepareGuideSec <= 0f)
					{
						prepareGuide();
					}
					else
					{
						prepareGuideSec -= Time.deltaTime;
					}
					if (prepareSec <= 0f)
					{
						roomDataError(ERROR_PREPARE_TIMEOUT);
						return;
					}
				}
				else
				{
					return;
				}
			}
			else if (prepare_.activeSelf)
			{
				prepare_.SetActive(false);
			}
			// Before the first load, expiry ends the lobby for anyone; afterwards, only for the
			// owner.
			if (!firstDataLoad)
			{
				if (endTime > 0 && endTime <= ServiceLocator<ClockTimer>.Instance.ServerSec)
				{
					commonWindowKill();
					deleteRoom();
					UnityEngine.Object.Destroy(base.gameObject);
					endCallBack();
					MessageTableAccessor expiredMsgTable = Singleton<MessageTableAccessor>.Instance;
					commonWindow.pushOneButtonWindow(expiredMsgTable.getMessage("WindowMsg_347_Title"), expiredMsgTable.getMessage("WindowMsg_347_Body"), expiredMsgTable.getMessage("SystemMsg_OK"));
					return;
				}
			}
			else if (isOwner && endTime > 0 && endTime <= ServiceLocator<ClockTimer>.Instance.ServerSec)
			{
				commonWindowKill();
				deleteRoom();
				UnityEngine.Object.Destroy(base.gameObject);
				endCallBack();
				MessageTableAccessor ownerExpiredMsgTable = Singleton<MessageTableAccessor>.Instance;
				commonWindow.pushOneButtonWindow(ownerExpiredMsgTable.getMessage("WindowMsg_347_Title"), ownerExpiredMsgTable.getMessage("WindowMsg_347_Body"), ownerExpiredMsgTable.getMessage("SystemMsg_OK"));
				return;
			}
			// The connection timeout has already shown its window, so nothing else runs.
			if (photonTimeOutTimer.isEnd)
			{
				return;
			}
			if (roomLimitTimer != null && roomLimitTimer.play(Time.deltaTime))
			{
				return;
			}
			if (roomData.members != null)
			{
				menberListHederText_.Text = roomData.members.Count + "/4";
			}
			waitEffectTimer += Time.deltaTime;
			// Once per second the dot count steps 0 to 4 and wraps; for example, a count of 3
			// appends three dots to the waiting text.
			if (1f <= waitEffectTimer)
			{
				waitEffectTimer = 0f;
				waitEffectCnt++;
				if (5 <= waitEffectCnt)
				{
					waitEffectCnt = 0;
				}
				using (List<BattleCoopLobbyMember>.Enumerator enumerator = memberList_.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BattleCoopLobbyMember current = enumerator.Current;
						current.setWaitEffect(waitEffectCnt);
					}
				}
				if (conectWaitText_.gameObject.activeSelf)
				{
					string dots = string.Empty;
					for (int i = 0; i < waitEffectCnt; i++)
					{
						dots += "・";
					}
					conectWaitText_.Text = conectWaitTextOriginal + dots;
				}
			}
			ownerKickTimer.play(Time.deltaTime);
			if (!firstDataLoad)
			{
				return;
			}
			if (roomDataUpdate)
			{
				roomData = gRoomData;
				setRoomDispData(roomData);
				checkCanStart();
				roomDataUpdate = false;
			}
			else
			{
				timer += Time.deltaTime;
				// A re-fetch needs all of these: 3 seconds since the last check, a pending
				// request, no stop, and no request in flight. Because timer keeps growing while
				// idle, a request that arrives late is served on the next frame.
				if (3f <= timer && updateRequest && !updateRequestStop && (loadState == LOADSTATE.None || loadState == LOADSTATE.End))
				{
					checkRoomDataStart();
					loadState = LOADSTATE.Start;
					timer = 0f;
					updateRequest = false;
				}
			}
			if (!isPhotonAlready)
			{
				isPhotonAlready = photonInit(roomData.roomID);
				if (isPhotonAlready)
				{
					photonTimeOutTimer.isActive = false;
					conectWaitText_.gameObject.SetActive(false);
					btnRoot_.gameObject.SetActive(true);
					if (UserDataHolder.Own.Status.GuildId != 0)
					{
						callBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}
				}
			}
			else if (!isSessionOut)
			{
				NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
				// When the connection drops, the owner rejoins from START_JOINCOOP with a fresh
				// timeout, while a guest is shown the kick window.
				if (nestPhotonManager == null || nestPhotonManager.ConnectState != NestPhotonPeerListener.State.Connected)
				{
					if (isOwner)
					{
						isPhotonAlready = false;
						initState = INITSTATE.START_JOINCOOP;
						photonInitTimeOutTimerStart();
					}
					else
					{
						isPhotonAlready = false;
						initState = INITSTATE.ERROR_WAIT;
						photonTimeOutTimer.isActive = false;
						if (!isRoomDown)
						{
							photonErrDisconnect();
						}
					}
				}
			}
			// Advances last; it is already inactive once the join succeeds.
			photonTimeOutTimer.play(Time.deltaTime);
		}
	}

	/// <summary>
	/// Stops refreshes and shows the timeout window, which disconnects Photon when shown and closes
	/// the lobby when dismissed.
	/// </summary>
	private void timeOut()
	{
		updateRequestStop = true;
		commonWindowKill();
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop_Room"), msgTable.getMessage("SystemMsg_Coop_Lobby_TimeOut"), msgTable.getMessage("SystemMsg_OK"), delegate(GameObject obj)
		{
			cmnWnd = obj;
			photonEnd();
		}, delegate
		{
			cmnWnd = null;
			endCallBack();
			UnityEngine.Object.Destroy(base.gameObject);
		}, -20f);
	}

	/// <summary>
	/// Keeps the Photon connection once coopStart has handed it to the battle; otherwise it
	/// detaches and disconnects. It clears the state dictionaries, restores the chat request form,
	/// and unregisters the anchors only while a HudRoot still exists.
	/// </summary>
	private void OnDestroy()
	{
		if (!isCoopStart)
		{
			NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (nestPhotonManager != null)
			{
				nestPhotonManager.clearDelegate();
				nestPhotonManager.disconnect();
				nestPhotonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
			}
		}
		rewardObj_.free();
		memberStateList_.Clear();
		userIdListFromPhotonIsReady.Clear();
		HudMain.Instance.Politic.ChatViewObj.RequestFormActive = true;
		if ((bool)ServiceLocator<HudRoot>.InstanceOrNull)
		{
			HudAspectAnchorAdjuster aspectAnchorAdjuster = ServiceLocator<HudRoot>.Instance.AspectAnchorAdjuster;
			using (List<Transform>.Enumerator enumerator = anchors.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Transform transform = enumerator.Current;
					aspectAnchorAdjuster.removeAnchor(transform);
				}
			}
		}
	}

	/// <summary>
	/// Opens the co-op deck editor under an empty layout with the home button hidden. When the
	/// editor closes, it refreshes the local panel's two icons, restores the header, tells the
	/// others through "refreshDeck", which makes them re-fetch the room, and rechecks the start
	/// button.
	/// </summary>
	private void monsterDeckSet()
	{
		if (!isSessionOut && !isRoomDown)
		{
			commonWindowKill();
			HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
			{
				if (obj.IsEnd)
				{
					GameObject go = SceneResources.load<GameObject>("globalAssets.unity3d", "summonCoopDeckEdit");
					summonMonsterCache cache_ = ServiceLocator<summonMonsterCache>.Instance;
					Hashtable stageinfoHashTable = null;
					string name = HudMain.Instance.Generic.HomeButton.transform.parent.name;
					HudPositionAnimationCollection positionAnimationCollection = ServiceLocator<HudRoot>.Instance.PositionAnimationCollection;
					HudPositionAnimationCollection.HudWrapper homeWrapper = positionAnimationCollection.get(name);
					homeWrapper.IsShowable = false;
					SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
					sceneManager.pushScenePrefab_invisiblePrev(go, stageinfoHashTable, delegate
					{
						UIManager.instance.UnlockInput();
					}, delegate
					{
						HudMain.Instance.popLayout();
						homeWrapper.IsShowable = true;
						cache_.checkLegendData();
						// A missing monster status hides the matching icon rather than leaving the
						// old one visible.
						summonMonsterStatus monsterStatus1 = cache_.getMonsterStatus(cache_.CoopDeckData.MonsterIds[0]);
						summonMonsterStatus monsterStatus2 = cache_.getMonsterStatus(cache_.CoopDeckData.MonsterIds[1]);
						monsterIcon firstIcon = memberList_[ownDeckNum].ownMonsters[0];
						monsterIcon secondIcon = memberList_[ownDeckNum].ownMonsters[1];
						if (monsterStatus1 != null)
						{
							if (firstIcon != null)
							{
								firstIcon.setup(monsterStatus1.MonsterId);
								firstIcon.gameObject.SetActive(true);
							}
						}
						else if (firstIcon != null)
						{
							firstIcon.gameObject.SetActive(false);
						}
						if (monsterStatus2 != null)
						{
							if (secondIcon != null)
							{
								secondIcon.setup(monsterStatus2.MonsterId);
								secondIcon.gameObject.SetActive(true);
							}
						}
						else if (secondIcon != null)
						{
							secondIcon.gameObject.SetActive(false);
						}
						setHeader();
						NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
						if (nestPhotonManager != null && nestPhotonManager.ConnectState == NestPhotonPeerListener.State.Connected)
						{
							nestPhotonManager.broadcastData("refreshDeck");
						}
						checkCanStart();
					});
				}
			});
		}
	}

	/// <summary>
	/// Disabling grays both the button and its "funcIcon" child; enabling turns both back to white.
	/// </summary>
	private void changeCallButton(UIButton callBtn, bool canUse)
	{
		if (!canUse)
		{
			callBtn.Color = Color.gray;
			callBtn.controlIsEnabled = false;
			callBtn.transform.FindChild("funcIcon").GetComponent<PackedSprite>().Color = Color.gray;
		}
		else
		{
			callBtn.Color = Color.white;
			callBtn.controlIsEnabled = true;
			callBtn.transform.FindChild("funcIcon").GetComponent<PackedSprite>().Color = Color.white;
		}
	}

	private void setHeader()
	{
		if (HudMain.Instance != null)
		{
			HudMain.Instance.Generic.HeaderTitle.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Coop");
		}
	}

	/// <summary>
	/// Plays the ready sound once per Joined-to-Ready change; users with no entry, or already
	/// Ready, stay silent.
	/// </summary>
	private void checkAndPlayReadySe(int userId)
	{
		if (memberStateList_.ContainsKey(userId) && memberStateList_[userId] == MemberState.Joined)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_008");
			memberStateList_[userId] = MemberState.Ready;
		}
	}

	/// <summary>
	/// Sums the units of the two co-op deck monsters, counting a missing monster as 0. A total of 0
	/// disables the button; otherwise the owner follows allReady and a guest is enabled. Example:
	/// units 2 and a missing second monster give 2, which passes.
	/// </summary>
	private void checkCanStart()
	{
		if (!isReadyWhenIsGuest)
		{
			summonMonsterCache cache_ = ServiceLocator<summonMonsterCache>.Instance;
			summonMonsterStatus monster = cache_.getMonsterStatus(cache_.CoopDeckData.MonsterIds[0]);
			summonMonsterStatus monster2 = cache_.getMonsterStatus(cache_.CoopDeckData.MonsterIds[1]);
			int unitTotal = 0;
			if (monster != null)
			{
				unitTotal += monster.Unit;
			}
			if (monster2 != null)
			{
				unitTotal += monster2.Unit;
			}
			if (unitTotal <= 0)
			{
				startBtn_.controlIsEnabled = false;
			}
			else if (isOwner)
			{
				if (allReady)
				{
					startBtn_.controlIsEnabled = true;
				}
				else
				{
					startBtn_.controlIsEnabled = false;
				}
			}
			else
			{
				startBtn_.controlIsEnabled = true;
			}
		}
	}

	/// <summary>
	/// Shows the stage's full-clear reward in white, with the medal icon and an empty value text.
	/// </summary>
	private void setReward(RewardItem reward)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		Color color = ColorTmp.White;
		rewardObj_.setReward(reward);
		rewardObj_.setTitleText(msgTable.getMessage("SystemMsg_100PercentRewardHead"));
		rewardObj_.setMedalIconActive(true);
		rewardObj_.setValueText(string.Empty, ColorTmp.LightOrange_);
		rewardObj_.setTitleColor(color);
		rewardObj_.setButtonColor(color);
	}

	/// <summary>
	/// Marks the reward as already earned: the medal is hidden, the cleared message is shown, and
	/// the colours turn gray.
	/// </summary>
	private void rewardIconGrayout()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		Color color = ColorTmp.Gray;
		rewardObj_.setMedalIconActive(false);
		rewardObj_.setValueText(msgTable.getMessage("SystemMsg_QuestMissionCleared"), ColorTmp.PastelYellow_);
		rewardObj_.setTitleColor(color);
		rewardObj_.setButtonColor(color);
		rewardObj_.rewardIconGrayout();
	}
}
