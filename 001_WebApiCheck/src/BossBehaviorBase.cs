/*
 * Drives a boss in a map battle. It builds the boss's target nodes and its ordered weak points
 * from node, weak and boss tables, and steps the current weak point through them. It also finds
 * enemy targets on the grid, runs motion coroutines, and keeps boss motions in step between
 * players over Photon. The constructor binds the map and the abstract breakWeakPoint callback, and
 * createBossNode fills weakListArray, weakRaidIdList and the target nodes. setWeakPoint and
 * setNextWeakPoint then move nowWeak through WeakList by weakIndex and weakRound. When sync is
 * active, createForceAction must run first: the host sends packets through sendForceAction or
 * sendForceParam, and other players apply them in forceAction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Subclasses implement breakWeakPoint and override the virtual coroutines and hooks; the shared
/// state below is read and written by both this class and its subclasses.
/// </summary>
public abstract class BossBehaviorBase
{
	/// <summary>
	/// In createBossNode, a node group above this value marks a row that points at a map building,
	/// not a body node. Body rows use groups up to 100, so groups 101 to 200 are skipped by both
	/// passes.
	/// </summary>
	public const int SpecialNodeGroupStart = 200;
	/// <summary>
	/// One timed callback on a motion: name_ is a key into the boss's AnimationTable, and
	/// setMotionEvents turns it into a clip name before registering time_ and action_.
	/// </summary>
	public class AnimationEventParam
	{
		public string name_;
		public float time_;
		public Action action_;

		public AnimationEventParam(string name, float time, Action action)
		{
			name_	= name;
			time_	= time;
			action_	= action;
		}
	}

	/// <summary>
	/// One entry in forceActList_; the entry's index in that list is the id sent in packets and
	/// passed to forceAction.
	/// </summary>
	public class ForceMotionParam
	{
		/// <summary>
		/// PRIORITY_MAX is what the two-argument constructor gives; PRIORITY_MIN keeps the default
		/// 0 and is what getForceActionPriority returns for an id past the list. Both are static
		/// and writable, so a change affects every entry built afterwards.
		/// </summary>
		public static int PRIORITY_MAX = 10;
		public static  int PRIORITY_MIN;
		public string name_;
		public SetForceMotionParam action_;
		public int priority_;

		/// <summary>
		/// An entry built this way has no action and the maximum priority, so on receipt only its
		/// motion name is played.
		/// </summary>
		public ForceMotionParam(string name) : this(name, null) { }

		public ForceMotionParam(string name, SetForceMotionParam action)
		{
			name_	 	= name;
			action_	 	= action;
			priority_	= PRIORITY_MAX;
		}

		public ForceMotionParam(string name, SetForceMotionParam action, int priority)
		{
			name_		= name;
			action_		= action;
			priority_	= priority;
		}
	}

	/// <summary>
	/// Shows the boss name plate on the HUD. The total name is split at its last double space: the
	/// part after it is the main name and the part before it is the leading text. For example,
	/// "Great  Fire  Drake" gives "Drake" and "Great  Fire". A name with no double space is used
	/// whole, with empty leading text.
	/// </summary>
	public class BossNameEffecter
	{
		private BossNamePlate namePlate;
		private string splitChar = "  ";

		public BossNameEffecter(string totalName, string colorFormat)
		{
			int splitter = totalName.LastIndexOf(splitChar);

			string vironname = totalName;
			string folowChars = string.Empty;
			if (splitter >= 0)
			{
				vironname = totalName.Substring(splitter + splitChar.Length);
				folowChars = totalName.Substring(0, splitter);
			}

			// The plate is parented to the HUD root and held at local z -10000 until play() moves
			// it into place.
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			GameObject resource			= SceneResources.load<GameObject>("bossNamePlate");
			GameObject spawnObj			= GameObject.Instantiate(resource) as GameObject;
			Transform spawn				= spawnObj.transform;
			spawn.parent				= hudRoot.transform;
			spawn.localPosition			= Vector3.back * 10000;

			namePlate = spawnObj.GetComponent<BossNamePlate>();
			namePlate.setName(vironname, folowChars);
		}
		/// <summary>
		/// Must follow the constructor; it moves the plate to local (0, -172, 5) and only then
		/// starts the fade-in.
		/// </summary>
		public void play()
		{
			namePlate.transform.localPosition = new Vector3(0, -172.0f, 5);
			namePlate.playFadeIn();
		}
		/// <summary>
		/// Destroys the plate's GameObject. The namePlate field still refers to it afterwards, so
		/// play() must not be called again.
		/// </summary>
		public void destroyFont()
		{
			GameObject.Destroy(namePlate.gameObject);
		}
	}
	/// <summary>
	/// Per-motion action run by forceAction; pos is the received grid target cast to Vector3, so
	/// its z is 0, and param holds the ints that followed the ten fixed packet slots.
	/// </summary>
	public delegate void SetForceMotionParam(Vector3 pos, int[] param);

	protected BossBase bossBase_;
	/// <summary>
	/// Density map the size of the main grid; findTarget resets it and adds one unit of weight for
	/// each live enemy each time it runs.
	/// </summary>
	private BossMonsterMapDistribution mapDistribution_;
	private PoliticMap mapCache_;
	/// <summary>
	/// One dictionary per weak-table row (a "round"). The key is the weak point's order within the
	/// round and the value is the centre node name. WeakList reads the entry at weakRound, so at
	/// least one dictionary must exist before WeakList is used.
	/// </summary>
	protected List<Dictionary<int, string>> weakListArray = new List<Dictionary<int, string>>();
	public Dictionary<string, int> WeakBuildingNodeIdList	= new Dictionary<string, int>();	//!< 破壊対象となるギミック建造物
    public Dictionary<string, int> CurrentWeakNodeIdList    = new Dictionary<string, int>();    //!< ブロック中の破壊対象ギミック
    public List<PoliticBuilding> WeakBuildingList           = new List<PoliticBuilding>();      //!< 破壊対象官公庁・DangerObjectギミック建造物一覧
	
	protected Dictionary<int, string> weakRaidIdList = new Dictionary<int, string>();	//!< レイドIDから検索するための弱点情報（レイドIDと弱点名）
	/// <summary>
	/// Filled by createAttackEffect and keyed by motion name. playAttackEffect uses the indexer, so
	/// a motion that was never registered throws KeyNotFoundException.
	/// </summary>
	protected Dictionary<string, AttackEffectParam> atkEffectList = new Dictionary<string, AttackEffectParam>();
	protected PoliticQuestSettings questSettings_ = Singleton<PoliticQuestSettings>.Instance;
	/// <summary>
	/// Grid-space target of the boss; finder methods return NullTarget (-1, -1) when they find
	/// nothing.
	/// </summary>
	protected Vector2 targetPosition_s = Vector2.zero;
	/// <summary>
	/// Default zoom and zoom count that setCameraFocus(Vector3) passes on.
	/// </summary>
	public float zoomRes_ = 700.0f;
	public int zoomCnt_ = 120;
	/// <summary>
	/// Snapshot of each target point's Range, taken at the end of setTargetPoints, so later Range
	/// changes can be compared with the values set when the nodes were built.
	/// </summary>
	protected PoliticRange[] oriRange;
	private const string BOSS_TEXTURE_PATH = "_Texture0";
	protected string brokenMotion = string.Empty;			// 破壊時に再生（予定）のモーション名
	protected bool isFirstTime_;
	protected float shakeRate_ = 1.0f;
	/// <summary>
	/// Incremented only by gainFrame.
	/// </summary>
	protected int elapsedFrame_;
	public bool isDead = false;
	/// <summary>
	/// Current motion coroutine, shared between methods: onBrokenWeakPoint and onLookAtOneLoop
	/// store theirs here, and onEnd runs whatever is left of it before playing the end idle motion.
	/// </summary>
	protected IEnumerator e_;
	protected string endIdleMotion_;

	protected int photonRaidId;			// 破壊された弱点のレイドID
	protected int weakIndex;			// 弱点位置テーブルのインデックス
	protected int weakRound;			// 現在の弱点テーブル
	/// <summary>
	/// Current weak node; it is replaced by setNowWeak and setWeakPoint(node) and read by
	/// onBrokenWeakPoint and actWeakReaction.
	/// </summary>
	protected PoliticMonsterTargetNode nowWeak;

	//! 強制モーションリスト
	public List<ForceMotionParam> forceActList_;

	/// <summary>
	/// One-shot callback: the next accepted forceAction invokes it before applying the packet, then
	/// clears it.
	/// </summary>
	private Action forceActCallback_;

	protected bool isBroken_ = false;
	protected bool isNeedSlaveSync_ = false;
	/// <summary>
	/// Bound in the constructor to this.breakWeakPoint and handed to each node through
	/// setBreakAction when that node becomes the weak point.
	/// </summary>
	protected Action<PoliticMonsterTargetNode> breakWeakPoint_;


	/// <summary>
	/// Needs PoliticMap to be registered with ServiceLocator. The distribution is centred on the
	/// grid: for a 64x48 grid it is created with (32, 24, 64, 48).
	/// </summary>
	public BossBehaviorBase(BossBase bossBase)
	{
		bossBase_ = bossBase;
		mapCache_ = ServiceLocator<PoliticMap>.Instance;
		PoliticField field			= mapCache_.Field;
		PoliticBuildingGrid mainGrid= field.MainGrid;
		mapDistribution_ = new BossMonsterMapDistribution(mainGrid.CellNumX / 2, mainGrid.CellNumY / 2, mainGrid.CellNumX, mainGrid.CellNumY);

		endIdleMotion_		= "idle";
		breakWeakPoint_		= this.breakWeakPoint;
		bossBase_.AnimationController.ForceUpdate = true;
	}

	/// <summary>
	/// Subclass reaction to a weak point being broken; it is attached to nodes as their break
	/// action in setWeakPoint(node).
	/// </summary>
	public abstract void breakWeakPoint(PoliticMonsterTargetNode target);

	/// <summary>
	/// Shared "no target" value; onSearch keeps retrying while the result fails the grid's isInside
	/// check.
	/// </summary>
	protected static readonly Vector2 NullTarget = new Vector2(-1, -1);
	protected Vector2 targetPosition_
	{
		set { targetPosition_s = value; }
		get { return targetPosition_s; }
	}

	public void setTargetPosition(Vector2 pos)
	{
		targetPosition_ = pos;
	}

	public void gainFrame()
	{
		++elapsedFrame_;
	}

	/// <summary>
	/// Weak points of the current round. Lookups with WeakList[key] throw when the key is missing,
	/// so weakIndex must be a key of this round.
	/// </summary>
	public Dictionary<int, string> WeakList
	{ get{ return weakListArray[weakRound]; } }

	public bool isContainRaidId(int raidId)
	{
		return weakRaidIdList.ContainsKey(raidId);
	}

	public int WeakIndex
	{ get{ return weakIndex; } }

	public PoliticMonsterTargetNode getNowWeakNode()
	{
		return nowWeak;
	}

	/// <summary>
	/// Only CurrentWeak is cleared on the old node, and no flag is set on the new one;
	/// setWeakPoint(node) is the path that also updates IsWeak and the chain state.
	/// </summary>
	public void setNowWeak(PoliticMonsterTargetNode pt)
	{
		if (nowWeak != null)
		{
			nowWeak.CurrentWeak = false;
		}
		nowWeak = pt;
	}

	// ホスト役専用
	public void setForceMotionTargetPosition(Vector3 pos, int[] param)
	{
		// Matches the SetForceMotionParam signature so it can be used as a force-motion action.
		// Assigning to the Vector2 property keeps x and y and drops z.
		targetPosition_ = pos;
	}

		
	/// <summary>
	///	 受信したか
	/// </summary>
	public bool IsPhotonReceived
	{
		// Set only here: false at the start of waitPhotonRecieve and true in photonReceived.
		get; private set;
	}

	/// <summary>
	///	 受信まで待機する
	/// </summary>
	public IEnumerator waitPhotonRecieve()
	{
		// Resets the flag on every call. With sync active and no packet received, it yields one
		// frame and then ends; with sync off, it ends without yielding.
		IsPhotonReceived = false;

		if (questSettings_.IsActiveSyncPhoton)
		{
			if (IsPhotonReceived == false)
			{
				yield return null;
			}
		}
	}

	/// <summary>
	///	 受信したフラグを立てる
	/// </summary>
	public void photonReceived()
	{
		IsPhotonReceived = true;
	}

	// 強制モーションの動作が出来るように各ロジク固有のリストを作る
	public void createForceAction(List<ForceMotionParam> func)
	{
		// With sync off, forceActList_ stays null, and forceAction, sendForceAction and
		// sendForceParam then all return at once.
		if (!questSettings_.IsActiveSyncPhoton)
		{
			return;
		}

		// Slot 0 is reserved for "onForceHostParam", which is the id sendForceParam sends, so the
		// caller's entries start at id 1 in the order given.
		forceActList_ = new List<ForceMotionParam>();
		forceActList_.Add(new ForceMotionParam("onForceHostParam", null, ForceMotionParam.PRIORITY_MAX));
		
		foreach (ForceMotionParam param in func)
		{
			// Each entry is copied, so later changes to the caller's list do not reach
			// forceActList_.
			forceActList_.Add(new ForceMotionParam(param.name_, param.action_, param.priority_));
		}
		// Every boss that builds the list starts as non-host; host and non-host then take
		// different paths in the send and receive methods.
		bossBase_.setHost(false);
	}

	/// <summary>
	/// An id at or past the list length gives PRIORITY_MIN (0); for example, with 4 entries, id 4
	/// returns 0.
	/// </summary>
	public int getForceActionPriority(int id)
	{
		if (id >= forceActList_.Count)
		{
			return ForceMotionParam.PRIORITY_MIN;
		}

		return forceActList_[id].priority_;
		
	}

	protected void setForceActCallback(Action act)
	{
		forceActCallback_ = act;
	}

	// 強制モーション
	public virtual void forceAction(int id, Vector3 pos, Vector2 targetPos, Quaternion rotate, int mapId, int[] param)
	{
		// Received packets are applied only on a non-host, only once the list exists, and only
		// when mapId names this boss's mapMonsterId_; anything else is dropped.
		if (forceActList_ == null)
		{
			return;
		}
		if (bossBase_.getHost())
		{
			return;
		}

		if (bossBase_.mapMonsterId_ != mapId)
		{
			return;
		}
		
		if (forceActCallback_ != null)
		{
			forceActCallback_();
			forceActCallback_ = null;
		}
		 
		// The transform is snapped to the host's values before any action runs, so the per-motion
		// actions and the motion start from the host's state.
		bossBase_.Position = pos;
		targetPosition_ = targetPos;
		bossBase_.TargetPosition = targetPos;
		bossBase_.Rotation = rotate;

		// モンスターや戦法などが一緒に同期できる場合
		forceActionExt(param);

		// The per-id action is guarded by the list length and by a null check; entries built
		// without an action skip this step.
		if (forceActList_.Count > id && forceActList_[id].action_ != null)
		{
			forceActList_[id].action_( (Vector3)targetPos, param);
			
		}
		

		// 共通同期
		if (id > 0)
		{
			// Only ids above 0 play a motion by name, with an empty completion callback, and raise
			// receiveCoopEvent. Id 0 packets from sendForceParam only sync the transform and run
			// forceActionExt.
			bossBase_.ActivityController.play(forceActList_[id].name_, delegate () { });
			receiveCoopEvent(forceActList_[id].name_, param);
		 }
		
	}

	/// <summary>
	/// Hook that runs after the transform sync and before the per-motion action, for extra params
	/// that every motion shares.
	/// </summary>
	public virtual void forceActionExt(int[] param) { }


	/// <summary>
	/// Host only. The motion id is the index of the first entry whose name matches, and an unknown
	/// name sends nothing. The ten fixed ints are: position x, y, z; grid target x, y; rotation y
	/// times 100000; mapMonsterId_; and targetPos x, y, z. Each is truncated to int, so a yaw of
	/// 90.5 is sent as 9050000.
	/// </summary>
	public void sendForceAction(string motionName, Vector3 targetPos, params int[] param)
	{
		if (!bossBase_.getHost() || forceActList_ == null)
		{
			return;
		}

		int motionId = -1;
		for (int i = 0; i < forceActList_.Count; i++)
		{
			if (forceActList_[i].name_ == motionName)
			{
				motionId = i;
				break;
			}
		}

		if (motionId < 0)
		{
			return;
		}

		if (questSettings_.IsActiveSyncPhoton)
		{
			NestPhotonManager photonMan = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (photonMan != null)
			{
				NestPhotonBossActionPacket packet = new NestPhotonBossActionPacket();
				packet.id		= (short)motionId;
				// The packet carries the monster operator's frame count converted to the server's
				// game frame.
				packet.frame	= NestPhotonManager.clientFrameCountToServerGameFrame(mapCache_.Battle.MonsterOperator.FrameCount);

				if (param == null)
				{
					packet.args		= new int[]
					{
						(int)bossBase_.Position.x, (int)bossBase_.Position.y, (int)bossBase_.Position.z, (int)targetPosition_.x, (int)targetPosition_.y, 
						(int)((bossBase_.Rotation.eulerAngles.y) * 100000.0f), bossBase_.mapMonsterId_,
						(int)targetPos.x, (int)targetPos.y, (int)targetPos.z
					};
				}
				else
				{
					// Extra ints follow the ten fixed slots; for example, param {3, 7} gives 12
					// args, with args[10] = 3 and args[11] = 7.
					packet.args		= new int[10 + param.Length];

					packet.args[0]	= (int)bossBase_.Position.x;
					packet.args[1]	= (int)bossBase_.Position.y;
					packet.args[2]	= (int)bossBase_.Position.z;
					packet.args[3]	= (int)targetPosition_.x;
					packet.args[4]	= (int)targetPosition_.y;
					packet.args[5]	= (int)((bossBase_.Rotation.eulerAngles.y) * 100000.0f);
					packet.args[6]	= bossBase_.mapMonsterId_;
					packet.args[7]	= (int)targetPos.x;
					packet.args[8]	= (int)targetPos.y;
					packet.args[9]	= (int)targetPos.z;

					for (int i = 0; i < param.Length; i++)
					{
						packet.args[i + 10] = param[i];
					}
				}
				photonMan.addBossAction(ref packet);
			}
		}
	}


	public void sendForceAction(string motionName, Vector3 targetPos)
	{
		// Passes null as the params array, so the packet carries exactly the ten fixed ints.
		sendForceAction(motionName, targetPos, null);
	}

	public void sendForceAction(string motionName)
	{
		// Uses the boss's current position as the target, so slots 7 to 9 repeat slots 0 to 2.
		sendForceAction(motionName, bossBase_.Position, null);
	}

	/// <summary>
	/// Sends id 0, so receivers only snap the transform and run forceActionExt. Its ten ints follow
	/// the sendForceAction layout, but slots 7 onward are read from bossBase_.TargetPosition.
	/// </summary>
	public void sendForceParam()
	{
		if (!bossBase_.getHost() || forceActList_ == null)
		{
			return;
		}

		if (questSettings_.IsActiveSyncPhoton)
		{
			NestPhotonManager photonMan = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (photonMan != null)
			{
				NestPhotonBossActionPacket packet = new NestPhotonBossActionPacket();
				packet.id		= 0;
				packet.frame	= NestPhotonManager.clientFrameCountToServerGameFrame(mapCache_.Battle.MonsterOperator.FrameCount);

				packet.args		= new int[]
				{
					(int)bossBase_.Position.x, (int)bossBase_.Position.y, (int)bossBase_.Position.z, (int)targetPosition_.x, (int)targetPosition_.y, 
					(int)((bossBase_.Rotation.eulerAngles.y) * 100000.0f), bossBase_.mapMonsterId_,
					(int)bossBase_.TargetPosition.x, (int)bossBase_.TargetPosition.y, (int)bossBase_.TargetPosition.y
				};

				photonMan.addBossAction(ref packet);
			}
		}
	}

	/// <summary>
	/// Same packet as sendForceParam(), with pp appended from index 10; with an empty pp, the args
	/// hold just the ten fixed ints.
	/// </summary>
	public void sendForceParam(params int[] pp)
	{
		if (!bossBase_.getHost() || forceActList_ == null)
		{
			return;
		}

		if (questSettings_.IsActiveSyncPhoton)
		{
			NestPhotonManager photonMan = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (photonMan != null)
			{
				NestPhotonBossActionPacket packet = new NestPhotonBossActionPacket();
				packet.id		= 0;
				packet.frame	= NestPhotonManager.clientFrameCountToServerGameFrame(mapCache_.Battle.MonsterOperator.FrameCount);
				packet.args		= new int[10 + pp.Length];
				packet.args[0]	= (int)bossBase_.Position.x;
				packet.args[1]	= (int)bossBase_.Position.y;
				packet.args[2]	= (int)bossBase_.Position.z;
				packet.args[3]	= (int)targetPosition_.x;
				packet.args[4]	= (int)targetPosition_.y;
				packet.args[5]	= (int)((bossBase_.Rotation.eulerAngles.y) * 100000.0f);
				packet.args[6]	= bossBase_.mapMonsterId_;
				packet.args[7]	= (int)bossBase_.TargetPosition.x;
				packet.args[8]	= (int)bossBase_.TargetPosition.y;
				packet.args[9]	= (int)bossBase_.TargetPosition.y;

				for( int i = 0; i < pp.Length; ++i )
				{
					packet.args[i + 10]	= pp[i];
				}

				photonMan.addBossAction(ref packet);
			}
		}
	}

	/// <summary>
	/// Coroutine for the reserved id-0 entry; it waits one frame and ends.
	/// </summary>
	public IEnumerator onForceHostParam()
	{
		yield return null;
	}


	/// <summary>
	/// Sets "onIdle" as the idle action and loops it only on the host.
	/// </summary>
	public virtual void setHostBehavior()
	{
		bossBase_.ActivityController.setIdleAction("onIdle");
		bossBase_.ActivityController.setIdleLoop(bossBase_.getHost());
	}

	/// <summary>
	/// Assumes 30 frames per second: 45 frames gives 1.5 seconds.
	/// </summary>
	public static float FrameToSec(int frame)
	{
		return frame / 30.0f;
	}

	public static float FrameToSec(int sec, int frame)
	{
		// For example, (2, 15) gives 2 + 0.5 = 2.5 seconds.
		return sec + (frame / 30.0f);
	}

	/// <summary>
	/// Scales by the physics step instead of 30 fps: with fixedDeltaTime 0.02, 50 frames gives 1.0
	/// second.
	/// </summary>
	public static float FixedFrameToSec(int frame)
	{
		return Time.fixedDeltaTime * frame;
	}

	public static float FixedFrameToSec(int sec, int frame)
	{
		return sec + (Time.fixedDeltaTime * frame);
	}

	public static int SecToFrame(float sec, int fps)
	{
		// Truncates toward zero: 1.99 seconds at 30 fps is 59.7 frames, which gives 59.
		return (int)(sec * (float)fps);
	}

	public static int SecToFrame(float sec)
	{
		return (int)(sec * 30.0f);
	}

	public static int SecToFixedFrame(float sec)
	{
		// Inverse of FixedFrameToSec: 1 second with fixedDeltaTime 0.02 gives about 50 steps,
		// truncated.
		return (int)(sec / Time.fixedDeltaTime);
	}

	public virtual void setup()
	{
		// Fetches the map again, for subclasses that set up after the map instance has changed.
		mapCache_ = ServiceLocator<PoliticMap>.Instance;
	}

	public virtual void standby()
	{

	}

	public virtual void updateSyncObj()
	{
			 
	}

	public virtual void receiveCoopEvent( string eventName, int[] param )
	{
	}

	public virtual void damageReaction(int damage, bool isCoreAttack)
	{
	}

	/// <summary>
	/// Each event's table key is turned into a clip name and registered on BodyModel; the returned
	/// handles are kept in animationEventHandle.
	/// </summary>
	protected void setMotionEvents(List<AnimationEventParam> events)
	{
		foreach (AnimationEventParam param in events)
		{
			string ap = bossBase_.AnimationTable.getAnimation(param.name_);
			bossBase_.animationEventHandle.Add(BossAnimationCallback.add(bossBase_.BodyModel, ap, param.time_, param.action_));
		}
	}

	protected void setTargetPoints(List<KeyValuePair<string, PoliticRange>> points )
	{
		foreach (KeyValuePair<string, PoliticRange> keyPair in points)
		{
			// Names not present on the body model are skipped, so a table row may list nodes that
			// only some models have.
			Transform node = bossBase_.findNode(keyPair.Key);
			if (null == node)
			{
				continue;
			}
			// The node's index is the current TargetPoints length, so nodes are numbered in the
			// order they are added. Radius 90 and HpL 200 are placeholders that createBossNode
			// overwrites from the node table for each centre node it finds.
			PoliticMonsterTargetNode setNode	= new PoliticMonsterTargetNode( bossBase_, keyPair.Key, keyPair.Value, bossBase_.TargetManager.TargetPoints.Length);
			setNode.Radius						= 90.0f;
			setNode.HpL							= 200;
			bossBase_.addTargetPoint(setNode);
		}

		PoliticTargetPoint[] targetPoints = bossBase_.TargetManager.TargetPoints;
		if( targetPoints != null )
		{
			// The snapshot covers every target point registered so far, not only the ones added by
			// this call.
			oriRange = new PoliticRange[targetPoints.Length];
			for( int i = 0; i < targetPoints.Length; ++i )
			{
				oriRange[i] = targetPoints[i].Range;
			}
		}
	}

	/// <summary>
	/// Linear search returning the first PoliticMonsterTargetNode with this name; it returns null
	/// when nothing matches or when the boss has no target points.
	/// </summary>
	public PoliticMonsterTargetNode findTargetNode(string nodeName)
	{
		PoliticTargetPoint[] points = bossBase_.getTargetPoints();
		if (points == null)
		{
			return null;
		}

		for (int i = 0; i < points.Length; i++)
		{
			PoliticMonsterTargetNode node = points[i] as PoliticMonsterTargetNode;
			if (node != null && nodeName == node.nodeName_)
			{
				return node;
			}
		}
		return null;
	}

	/// <summary>
	/// Searches every round, not only the current one, so a name that is weak in any round counts.
	/// </summary>
	public bool isNameContainedInWeakList(string nodeName)
	{
		foreach(var list in weakListArray )
		{
			if (list.ContainsValue(nodeName))
			{
				return true;;
			}
		}
		return false;
	}

	protected void connectTargetNode(Material material, params string[] nodeName)
	{
		// A single name cannot form a chain, so fewer than two names does nothing.
		if (nodeName.Length < 2)
		{
			return;
		}

		// Links neighbours in the order given: for A, B, C, node A gets (null, B), B gets (A, C)
		// and C gets (B, null). A name with no node is skipped, and a missing neighbour shows up
		// as a null link. The material, which may be null, is reset on each node found.
		for (int i = 0; i < nodeName.Length; i++)
		{
			PoliticMonsterTargetNode node = findTargetNode(nodeName[i]);
			if (node != null)
			{
				node.resetMaterial(material);
				if (i == 0)
				{
					node.SetNodeChain(null, findTargetNode(nodeName[i + 1]));
				}
				else if (i == nodeName.Length - 1)
				{
					node.SetNodeChain(findTargetNode(nodeName[i - 1]), null);
				}
				else
				{
					node.SetNodeChain(findTargetNode(nodeName[i - 1]), findTargetNode(nodeName[i + 1]));
				}
			}
		}
	}

	protected void connectTargetNode(params string[] nodeName)
	{
		connectTargetNode(null, nodeName);
	}

	/// <summary>
	/// Does nothing when no target node has this name.
	/// </summary>
	protected void setNodeBreakAction(string nodeName, Action<PoliticMonsterTargetNode> act)
	{
		PoliticMonsterTargetNode node = findTargetNode(nodeName);
		if (node != null)
		{
			node.setBreakAction(act);
		}
	}

	private void setMaterialTexture(Material[] material, BossTableAccessor table)
	{
		if (material != null)
		{
			// The boss table's materials and textures arrays are parallel: the texture at index j
			// belongs to the material name at index j.
			ParameterTable.Array materialsName = table.getMaterials(bossBase_.bossName_);
			ParameterTable.Array texturesName = table.getTextures(bossBase_.bossName_);
			
			// テクスチャ指定
			Dictionary<string, Texture2D> texTable = new Dictionary<string, Texture2D>() ;
			for (int i = 0; i < material.Length; i++)
			{
				// The first name contained in the material's name wins. For example, with names
				// ["body", "body_arm"] and textures ["t0", "t1"], a material named "body_arm_mat"
				// matches j = 1 first and gets "t1".
				for (int j = materialsName.Count - 1; j >= 0; j-- )  // 名前が長いもののほうが優先度が高い
				{
					string matName = material[i].name;
					string compName = materialsName[j].ToString();
					if (!matName.Contains(compName)) continue;

					string texName = texturesName[j].ToString();
					Texture2D tex = null ;
					// The cache lasts only for this call, so a texture shared by several materials
					// is loaded once.
					texTable.TryGetValue(texName, out tex) ;
					if (tex == null)
					{
						tex = SceneResources.load<Texture2D>(texName);
						texTable.Add(texName, tex);
					}

					material[i].SetTexture(BOSS_TEXTURE_PATH, tex);
					break;  // とりあえず一回一致したらおしまい
				}
			}
			texTable.Clear() ;
			texTable = null ;
		}
	}

	protected virtual void createBossNode()
	{
		Boss_nodeTableAccessor nodeTable	= Singleton<Boss_nodeTableAccessor>.Instance;
		BossTableAccessor table				= Singleton<BossTableAccessor>.Instance;
		string nodeTablePath						= table.getNodeTable(bossBase_.bossName_);
		Configs configs						= ServiceLocator<Configs>.Instance;
		// A slave boss reads weak table and HP parameters under its parent's boss name, so parent
		// and slaves share one weak order.
		string ownerbossName				= bossBase_.parent_ == null ? bossBase_.bossName_ : bossBase_.parent_.bossName_;
		bool isUsingPhotonQuest             = Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest;
		nodeTable.setup(nodeTablePath);

		string fp							= table.getWeakTable(ownerbossName);
		boss_weakTableAccessor weakListAccessor	= null;
		// With a weak table, each of its rows becomes one round. Without one, a single round is
		// filled from the boss table's per-node parameters.
		if( !string.IsNullOrEmpty(fp) )
		{
			weakListAccessor = Singleton<boss_weakTableAccessor>.Instance;
			weakListAccessor.setup(fp);
			for( int i = 0; i < weakListAccessor.Count; ++i )
			{
				weakListArray.Add(new Dictionary<int, string>());
			}
		}
		else
		{
			weakListArray.Add(new Dictionary<int, string>());
		}

		// ノードネームの登録
		List< KeyValuePair<string, PoliticRange> > list = new List< KeyValuePair<string, PoliticRange> >();

		// First pass: rows are keyed "0", "1" and so on. Rows with node id 0 or below or group
		// above 100 are skipped. An empty material name, or a row with no node names, stops the
		// pass, so rows after it are never read here.
		for (int i = 0; i < nodeTable.Count; i++)
		{
			int nodeId = (int)nodeTable.getNodeId(i.ToString());
			int nodeGroup = (int)nodeTable.getNodeGroup(i.ToString());
			if (nodeId <= 0 || nodeGroup > 100 )
			{
				continue;
			}

			string materialName = nodeTable.getMaterial(i.ToString());
			if (materialName != string.Empty)
			{
				ParameterTable.Array nodeNames = nodeTable.getNodeName(i.ToString());
				PoliticRange range = (PoliticRange)(int)nodeTable.getActivityRange(i.ToString());

				if (nodeNames == null)
				{
					break;
				}

				bool isSetPoint = false;
				// ノードネームの関連付け
				for (int j = 0; j < nodeNames.Count; j++)
				{
					string nodeName = nodeNames[j].ToString();
					
					// findNode returns a Transform, and Unity's implicit bool conversion treats a
					// missing node as false.
					if(bossBase_.findNode(nodeName))
					{
						isSetPoint = true;
						list.Add(new KeyValuePair<string, PoliticRange>(nodeName, range));
					}
				}

				// Only a row with an ordinal and at least one node present on the model becomes a
				// weak point.
				if (nodeTable.getOrdinal(i.ToString()) != string.Empty)
				{
					if (isSetPoint)
					{
						string weakName		= nodeTable.getOrdinal(i.ToString());
						if( weakListAccessor != null )
						{
							for( int j = 0; j < weakListAccessor.Count; ++j )
							{
								// For round j, the weak table gives the row's position in that
								// round, and a negative value means the row is not weak in that
								// round. Dictionary.Add throws if two rows share a position within
								// one round.
								int weakValue = weakListAccessor.getNodeIndex( j.ToString(), weakName );
								if( weakValue >= 0 )
								{
									string paramName	= nodeTable.getCenterNodeName(i.ToString());
									weakListArray[j].Add(weakValue, paramName);
								}
							}
							// Maps the row's node id, floored, to its centre node name, so a raid
							// id from the server can be turned into a node. A duplicate node id
							// throws here.
							weakRaidIdList.Add(Mathf.FloorToInt(nodeTable.getNodeId(i.ToString())), nodeTable.getCenterNodeName(i.ToString())); // レイドIDから検索するための弱点情報
						}
						else
						{
							// Without a weak table, the order comes from the boss parameter
							// labelled with the ordinal, and a negative value leaves the row out.
							float weakValue		= table.getFloatParamByLabel(ownerbossName, weakName);
							if ( 0 <= weakValue)
							{
								string paramName	= nodeTable.getCenterNodeName(i.ToString());
								weakListArray[0].Add(Mathf.FloorToInt(weakValue), paramName);
								weakRaidIdList.Add(Mathf.FloorToInt(nodeTable.getNodeId(i.ToString())), nodeTable.getCenterNodeName(i.ToString())); // レイドIDから検索するための弱点情報
							}
						}
					}
				}
			}
			else
			{
				break;
			}
		}

		// Second pass, over every row key: groups above 200 are matched to map buildings whose
		// BuildingId equals the row's centre node name. Only the first such building per row is
		// registered, keyed by UserBuildingId with the row's node id.
		foreach (string i in nodeTable.Keys)
		{
			int nodeGroup = (int)nodeTable.getNodeGroup(i);
			if (nodeGroup > SpecialNodeGroupStart)
			{
				string setNodeStr = nodeTable.getCenterNodeName(i);
				string hpstr = nodeTable.getHp(i);

				foreach (PoliticBuilding buildng in mapCache_.BuildingManager.Buildings)
				{
					if (buildng.BuildingId == setNodeStr)
					{
						if(WeakBuildingNodeIdList.ContainsKey(buildng.UserBuildingId))
						{
							// 二重登録
							continue;
						}

						// Anti-dragon buildings also take their HP from the boss table, on both
						// the building and its target point, before syncPartner runs.
						if (buildng.IsCategoryAntiDragon || buildng.IsCategoryAntiDragonPump)
						{
							buildng.MaxHpL = (long)table.getParamByLabel( ownerbossName, hpstr );	// 指定した体力を設定
							buildng.getTargetPoint().MaxHpL = buildng.MaxHpL;				// 指定した体力を設定
							buildng.AntiDragon.syncPartner();
						}

						WeakBuildingNodeIdList.Add(buildng.UserBuildingId, Mathf.FloorToInt(nodeTable.getNodeId(i)));
						break;
					}
				}
			}
		}

		// Registers the body nodes collected in the first pass; the chain pass below finds them by
		// name.
		setTargetPoints(list);

		// ノードのチェーン設定
		{
			Material[] material = null;

			// Materials come from the first SkinnedMeshRenderer under BodyModel and are textured
			// before the chain pass matches against their names.
			SkinnedMeshRenderer skinRenderer = bossBase_.BodyModel.GetComponentInChildren<SkinnedMeshRenderer>();
			if (skinRenderer != null)
			{
				material = skinRenderer.materials;
			}

			setMaterialTexture(material, table);

			// Tracks the largest node id seen, including rows that are skipped, up to the row
			// where the pass stops; it sizes the cumulative parts data below.
			int maxIndex = 0;

			for (int i = 0; i < nodeTable.Count; i++)
			{
				int resetNo			= (int)nodeTable.getNodeId( i.ToString() );
				int nodeGroup		= (int)nodeTable.getNodeGroup( i.ToString() );
				maxIndex			= Math.Max(resetNo, maxIndex);

				if( resetNo <= 0 || nodeGroup > 100 )
				{
					continue;
				}

				string materialName	= nodeTable.getMaterial(i.ToString());
				if (materialName != string.Empty)
				{
					// Finds the first material whose name contains the row's material name. That
					// material styles the row's chain, and the row's centre node is configured
					// from the table.
					for( int k = 0; k < material.Length; ++k )
					{
						if( material[k].name.Contains(materialName))
						{
							ParameterTable.Array nodeNames	= nodeTable.getNodeName(i.ToString());
							if (nodeNames == null)
							{
								break;
							}

							object ao					= nodeNames.ToArray(typeof(string));
							connectTargetNode(material[k], (string[])ao);
	
							string paramName			= nodeTable.getCenterNodeName(i.ToString());	// 中心となるパラメータ
							PoliticMonsterTargetNode points	= findTargetNode( paramName );
							if( points == null )
							{
								continue;
							}

							string hpLabel				= nodeTable.getHp(i.ToString());
							// HP comes from the boss parameter named by the row's hp label, and
							// the node starts at full HP.
							points.MaxHpL				= (long)table.getParamByLabel( ownerbossName, hpLabel );
							points.HpL					= points.MaxHpL;
							points.belongParts_			= i.ToString();		// どこの部位に属しているか
							points.setRaidNodeId((byte)nodeTable.getNodeId(i.ToString()));

							// Damage to the part is turned off when the config's
							// ForceOneBossDamageRate is nonzero during a Photon quest; otherwise
							// the row's own rate applies.
							if( configs.ForceOneBossDamageRate != 0 && isUsingPhotonQuest != false)
							{
								points.SetDamageRate(0);
							}
							else
							{
								points.SetDamageRate(nodeTable.getDamageRate(i.ToString()));
							}
							points.Radius				= nodeTable.getRadius(i.ToString());
							points.Range				= (PoliticRange)(int)nodeTable.getActivityRange(i.ToString());
							points.IsTransmitDamage_    = nodeTable.getIsTransmit(i.ToString());
							points.IsBreakable_			= nodeTable.getIsBreakable(i.ToString());
							points.setBrokenMotion(nodeTable.getBrokenMotion(i.ToString()));

							ParameterTable.Array arrayd	= nodeTable.getDamageClr(i.ToString());
							ParameterTable.Array arrayw	= nodeTable.getWeakClr(i.ToString());
							// Table colours are stored as doubles and cast to bytes, with alpha
							// fixed at 255.
							points.setDamageClr( new Color32((byte)((double)arrayd[0]), (byte)((double)arrayd[1]), (byte)((double)arrayd[2]), 255),
												 new Color32((byte)((double)arrayw[0]), (byte)((double)arrayw[1]), (byte)((double)arrayw[2]), 255));
							points.IsWeak				= false;

							string ordinal				= nodeTable.getOrdinal(i.ToString());		// 弱点状態設定秒数
							// A weak node whose order is 0 in the first round becomes the weak
							// point at once, through setWeakPoint(), which reads
							// WeakList[weakIndex], and the boss's zoom count is reset to 0.
							if (ordinal != string.Empty)
							{
								int weakOrder = 0;
								if( weakListAccessor != null )
								{
									weakOrder = weakListAccessor.getNodeIndex( "0", ordinal );
								}
								else
								{
									weakOrder = Mathf.FloorToInt(table.getFloatParamByLabel( ownerbossName, ordinal ));
								}
								
								if( weakOrder == 0 )
								{
									setWeakPoint();
									bossBase_.zoomCnt = 0;
								}
							}
							// Continues from the matched material and adds every further material
							// whose name contains the row's material name to this node; the break
							// that follows ends the material scan for this row.
							for (; k < material.Length; ++k)
							{
								if( material[k].name.Contains(materialName) )
								{
									points.addMaterial(material[k]);
								}
							}
							points.weakEffect = nodeTable.getWeakEffect( i.ToString() );
							points.setNodeChainParam();
							break;
						}
					}
				}
				else
				{
					break;
				}
			}

			// すでにPhoton部屋を使用しているなら累積の作成
			if (isUsingPhotonQuest)
			{
				NestPhotonManager photonMan = ServiceLocator<NestPhotonManager>.InstanceOrNull;
				if (photonMan != null)
				{
					// One cumulative slot per node id from 0 up to the largest: ids up to 12 give
					// 13 slots.
					photonMan.LocalRoomData.createCumulativeBossParts((maxIndex + 1));
				}
			}

			// The root target point is the node named by the boss's core node; it is null when
			// that name is not a target node.
			bossBase_.setRootTargetPoint(findTargetNode(bossBase_.coreNode_));
		}
	}


	/// <summary>
	/// Zoom at the moment of the last focus that also set a zoom count, so it can be restored
	/// later.
	/// </summary>
	public float oriZoom { get; private set;}

	public void setCameraFocus(Vector3 pos, float zoom, int zoomCnt, bool isSmooth = true)
	{
		Vector2 focusPos = Vector2.zero;
		// The point is projected to ground height 0, and its x and z become the camera's 2D focus
		// coordinates.
		Vector3 workPos = PoliticUtil.toGroundPos(pos, 0.0f);
		focusPos.x = workPos.x;
		focusPos.y = workPos.z;

		oriZoom = mapCache_.MapCamera.ZoomAmount;
		// Stores the zoom count on the boss before focusing; the three-argument overload below
		// stores neither this nor oriZoom.
		bossBase_.zoomCnt = zoomCnt;
		mapCache_.MapCamera.focusXZ(focusPos, zoom, isSmooth);
	}

	public void setCameraFocus(Vector3 pos)
	{
		// Uses the fields zoomRes_ and zoomCnt_ (700 and 120 unless changed) with smooth movement.
		setCameraFocus(pos, zoomRes_, zoomCnt_);
	}

	/// <summary>
	/// Moves the camera only, and its default is a jump, not a smooth move.
	/// </summary>
	public void setCameraFocus(Vector3 pos, float zoom, bool isSmooth = false)
	{
		Vector2 focusPos = Vector2.zero;
		Vector3 workPos = PoliticUtil.toGroundPos(pos, 0.0f);
		focusPos.x = workPos.x;
		focusPos.y = workPos.z;

		mapCache_.MapCamera.focusXZ(focusPos, zoom, isSmooth);
	}

	public bool IsBroken
	{
		get { return isBroken_; }
	}

	/// <summary>
	/// Runs only when the current weak point or the behaviour has a broken motion. What plays is
	/// the behaviour's brokenMotion, or the node's motion when the behaviour has none.
	/// </summary>
	public virtual IEnumerator onBrokenWeakPoint()
	{
		if ((nowWeak != null && nowWeak.brokenMotion_ != string.Empty) ||
			(brokenMotion != string.Empty) )
		{
			// The chosen motion runs through e_, so onEnd can finish it if this coroutine is
			// dropped part way through.
			e_ = onMotionWait(brokenMotion != string.Empty ? brokenMotion : nowWeak.brokenMotion_);
			while (e_.MoveNext())
			{
				yield return null;
			}
		}
	}

	public virtual void playBreakMotion()
	{
		
	}

	protected bool removeWeakPointInternal()
	{
		// Returns false when there is no weak point. Otherwise it clears both flags, refreshes the
		// chain state and returns true, but nowWeak keeps pointing at the old node.
		if (nowWeak == null)
		{
			return false;
		}

		nowWeak.IsWeak			= false;
		nowWeak.CurrentWeak		= false;
		nowWeak.setNodeChainParam();

		// The "out" weak motion plays only once the clan battle has started.
		if (PoliticBrains.ClanGate.isStartBattle())
		{
			bossBase_.playWeakMotion("out", 0.0f);
		}
		return true;
	}

	public virtual void removeWeakPoint()
	{
		removeWeakPointInternal();
 
	}

	public virtual void setWeakPoint()
	{
		// Uses the node named at weakIndex in the current round; setWeakPoint(node) does nothing
		// when no target node has that name.
		var node = findTargetNode(WeakList[weakIndex]);
		setWeakPoint(node);
	}

	protected virtual void setWeakPoint(PoliticMonsterTargetNode nextWeak)
	{
		if (nextWeak != null)
		{
			// HP is refilled and the break callback attached even when the early return below is
			// taken.
			nextWeak.HpL					= nextWeak.MaxHpL;
			nextWeak.setBreakAction(breakWeakPoint_);
			if (nowWeak != null)
			{
				// A node with the same raid parts id as the current weak point is not swapped in,
				// so nowWeak and its flags stay as they are.
				if (nowWeak.RaidPartsId == nextWeak.RaidPartsId)
				{
					// フィールドに登録されているノードのほうが再配置されていた
					// クエスト入った時から重複してNodeIdが登録 == サーバから帰ってくるNodeIdが重複しているパターン
					return;
				}
				removeWeakPoint();
			}
			// Both IsWeak and CurrentWeak are set before the chain state is refreshed, so the
			// chain reflects the new weak point.
			nowWeak = nextWeak;
			nowWeak.IsWeak      = true;
            nowWeak.CurrentWeak = true;
			nextWeak.setNodeChainParam();

			// The effect plays only for nodes with a weak effect and only after the battle has
			// started.
			if (nextWeak.weakEffect != null)
			{
				if (PoliticBrains.ClanGate.isStartBattle())
				{
					mapCache_.EffectPlayer.play("eff_te01_0003", nextWeak.WorldPosition, Quaternion.identity, null, Side.Type.None, null);
				}
			}
		}
	}

	public virtual void setNextWeakPoint()
	{
		// Steps through the round in key order and assumes keys 0 to Count-1. For example, with 3
		// entries, weakIndex 2 becomes 3 and wraps to 0, and the next round starts. The last round
		// repeats because weakRound stops at its final index.
		weakIndex++;
		if (weakIndex >= WeakList.Count)
		{
			weakIndex = 0;
			if (weakRound < weakListArray.Count - 1)
			{
				weakRound++;
			}
		}
		setWeakPoint();
	}

	public virtual void setNextWeakPoint(int index)
	{
		// Asking for the current index does nothing, so the weak point is not reset.
		if (weakIndex == index)
		{
			return;
		}

		weakIndex = index;
		Mathf.Clamp(weakIndex, 0, WeakList.Count - 1);
		setWeakPoint();
	}

    public virtual void setNextWeakPointByRaidID(byte raidId)
    {
        // Finds the node whose raid parts id matches and moves weakIndex to the key whose name
        // equals the weak name stored for that raid id. That lookup throws when the raid id was
        // never registered. If no key matches, weakIndex is left as it was.
        PoliticTargetPoint[] points = bossBase_.TargetManager.TargetPoints;
        if (points == null)
        {
            return;
        }

        for (int i = 0; i < points.Length; i++)
        {
            PoliticMonsterTargetNode node = points[i] as PoliticMonsterTargetNode;
            if (node != null && node.RaidPartsId == raidId )
            {
                // サーバから渡された弱点の位置を参照する
                foreach (int isIndex in WeakList.Keys)
                {
                    if (WeakList[isIndex] == weakRaidIdList[raidId])
                    {
                        weakIndex = isIndex;
                        break;
                    }
                }

                setWeakPoint(node);
                break;
            }
        }

    }

    /// <summary>
    /// The last raid id array passed to setWeakPoint(byte[], bool).
    /// </summary>
    protected byte[] BeforeRaidIds { get; set; }

    public virtual void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
	{
		if(nodeIds == null || nodeIds.Length <= 0)
		{
			return;
		}

		if (weakRaidIdList == null || weakRaidIdList.Count <= 0)
		{
			return; // 弱点ではない部位のため関係無し
		}

		BeforeRaidIds = nodeIds;
		int nodeId = nodeIds[0]; //複数を引数で受け取って処理に利用していないので、引数を複数個受け取る必要がない
		PoliticMonsterTargetNode node = null;
		string name = string.Empty;

		var raidid = nodeId;
		photonRaidId = raidid;
		// An unknown raid id leaves node null; actWeakReaction then changes nothing, because
		// setWeakPoint(null) does nothing.
		if (weakRaidIdList.TryGetValue(raidid, out name))
		{
			node = findTargetNode(name);
		}

		actWeakReaction(node, null, isDefeatNow);
		// 弱点と判定したらnodeをnowWeakに設定する
	}

	public virtual void actWeakReaction(PoliticMonsterTargetNode node, PoliticMonsterTargetNode parentNode, bool isDefeatNow)
	{
		// Switches only when the boss is not broken and the node differs from the current one. The
		// old node plays its break action only after the battle has started and only when both
		// nodes exist. weakIndex then follows the new node's name within the current round.
		if( !(isBroken_)  && nowWeak != node)
		{
			if (PoliticBrains.ClanGate.isStartBattle() && nowWeak != null && node != null)
			{
				nowWeak.playBreakAction();
			}
			setWeakPoint(node);
			if (node != null)
			{
				foreach (int index in WeakList.Keys)
				{
					if (WeakList[index] == node.nodeName_)
					{
						weakIndex = index;
						break;
					}
				}
			}
		}
		else if (nowWeak != null)
		{
			// When broken, or when the same node is reported again, the current weak point keeps
			// its flags set, which undoes any clearing done in between.
			nowWeak.CurrentWeak = true;
			nowWeak.IsWeak = true;
		}
	}

	public virtual IEnumerator onFirstContact()
	{
		yield break;
	}

	public virtual IEnumerator actionInEpisode()
	{
		yield break;
	}

	public void tutorialWeakFocus()
	{
		// Shows the weak point on this boss if it has one. Otherwise, if the first slave has one,
		// it turns on the slave's display and plays that slave's intro weak motion.
		bossBase_.isDispWeak_ = true;
		if (bossBase_.BossBehavior.nowWeak != null)
		{
			bossBase_.playWeakMotion("in_init", 0.0f);
		}
		else if (bossBase_.slave_.Count > 0 && bossBase_.slave_[0].BossBehavior.nowWeak != null)
		{
			bossBase_.slave_[0].isDispWeak_ = true;
			bossBase_.slave_[0].playWeakMotion("in_init", 0.0f);
		}
	}

	protected Vector3 getForwardOffsetPosition(float range)
	{
		// For example, a boss at the origin facing +z with range 50 gives (0, 0, 50).
		Vector3 p = bossBase_.Position + bossBase_.transform.forward * range;
		return p;
	}

	protected Vector3 getForwardOffsetPosition(string node, float range)
	{
		// findNode must find the node, because its position is read with no null check.
		Vector3 p = bossBase_.findNode(node).position + bossBase_.transform.forward * range;
		return p;
	}

	protected Vector3 getForwardOffsetPosition(Vector3 offset, float range)
	{
		Vector3 p = offset + bossBase_.transform.forward * range;
		return p;
	}

	protected Vector3 getForwardOffsetPosition(Vector3 offset, Quaternion angle, float range)
	{
		// The boss's forward is rotated by angle first, so the offset can point to the side or
		// backward.
		Vector3 forward = angle * bossBase_.transform.forward;
		Vector3 p = offset + forward * range;
		return p;
	}

	protected Vector2 findTarget()
	{
		// Builds a fresh density map of living enemies in grid cells and returns its densest cell.
		// It returns NullTarget when no enemy is listed or all are dead or on the boss's own side.
		List<PoliticMonster> monsters = mapCache_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		mapDistribution_.reset();

		PoliticField field = mapCache_.Field;
		PoliticBuildingGrid mainGrid = field.MainGrid;

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		int activeCount = 0;
		foreach (PoliticMonster m in monsters)
		{
			if (bossBase_.SideType == m.SideType || m.IsDead)
			{
				continue;
			}
			Vector2 target = mainGrid.getWorldToGridPosition(m.Position);
			mapDistribution_.append((int)target.x, (int)target.y, 1.0f);
			activeCount++;
		}

		if (activeCount == 0)
		{
			return NullTarget;
		}

		return mapDistribution_.TopDensitysPosition;
	}

	protected Vector2 findTargetMonster()
	{
		PoliticMap politicMap								= ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> monsters						= politicMap.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		PoliticField field									= politicMap.Field;
		PoliticBuildingGrid mainGrid						= field.MainGrid;

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		// Picks enemies at random and draws again while the pick is on the boss's own side or
		// dead, giving up after 100 extra draws.
		int idx												= bossBase_.brain_.Random.Range(0, monsters.Count - 1);
		PoliticMonster p									= monsters[idx];

		//自分で自分を攻撃しないようにするために、再度抽選
		int recycleNum										= 0;
		while ((p.SideType == bossBase_.SideType) || p.IsDead)
		{
			idx												= bossBase_.brain_.Random.Range(0, monsters.Count - 1);
			p												= monsters[idx];
			recycleNum++;	//無限ループストッパー
			if( recycleNum > 100 )
			{
				return NullTarget;
			}
		}

		return mainGrid.getWorldToGridPosition(p.Position);
	}

	//兄貴専用：赤方のプレイヤーたちの中心位置から目標位置を出す
	protected Vector2 findTargetByDest()
	{
		PoliticMap politicMap								= ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> monsters						= politicMap.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		// Offsets are summed relative to the boss and the boss position is added back after
		// averaging.
		Vector3 center								=  Vector3.zero;
		int liveCount								= 0;
		for (int i = 0; i < monsters.Count; ++i)
		{
			if (!(monsters[i].IsDead))
			{
				center += (monsters[i].Position - bossBase_.Position);
				liveCount++;
			}
		}
		// Divides by the live unit count, so dead units do not pull the result toward the boss.
		// Example: two live units at offsets (10,0,0) and (0,0,10) plus one dead unit give
		// (10,0,10)/2 = (5,0,5) from the boss. A list of only dead units gives the boss's own
		// position.
		center                                      = center / Mathf.Max(liveCount, 1);
		center                                      += bossBase_.Position;

		return politicMap.Field.MainGrid.getWorldToGridPosition(center);
	}

	protected static Vector2 findNearTargetMonster( Side.Type targetSide, Vector3 position)
	{
		PoliticMap politicMap                               = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> monsters                       = politicMap.MonsterManager.getMonstersOf(targetSide);

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		// Compares squared distances, which gives the same order as distances. p stays
		// Vector3.zero until a live unit is taken, and zero at the end means no pick.
		float minal													= float.MaxValue;
		Vector3 p													= Vector3.zero;
		for (int i = 0; i < monsters.Count; ++i)
		{
			float val										= (monsters[i].Position - position).sqrMagnitude;
			if (!(monsters[i].IsDead))
			{
				if (p == Vector3.zero || minal > val)
				{
					p										= monsters[i].Position;
					minal									= val;
				}
			}
		}

		if ( p == Vector3.zero )
		{
			return NullTarget;
		}

		return politicMap.Field.MainGrid.getWorldToGridPosition(p);
	}





	protected Vector2 findNearTargetMonster()
	{
		// Searches the side opposite the boss, measured from the boss's own position.
		return findNearTargetMonster( Side.getOpposite(bossBase_.SideType), bossBase_.Position );
	}

	protected Vector2 findFarTargetMonster()
	{
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> monsters = politicMap.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		// Vector3.zero means "nothing picked yet" here, and it is still the value returned as
		// NullTarget when no live unit is found.
		Vector3 p = Vector3.zero;
		for (int i = 0; i < monsters.Count; ++i)
		{
			if (!(monsters[i].IsDead))
			{
				// Keeps the first live unit, or any unit farther from the boss than the stored
				// unit. Both lengths are measured from the boss.
				if (!(p == Vector3.zero) && !((p - bossBase_.Position).magnitude < (monsters[i].Position - bossBase_.Position).magnitude))
				{
				}
				else
				{
					p = monsters[i].Position;
				}
			}
		}

		if (p == Vector3.zero)
		{
			return NullTarget;
		}

		return politicMap.Field.MainGrid.getWorldToGridPosition(p);
	}

	protected Vector2 findFarRangeMonster(float attackRange)
	{
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> monsters = politicMap.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

		if (monsters.Count == 0)
		{
			return NullTarget;
		}

		Vector3 p = Vector3.zero;
		for (int i = 0; i < monsters.Count; ++i)
		{
			// Skips dead units and units whose ShotFar is at most attackRange scaled by
			// 30.173178f. Among the rest, a comparison of the stored position's origin length
			// with the boss distance picks one. With no candidate, p stays zero and NullTarget
			// is returned.
			if(monsters[i].IsDead || monsters[i].attackAbility_.ShotFar <= attackRange * 30.173178f )
			{
				continue;
			}

			if (p.magnitude < (monsters[i].Position - bossBase_.Position).magnitude)
			{
				p = monsters[i].Position;
			}
		}

		if (p == Vector3.zero)
		{
			return NullTarget;
		}

		return politicMap.Field.MainGrid.getWorldToGridPosition(p);
	}



	protected DamageParameter createAttackEffectParam(string effectName)
	{
		float nock = 0;
		float force = 0;
		float critical = 0;
		int attack = 0;

		// The effect's own values are read before the copy, and they are then used as percentage
		// bonuses on the copied parameters.
		DamageParameter dp = DamageParameter.createFromEffect(effectName);

		force = dp.attack_.nockbackForce_;    // 攻撃本体の値
		nock = dp.attack_.nockbackRatio_;		// 攻撃本体の値
		critical = dp.attack_.critical_;		// 攻撃本体の値
		attack = dp.attack_.attack_;			// 攻撃本体の値

		bossBase_.DamageParameter.copy(dp);
		// Integer arithmetic: if dp.attack_.attack_ is 200 here and the effect's attack is 20,
		// this gives 200 * 120 / 100 = 240, and the subtraction below brings it to 220.
		dp.attack_.attack_ = dp.attack_.attack_ * (attack + 100) / 100;
		// Float multipliers: a force bonus of 25 scales the knockback force by 1.25; ratio and
		// critical scale the same way.
		dp.attack_.nockbackForce_ = dp.attack_.nockbackForce_ * (1.0f + (force * 0.01f));
		dp.attack_.nockbackRatio_ = dp.attack_.nockbackRatio_ * (1.0f + (nock * 0.01f));
		dp.attack_.critical_ = dp.attack_.critical_ * (1.0f + (critical * 0.01f));
		dp.base_.range_ = 3;	// 基準を設定値から3に設定しなおす
		// Hits from this effect are credited to the boss's side.
		dp.event_.attackerSide_ = bossBase_.SideType;
		dp.attack_.attack_ = dp.attack_.attack_ - attack;
		return dp;
	}

	protected void createAttackEffect()
	{
		BossTableAccessor bosstable = Singleton<BossTableAccessor>.Instance;
		Boss_AtkEffectTableAccessor effectTable = Singleton<Boss_AtkEffectTableAccessor>.Instance;
		string fp = bosstable.getEffectTable(bossBase_.bossName_);
		effectTable.setup(fp);

		// Rows are read as "0", "1" and so on until one has an empty motion. A motion listed twice
		// throws in Dictionary.Add.
		int i = 0;
		while (true)
		{
			string motion = effectTable.getMotion(i.ToString());
			if (motion != string.Empty)
			{
				AttackEffectParam param = new AttackEffectParam(motion,
					effectTable.getEffectId(i.ToString()),
					effectTable.getSoundId(i.ToString()),
					createAttackEffectParam(effectTable.getEffectId(i.ToString())));
				atkEffectList.Add(motion, param);
			}
			else
			{
				break;
			}
			i++;
		}
	}

	protected PoliticEffectBody playAttackEffect(string motionName, Vector3 pos, Vector3 targetPos, Action callback = null)
	{
		// An empty effect id plays no effect and an empty sound id plays no sound; with no effect,
		// null is returned.
		AttackEffectParam param = atkEffectList[motionName];
		PoliticEffectBody el = null;
		if (param.effectId_ != string.Empty)
		{
			PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
			el = politicMap.EffectPlayer.play(param.effectId_, pos, Quaternion.identity, targetPos, param.dp_, callback);
		}
		if (param.soundId_ != string.Empty)
		{
			SoundPlayer se = ServiceLocator<SoundPlayer>.Instance;
			// This overload plays its sound with sePlaySolo, while the target overload below uses
			// sePlay.
			se.sePlaySolo(param.soundId_);
		}
		return el;
	}

	protected PoliticEffectBody playAttackEffect(string motionName, Vector3 pos, IPoliticTarget target, int id, Action callback)
	{
		AttackEffectParam param = atkEffectList[motionName];
		PoliticEffectBody el = null;
		if (param.effectId_ != string.Empty)
		{
			PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
			el = politicMap.EffectPlayer.play(param.effectId_, pos, Quaternion.identity, target, id, param.dp_, callback);
		}
		if (param.soundId_ != string.Empty)
		{
			SoundPlayer se = ServiceLocator<SoundPlayer>.Instance;
			se.sePlay(param.soundId_);
		}

		return el;
	}

	protected PoliticEffectBody playAttackEffect(string motionName, Vector3 pos, Action callback)
	{
		// The effect starts and aims at the same point.
		return playAttackEffect(motionName, pos, pos, callback);
	}

	protected PoliticEffectBody playAttackEffect(string motionName, Vector3 pos)
	{
		return playAttackEffect(motionName, pos, pos, null);
	}

	protected class AttackEffectParam
	{
		public string motionName_;
		public string effectId_;
		public string soundId_;
		public DamageParameter dp_;

		public AttackEffectParam()
		{
			motionName_ = string.Empty;
			effectId_ = string.Empty;
			soundId_ = string.Empty;
			dp_ = null;
		}

		public AttackEffectParam(string motion, string efId, string seId, DamageParameter dp)
		{
			motionName_ = motion;
			effectId_ = efId;
			soundId_ = seId;
			dp_ = dp;
		}
	}

	protected IEnumerator waitFrame(int frame)
	{
		// A count of 0 or below finishes without yielding; 3 yields three frames.
		for(int count = 0; count < frame; ++count )
		{
			yield return null;
		}
	}

	protected IEnumerator waitSec(float sec)
	{
		// Counts simulated time in fixedDeltaTime steps, one per yield; realtimeSinceStartup is
		// only the base. 1 second with a step of 0.02 takes about 50 yields, however much real
		// time passes.
		float started   = Time.realtimeSinceStartup;
		float end       = started + sec;

		while (started < end)
		{
			started += Time.fixedDeltaTime;
			yield return null;
		}
	}

	protected IEnumerator onSearch(float sec)
	{
		string animationName = "search";
		// The search motion is started once; the loop then waits sec between searches until
		// findTarget returns a cell that the grid accepts.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid gridMap = map.Field.MainGrid;

		while (true)
		{
			IEnumerator e = waitSec(sec);
			while (e.MoveNext())
			{
				yield return null;
			}

			Vector2 target = findTarget();
			if (gridMap.isInside(target))
			{
				targetPosition_ = target;
				bossBase_.TargetPosition = target;
				break;
			}
		}
	}

	protected bool searchByGrid(Vector3 src, int searchRange, bool setTarget)
	{
		PoliticMap map				= ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid gridMap	= map.Field.MainGrid;

		// Searches from src in grid space. With setTarget, even a NullTarget result is stored. A
		// target (10, 10) against a position (13, 14) is 5 cells away, so a range of 5 returns
		// true.
		Vector2 target	= findTarget();
		Vector2 pos		= gridMap.getWorldToGridPosition(src);
		if (setTarget)
		{
			targetPosition_				= target;
			bossBase_.TargetPosition	= target;
		}

		if ((target - pos).magnitude <= searchRange)
		{
			return true;
		}
		return false;
	}

	protected bool searchByGrid(int searchRange, bool setTarget)
	{
		return searchByGrid(bossBase_.Position, searchRange, setTarget);
	}

	protected bool searchByGrid(Vector3 src, Vector2 target, int searchRange, bool setTarget)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid gridMap = map.Field.MainGrid;
		// Same distance test, with a given target in place of findTarget's result.
		Vector2 pos = gridMap.getWorldToGridPosition(src);
		if (setTarget)
		{
			targetPosition_ = target;
			bossBase_.TargetPosition = target;
		}

		if ((target - pos).magnitude <= searchRange)
		{
			return true;
		}

		return false;
	}

	protected bool searchByGrid(Vector2 target, int searchRange, bool setTarget)
	{
		return searchByGrid(bossBase_.Position, target, searchRange, setTarget);
	}

	protected IEnumerator onLookAt(string animeL, string animeR)
	{
		Vector3 selfPos = bossBase_.Position;
		// The grid target is turned into world space so the direction is a world vector.
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

		Vector3 direction = Vector3.Normalize(targetPos - selfPos);
		return onLookAt(animeL, animeR, direction);
	}

	protected IEnumerator onLookAt(string animeL, string animeR, Vector3 direction)
	{
		Quaternion selfRot = bossBase_.Rotation;
		Quaternion targetRot = Quaternion.LookRotation(direction);
		Vector3 diffRotation = PoliticUtil.deltaAngle(selfRot.eulerAngles, targetRot.eulerAngles);

		// A negative yaw difference picks the left animation. A table speed of 0 falls back to 10.
		// If the boss already faces the direction, no animation plays; otherwise the animation is
		// replayed each frame until the rotation reports done.
		string animationName = (diffRotation.y < 0.0f) ? animeL : animeR;
		float speed = bossBase_.AnimationTable.getSpeed(animationName);
		if (speed == 0.0f)
		{
			speed = 10.0f;
		}
		if (bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield break;
		}
		else
		{
			bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		}

		while (!bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
			yield return null;
		}
	}

	/// <summary>
	/// Same as the two-name overload; anim[0] is the left turn and anim[1] the right turn, so at
	/// least two names are required.
	/// </summary>
	protected IEnumerator onLookAt(params string[] anim)
	{
		Vector3 selfPos = bossBase_.Position;
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

		Vector3 direction = Vector3.Normalize(targetPos - selfPos);
		Quaternion selfRot = bossBase_.Rotation;
		Quaternion targetRot = Quaternion.LookRotation(direction);
		Vector3 diffRotation = PoliticUtil.deltaAngle(selfRot.eulerAngles, targetRot.eulerAngles);

		string animationName = (diffRotation.y < 0.0f) ? anim[0] : anim[1];
		float speed = bossBase_.AnimationTable.getSpeed(animationName);
		if (speed == 0.0f)
		{
			speed = 10.0f;
		}

		if (bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield break;
		}
		else
		{
			bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		}

		while (!bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
			yield return null;
		}
	}

	protected IEnumerator onLookAt()
	{
		// Default left and right turn animations.
		return onLookAt("rotation_l", "rotation_r");
	}

	protected IEnumerator onLookAtOneLoop(params string[] anim)
	{
		if (anim.Length == 0)
		{
			yield break;
		}

		// Layout is [start L, start R, loop L, loop R, end L, end R]. A single name is padded to
		// two by repeating it.
		string[] animations= anim;
		const int animMinLength = 2;
		if (anim.Length < animMinLength)
		{
			animations = new string[animMinLength];

			for (int i = 0; i < animMinLength; i++)
			{
				if (i < anim.Length)
				{
					animations[i]= anim[i];
				}
				else
				{
					animations[i] = anim[0];
				}
			}
		}

		Vector3 selfPos = bossBase_.Position;
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

		Vector3 direction = Vector3.Normalize(targetPos - selfPos);
		Quaternion selfRot = bossBase_.Rotation;
		Quaternion targetRot = Quaternion.LookRotation(direction);
		Vector3 diffRotation = PoliticUtil.deltaAngle(selfRot.eulerAngles, targetRot.eulerAngles);

		bool isLeft = (diffRotation.y < 0.0f);
		int animIndex = isLeft ? 0 : 1;
		string animationName = animations[animIndex];
		animIndex += animMinLength;
		string rotAnimationName = animations[animIndex];

		float timescale = Mathf.Max(1, bossBase_.TimeScale * bossBase_.AnimationTable.getSpeed(rotAnimationName));
		// The turn spread over one clip length: 90 degrees at timescale 1 with a clip of 1.5 gives
		// a speed of 60. Timescale is at least 1.
		float speed = (Mathf.Abs(diffRotation.y) * timescale) / bossBase_.AnimationController.getAnimLength(rotAnimationName);

		if (bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield break;
		}

		e_ = onMotionWait(animationName);
		while (e_.MoveNext())
		{
			// Yields the inner enumerator itself each step rather than null.
			yield return e_;
		}

		bossBase_.AnimationController.play(rotAnimationName, bossBase_.TimeScale);
		while (!bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield return null;
		}

		animIndex += animMinLength;
		animationName = animations[animIndex];

		e_ = onMotionWait(animationName);
		while (e_.MoveNext())
		{
			yield return e_;
		}
	}

	// 0.5回転が含まれているかも考慮するかどうか　true＝ 含む
	protected IEnumerator onLookAtOneLoop(bool containsHalTurn, params string[] anim)
	{
		if (anim.Length == 0)
		{
			yield break;
		}

		string[] animations = anim;
		// With a half turn, entries come in groups of three, [L, R, half], and a yaw difference of
		// 160 degrees or more uses the half-turn slot.
		int animMinLength = containsHalTurn ? 3 : 2;
		if (anim.Length < animMinLength)
		{
			animations = new string[animMinLength];

			for (int i = 0; i < animMinLength; i++)
			{
				if (i < anim.Length)
				{
					animations[i]= anim[i];
				}
				else
				{
					animations[i] = anim[0];
				}
			}
		}

		Vector3 selfPos = bossBase_.Position;
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

		Vector3 direction = Vector3.Normalize(targetPos - selfPos);
		Quaternion selfRot = bossBase_.Rotation;
		Quaternion targetRot = Quaternion.LookRotation(direction);
		Vector3 diffRotation = PoliticUtil.deltaAngle(selfRot.eulerAngles, targetRot.eulerAngles);

		bool isLeft = (diffRotation.y < 0.0f);
		int animIndex = isLeft ? 0 : 1;

		if (containsHalTurn == true)
		{
			// 0.5回転以上ならば
			if (Mathf.Abs(diffRotation.y) >= 160.0f)
			{
				// hal turnを登録している場所から引く
				animIndex = 2;
			}
		}

		string animationName = animations[animIndex];

		float timescale = Mathf.Max(1, bossBase_.TimeScale * bossBase_.AnimationTable.getSpeed(animationName));
		float speed = (Mathf.Abs(diffRotation.y) * timescale) / bossBase_.AnimationController.getAnimLength(animationName);

		if (bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield break;
		}

		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
 
		while (!bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield return null;
		}

		// After turning, plays the later group entries at the same slot. For example, six entries
		// with the half turn off and a right turn play index 1, then 3, then 5.
		while (animations.Length  > (animIndex + animMinLength))
		{
			animIndex += animMinLength;
			animationName = animations[animIndex];

			e_ = onMotionWait(animationName);
			while (e_.MoveNext())
			{
				yield return e_;
			}
		}
	}

	// 指定したノードの正面に向かって移動
	protected IEnumerator onMove1(float range, string animationName, float speed)
	{
		// Converts the grid target to world space before moving.
		Vector3 targetPosition = bossBase_.getGrid2WorldPosition(targetPosition_);

		return onMove1(targetPosition, range, animationName, speed);
	}

	protected IEnumerator onMove1(Vector3 targetPosition, float range, string animationName, float speed)
	{
		// Moves straight toward the target and stops range short of it. For example, a distance of
		// 500 and range 100 give a length of 400; at speed 200 that is 2 seconds, or about 100
		// fixed steps of 0.02. A length under 1 or a speed of 0 ends at once, and no rotation is
		// done.
		Vector3 selfPos = bossBase_.Position;
		Vector3 vec = targetPosition - selfPos;
		float length = vec.magnitude - range;
		if (length < 1.0f)
		{
			yield break;
		}
		vec.Normalize();
		Vector3 targetPos = selfPos + vec * length;

		if (speed == 0.0f)
		{
			yield break;
		}
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		float sec = length / speed;
		float ratio = 0.0f;
		float time = 0.0f;
		while (ratio < 1.0f)
		{
			ratio = Mathf.Min(time / sec, 1.0f);
			bossBase_.Position = Vector3.Lerp(selfPos, targetPos, ratio);
			time += Time.fixedDeltaTime;
			yield return null;
		}
	}

	protected IEnumerator onMove1(Vector3 targetPosition, float range, string animationName)
	{
		// Speed comes from the animation table entry for the motion.
		return onMove1(targetPosition, range, animationName, bossBase_.AnimationTable.getSpeed(animationName));
	}

	protected IEnumerator onMove1(float range, string animationName)
	{
		return onMove1(range, animationName, bossBase_.AnimationTable.getSpeed(animationName));
	}

	protected IEnumerator onMove1(float range)
	{
		// Uses the "move1" motion at its table speed.
		return onMove1(range, "move1", bossBase_.AnimationTable.getSpeed("move1"));
	}

	public virtual IEnumerator onDebugIdle(string animationName)
	{
		// Never ends: the motion wait is advanced by hand each frame, and the coroutine yields
		// true.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		IEnumerator e = onMotionWait(animationName);
		
		while ( true )
		{
			e.MoveNext();
			yield return true;
		}
	}

	public virtual IEnumerator onDebugIdle()
	{
		bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
		IEnumerator e = onMotionWait("idle");

		while (true)
		{
 			e.MoveNext();
			yield return true;
		}
	}

	public virtual IEnumerator onIdle(string animationName)
	{
		// Plays the motion once and then yields forever; the caller must stop it.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		while (true)
		{
			yield return null;
		}
	}

	public virtual IEnumerator onIdle()
	{
		return onIdle("idle");
	}

	public virtual IEnumerator onDead()
	{
		string animationName = "dead";
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

		// Collision is removed in the same frame the dead motion starts.
		bossBase_.deleteCollision();

		yield return null;
	}

	public IEnumerator onDeadDebug()
	{

		// Keeps stepping onDead forever so the dead state holds for debugging.
		IEnumerator e = onDead();
		while (true)
		{
			e.MoveNext();
			yield return null;
		}

	}

	public virtual IEnumerator onEnd()
	{
		// Finishes the shared motion coroutine first, then holds the end idle motion ("idle"
		// unless changed) forever.
		if (e_ != null)
		{
			while (e_.MoveNext())
			{
				yield return null;
			}
		}

		bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

		while (true)
		{
			yield return null;
		}
	}

	public virtual IEnumerator onWait(float sec)
	{
		string animationName = "idle";
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		// Plays idle for sec of simulated time, counted by waitSec.
		IEnumerator e = waitSec(sec);
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	public virtual IEnumerator onWait(string animationName, float sec)
	{
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		IEnumerator e = waitSec(sec);
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	public virtual IEnumerator onMotionWait(string animationName)
	{
		bool isFinish = false;
		// Completes only when the animation controller calls the finish callback; if it never
		// does, this waits forever.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, delegate() { isFinish = true; });
		while (!isFinish)
		{
			yield return null;
		}
	}

	public void shakeCamera(float offsetDest, float fadeTime)
	{
		// The same offset is used on both axes and scaled by the camera's ScaleRatio and
		// shakeRate_: 10 with a ratio of 0.5 and a rate of 1 gives (5, 5).
		float x				= offsetDest * mapCache_.MapCamera.ScaleRatio * shakeRate_;
		mapCache_.MapCamera.cameraShaker_.addForce(new Vector2(x, x), 0f, fadeTime);
	}

	public virtual IEnumerator onDamage()
	{
		string animationName = "damage";

		bool isFinish = false;
		// Waits for the damage motion's finish callback, like onMotionWait.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, delegate() { isFinish = true; });
		while (!isFinish)
		{
			yield return null;
		}
	}

	public virtual void onDebugMenu()
	{
		
	}

	public virtual void clearBoss()
	{

	}

	public string getActionName(int idx)
	{
		// An index that is negative or at or past the list length returns an empty string.
		if (forceActList_.Count <= idx || 0 > idx)
		{
			return string.Empty;
		}
		return forceActList_[idx].name_;
	}
}
