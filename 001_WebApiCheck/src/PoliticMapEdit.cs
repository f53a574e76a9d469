/*
 * Drives editing of the player's town map. A MonoBehaviour owns a small state machine whose states
 * wrap the update methods of separate module objects (init, normal, layout, build, multi-upgrade,
 * view, monster effect), plus a group focus that holds the selected buildings. setup must run
 * first: it builds the states, pools, event handlers and HUD callbacks, and onMapLoadEnd later
 * moves the machine into its first state. Building buttons reach onBuildingButtonEvent, which
 * starts most flows as coroutines on the shared Coroutines runner; these show confirmation
 * windows, buy any missing resources, change wallets and buildings locally, then queue web API
 * calls on the RpcQueue whose responses mostly overwrite wallets with the server's resources. It
 * also keeps status flags for seven map layouts and moves buildings between layouts when the
 * edited layout changes or one layout is copied onto another.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using WebApiCheck;
using WebApiCheck.Checkers;
using DataModel;

public class PoliticMapEdit : MonoBehaviour
{
	private const int balloonCount_g = 32;

	/// <summary>
	/// Pool size passed to BalloonLabelPool.setup the first time setup runs; later setups reuse the
	/// pool instead of building a new one.
	/// </summary>
	private const int balloonLabelPoolSize_g = 32;

	/// <summary>
	/// Pool size passed to TimeGaugePool.setup. IconTimeGaugePool is set up with a literal 16
	/// instead of a constant.
	/// </summary>
	private const int timeGaugePoolSize_g = 32;

	private const int balloonInitCount_g = 8;

	private const int timeGaugeInitCount_g = 8;

	private const int balloonLabelInitCount_g = 32;

	/// <summary>
	/// Resource name loaded through SceneResources for the TimeGaugePool prefab in setup.
	/// </summary>
	private const string assetTimeGaugeRootPrefab_g = "TimeGauge_Root2";

	/// <summary>
	/// Number of map layouts. mapStatuses_ gets this many entries, and getMapIdToArrayId and
	/// getArrayIdToMapId translate between the indices 0 to 6 and the layout ids.
	/// </summary>
	public const int MapCount_g = 7;

	/// <summary>
	/// The PoliticMap instance cached in setup and used by most methods; several methods read
	/// ServiceLocator&lt;PoliticMap&gt;.Instance instead of this field.
	/// </summary>
	private PoliticMap map_;

	/// <summary>
	/// Replaced with a new machine on every setup. Update ticks it every frame and many handlers
	/// test its current state with equals, so setup has to run before the component's first Update.
	/// </summary>
	private FSMBase fsm_;

	/// <summary>
	/// True while a cheer-voice flag saved by StoreChearVoicePlay is waiting to be restored. The
	/// save is a single slot, so a second store before a restore overwrites the first value.
	/// </summary>
	private bool isStoreChearVoicePlay_;

	/// <summary>
	/// The saved cheer-voice value; it only means something while isStoreChearVoicePlay_ is true.
	/// </summary>
	private bool chearVoicePlay_;

	/// <summary>
	/// The current selection: one building for a single focus, several for a line or category
	/// focus. It is created once and kept across setup calls; unfocus empties it.
	/// </summary>
	private PoliticMapEditModules.GroupFocus groupFocus_;

	/// <summary>
	/// The state modules are created at most once per component and survive later setup calls.
	/// setup only wraps their update methods in fresh FSM states, so data held in a module, such as
	/// the build history, carries over between setups.
	/// </summary>
	private PoliticMapEditModules.EditStateInit editStateInit_;

	private PoliticMapEditModules.EditStateNormal editStateNormal_;

	private PoliticMapEditModules.EditStateLayout editStateLayout_;

	private PoliticMapEditModules.EditStateMultiUpgrade editStateMultiUpgrade_;

	private PoliticMapEditModules.EditStateBuild editStateBuild_;
	
	private PoliticMapEditModules.EditStateView editStateView_;

	private PoliticMapEditModules.EditStateMons editStateMons_;

	/// <summary>
	/// The state onMapLoadEnd transitions into: StateView in the viewing modes, StateInit in every
	/// other mode.
	/// </summary>
	private FSMBase.State InitRunState_;

	/// <summary>
	/// Chosen in setup together with InitRunState_: StateView in the viewing modes, StateNormal
	/// otherwise.
	/// </summary>
	private FSMBase.State BeginRunState_;

	/// <summary>
	/// One MapStatus per layout, indexed through getMapIdToArrayId. setup rebuilds it with every
	/// entry None, and setMapStateInit fills it once the own map has loaded.
	/// </summary>
	private List<MapStatus> mapStatuses_;

	// The signals the edit states get (START on enter, END on exit, INIT apart from the machine's) and the code they return.
	public static class Signal
	{
		public const int NONE = 0;
		public const int START = FSMBase.Signal.Enter;
		public const int END = FSMBase.Signal.Exit;
		public const int INIT = 3;
	}

	/// <summary>
	/// Bit flags: each base value is a distinct power of two, so addMapStatus can combine them with
	/// |. For example ConflictObstacles | ContainsInventory is 6, and a slot with any flag set no
	/// longer equals None.
	/// </summary>
	public enum MapStatus
	{
		None = 0,
		NoEdit = 1,
		ConflictObstacles = 2,
		ContainsInventory = 4,
		EditLock = 8,
		HasRaided = 16,
		// The same states under the names other screens use.
		DISABLED = NoEdit,
		InAvailable = NoEdit,
		READ_ONLY = EditLock,
		Attacked = HasRaided,
	}

    /// <summary>
    /// Effect size picked in startCollectEffect from collected divided by maximum: below 0.5 is
    /// SMALL, below 1.0 is NORMAL, anything else LARGE.
    /// </summary>
    private enum COLLECT_VALUE
    {
        SMALL,
        NORMAL,
        LARGE,
    }

	/// <summary>
	/// When true, Update calls debugHarvestAll every frame, which harvests every building once per
	/// debugLongCountLoadTimeSpan_.
	/// </summary>
	private bool dbgIsAutoHarvest;

	/// <summary>
	/// Seconds left before the next debug harvest. Starting at 0, the first debugHarvestAll call
	/// harvests at once.
	/// </summary>
	private float remainDebugLongCountLoadTime_;

	/// <summary>
	/// Interval between debug harvests, in seconds.
	/// </summary>
	private float debugLongCountLoadTimeSpan_ = 30.0f;

	/// <summary>
	/// Set while a seasonal obstacle reward request is running, so repeated taps start nothing.
	/// collectExObstacleReward clears it on each of its early exits and again when the response
	/// arrives.
	/// </summary>
	private bool hasCollectExObstacleReward = false;

	/// <summary>
	/// Set while the nest reward flow runs, so a second tap on the nest is ignored. It is cleared
	/// when the inbox opens or when the reward window closes.
	/// </summary>
	private bool hasTappedNestUpdateReward = false;

	/// <summary>
	/// Runner for most flows in this class; OnEnable pumps it through a Unity coroutine. The guild
	/// reward, repair-all, reload-all and nest reward paths use MonoBehaviour.StartCoroutine
	/// instead.
	/// </summary>
	Coroutines coroutines_ = new Coroutines();

	/// <summary>
	/// Saves the flag into the single slot and marks it full. onMonsterStart calls it before
	/// silencing the voice, and onMonsterEnd restores it.
	/// </summary>
	private void StoreChearVoicePlay(bool flag)
	{
		isStoreChearVoicePlay_ = true;
		chearVoicePlay_ = flag;
	}

	/// <summary>
	/// Writes the saved value back only when one is waiting, then empties the slot. Without a prior
	/// store, or on a second restore, flag is left unchanged.
	/// </summary>
	private void RestoreChearVoicePlay(ref bool flag)
	{
		if (isStoreChearVoicePlay_ == true)
		{
			isStoreChearVoicePlay_ = false;
			flag = chearVoicePlay_;
		}
	}

	/// <summary>
	/// Created in setup with this component and reused by later setups; unfocus clears its drag
	/// state.
	/// </summary>
	public PoliticMapEditModules.DragFocus DragFocus { get; private set; }

	/// <summary>
	/// Pooled balloon labels. The first setup creates the pool; later setups only return all items
	/// with freeAll, until clearPool drops the pool so the next setup loads it again.
	/// </summary>
	public GameObjectPool<Transform> BalloonLabelPool { get; private set; }

	/// <summary>
	/// Pooled time gauges, with the same lifecycle as BalloonLabelPool.
	/// </summary>
	public GameObjectPool<PoliticHudTimeGauge2> TimeGaugePool { get; private set; }

	/// <summary>
	/// Pooled magic upgrade timers, with the same lifecycle as the other pools but set up with 16
	/// entries.
	/// </summary>
	public GameObjectPool<PoliticBuildingMagicTimer> IconTimeGaugePool { get; private set; }

	public PoliticMapEditModules.GroupFocus GroupFocus
	{
		get
		{
			return this.groupFocus_;
		}
	}

	public Coroutines Coroutines
	{
		get
		{
			return this.coroutines_;
		}
	}

	public FSMBase Fsm
	{
		get
		{
			return this.fsm_;
		}
	}

	public FSMBase.State StateInit { get; private set; }

	public FSMBase.State StateNormal { get; private set; }

	public FSMBase.State StateLayout { get; private set; }

	public FSMBase.State StateBuild { get; private set; }
	
	public FSMBase.State StateMultiUpgrade { get; private set; }
	
	public FSMBase.State StateView { get; private set; }
	
	public FSMBase.State StateMons { get; private set; }
	
	public Action NormalStateEnterAction { get; set; }

	/// <summary>
	/// Maps the sparse map ids 1, 2, 3, 11, 12, 13 and 21 onto dense indices 0 to 6 for
	/// mapStatuses_. Any other id falls back to index 0, so an unknown id reads or writes map 1's
	/// status rather than failing.
	/// </summary>
	// The number of map slots (layouts) getArrayIdToMapId maps.
	public const int countMapPosType = MapCount_g;

	public static int getMapIdToArrayId(int mapId)
	{
		int ret  = -1;
		switch(mapId)
		{
		case 1:
			ret = 0;
			break;
		case 2:
			ret = 1;
			break;
		case 3:
			ret = 2;
			break;
		case 11:
			ret = 3;
			break;
		case 12:
			ret = 4;
			break;
		case 13:
			ret = 5;
			break;
		case 21:
			ret = 6;
			break;
		default:
			ret = 0;
			break;
		}

		return ret;
	}

	/// <summary>
	/// Reverse of getMapIdToArrayId for the indices 0 to 6. Any other index returns 1, e.g. 7 gives
	/// 1, so a loop from 0 to MapCount_g - 1 visits each layout id exactly once.
	/// </summary>
	public static int getArrayIdToMapId(int arrayIndex)
	{
		int ret  = -1;
		switch(arrayIndex)
		{
		case 0:
			ret = 1;
			break;
		case 1:
			ret = 2;
			break;
		case 2:
			ret = 3;
			break;
		case 3:
			ret = 11;
			break;
		case 4:
			ret = 12;
			break;
		case 5:
			ret = 13;
			break;
		case 6:
			ret = 21;
			break;
		default:
			ret = 1;
			break;
		}

		return ret;
	}

	/// <summary>
	/// Reads the slot chosen by getMapIdToArrayId. setup must have built mapStatuses_ first, and an
	/// unknown id reads map 1's slot.
	/// </summary>
	public MapStatus getMapStatus(int mapId)
	{
		int id = getMapIdToArrayId (mapId);
		return mapStatuses_ [id];
	}

	/// <summary>
	/// Replaces the slot's flags outright, unlike addMapStatus, which keeps the flags already set.
	/// </summary>
	public void setMapStatus(int mapId, MapStatus status)
	{
		int id = getMapIdToArrayId (mapId);
		mapStatuses_ [id] = status;
	}

	/// <summary>
	/// ORs the flags into the slot: a slot holding NoEdit (1) that gets ConflictObstacles (2)
	/// becomes 3, and adding a flag that is already present changes nothing.
	/// </summary>
	public void addMapStatus(int mapId, MapStatus status)
	{
		int id = getMapIdToArrayId (mapId);
		mapStatuses_ [id] |= status;
	}

	/// <summary>
	/// Each time the component is enabled, this starts a Unity coroutine that steps coroutines_;
	/// loopStep gets the runner through a lambda that returns the field.
	/// </summary>
	private void OnEnable()
	{
		StartCoroutine(Coroutines.loopStep(() => coroutines_));
	}

	/// <summary>
	/// Ticks the state machine every frame, which runs the current state module's update, then the
	/// optional debug harvest.
	/// </summary>
	private void Update()
	{
		fsm_.update();
		if (dbgIsAutoHarvest)
		{
			debugHarvestAll();
		}
	}

	/// <summary>
	/// Counts down by the frame time. When the countdown reaches 0 or below, it runs
	/// checkCollectMoney on every building and restarts at debugLongCountLoadTimeSpan_; buildings
	/// without a balloon are turned away inside checkCollectMoney.
	/// </summary>
	private void debugHarvestAll()
	{

		remainDebugLongCountLoadTime_ -= Time.deltaTime;
		if (0.0f < remainDebugLongCountLoadTime_)
		{
			return;
		}

		foreach(PoliticBuilding building in map_.BuildingManager.Buildings)
		{
			this.checkCollectMoney(building);
		}

		remainDebugLongCountLoadTime_ = debugLongCountLoadTimeSpan_;
	}

	/// <summary>
	/// Advances the map's common edit update by the fixed time step, but skips it entirely while
	/// the session's auto reload is enabled.
	/// </summary>
	private void FixedUpdate()
	{
		if (ServiceLocator<SessionKeeper>.Instance.IsAutoReloadEnabled)
		{
			return;
		}
		map_.updateCommonEdit(Time.fixedDeltaTime);
	}

	/// <summary>
	/// Clears each pool and drops the reference. The next setup then loads the prefabs and builds
	/// new pools instead of calling freeAll on the old ones.
	/// </summary>
	public void clearPool()
	{
		if (this.BalloonLabelPool != null)
		{
			this.BalloonLabelPool.clear();
			this.BalloonLabelPool = null;
		}
		if (this.TimeGaugePool != null)
		{
			this.TimeGaugePool.clear();
			this.TimeGaugePool = null;
		}
		if (this.IconTimeGaugePool != null)
		{
			this.IconTimeGaugePool.clear();
			this.IconTimeGaugePool = null;
		}
	}

	// Frees the pools before the module is destroyed, and lets go of the building events its setup listens to (the next
	// mode's module listens anew).
	public void clear()
	{
		clearPool();
		map_.BuildingManager.removeAllEventHandler();
	}

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void setup(PoliticMap.MapMode mapMode)
	{
		map_ = PoliticMap.Instance;

		// A new list on every setup, so statuses from an earlier mode are discarded until
		// setMapStateInit refills them after the own map loads.
		mapStatuses_ = new List<MapStatus> ();

		// 7面分作る
		for(int i = 0; i < MapCount_g; i++)
		{
			mapStatuses_.Add (MapStatus.None);
		}

		// モジュール生成
		if (groupFocus_ == null)
		{
			groupFocus_ = new PoliticMapEditModules.GroupFocus();
		}
		if (DragFocus == null)
		{
			DragFocus = new PoliticMapEditModules.DragFocus(this);
		}

		// タッチ対象の指定方法
		map_.TouchObjectGetter.setGetFunc(PoliticTouchObjectTypes.BldFocus, this.getTouchObjectFromGroupFocus);

		// 状態初期化
		fsm_ = new MyFsm();

		// 個別に用いる状態オブジェクトも生成しとく
		if (editStateInit_ == null)
		{
			editStateInit_ = new PoliticMapEditModules.EditStateInit(this);
		}
		if (editStateNormal_ == null)
		{
			editStateNormal_ = new PoliticMapEditModules.EditStateNormal(this);
		}
		if (editStateLayout_ == null)
		{
			editStateLayout_ = new PoliticMapEditModules.EditStateLayout(this);
		}
		if (editStateMultiUpgrade_ == null)
		{
			editStateMultiUpgrade_ = new PoliticMapEditModules.EditStateMultiUpgrade(this);
		}
		if (editStateBuild_ == null)
		{
			editStateBuild_ = new PoliticMapEditModules.EditStateBuild(this);
		}
		if (editStateView_ == null)
		{
			editStateView_ = new PoliticMapEditModules.EditStateView(this);
		}
		if (editStateMons_ == null)
		{
			editStateMons_ = new PoliticMapEditModules.EditStateMons(this);
		}

		// Fresh State objects wrap the kept modules' update methods, and the machine was just
		// replaced as well. Handlers compare the machine against these properties, such as
		// fsm_.equals(StateNormal), so they change together with each setup.
		StateInit = new FSMBase.State(editStateInit_.update);
		StateNormal = new FSMBase.State(editStateNormal_.update);
		StateLayout = new FSMBase.State(editStateLayout_.update);
		StateBuild = new FSMBase.State(editStateBuild_.update);
		StateMultiUpgrade = new FSMBase.State(editStateMultiUpgrade_.update);
		StateView = new FSMBase.State(editStateView_.update);
		StateMons = new FSMBase.State(editStateMons_.update);
		
		// The viewing modes go straight to StateView when the map loads; every other mode passes
		// through StateInit first.
		switch(mapMode)
		{
		case PoliticMap.MapMode.View:
		case PoliticMap.MapMode.GuildPvpView:
		case PoliticMap.MapMode.MiniRankingView:
			BeginRunState_ = StateView;
			InitRunState_ = StateView;
			break;
		default:
			BeginRunState_ = StateNormal;
			InitRunState_ = StateInit;
			break;
		}

		// ロードされた後に使い方が見えてくるオブジェクト
		if (BalloonLabelPool == null)
		{
			// The first setup loads the prefab and fills a new pool parented to this transform; a
			// later setup reuses the pool and only returns every item with freeAll.
			var BalloonAsset = SceneResources.load<GameObject>("maxBalloon");
			BalloonLabelPool = new GameObjectPool<Transform>();
			this.BalloonLabelPool.setup(balloonLabelPoolSize_g, BalloonAsset, this.transform);
		}
		else
		{
			this.BalloonLabelPool.freeAll();
		}
		if (TimeGaugePool == null)
		{
			var TimeGaugeAsset = SceneResources.load<GameObject> (assetTimeGaugeRootPrefab_g);
			TimeGaugePool = new GameObjectPool<PoliticHudTimeGauge2>();
			this.TimeGaugePool.setup(timeGaugePoolSize_g, TimeGaugeAsset, this.transform);
		}
		else
		{
			this.TimeGaugePool.freeAll();
		}
		if (this.IconTimeGaugePool == null)
		{
			GameObject magicUpgradeTimerAsset = SceneResources.load<GameObject> ("MagicUpgradeTimer");
			this.IconTimeGaugePool = new GameObjectPool<PoliticBuildingMagicTimer>();
			// Same pattern as the other pools, with room for 16 magic upgrade timers.
			this.IconTimeGaugePool.setup(16, magicUpgradeTimerAsset, this.transform);
		}
		else
		{
			this.IconTimeGaugePool.freeAll();
		}

		// 状態に関わらず必ず通すイベントハンドラ
		map_.MapLoadEndHandler += this.onMapLoadEnd;

		// 状態ごとにスイッチさせるイベントハンドラを個々のステートオブジェクトで登録
		map_.BuildingManager.addEventHandler("tapBalloon", this.onBalloonTap);
		// These building events, together with tapBalloon just above, are registered by name;
		// clear() removes them all at once through removeAllEventHandler.
		map_.BuildingManager.addEventHandler("startUpgrade", this.onStartUpgrade);
		map_.BuildingManager.addEventHandler("endUpgrade", this.onEndUpgrade);
		map_.BuildingManager.addEventHandler("cancelUpgrade", this.onCancelUpgrade);

		// 自分の都市ならパラメータをHUDに反映
		UserStatus us = map_.OwnerUser.Status; ///< マップ所有者と、現在セットされてるユーザのステータス
		// Only when the map belongs to the own user does the HUD get the owner's parameters and
		// onUserStatusChange start receiving status changes.
		if (us.UserId == UserDataHolder.Own.Status.UserId)
		{
			map_.OwnerUser.setParamsToHud(map_.Hud);
			us.ChangeHandler += this.onUserStatusChange;
		}

		// 建物ボタンのコールバック
		map_.Hud.CallbackHolder.RepairTrapAllCallback = this.onToRepairTrapAllOk;
		// The HUD's repair-all, reload-all and boost-all buttons start the matching coroutine
		// flows further down.
		map_.Hud.CallbackHolder.ReloadCannonAllCallback = this.onToReloadCannonAllOk;
		map_.Hud.CallbackHolder.BoostMakerAllCallback = this.onToBoostMakerAllOk;

		// フォーカス解除
		unfocus();
	}

	/// <summary>
	/// Rebuilds the buttons after another screen closes, and only while in the normal state. A
	/// single focus gets the full building button set; a multi focus gets only the rotate-line
	/// button.
	/// </summary>
	private void resumeBuildingButtons()
	{
		if (fsm_.equals(StateNormal))
		{
			if (groupFocus_.HasSingleFocus)
			{
				createBuildingButtons();
			}
			else if (groupFocus_.HasMultiFocus)
			{
				HudBldgEventMenu.ButtonFilterTypeEnum	buttonFilter =
					fsm_.equals(StateLayout) ? 
						HudBldgEventMenu.ButtonFilterTypeEnum.Layout :
						HudBldgEventMenu.ButtonFilterTypeEnum.Normal ;
				
				map_.Hud.BldgEventMenu.createRotateLineButton(
					groupFocus_.MainBuilding,
					this.onBuildingButtonEvent, buttonFilter
					);
			}
		}
	}

	private class MyFsm : FSMBase
	{
		public MyFsm()
		{
		}
	}

	/// <summary>
	/// マップを抜ける
	/// </summary>
	public void onExitMode()
	{
		// The notification scheduler is told about leaving only when the map is in edit mode.
		if (map_.IsModeEdit == true)
		{
			map_.NotificationScheduler.onExitEdit();
		}
	}

	/// <summary>
	/// マップ画面から移行後
	/// </summary>
	/// <param name="result"></param>
	public void onMapEnd(Hashtable result)
	{
		resumeBuildingButtons();
	}

	/// <summary>
	/// 建物の選択を外し、読み取りモードに戻る
	/// ※建物の選択後にショップ画面を開いたとき、戻り先となる画面を開く前にここを通る
	/// </summary>
	public void onShopEnd(Hashtable result)
	{
		// A null result, or one holding neither key, only restores the buttons of the current
		// focus.
		if (result == null || 
		    (result.ContainsKey("buildingId") == false && result.ContainsKey("shieldId") == false))
		{
			resumeBuildingButtons();
			return;
		}

		HashAccessor ha = new HashAccessor(result);
		string buildingId = ha.getString("buildingId");
		string shieldId = ha.getString("shieldId");

		// Only a building id leads further; a result that carries just a shield id is read but the
		// method ends here.
		if (string.IsNullOrEmpty(buildingId) == false)
		{
			// The id returned by the shop goes through PoliticBuilding.grade2BuildingId before it
			// becomes the new building's id.
			string grade1BuildingId = PoliticBuilding.grade2BuildingId(buildingId);
			
			PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
			PoliticBuildingGrid grid = pm.Field.MainGrid;
			// The new building starts at the grid cell under the camera's ground point, converted
			// from world to grid position.
			Vector2 gridPos = grid.getWorldToGridPosition(pm.MapCamera.CameraGroundPosition);

			// The build module's history is emptied before the build state is entered with the new
			// id.
			editStateBuild_.buildHistory_.clear();

			setStateBuild(grade1BuildingId, gridPos);
		}
	}

	/// <summary>
	/// Takes the charge skill from the result hash under "chargeSkill", gives it to the magic
	/// maker's skill timer and rebuilds the buttons so they show the new state.
	/// </summary>
	public void onHeroEnd(Hashtable hash)
	{
		DragonDataContainer.Data.SkillData chargeSkill = (DragonDataContainer.Data.SkillData)hash["chargeSkill"];

		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		pm.BuildingManager.MagicMaker.MagicMaker.setSkillTimer(chargeSkill);

		recreateBuildingButtons();
	}

    /// <summary>
    /// Hands the monster table, the success text and both callbacks to the monster module, saves
    /// and silences the cheer voice, and only then transitions, so the monster state starts with
    /// its data already in place.
    /// </summary>
    public void onMonsterStart(Hashtable table, IEnumerator gaugeCall, Action levelUpCall)
    {
        HashAccessor ha = new HashAccessor(table);
        this.editStateMons_.MonsterTable = ha.getHash(SummonPowerupEffect.monstersKey_g);
        this.editStateMons_.PowerupSuccess = ha.getString(SummonPowerupEffect.successKey_g);
        this.editStateMons_.setGaugeUpCall(gaugeCall);
        this.editStateMons_.setEndWaitCall(levelUpCall);
        this.StoreChearVoicePlay(this.map_.isChearVoicePlay);
        this.map_.isChearVoicePlay = false;

        fsm_.transition(StateMons);
    }

    /// <summary>
    /// Returns to the normal state before restoring the cheer-voice flag, then invokes callback,
    /// which must not be null.
    /// </summary>
    public void onMonsterEnd(Action callback)
    {
        fsm_.transition(StateNormal);
		RestoreChearVoicePlay(ref this.map_.isChearVoicePlay);
        callback.Invoke();
    }

    /// <summary>
    /// Turns a start-upgrade error into a one-button window and finishes only after OK is pressed.
    /// nestGradeOver shows the nest grade needed, the current one plus 1 (grade 4 gives 5); an
    /// unknown type shows an empty title and the raw type text.
    /// </summary>
    public IEnumerator waitStartUpgradeErrorAlert(PoliticBuildingStartUpgradeError error)
    {
        string title = string.Empty;
        string body = string.Empty;

        
        switch (error.type_)
        {
            case "nestGradeOver":
                {
                    int needNestGrade = this.map_.BuildingManager.NestGrade + 1;
                    title = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_219_Title"));
                    body = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_219_Body"), needNestGrade);
                }
                break;
            case "buildingGradeMax":
                title = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_005_Title"));
                body = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_005_Body"));
                break;
            case "noMoney":
                title = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_298_Title");
                body = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_298_Body");
                break;
            default:
                title = string.Empty;
                body = StringUtil.format("error type:{0}", error.type_);
                break;
        }

        bool isGoNext = false;
        string okMsg = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
        commonWindow.pushOneButtonWindow(title,
            body,
            okMsg,
            null,
            (Hashtable result) => { isGoNext = true; },
            0f,
            null,
            true,
            false);

        while (!isGoNext)
        {
            yield return null;
        }
    }

	/// <summary>
	/// Boost flow for one money maker: skip if it is already boosting, confirm the gem price, buy
	/// missing gems, then start the boost locally and send it. Each path that ends the flow
	/// rebuilds the buttons deleted earlier.
	/// </summary>
	private IEnumerator onBoostOk(PoliticHudBldgButtonEvent evt)
	{
		bool isGoNext = true;
		PoliticBuilding building = evt.building_;
		PoliticBuildingMoneyMaker moneyMaker = building.MoneyMaker;

		// 既に加速中の場合
		if (moneyMaker.IsNowBoosting)
        {
			recreateBuildingButtons();
            yield break;
		}

		// 加速のコスト
		int amount = moneyMaker.BoostGem;

		// 建物ボタンは消しとく
		deleteBuildingButtons();

		string itemId = string.Empty;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string title = msgTable.getMessage("WindowMsg_015_Title");
		Configs configs = ServiceLocator<Configs>.Instance;
		string argBuildingName = msgTable.getMessageInSentence(building.BuildingNameId);
		string argMoney = NestUtil.convertTextInSentence(msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount), configs.DispLanguage);
		// The body is formatted twice: first with the building name, the boost hours, BoostPercent
		// / 100 and the money text, then the result again with amount, for any placeholder the
		// first pass leaves in place.
		string bodyTmpl = StringUtil.format(msgTable.getMessage("WindowMsg_015_Body"),
			argBuildingName, moneyMaker.BoostHours, moneyMaker.BoostPercent / 100, argMoney);
		string body = StringUtil.format(bodyTmpl, amount);

		Hashtable wndResult1 = null;
		isGoNext = false;
		commonWindow.pushUseResourceOrItemWindow(title, body, null, MoneyType.Gem, amount, itemId, -1, null,
			(Hashtable wndResult) =>
		{
			wndResult1 = wndResult;
			isGoNext = true;
		});
		while (!isGoNext) { yield return null; }

		if (commonWindow_ContentUseGemOrItem.isResultYes(wndResult1))
		{
			//-----------------
			// 宝石購入
			//-----------------
			UserStatus us = UserDataHolder.Own.Status;
			// If the wallet holds fewer gems than the price, the gem purchase flow runs first, and
			// a failed purchase ends the boost with the buttons restored.
			if (us.WalletGem.Value < amount)
			{
				bool isCompleteBuyGem = false;
				yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					() => { return amount; },
					(bool b) => { isCompleteBuyGem = b; }
				));
				
				if (! isCompleteBuyGem)
				{
					recreateBuildingButtons();
					yield break;
				}
			}
			
			//-----------------
			// 通信中表示
			//-----------------
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
            WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
            panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			// Waits until the API sender is idle before changing anything locally, with the
			// connecting panel shown meanwhile.
			while (client.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
					
			//-----------------
			// 加速開始
			//-----------------
			us.WalletGem.Value -= amount;
			isGoNext = false;
			
			DateTime boostTime = ServiceLocator<ClockTimer>.Instance.ServerDate;
			
			// The boost starts locally at the same server time that is sent to the server; its
			// effect plays only after the response callback has run.
			moneyMaker.startBoost(boostTime);
			this.sendBoostBuilding(building, amount, boostTime, () => { isGoNext = true; });
			
			while (! isGoNext)
			{
				yield return null;
			}
			moneyMaker.startBoostEff();

			recreateBuildingButtons();
			panel.onDisablePolitic();
			yield break;
		}
		// キャンセル処理
		recreateBuildingButtons();
	}

	/// <summary>
	/// Wraps the gem-or-item window in a coroutine. The start callback keeps the window's content
	/// component, updateCall runs with that component once per frame until the window closes, so
	/// callers can refresh a price that changes while open, and endCall receives the window's
	/// result.
	/// </summary>
	public static IEnumerator waitUseGemOrItemWindow(string title,
		string body, int amount, string itemId, int itemAmount,
		SceneManager.PrefabStartCallback startCall,
		SceneManager.PrefabEndCallback   endCall,
		Action<commonWindow_ContentUseGemOrItem> updateCall)
	{
		bool isGoNext = false;
		commonWindow_ContentUseGemOrItem content = null;
		commonWindow.pushUseResourceOrItemWindow(title, body, null, MoneyType.Gem, amount, itemId, itemAmount,
		                                         (GameObject go) => {
				commonWindow win = go.GetComponent<commonWindow>();
				content = win.ContentsBase as commonWindow_ContentUseGemOrItem;
				
				if (startCall != null) { startCall(go); }
			},
		                                         (Hashtable result) => {
				isGoNext = true;
				
				if (endCall != null) { endCall(result); }
			});
		while (! isGoNext)
		{
			if (updateCall != null && null != content)
			{
				updateCall(content);
			}
			yield return null;
		}
	}

	/// <summary>
	/// 建物の通信待ち
	/// </summary>
	/// <param name="building"></param>
	/// <returns></returns>
	public IEnumerator toWaitBuildingApiFlow(PoliticBuilding building)
	{
		// Shows the connecting panel while the building still waits for a web API reply; if it is
		// not waiting, the panel is shown and hidden in the same step.
		ServiceLocator<ConnectingPanel>.Instance.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		while(building.IsWaitingWebApi)
		{
			yield return null;
		}
		ServiceLocator<ConnectingPanel>.Instance.onDisablePolitic();
	}

	/// <summary>
	/// Finishes a building's upgrade with gems. It waits for the building's pending request first
	/// so GemForFinish is current, buys missing gems, then calls finishUpgrade. onComplete gets
	/// false after a failed purchase or a price of 0 or less outside free-finish mode, and true
	/// after finishing.
	/// </summary>
	private IEnumerator toFinishUpgradeByGemFlow(
		PoliticBuilding building,
		Action<bool> onComplete)
	{
		yield return coroutines_.startCoroutine(toWaitBuildingApiFlow(building));

		UserStatus us = UserDataHolder.Own.Status;

		if (us.WalletGem.Value < building.GemForFinish)
		{		
			bool isCompleteBuyGem = false;
			yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
				() => { return building.GemForFinish; },
				(bool b) => { isCompleteBuyGem = b; }
			));
			
			if (! isCompleteBuyGem)
			{
				onComplete(false);
				yield break;
			}
		}

		InsertEventParameter ieParams = Singleton<InsertEventParameter>.Instance;
		if (!ieParams.isFreeFinishUpgrade &&
			building.GemForFinish <= 0)
		{
			onComplete(false);
			yield break;
		}

		building.finishUpgrade();
		onComplete(true);
	}

	/// <summary>
	/// Offers to finish, with gems, the upgrade of the building returned by findNearEndUpgrade.
	/// onComplete gets false when there is no such building or the window is refused; otherwise it
	/// is passed to the finish flow.
	/// </summary>
	public IEnumerator toOtherFinishUpgradeFlow(PoliticBuilding fromBuilding, Action<bool> onComplete)
	{
		PoliticBuilding building = map_.BuildingManager.findNearEndUpgrade();
		if (null == building)
		{
			onComplete(false);
			yield break;
		}

        int amount = building.GemForFinish;
        string itemId = string.Empty;
        
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        string title = StringUtil.format(msgTable.getMessage("WindowMsg_007_Title"));
        string bodyTmpl = msgTable.getMessage("WindowMsg_007_Body");
        string format = msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount);
		string body = StringUtil.format(bodyTmpl, StringUtil.format(format, amount));

		Hashtable wndResult = null;
		yield return coroutines_.startCoroutine(waitUseGemOrItemWindow(
			title, body, amount, itemId, -1, null,
			(Hashtable result) => { wndResult = result; },
			(commonWindow_ContentUseGemOrItem content) => {
				// Re-reads the price every frame: when the remaining cost changes while the window
				// is open, the text and gem amount are updated, and the captured amount follows so
				// later frames compare against the new value.
				int newAmount = building.GemForFinish;
				if (amount != newAmount)
				{
					amount = newAmount;
					content.textText_.Text = StringUtil.format(bodyTmpl, amount);
					content.GemAmount = amount;
				}
			}
		));
		
		if (! commonWindow_ContentUseGemOrItem.isResultYes(wndResult))
		{
            onComplete(false);
			yield break;
		}

		// onComplete is passed on, so the caller learns whether the finish went through.
		yield return coroutines_.startCoroutine(toFinishUpgradeByGemFlow(building, onComplete));
    }

	/// <summary>
	/// Finish-with-gems for the focused building. A price of 0 or less outside free-finish mode
	/// ends before the buttons are touched; a refused window rebuilds them; the finish flow's own
	/// result goes to an empty callback.
	/// </summary>
	private IEnumerator onFinishUpgradeOk(PoliticHudBldgButtonEvent evt)
	{
		PoliticBuilding building = evt.building_;

        int amount = building.GemForFinish;
		InsertEventParameter ieParams = Singleton<InsertEventParameter>.Instance;
		if (!ieParams.isFreeFinishUpgrade &&
		    amount <= 0)
		{
			yield break;
		}

		deleteBuildingButtons();

		Hashtable wndResult = null;
		string itemId = string.Empty;
		
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		string title = string.Empty;
		string bodyTmpl = string.Empty;
		// Title and template depend on the upgrade type: traps use the second body text, and types
		// other than Normal and Remove leave both empty.
		switch(building.UpgradeType)
		{ 
		case PoliticBuilding.BuildingUpgradeType.Normal:
			title = msgTbl.getMessage("WindowMsg_014_Title");
			Configs configs = ServiceLocator<Configs>.Instance;
			if (building.Category == PoliticBuildingCategory.Trap)
			{
				 bodyTmpl = StringUtil.format(msgTbl.getMessage("WindowMsg_014_Body2"),
					NestUtil.convertTextInSentence(msgTbl.getLocalMessageFormat("SystemMsg_Rubies", amount), configs.DispLanguage)
					);
			}
			else
			{
				bodyTmpl = StringUtil.format(msgTbl.getMessage("WindowMsg_014_Body"),
					NestUtil.convertTextInSentence(msgTbl.getLocalMessageFormat("SystemMsg_Rubies", amount), configs.DispLanguage)
					);
			}
			break;
		case PoliticBuilding.BuildingUpgradeType.Remove:
			title = msgTbl.getMessage("WindowMsg_023_Title");
			bodyTmpl = msgTbl.getMessage("WindowMsg_023_Body");
			break;
		}

		string body = StringUtil.format(bodyTmpl, amount);
		yield return coroutines_.startCoroutine(waitUseGemOrItemWindow(
			title, body, amount, itemId, -1, null,
			(Hashtable result) => { wndResult = result; },
			(commonWindow_ContentUseGemOrItem content) => {
				// Same per-frame price refresh as in toOtherFinishUpgradeFlow, so the displayed
				// cost follows the building's remaining time.
				int newAmount = building.GemForFinish;
				if (amount != newAmount)
				{
					amount = newAmount;
					content.textText_.Text = StringUtil.format(bodyTmpl, amount);
					content.GemAmount = amount;
				}
			}
		));
		
		if (! commonWindow_ContentUseGemOrItem.isResultYes(wndResult))
		{
			recreateBuildingButtons();
			yield break;
		}

		yield return coroutines_.startCoroutine(toFinishUpgradeByGemFlow(building, (bool b) => {}));
	}

	/// <summary>
	/// Removal flow: deletes the buttons, resolves start errors in a loop, then starts the removal
	/// locally and sends it, waiting for the reply before ending.
	/// </summary>
	private IEnumerator onStartRemoveOk(PoliticHudBldgButtonEvent evt)
	{
		PoliticBuilding building = evt.building_;

		deleteBuildingButtons();

		bool isRetryChecks = true;
		// Repeats until getStartUpgradeError reports no error. noMoney buys exactly the shortfall
		// and noLabor finishes another upgrade, each looping back to check again; any other error
		// shows an alert, rebuilds the buttons and stops.
		while(isRetryChecks)
		{
			PoliticBuildingStartUpgradeError error;
			if (building.getStartUpgradeError(out error) == false)
			{
				isRetryChecks = false;
			}
			else
			{
				switch (error.type_)
				{
					
				case "noMoney":
						
					UserStatus us = UserDataHolder.Own.Status;
					PoliticMoney cost = building.UpgradeInfo.Cost;
					UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);
					// The shortfall is clamped at 0: a cost of 500 with 320 in the wallet buys
					// 180.
					int additionResource = Mathf.Max(cost.amount_-wallet.Value, 0);
					
					bool isCompleteBuyResource = false;
					yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
						cost.moneyType_,
						additionResource,
						true,
						(bool b) => { isCompleteBuyResource = b; },
						true	
					));
					if (! isCompleteBuyResource)
					{
                        this.recreateBuildingButtons();
						yield break;
					}
					
					yield return PoliticMapEdit.waitLittle();
					break;
						
				case "noLabor":

					bool isComplete = false;
					yield return coroutines_.startCoroutine(toOtherFinishUpgradeFlow(building, (bool b) => { isComplete = b; }));
                    if (!isComplete)
                    {
                        this.recreateBuildingButtons();
                        yield break;
                    }

					yield return PoliticMapEdit.waitLittle();
					break;
					
				default:
							
					yield return coroutines_.startCoroutine(waitStartUpgradeErrorAlert(error));
				                    
                    this.recreateBuildingButtons();
                    yield break;
				}					
			}
		}
	
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
		// Waits for the sender to go idle before the removal starts locally and is queued.
		while (client.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
		
		bool isGoNext = false;
		building.startRemove();
		// The callback runs after the server reply: it hides the panel, applies the started
		// upgrade, re-checks it and rebuilds the buttons, then lets the coroutine finish.
		sendStartRemoveObstacle(building, ServiceLocator<ClockTimer>.Instance.ServerDate, () =>
		                                                                                 {
			panel.onDisablePolitic();
			building.startUpgradeAfterApi(true);
			building.checkUpgrade();
			recreateBuildingButtons();
			isGoNext = true;
		});
		while (! isGoNext)
		{
			yield return null;
		}
	}

    // 10段階クリアの章のコアの場合trueを返す
    private bool isConfirmUpgradeSymbol(PoliticBuilding building)
    {
        // True only for a nest whose current grade equals the defines value shieldTimeChangeGrade.
        if (false == building.IsCategoryNest)
        {
            return false;
        }
        int canUpGrade = Singleton<DefinesTableAccessor>.Instance.getValueInt("shieldTimeChangeGrade");
        if (building.CurGrade == canUpGrade)
        {
            return true;
        }
        return false;
    }

    // 10段階クリアの章のコアで必要なやつ
    private IEnumerator confirmUpgradeCoreSymbol(Action<bool> endCallback)
    {
        // Yes/no window whose body shows that grade plus 1. The coroutine yields each frame until
        // the window is answered, then reports whether yes was pressed.
        bool isWaitConfirm = true;
        bool isPushOk = false;
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        commonWindow.pushYesNoWindow(
            msgTable.getMessage("WindowMsg_472_Title"),
            StringUtil.format(msgTable.getMessage("WindowMsg_472_Body"), Singleton<DefinesTableAccessor>.Instance.getValueInt("shieldTimeChangeGrade")+1),
            null,
            (Hashtable result) =>
            {
                isWaitConfirm = false;
                isPushOk = commonWindow_ContentYesNo.isResultYes(result);
            },
            -30f,
            null,
            msgTable.getMessage("WindowMsg_Yes"),
            msgTable.getMessage("WindowMsg_No"));

        while (isWaitConfirm)
        {
            yield return (0);
        }

        endCallback(isPushOk);
    }

	/// <summary>
	/// Upgrade flow for one building, checked in this order: upgrade window, core-symbol
	/// confirmation, resource loop, element-cannon confirmation, boosting confirmation, then local
	/// start and send. Apart from the jump to multi upgrade, each refusal or failure rebuilds the
	/// buttons and ends.
	/// </summary>
	private IEnumerator onStartUpgradeOk(PoliticHudBldgButtonEvent evt)
	{
		var building = evt.building_;
		
		deleteBuildingButtons();
		
		// 強化前確認ウィンドウ
		{
			bool   isGoNext     = false;
			Hashtable   wndResult   = null;
			commonWindow.pushUpgradeBuildingWindow(building, null,
			                                       (Hashtable r) => {
				wndResult = r;
				isGoNext = true;
			});
			while (!isGoNext)
			{
				yield return null;
			}
			if (!commonWindow_ContentPowerupBuilding.isResultOk(wndResult))
			{
                // A window answer asking for the collective upgrade hands over to the
                // multi-upgrade flow instead of rebuilding the buttons here.
                if (commonWindow_ContentPowerupBuilding.isResultToUpgradeCollect(wndResult))
                {
                    yield return this.coroutines_.startCoroutine(this.onToMultiUpgradeOk(evt));
                    yield break;
                }
				
				recreateBuildingButtons();
				yield break;
			}
		}

        // 強化前確認ウィンドウ(10段階クリア描く章のコアで必要なやつ)
        if (isConfirmUpgradeSymbol(building))
        {

            bool isPushOk = false;
            yield return coroutines_.startCoroutine(confirmUpgradeCoreSymbol((bool param) => { isPushOk = param; }));

            if (!isPushOk)
            {
                recreateBuildingButtons();
                yield break;
            }
        }
		
		// リソース残量チェック
		bool   isRetryChecks = true;
		// Same retry loop as in onStartRemoveOk: noMoney and noLabor are fixed and checked again,
		// any other error stops the flow.
		while(isRetryChecks)
		{
			PoliticBuildingStartUpgradeError error;
			if (building.getStartUpgradeError(out error) == false)
			{
				isRetryChecks = false;
			}
			else
			{
				// リソースが足りない場合のエラー処理
				switch (error.type_)
				{
				case "noMoney":
					UserStatus us = UserDataHolder.Own.Status;
					PoliticMoney cost = building.UpgradeInfo.Cost;
					UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);
					int additionResource = Mathf.Max(cost.amount_-wallet.Value, 0);
					
					bool isCompleteBuyResource = false;
					yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
						cost.moneyType_,
						additionResource,
						true,
						(bool b) => { isCompleteBuyResource = b; },
						true	
					));
					if (! isCompleteBuyResource)
					{
                        this.recreateBuildingButtons();
						yield break;
					}

					// wait in window open				
					yield return PoliticMapEdit.waitLittle();
					break;


				case "noLabor":

					bool isComplete = false;
					yield return coroutines_.startCoroutine(toOtherFinishUpgradeFlow(building, (bool b) => { isComplete = b; }));
                    if (!isComplete)
                    {
                        this.recreateBuildingButtons();
                        yield break;
                    }

					yield return PoliticMapEdit.waitLittle();
					break;
					
				default:
					yield return coroutines_.startCoroutine(waitStartUpgradeErrorAlert(error));

                    this.recreateBuildingButtons();
                    yield break;
				}					
			}
		}

		// 属性付与中の大砲なら強化前に確認
		if (null != building.Cannon && building.ElementTypes[0] != DamageParameter.ElementType.None)
		{
			// A cannon whose first element slot is not None asks for confirmation before
			// upgrading.
			string title = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_352_Title");
			string body = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_352_Body");
			
			Hashtable wndResult = null;
			bool isGoNext = false;
			commonWindow.pushYesNoWindow(title, body, null,
			                             (Hashtable r) => {
				wndResult = r;
				isGoNext = true;
			}, 0f, null, string.Empty, string.Empty);
			
			while (!isGoNext)
			{
				yield return null;
			}
			if (!commonWindow_ContentYesNo.isResultYes(wndResult))
			{	// 強化をしなかったら戻る
				recreateBuildingButtons();
				yield break;
			}
		}

		// 建物加速中確認ウィンドウ
		if (null != building.MoneyMaker && building.MoneyMaker.IsNowBoosting)
		{
			// A money maker that is boosting asks for confirmation before upgrading.
			string title = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_013_Title");
			string buildingName = Singleton<MessageTableAccessor>.Instance.getMessageInSentence(building.BuildingNameId);
			string body = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_013_Body"), buildingName);
			
			Hashtable wndResult = null;
			bool isGoNext = false;
			commonWindow.pushYesNoWindow(title, body, null,
			                             (Hashtable r) => {
				wndResult = r;
				isGoNext = true;
			}, 0f, null, string.Empty, string.Empty);
			
			while (!isGoNext)
			{
				yield return null;
			}
			if (!commonWindow_ContentYesNo.isResultYes(wndResult))
			{	// 加速終了しなかったら戻る
                this.recreateBuildingButtons();
				yield break;
			}
		}
		
		// サーバに対して強化開始
		bool isCompleteUpgrade = false;
        WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		// The panel appears while waiting for an idle sender and is enabled again afterwards, so
		// it is up in both cases until the response callback disables it.
		if (client.IsRunning)
		{
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		}
		while (client.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		// The upgrade starts locally and the request carries the current server time;
		// startUpgradeAfterApi and checkUpgrade run only in the response, after which the
		// coroutine ends.
		building.startUpgrade(true, true);
		this.sendUpgradeBuilding(building, ServiceLocator<ClockTimer>.Instance.ServerDate, () =>
		                                                                                  {
			panel.onDisablePolitic();
			building.startUpgradeAfterApi(true);
			building.checkUpgrade();
			recreateBuildingButtons();
            isCompleteUpgrade = true;
		});
		while (!isCompleteUpgrade)
		{
			yield return null;
		}
    }

	/// <summary>
	/// An enumerator that ends without yielding any value; the retry loops yield it between their
	/// checks.
	/// </summary>
	public static IEnumerator waitLittle()
	{		
		yield break;
	}
	
	/// <summary>
	/// 吹き出しタップで商品を受け取る、という時の処理
	/// </summary>
	private void onBalloonTap(PoliticBuildingEvent evt)
	{
		// Balloon taps collect only in the normal state; in other states the event is ignored.
		if (! fsm_.equals(StateNormal))
		{
			return;
		}
		
		PoliticBuilding building = evt.building_;
		checkCollectMoney(building);
	}

	/// <summary>
	/// 建設状態へ移行する
	/// </summary>
	public void setStateBuild(string buildingId, Vector2 gridPos)
	{
		// When a build is already in progress the machine goes through StateNormal first, so the
		// move to StateBuild comes from another state, with the new id and position set just
		// before it.
		if (editStateBuild_.IsNowBuild)
		{
			fsm_.transition(StateNormal);
		}

		editStateBuild_.newBuildingId_ = buildingId;
		editStateBuild_.newBuildingGridPos_ = gridPos;
		fsm_.transition(StateBuild);
	}

	/// <summary>
	/// Moves the focused group so its rect sits at gridPos. The rect is trimmed, each building is
	/// lifted off the field if placed and moved to its child cell, then chips, cursor and side
	/// joints are refreshed. The buildings stay off the field until putFocus puts them back.
	/// </summary>
	public void tackBuilding(Vector2 gridPos)
	{
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		Vector2 aliveGridPos = groupFocus_.gridPos_;
		groupFocus_.gridPos_ = gridPos;
		groupFocus_.trimGridRect();
		for(int i = 0, iNum = groupFocus_.Buildings.Count; iNum > i; ++i)
		{
			PoliticBuilding building = groupFocus_.Buildings[i];
			if (building.IsOnGrid == true)
			{
				map.Field.removeBuilding(building, true);
			}
			building.GridPos = groupFocus_.getChildCell(i);
			building.updateModelPosition();
		}

		map.Field.dispatchMapChangeEvent(false);
		// CanPut is read after the new positions are set, so the chips and the build Yes button
		// show whether this spot fits.
		bool canPut = groupFocus_.CanPut;
		groupFocus_.updateFocusChips(groupFocus_.Buildings, canPut);
		map.BuildingCursor.transform.position = groupFocus_.CenterWorldPosition;
		// The move sound plays only when the trimmed position differs from the one held before
		// this call.
		if (aliveGridPos != groupFocus_.gridPos_)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_002");
			// A drag in the normal state moves placed buildings: the move is sent when they are put (putFocus).
			if (fsm_.equals(StateNormal))
			{
				groupFocus_.IsNeedSend = true;
			}
		}

		if (editStateBuild_.IsNowBuild == true)
		{
			// In the build state the Yes button is active only while the group fits.
			map.BuildingSetupButton.setYesButtonActive(canPut);
		}

		map.BuildingManager.updateSideJoint();
		groupFocus_.updateSideJoint();
	}

	/// <summary>
	/// Clears the focus chips; side joints are recomputed only when something is focused.
	/// </summary>
	public void untackBuilding()
	{
		groupFocus_.clearFocusChips();

		if (!groupFocus_.HasFocus)
		{
			return;
		}

		map_.BuildingManager.updateSideJoint();
	}

	/// <summary>
	/// Reparents the shared setup button under the building's option root, turns it to the camera
	/// and lifts it 225 units plus a render-priority offset.
	/// </summary>
	public PoliticHudBldgSetupButton attachBuildingSetupButton(PoliticBuilding building)
	{
		// 建設ボタンは一回に建てられる数だけ、つまり一つ
		PoliticHudBldgSetupButton button = map_.BuildingSetupButton;
		button.gameObject.SetActive(true);
		button.transform.parent = building.OptionRoot.TransformCache;
		PoliticUtil.billBoard(button.transform);
		button.transform.localPosition = new Vector3(0.0f, 225.0f, 0.0f);
		button.transform.localPosition += PoliticUtil.getRenderPriorityUpper(128f);
		return button;
	}


	/// <summary>
	/// Shows the shared name plate above the building at a height from the grade table, converted
	/// from screen to world units, with a render-priority offset. Returns null while building.
	/// </summary>
	public PoliticBuildingNamePlate attachBuildingNamePlate(PoliticBuilding building)
	{
		if (true == this.editStateBuild_.IsNowBuild)
		{
			return null;
		}

		PoliticBuildingNamePlate namePlate = map_.BuildingNamePlate;
		namePlate.gameObject.SetActive(true);
		namePlate.setBuilding(building);
		namePlate.transform.parent = building.OptionRoot.TransformCache;
		float localPositionY = Singleton<Building_gradeTableAccessor>.Instance.getNamePlateY(building.BuildingGradeId);
		namePlate.transform.localPosition = PoliticUtil.screenToWorldPos(new Vector2(0.0f, localPositionY));
		namePlate.transform.localPosition += PoliticUtil.getRenderPriorityUpper(64f);
		PoliticUtil.billBoard(namePlate.transform);

		return namePlate;
	}

	/// <summary>
	/// Hides the shared name plate and clears the building it points to.
	/// </summary>
	public void detachBuildingNamePlate()
	{
		PoliticBuildingNamePlate namePlate = map_.BuildingNamePlate;
		namePlate.gameObject.SetActive(false);
		namePlate.setBuilding(null);
	}

	/// <summary>
	/// Walks from mainBuilding along one axis in both directions, one cell per step, calling func
	/// for each adjacent building with the same BuildingId and stopping at the first empty cell or
	/// other id. dir is negated before each pass, so the first pass goes toward negative x or y.
	/// </summary>
	private void searchLine(PoliticBuilding mainBuilding, bool isHorizontal, Action<PoliticBuilding> func)
	{
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid	grid = pm.Field.MainGrid;
		string buildingId = mainBuilding.BuildingId;
		Vector2 gridPos = mainBuilding.GridPos;

		Vector2 dir = isHorizontal ? new Vector2(1, 0) : new Vector2(0, 1);

        // 左右、上下
        for(int lr=0; lr < 2; ++lr)
        {
            Vector2 tmpGridPos = gridPos;

            // ２回目はそれぞれ逆方向へ
            dir *= -1;

            PoliticBuilding tmpBuilding = mainBuilding;
            while(null != tmpBuilding)
            {
                tmpGridPos += dir;
                tmpBuilding = grid.get(tmpGridPos);

                // Example: main at (5,5), same id at (4,5), (6,5) and (7,5), another id at (8,5).
                // A horizontal search calls func for (4,5), then (6,5) and (7,5), and stops at
                // (8,5).
                if(null != tmpBuilding && tmpBuilding.BuildingId == buildingId)
                {
                    func(tmpBuilding);
                }
                else
                {
                    tmpBuilding = null;
                }
            }
        }
	}

	/// <summary>
	/// Selects the run of same-id buildings through mainBuilding along whichever axis holds more of
	/// them, shows the rotate-line button and marks the focus as a line.
	/// </summary>
	private void focusLine(PoliticBuilding mainBuilding)
	{
		unfocus();

		HudBldgEventMenu.ButtonFilterTypeEnum	buttonFilter =
			fsm_.equals(StateLayout) ? 
				HudBldgEventMenu.ButtonFilterTypeEnum.Layout : HudBldgEventMenu.ButtonFilterTypeEnum.Normal ;

		map_.Hud.BldgEventMenu.createRotateLineButton(mainBuilding, this.onBuildingButtonEvent, buttonFilter);

		// 保有本数が多くなりそうな方向へ探索
		bool      isFind      = false;
		groupFocus_.addBuilding(mainBuilding);
		bool      isDetermine = true;
		int       maxChain = 0;
		int       chainCount = 0;
		Action<PoliticBuilding> countFunc
			= (PoliticBuilding b) => { chainCount++; };
		// Both axes are counted. Vertical wins only with a strictly longer chain, so a tie,
		// including 0 and 0, keeps the horizontal axis.
		for (int i = 0; i < 2 && !isFind; ++i)
		{
			chainCount = 0;
			bool isHorizontal = 0 == i;
			searchLine(mainBuilding, isHorizontal, countFunc);
			if (maxChain < chainCount)
			{
				maxChain = chainCount;
				isDetermine = isHorizontal;
			}
		}

		// 保有本数が多くなりそうな方向に探す、同種が一列なら、これで十分
		searchLine(mainBuilding, isDetermine, (PoliticBuilding b) => {
			groupFocus_.addBuilding(b);
		});

		// 上下左右それぞれに探したら、結果を出す
		groupFocus_.MainBuilding = mainBuilding; // 他フォーカスするだろうことを念頭に、帰る前にセットしとく
		groupFocus_.calcGridRect();
		if (groupFocus_.IsOnGrid == true)
		{
			groupFocus_.saveBeforeGridPos();
		}
		groupFocus_.updateCursor();

		groupFocus_.HasLineFocus = true;
	}

		
	/// <summary>
	/// Selects every building on the field that has mainBuilding's BuildingId and shows the
	/// lock-position button for the group.
	/// </summary>
	private void focusCategory(PoliticBuilding mainBuilding)
	{
		unfocus();

		HudBldgEventMenu.ButtonFilterTypeEnum	buttonFilter =
			fsm_.equals(StateLayout) ? 
				HudBldgEventMenu.ButtonFilterTypeEnum.Layout : HudBldgEventMenu.ButtonFilterTypeEnum.Normal ;

		map_.Hud.BldgEventMenu.createLockPositionButton(mainBuilding, this.onBuildingButtonEvent, buttonFilter);
		
		groupFocus_.addBuilding(mainBuilding);

		// すべてみて、同じ種類のみをグループに突っ込む
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		IList<PoliticBuilding> buildings = pm.Field.getBuildingList();
		for(int i = 0; i < buildings.Count; ++i)
		{
			if (mainBuilding.BuildingId == buildings[i].BuildingId)
			{
				groupFocus_.addBuilding(buildings[i]);
			}
		}

		groupFocus_.MainBuilding = mainBuilding; // 他フォーカスするだろうことを念頭に、帰る前にセットしとく
		groupFocus_.calcGridRect();
		if (groupFocus_.IsOnGrid == true)
		{
			groupFocus_.saveBeforeGridPos();
		}
		groupFocus_.updateCursor();
	}

	/// <summary>
	/// Locks every focused building in place, clears the focus and tells the layout HUD.
	/// </summary>
	private void lockPosition(PoliticBuilding mainBuilding)
	{
        IList<PoliticBuilding> buildings = groupFocus_.Buildings;
        for(int i=0,iLen=buildings.Count;i<iLen;++i)
        {
            var building = buildings[i];
            building.lockPosition();
        }

        this.unfocus();

        this.map_.Hud.LayoutModeHud.lockBldPos();
	}

	/// <summary>
	/// Builds the button set for the current focus. It returns early while input is blocked or the
	/// map is inactive, unless an inserted event is active.
	/// </summary>
	public void createBuildingButtons()
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		if (!map.Input.IsInputValid ||	// キー入力ブロック
		    !map.ActiveSelfPolitic())	// PoliticMap 非アクティブ
		{
			InsertEventParameter insertedEvent = Singleton<InsertEventParameter>.Instance;
			if (!insertedEvent.IsActive())
			{
				return;
			}
		}
		
		PoliticBuilding mainBuilding = groupFocus_.MainBuilding;
		if (null == mainBuilding)
		{	// ふつうここにこない
			return;
		}

		HudBldgEventMenu.ButtonFilterTypeEnum buttonFilter =
			fsm_.equals(StateLayout) ? 
				HudBldgEventMenu.ButtonFilterTypeEnum.Layout :
				HudBldgEventMenu.ButtonFilterTypeEnum.Normal;

		// フォーカス中の建物が複数選択の場合
		if (groupFocus_.HasMultiFocus)
		{
			// ライン選択
			if (groupFocus_.HasLineFocus)
			{
				map_.Hud.BldgEventMenu.createRotateLineButton(mainBuilding, this.onBuildingButtonEvent, buttonFilter);
				return;
			}

            // A multi focus that is not a line gets only the lock button, and only when the group
            // is on the grid or fits and can move.
            bool previewMode = this.groupFocus_.IsOnGrid || this.groupFocus_.CanPut;
            if (previewMode == true && this.groupFocus_.CanMove == true)
            {
                this.map_.Hud.BldgEventMenu.createLockPositionButton(mainBuilding, this.onBuildingButtonEvent, buttonFilter);
            }
			return;
		}

		// 建物が壊れている場合はボタン減らしとく
		if (mainBuilding.Recover.IsBroken || false == mainBuilding.IsOnGrid)
		{
			return;
		}
		
		// 単独建物選択
		map_.Hud.BldgEventMenu.createBldgButtons(mainBuilding, this.onBuildingButtonEvent, buttonFilter);
	}

	/// <summary>
	/// フォーカス外れてないけど buttonsを消したり必要なときに
	/// ボタン作って
	/// 名札付けて
	/// </summary>
	public void recreateBuildingButtons()
	{
        // Does nothing while building or without a focused building. Old buttons are deleted
        // before new ones are created, so repeated calls replace the buttons rather than add more.
        if(this.editStateBuild_.IsNowBuild)
        {
            return;
        }

		PoliticBuilding mainBuilding = groupFocus_.MainBuilding;
		if (mainBuilding == null)
		{
			return;
		}

		deleteBuildingButtons();
		createBuildingButtons();
		attachBuildingNamePlate(mainBuilding);
	}

	/// <summary>
	/// Removes the event menu buttons and hides the name plate.
	/// </summary>
	public void deleteBuildingButtons()
	{
		map_.Hud.BldgEventMenu.deleteButtons();
		detachBuildingNamePlate();
	}

	/// <summary>
	/// Plays the building's tap sound if asked, replaces the focus with this one building, and
	/// shows the name plate when that leaves a single focus.
	/// </summary>
	private void focusBase(PoliticBuilding building, bool isPlaySe)
	{
		if (isPlaySe)
		{
			string touchSe = Singleton<BuildingTableAccessor>.Instance.getTapSE(building.BuildingId);
			SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
			sp.sePlay(touchSe);
		}

		unfocus();
		groupFocus_.addBuilding(building);
		groupFocus_.calcGridRect();

		if (groupFocus_.HasSingleFocus)
		{
			attachBuildingNamePlate(building);
		}
	}

	/// <summary>
	/// Focus from a tap: after the common part, the cursor moves, the position to revert to is
	/// saved when on the grid, and buttons are added unless building.
	/// </summary>
	public void focus(PoliticBuilding building, bool isPlaySe = false)
	{
		focusBase(building, isPlaySe);
		groupFocus_.updateCursor();
		if (groupFocus_.IsOnGrid)
		{
			groupFocus_.saveBeforeGridPos();
		}
		if (editStateBuild_.IsNowBuild == false)
		{
			createBuildingButtons();
		}
	}
	
	/// <summary>
	/// Throws unless the machine is in StateView; there the buttons use the View filter.
	/// </summary>
	public void focusByViewMode(PoliticBuilding building, bool isPlaySe = true)
	{
		if (!fsm_.equals(StateView))
		{
			throw new UnityException(
				StringUtil.format("MapEdit State not StateView.")
				);
		}
		
		focusBase(building, isPlaySe);
		
		if (null != groupFocus_.MainBuilding)
		{
			map_.Hud.BldgEventMenu.createBldgButtons(
				groupFocus_.MainBuilding,
				this.onBuildingButtonEvent, HudBldgEventMenu.ButtonFilterTypeEnum.View
			);
		}
	}

	/// <summary>
	/// Plays the tap sound if asked and calls the building's dummyFocus; the group focus is left
	/// unchanged.
	/// </summary>
	public void dummyFocus(PoliticBuilding building, bool isPlaySe)
	{
		if (isPlaySe)
		{
			string touchSe = Singleton<BuildingTableAccessor>.Instance.getTapSE(building.BuildingId);
			SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
			sp.sePlay(touchSe);
		}

		building.dummyFocus();
	}

	/// <summary>
	/// Drops the current focus. A group lifted off the grid returns to its saved positions; if they
	/// fit it is put down again, sending a pending move, and the pending flag is cleared either
	/// way. Cursor, buttons and name plate are cleared in every case.
	/// </summary>
	public void unfocus()
	{
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;

		untackBuilding();
		DragFocus.clearDragState();

		if (groupFocus_.HasFocus)
		{
			if (!groupFocus_.IsOnGrid)
			{ // 元の位置に戻しとく

				groupFocus_.revertGridPos();

				if (groupFocus_.CanPut)
				{
					putFocus(groupFocus_.IsNeedSend);
				}
				groupFocus_.IsNeedSend = false;
				pm.BuildingManager.updateSideJoint();
			}

			groupFocus_.clearBuildings();
		}
		
		groupFocus_.updateCursor();
		deleteBuildingButtons();
		detachBuildingNamePlate();
    }

	// Sends the move only when one is pending.
	public void putFocus()
	{
		putFocus(groupFocus_.IsNeedSend);
	}

	/// <summary>
	/// Puts every focused building on the field at its child cell, refreshes joints, dispatches the
	/// map change and calls playZocMesh. It sends the move when asked, clearing the pending flag,
	/// and saves the positions as the new revert point.
	/// </summary>
	public void putFocus(bool isSendMove)
	{
		// グループ化された建物を移動する
		for(int i = 0, iNum = groupFocus_.Buildings.Count; iNum > i; ++i)
		{
			PoliticBuilding building = groupFocus_.Buildings[i];
			Vector2 buildPos = groupFocus_.getChildCell(i);
			map_.Field.putBuilding(buildPos, building, true);
			building.updateSideJoint(true);
		}
		map_.Field.dispatchMapChangeEvent(false);
		map_.Field.playZocMesh();

		if (isSendMove)
        {
            this.groupFocus_.IsNeedSend = false;

			sendMoveBuilding(groupFocus_.Buildings);
		}

		groupFocus_.saveBeforeGridPos();
	}

	/// <summary>
	/// Turns the group 90 degrees about the main building. Each other building's offset from the
	/// main cell is rotated, then shifted by the main width minus 1 and back by its own width minus
	/// 1 along x. The group is put down, and the move sent when asked, only if it fits.
	/// </summary>
	private void rotateFocus(bool isSendMove)
	{
		// フォーカスしているところにセットして、それに従って回転する
		tackBuilding(groupFocus_.gridPos_);

		PoliticBuilding mainBuilding = groupFocus_.MainBuilding;
		Vector2 mainCell = mainBuilding.GridPos;
		Vector2 buildingGridSize = mainBuilding.GridSize;
		
		// 回転前に入る分のmainCellからのoffset値
		Vector2 preOffset = new Vector2(buildingGridSize.x - 1, 0);
		IList<PoliticBuilding> buildings = groupFocus_.Buildings;
		for(int i = 0, iNum = buildings.Count; iNum > i; ++i)
		{
			PoliticBuilding building = buildings[i];
			if (building == mainBuilding)
			{
				continue;
			}

			Vector2 offsetCell = building.GridPos - mainCell;
			
			// 回転させて
			offsetCell = PoliticUtil.getRotate90(offsetCell);

			// Example: a 3-wide main building and a 2-wide building give preOffset (2,0) and
			// postOffset (-1,0), so the rotated offset moves by (1,0).
			Vector2 postOffset = new Vector2((building.GridSize.x - 1) * -1, 0);

			building.GridPos = mainCell + offsetCell + preOffset + postOffset;
		}
		groupFocus_.calcGridRect();
		tackBuilding(groupFocus_.gridPos_);

		bool canPut = groupFocus_.CanPut;
		if (canPut)
		{
			untackBuilding();
			putFocus(isSendMove);
		}

		groupFocus_.updateCursor();
	}

	/// <summary>
	/// Acts on a tapped balloon. It returns false when there is no balloon, nothing to collect, or
	/// a monster maintenance; otherwise it starts the action for the building's category and
	/// returns true, even if that action then shows a window instead of collecting.
	/// </summary>
	public bool checkCollectMoney(PoliticBuilding building)
	{
		if (building.OptionRoot.Balloon.Instance == null)
		{	// バルーンがない時は反応しない
			return false;
		}

		if (!building.CanCollectMoney && !building.CanFinishIncrease && !building.IsCategoryNest
            && !building.IsCategoryMonsterSender)
		{	// 取れないならはじく
			return false;
		}

		if (building.IsCategoryMonsterMaker)
        {
			// メンテナンス中じゃないか
			if (true == Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster))
			{
				return false;
			}
            finishIncrease(building);
        }
		else if (building.IsCategoryExObstacle)
		{
			this.coroutines_.startCoroutine(collectExObstacleReward(building));
		}
        else if (building.IsCategoryNest)
        {
            this.collectNestUpdateReward(building);
        }
        else if (building.IsCategoryMonsterSender)
        {
            var menu = HudMain.Instance.BldgEventMenu;
            menu.toTourHud();
            
        }
		else
        {
			this.collectMoney(building);
		}
		return true;
	}

	/// <summary>
	/// Ends finished monster increases one at a time: from index hierarchy it finds the first entry
	/// whose timer has ended, sends endIncrease and returns, and the window's end callback recurses
	/// from the next index. When none are left it sets the maker's timers.
	/// </summary>
	private void finishIncrease(PoliticBuilding building, int hierarchy = 0)
    {
        if(null == building)
        {
            return;
        }

        summonMonsterCache increaseCache = ServiceLocator<summonMonsterCache>.Instance;
        for (int i = hierarchy; i < increaseCache.IncreaseListMax; i++)
        {
            if (increaseCache.IncreaseList[i].TimeCharge != null && increaseCache.IncreaseList[i].TimeCharge.IsEndUpgrade)
            {
                // Example: entries 0 and 2 have ended. Index 0 is sent first; closing its window
                // continues from 1 and sends 2; the next call starts at 3, finds none and sets the
                // timers.
                int nextHierarchy = i + 1;

                ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
                panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

                increaseCache.endIncrease(
                    increaseCache.IncreaseList[i].TimeCharge.LastEndUpgradeEvent, 
                    ServiceLocator<ClockTimer>.Instance.ServerSec, i,
                    () =>
                    {
                        panel.onDisablePolitic();
                        building.OptionRoot.Balloon.free();
                        // After each end the balloon is freed, and the feature balloon is shown
                        // only when the building is neither upgrading nor the focused one.
                        if (false == building.IsNowUpgrading
                        	 && groupFocus_.MainBuilding != building)
                        {
                         	building.OptionRoot.FeatureBalloon.alloc();
                        }
                    }
                    , new SceneManager.PrefabEndCallback((Hashtable hash) =>
                    {
                        finishIncrease(building, nextHierarchy);
                    }));
                return;
            }
        }

        building.MonsterMaker.setTimer(increaseCache.IncreaseList);

	}

	/// <summary>
	/// Asks yes or no, then starts the reward collection through MonoBehaviour.StartCoroutine
	/// rather than coroutines_.
	/// </summary>
	private IEnumerator confirmGuildBattleReward(PoliticBuilding building)
	{
		bool isWaitConfirm = true;
		bool isPushOk = false;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushYesNoWindow(
			msgTable.getMessage("WindowMsg_471_Title"),
			msgTable.getMessage("WindowMsg_471_Body"),
			null,
			(Hashtable result) =>
		{
			isWaitConfirm = false;
			isPushOk = commonWindow_ContentYesNo.isResultYes(result);
		},
		-30f,
		null,
		msgTable.getMessage("WindowMsg_Yes"),
		msgTable.getMessage("WindowMsg_No"));

		while (isWaitConfirm)
		{
			yield return (0);
		}

		if (isPushOk) { StartCoroutine( collectGuildBattleReward( building ) ); }
	}

	/// <summary>
	/// guild.collectGuildBattleReward gives the money types collected. Once the server answers,
	/// each wallet is set to the server's value and the difference drives an effect; types with no
	/// change are skipped.
	/// </summary>
	private IEnumerator collectGuildBattleReward(PoliticBuilding building)
	{
        PoliticBuildingGuild guild = building.Guild;
		Dictionary<MoneyType, int> collects = guild.collectGuildBattleReward();
		UserStatus status = UserDataHolder.Own.Status;

		// まずはサーバと通信
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
		while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender){
				WebApiClient api = (WebApiClient)sender;
				api.checkGuildReward((object result) => {
					float addYPosition = 0f;
					HashAccessor haResult = new HashAccessor((Hashtable)result);
					panel.onDisablePolitic();
					guild.setGuildBattleData(haResult["guild"]);

					HashAccessor resources = haResult["resources"];
					foreach(KeyValuePair<MoneyType,int> pair in collects)
					{ 
						// Example: server gold 1200 and local gold 1000 give an effect showing
						// 200.
						int restSpace = resources.getInt(pair.Key.Name) - status.getWallet(pair.Key).Value; // wallet値の前方後方比較で演出で出す数を計算

						if (0 == restSpace)
						{
							continue;
						}

						status.getWallet(pair.Key).Value = resources.getInt(pair.Key.Name);
						coroutines_.startCoroutine(
							startCollectEffect(building, map_.BuildingManager.getMoneyTanks(pair.Key), restSpace, guild.GuildBattleRewardCapacity[pair.Key], addYPosition)
						);
						// Each shown effect sits 52 units below the previous one.
						addYPosition -= 52f;
					}
				});
			});
	}

	/// <summary>
	/// Collects a seasonal obstacle reward. The flag blocks a second request; a param reward needs
	/// a known money type, and only a mana reward that would exceed capacity is stopped with a
	/// window. After the reply, wallets are overwritten, the reward is shown and the obstacle
	/// reloads its times from the server entry.
	/// </summary>
	private IEnumerator collectExObstacleReward(PoliticBuilding building)
	{
		if (this.hasCollectExObstacleReward)
		{
			yield break;
		}
		this.hasCollectExObstacleReward = true;

		RewardItem reward = building.ExObstacle.Reward;
		string localName = string.Empty;
		// パラメータのとき
		if (reward.Category == "param")
		{
			MoneyType moneyType = ItemSubCategory.getMoneyType(reward.SubCategory);

			if (null == moneyType)
			{
				this.hasCollectExObstacleReward = false;
				yield break;
			}

			// 格納数オーバしてたらキャンセル
			if (moneyType == MoneyType.Mana && UserDataHolder.Own.Status.getWallet(moneyType).isCapacityOverBy(reward.Amount))
			{
				MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
				commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_121_Title"), msgTable.getMessage("WindowMsg_121_Body4"), msgTable.getMessage("WindowMsg_OK"), null, null, 0.0f, null, true, false);
				this.hasCollectExObstacleReward = false;
				yield break;
			}
			localName = moneyType.LocalName;
		}
		else
		{
			localName = reward.Name;
		}

        //----------------
        // まずはサーバと通信
        //----------------
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
        while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate(object sender)
            {
                WebApiClient api = (WebApiClient)sender;

				api.checkSeasonalReward( building.UserBuildingId,
					(object result) => {
					HashAccessor haResult = new HashAccessor((Hashtable)result);
					panel.onDisablePolitic();
					this.hasCollectExObstacleReward = false;
					UserStatus status = UserDataHolder.Own.Status;

					HashAccessor rewards = haResult["rewards"];
					// An empty reward set from the server only makes the obstacle re-check its
					// time; nothing is shown.
					if (rewards.Count == 0)
					{
						building.ExObstacle.checkTimeWhenNoReward();
						return;
					}

					HashAccessor resources = haResult["resources"];
					foreach(string moneyKey in resources.Keys)
					{
						status.getWallet(MoneyType.getByName(moneyKey)).Value = resources.getInt(moneyKey);
					}
	
					var message = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("InfobarMsg_1001005"),
						building.BuildingName, localName, StringUtil.ToSeparatorString(reward.Amount));
					HudMain.Instance.InfobarManager.createTimer(this.map_.Hud.gameObject, message, 3f);
					
					// 採取演出
					Vector3 position = building.Position;
					position += PoliticUtil.getRenderPriorityUpper(300f);
					position.y += 300.0f;
					
					var rewardList = new List<RewardItem>();
					rewardList.Add(reward);
					this.startRewardEffect(position, rewardList, building.UserBuildingId);
					
					building.Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, building.Position);
					ServiceLocator<SoundPlayer>.Instance.sePlaySolo(building.Decoration.getSound(PoliticDecoration.Purpose.BuildComplete));
					
					building.ExObstacle.loadObstacleByHash(rewards[building.UserBuildingId]); //serverからの報酬で時間上書き
					building.ExObstacle.addItem(rewards[building.UserBuildingId]);
				});
			}
		);
	}

	/// <summary>
	/// 建物に関してお金を回収する
	/// </summary>
	/// <param name="building"></param>
	private void collectMoney(PoliticBuilding building)
	{
		var moneyMaker = building.MoneyMaker;

		// A full wallet shows a window chosen by money type id 1, 2 or 5, with empty texts for any
		// other id, and nothing is collected.
		if (building.IsCapacityOver)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			string title   = string.Empty;
			string message = string.Empty;

			switch (moneyMaker.MoneyType.Id)
			{
			    case 1 :
				    title	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Title1");
				    message	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Body1");
				    break;
			    case 2 :
				    title	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Title2");
				    message	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Body2");
				    break;
			    case 5 :
				    title	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Title3");
				    message	= Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_186_Body3");
				    break;
			}

			// 格納数オーバしてたらキャンセル
			commonWindow.pushOneButtonWindow(title, message, msgTable.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
			return;
		}

		if (false == building.CanCollect)
        {
            return;
        }
		
		// 貯蔵庫がHUDの更新で空になるので、演出に使う分をキャッシュしとく
		IList<PoliticBuilding> tanks = map_.BuildingManager.getMoneyTanks(moneyMaker.MoneyType);
		for (int i = tanks.Count-1; 0 <= i; --i)
		{
			PoliticBuildingMoneyTank tank = tanks[i].MoneyTank;
			tank.PreValue = tank.Value;
		}

		// 採掘
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(moneyMaker.MoneyType);
		int restCapacity = wallet.RestSpace;
		int collectedMoney = moneyMaker.collect(restCapacity);
		wallet.Value += collectedMoney;

		// The request carries the maker's value after collecting, with the amount collected and
		// the server time.
		this.sendHarvestBuilding(building, moneyMaker.Value, collectedMoney, ServiceLocator<ClockTimer>.Instance.ServerDate);

		// 採取演出
		coroutines_.startCoroutine(startCollectEffect(building, tanks, collectedMoney, building.MoneyMaker.ValueMax));
	}

	/// <summary>
	/// Plays collection effects. The money type comes from the first tank, so tanks must not be
	/// empty. The building effect and reward HUD come first; after 0.5 s each tank that had room
	/// before collecting (cached PreValue below its max) gets its own effect.
	/// </summary>
	private IEnumerator startCollectEffect(PoliticBuilding building,
	                                       IList<PoliticBuilding> tanks,
	                                       int collectedMoney,
	                                       int maxValue,
                                           float addYPosition = 0.0f)
	{
		MoneyType moneyType = tanks[0].MoneyTank.MoneyType;
		ParticlePlayer particlePlayer = map_.ParticlePlayer;
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;

		Vector3 position = building.Position;
		Vector3 scale = Vector3.one;
		Color32 color = new Color32(255, 255, 255, 255);

		int MaxVal = maxValue;
		// Example: 300 of 1000 gives 0.3, SMALL; 700 gives NORMAL; 1000 or more gives LARGE. A
		// maximum of 0 yields infinity or NaN, both of which fall through to LARGE.
		float persentage = (float)collectedMoney / (float)MaxVal;
		COLLECT_VALUE collect_value;
		if (persentage < 0.5)
		{
			collect_value = COLLECT_VALUE.SMALL;
		}
		else if(persentage < 1.0)
		{
			collect_value = COLLECT_VALUE.NORMAL;
		}
		else
		{
			collect_value = COLLECT_VALUE.LARGE;
		}

		Vector3 rewardPos = position;
		rewardPos += PoliticUtil.getRenderPriorityUpper(300f);
		rewardPos.y += 300.0f + addYPosition;

		// Gold, mana and gran each have their own particle set; any other money type plays no
		// effect here.
		if (moneyType.IsGold)
		{
			position.y += 150.0f;

			switch(collect_value)
			{
			case COLLECT_VALUE.SMALL:
			    particlePlayer.play("eff_particle_0037.bin", position, scale, color);
				break;
			case COLLECT_VALUE.NORMAL:
			    particlePlayer.play("eff_particle_0038.bin", position, scale, color);
				break;
			default:
			    particlePlayer.play("eff_particle_0039.bin", position, scale, color);
				break;
			}
			soundPlayer.sePlay("nt_map_003");

			// 演出出して
        	var rewardRoot = createObjRewardEffect(rewardPos);
			// The reward HUD appears at rewardPos, 300 units above the building plus addYPosition,
			// while the building particle sits 150 units up.
			rewardRoot.createRewardHud("gold", collectedMoney);
			
			// 間をあけて
			yield return Coroutines.waitSec(0.5f);

			for(int i = 0, iNum = tanks.Count; iNum > i; ++i)
			{
				Vector3 tankpos = tanks[i].Position; // Position アテ位置の修正
				tankpos.y += 80.0f;
				ParticlePlayer TankPlayer = map_.ParticlePlayer;
				if (tanks[i].MoneyTank.PreValue < tanks[i].MoneyTank.ValueMax)
                {
					switch(collect_value)
					{
					case COLLECT_VALUE.SMALL:
		                TankPlayer.play("eff_particle_0043.bin", tankpos, scale, color);
						break;
					case COLLECT_VALUE.NORMAL:
		                TankPlayer.play("eff_particle_0044.bin", tankpos, scale, color);
						break;
					default:
		                TankPlayer.play("eff_particle_0045.bin", tankpos, scale, color);
						break;
					}
                }
			}
			soundPlayer.sePlay("nt_map_003");
		}
		else if (moneyType.IsMana)
		{
			position.y += 150.0f;

			switch(collect_value)
			{
			case COLLECT_VALUE.SMALL:
			    particlePlayer.play("eff_particle_0040.bin", position, scale, color);
				break;
			case COLLECT_VALUE.NORMAL:
			    particlePlayer.play("eff_particle_0041.bin", position, scale, color);
				break;
			default:
			    particlePlayer.play("eff_particle_0042.bin", position, scale, color);
				break;
			}
			// 演出出して
        	var rewardRoot = createObjRewardEffect(rewardPos);
			rewardRoot.createRewardHud("mana", collectedMoney);
			soundPlayer.sePlay("nt_map_004");

			// 間をあけて
			yield return Coroutines.waitSec(0.5f);

			for(int i = 0, iNum = tanks.Count; iNum > i; ++i)
			{
				Vector3 tankpos = tanks[i].Position; // Position アテ位置の修正
				// The tank effect height depends on grade: 126 for grade 1, 184 otherwise. The
				// grade is read at index i of a fresh getMoneyTanks list, which matches tanks only
				// while both lists keep the same order.
				int grade = map_.BuildingManager.getMoneyTanks (MoneyType.Mana) [i].CurGrade;
				if (grade == 1) {

					tankpos.y += 126.0f;

				} else {

					tankpos.y += 184.0f;
				}
				ParticlePlayer TankPlayer = map_.ParticlePlayer;
				if (tanks[i].ManaTank.PreValue < tanks[i].ManaTank.ValueMax)
				{
					switch(collect_value)
					{
					case COLLECT_VALUE.SMALL:
		                TankPlayer.play("eff_particle_0046.bin", tankpos, scale, color);
						break;
					case COLLECT_VALUE.NORMAL:
		                TankPlayer.play("eff_particle_0047.bin", tankpos, scale, color);
						break;
					default:
		                TankPlayer.play("eff_particle_0048.bin", tankpos, scale, color);
						break;
					}
                }
			}
			soundPlayer.sePlay("nt_map_004");
		}

        // グランパウダー
        else if (moneyType.IsGran)
        {
            position.y += 150.0f;

            switch (collect_value)
            {
                case COLLECT_VALUE.SMALL:
                    particlePlayer.play("eff_particle_0231.bin", position, scale, color);
                    break;
                case COLLECT_VALUE.NORMAL:
                    particlePlayer.play("eff_particle_0232.bin", position, scale, color);
                    break;
                default:
                    particlePlayer.play("eff_particle_0233.bin", position, scale, color);
                    break;
            }
            // 演出出して
            var rewardRoot = createObjRewardEffect(rewardPos);
            rewardRoot.createRewardHud("gran", collectedMoney);
            soundPlayer.sePlay("nt_map_004");

            // 間をあけて
            yield return Coroutines.waitSec(0.5f);

            for (int i = 0, iNum = tanks.Count; iNum > i; ++i)
            {
                Vector3 tankpos = tanks[i].Position; // Position アテ位置の修正
                // Same grade-based height and index rule as the mana branch.
                int grade = map_.BuildingManager.getMoneyTanks(MoneyType.Gran)[i].CurGrade;
                if (grade == 1)
                {

                    tankpos.y += 126.0f;

                }
                else
                {

                    tankpos.y += 184.0f;
                }
                ParticlePlayer TankPlayer = map_.ParticlePlayer;
                if (tanks[i].GranTank.PreValue < tanks[i].GranTank.ValueMax)
                {
                    switch (collect_value)
                    {
                        case COLLECT_VALUE.SMALL:
                            TankPlayer.play("eff_particle_0234.bin", tankpos, scale, color);
                            break;
                        case COLLECT_VALUE.NORMAL:
                            TankPlayer.play("eff_particle_0235.bin", tankpos, scale, color);
                            break;
                        default:
                            TankPlayer.play("eff_particle_0236.bin", tankpos, scale, color);
                            break;
                    }
                }
            }
            soundPlayer.sePlay("nt_map_004");
        }

		yield break;
	}

	/// <summary>
	/// Places a reward HUD for the given items at position.
	/// </summary>
	private void startRewardEffect(Vector3 position, IList<RewardItem> rewards, string buidingId)
	{
		var rewardRoot = createObjRewardEffect(position);
		rewardRoot.createRewardHud(rewards, buidingId);
	}

	/// <summary>
	/// Creates a new GameObject carrying the reward root component, moves it to position and turns
	/// it to the camera.
	/// </summary>
	private PoliticHudReclaimRewardRoot createObjRewardEffect(Vector3 position)
	{
        var rewardRoot = new GameObject(typeof(PoliticHudReclaimRewardRoot).Name).AddComponent<PoliticHudReclaimRewardRoot>();// お金生成場所
		rewardRoot.transform.position = position;
		PoliticUtil.billBoard(rewardRoot.transform);
		return rewardRoot;
	}


	/// <summary>
	/// 建物ボタンが押された時の処理
	/// </summary>
	/// <param name="evt"></param>
	private void onBuildingButtonEvent(PoliticHudBldgButtonEvent evt)
	{
		// Ignores button events when nothing is focused or the event is for another building, then
		// dispatches on the event type.
		PoliticBuilding mainBuilding = groupFocus_.MainBuilding;

		if (null == mainBuilding || evt.building_ != mainBuilding)
		{
			return;
		}

		switch(evt.type_)
		{
		case "collectMoney":
			collectMoney(mainBuilding);
			break;
		case "selectLine":
			focusLine(mainBuilding);
			break;
		case "categorySelect":
			focusCategory(mainBuilding);
			break;
		case "lockPosition":
			lockPosition(mainBuilding);
			break;
		case "rotateLine":
			// Rotations are sent to the server only outside the layout state.
			rotateFocus(!fsm_.equals(StateLayout));
			break;
		case "remove":
	        coroutines_.startCoroutine(this.onStartRemoveOk(evt));
	        break;
		case "startUpgrade":
			coroutines_.startCoroutine(onStartUpgradeOk(evt));
			break;
		case "cancelUpgrade":
			coroutines_.startCoroutine(onCancelUpgradeOk(evt));
			break;
		case "finishUpgrade":
			coroutines_.startCoroutine(this.onFinishUpgradeOk(evt));
			break;
		case "boost":
			coroutines_.startCoroutine(this.onBoostOk(evt));
			break;
        case "multiUpgrade":
            coroutines_.startCoroutine(this.onToMultiUpgradeOk(evt));
            break;
        case "repairTrap":
			coroutines_.startCoroutine(this.onRepairTrapOk(evt));
            break;
        case "autoRepairTrap":
			this.onAutoRepairTrapOk();
			break;
		case "sell":
            coroutines_.startCoroutine(this.onSellOk(evt));
			break;
		case "reload":
			coroutines_.startCoroutine(this.onReloadOk(evt));
            break;
        case "autoReload":
			this.onAutoReloadOk();
            break;
		case "guildHarvest":
			coroutines_.startCoroutine(this.confirmGuildBattleReward(mainBuilding));
			break;
		case "exHarvest":
			coroutines_.startCoroutine(this.collectExObstacleReward( mainBuilding ));
			break;
			case "autoElement":
			this.onAutoElementOk();
			break;
		}
	}

    /// <summary>
    /// A resource error (noMoney or noLabor), or no error at all, enters the multi-upgrade state;
    /// any other error shows its alert and rebuilds the buttons.
    /// </summary>
    private IEnumerator onToMultiUpgradeOk( PoliticHudBldgButtonEvent evt )
    {
        this.deleteBuildingButtons();


		// 資源不足以外のエラーが出ていたら、多段強化画面には移らない
        PoliticBuilding building = evt.building_;
		PoliticBuildingStartUpgradeError error;
		if (building.getStartUpgradeError (out error))
		{
			switch (error.type_)
			{
				case "noMoney":
				case "noLabor":
                    {
                        this.fsm_.transition(this.StateMultiUpgrade);
                        break;
                    }
                default:
                    {
                        yield return coroutines_.startCoroutine(waitStartUpgradeErrorAlert(error));
                        this.recreateBuildingButtons();
                        break;
                    }
			}
		}
		else
		{
			// 建物のエラーがなかったら、多段強化画面に移行
            this.fsm_.transition(this.StateMultiUpgrade);
		}

		yield break;
    }
	
    /// <summary>
    /// Sell flow: confirm the price, confirm again if it would exceed the wallet's capacity, then
    /// add the price locally and send. The response overwrites the wallets, removes and frees the
    /// building and recomputes the map statuses.
    /// </summary>
    private IEnumerator onSellOk( PoliticHudBldgButtonEvent evt )
    {
        PoliticBuilding building = evt.building_;

        this.deleteBuildingButtons();

        var userStatus = UserDataHolder.Own.Status;
        var price = building.Charm.PriceForSell;
        var wallet = userStatus.getWallet(price.moneyType_);

        var msgTable = Singleton<MessageTableAccessor>.Instance;
        bool isGoNext = false;
        Hashtable wndResult = null;
        string title = msgTable.getMessage("WindowMsg_122_Title");
        string msgBodyTmpl = msgTable.getMessage("WindowMsg_122_Body");
        string format = msgTable.getLocalMessageFormat(price.moneyType_.AmountFormatMessageId, price.amount_);
        string buildingName = msgTable.getMessageInSentence(building.BuildingNameId);

        string msgBody = StringUtil.format(msgBodyTmpl, StringUtil.format(format, price.amount_), buildingName);
        string msgUseItem = msgTable.getMessage("WindowMsg_122_Body2");
        commonWindow.pushUseResourceOrItemWindow(title, msgBody, msgUseItem, MoneyType.Gold, price.amount_, string.Empty, 0, null, (r) =>
            {
                wndResult = r;
                isGoNext = true;
            });

        while (!isGoNext)
        {
            yield return null;
        }

        if (commonWindow_ContentYesNo.isResultYes(wndResult))
        {
            if (wallet.isCapacityOverBy(price.amount_))
            {
                bool isDecideSell = false;
                Hashtable wndResult2 = null;
                string title2 = msgTable.getMessage("WindowMsg_070_Title");
                string msgBody2 = msgTable.getMessage("WindowMsg_070_Body2");
                commonWindow.pushYesNoWindow(title2, msgBody2, null, (r) =>
                    {
                        wndResult2 = r;
                        isDecideSell = true;
                    }, 0f, null, string.Empty, string.Empty);

                while (!isDecideSell)
                {
                    yield return null;
                }

                if(! commonWindow_ContentYesNo.isResultYes(wndResult2))
                {
                    recreateBuildingButtons();
                    yield break;
                }
            }

            ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
			while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

            // The sale price is added before the request; the server's resources replace it when
            // the response arrives.
            wallet.Value += price.amount_;
            string ubid = building.UserBuildingId;
            var checker = new HomeMapSellChecker();
            checker.load(building);
            ServiceLocator<RpcQueue>.Instance.sequential((object sender) =>
                {
                    var api = (WebApiClient)sender;
                    api.homeMapSell(ubid, (result) =>
                        {
                            Root.check(result, checker);
                            var ha = new HashAccessor(result as Hashtable);
                            if (ha.hasKey("resources"))
                            {
                                HashAccessor resources = ha["resources"];
                                foreach (string moneyKey in resources.Keys)
                                {
                                    var w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
                                    w.Value = resources.getInt(moneyKey);
                                }
                            }

                            panel.onDisablePolitic();

                            // エフェクト
                            building.Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, building.Position);
                            ServiceLocator<SoundPlayer>.Instance.sePlaySolo(building.Decoration.getSound(PoliticDecoration.Purpose.BuildComplete));

                            unfocus();
                            map_.Field.removeBuilding(building, false);
                            map_.BuildingManager.free(building);
                            building = null;
                            
                            setMapStateInit();
                        });
                });
        }
        else
        {
            recreateBuildingButtons();
        }
    }

    /// <summary>
    /// Repair flow for one trap through a two-way window. Button index "0" switches to the
    /// auto-repair purchase; otherwise missing resources are bought, the trap is repaired locally,
    /// the cost deducted and the request sent.
    /// </summary>
    private IEnumerator onRepairTrapOk( PoliticHudBldgButtonEvent evt )
    {
        PoliticBuilding building = evt.building_;

		deleteBuildingButtons();

		UserStatus us = UserDataHolder.Own.Status;
		PoliticMoney cost = building.Trap.CostForRepair;
		UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);

		bool isGoNext = false;
		Hashtable wndResult = null;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string title = msgTable.getMessage("WindowMsg_068_Title");
		string bodyTmpl = msgTable.getMessage("WindowMsg_068_Body");
		string format = msgTable.getLocalMessageFormat(cost.moneyType_.AmountFormatMessageId, cost.amount_);
		string buildingName = msgTable.getMessageInSentence(building.BuildingNameId);
		string body = StringUtil.format(bodyTmpl, StringUtil.format(format, cost.amount_), buildingName);
		commonWindow.pushUseResource2WayWindow(title, body, cost.moneyType_, cost.amount_, null,
		                                       (r) => {
			wndResult = r;
			isGoNext = true;
		}, "WindowMsg_Repair", "WindowMsg_Auto_Repair");

		while (!isGoNext)
		{
			yield return null;
		}

		// リソースだった場合
		if (null != wndResult && wndResult["ans"].ToString() != "no")
		{
			// 時短をタップ
			if ("0" == wndResult[commonWindow.buttonIndex_g].ToString())
			{
			    onAutoRepairTrapOk();
			    yield break;
			}

			// The shortfall is bought before repairing; a failed purchase rebuilds the buttons and
			// ends.
			if (wallet.Value < cost.amount_)
			{
                int additionResource = Mathf.Max(cost.amount_-wallet.Value, 0);
                bool isCompleteBuyResource = false;
                yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(cost.moneyType_, additionResource, true, (bool b) => { isCompleteBuyResource = b; }, true));

                if (!isCompleteBuyResource)
				{
					this.recreateBuildingButtons();
					yield break;
				}
			}

			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
			while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

			// Repair and deduction happen locally before the request; the response replaces the
			// wallets with the server's resources, plays the effect and rebuilds the buttons.
			building.Trap.repair();
            wallet.Value -= cost.amount_;

			HomeMapRapairTrapChecker checker = new HomeMapRapairTrapChecker();
			checker.load(building);
			ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient api = (WebApiClient)sender;
				api.homeMapRepairTrap(building.UserBuildingId, (object result) => {
                    Root.check(result, checker);
					HashAccessor repairHash = new HashAccessor(result as Hashtable);
					if (true == repairHash.hasKey("resources"))
					{
						HashAccessor resources = repairHash["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							w.Value = resources.getInt(moneyKey);
						}
					}
					panel.onDisablePolitic();
					building.Trap.repairEffect();
					this.recreateBuildingButtons();
				});
			});
			yield break;
		}

		// キャンセル処理
		this.recreateBuildingButtons();
    }

    private void onToRepairTrapAllOk()
    {
        this.coroutines_.startCoroutine(this.toRepairTrapAllFlow());
    }

    /// <summary>
    /// Repairs every given trap locally and deducts the total before sending; the response
    /// overwrites the wallets and plays each trap's repair effect.
    /// </summary>
    public IEnumerator toRepairTrapAll(int cost, MoneyType costType, IList<PoliticBuilding> traps)
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
        while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

        for(int i = traps.Count-1; 0 <= i; i--)
        {
            var building = traps[i];
            building.Trap.repair();
        }

        var us = UserDataHolder.Own.Status;
        us.getWallet(costType).Value -= cost;
        var checker = new HomeMapRepairTrapAllChecker();
        checker.load(traps);
        ServiceLocator<RpcQueue>.Instance.sequential((object sender) =>
            {
                var api = (WebApiClient)sender;

                api.homeMapRepairTrapAll(
                    (object result) =>
                    {

                        Root.check(result, checker);
                        HashAccessor repairHash = new HashAccessor(result as Hashtable);
                        if (repairHash.hasKey("resources"))
                        {
                            HashAccessor resources = repairHash["resources"];
                            foreach (string moneyKey in resources.Keys)
                            {
                                var w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
                                w.Value = resources.getInt(moneyKey);
                            }
                        }

                        panel.onDisablePolitic();
                        for(int i = traps.Count-1; 0 <= i; i--)
                        {
                            var building = traps[i];
                            building.Trap.repairEffect();
                        }
                        this.recreateBuildingButtons();
                    });
            });
    }

    /// <summary>
    /// Sums the repair cost of all used traps; if any trap's cost is in a money type other than the
    /// first one's, the flow stops without a window. The rest mirrors the single repair, and the
    /// repair itself runs through MonoBehaviour.StartCoroutine.
    /// </summary>
    private IEnumerator toRepairTrapAllFlow()
    {
        IList<PoliticBuilding> traps = map_.BuildingManager.UsedTraps;

		if (traps.Count <= 0)
		{
			yield break;
		}

        UserStatus us = UserDataHolder.Own.Status;
        int totalCostAmount = 0;
        var costMoneyType = traps[0].Trap.CostForRepair.moneyType_;
        var wallet = us.getWallet(costMoneyType);
        for(int i = traps.Count-1; 0 <= i; i--)
        {
            var building = traps[i];
            var cost = building.Trap.CostForRepair;
            if (costMoneyType != cost.moneyType_)
            {
				yield break;
            }

            // Example: three gold traps costing 100, 150 and 200 give 450.
            totalCostAmount += cost.amount_;
        }

        bool isGoNext = false;
        Hashtable wndResult = null;
        string title = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_069_Title");
        string bodyTmpl = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_069_Body");
        string format = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(costMoneyType.AmountFormatMessageId, totalCostAmount);
        string body = StringUtil.format(bodyTmpl, StringUtil.format(format, totalCostAmount));
        commonWindow.pushUseResource2WayWindow(title, body, costMoneyType, totalCostAmount, null,
            (r) =>
            {
                wndResult = r;
                isGoNext = true;
            }, "WindowMsg_Repair", "WindowMsg_Auto_Repair");

        while (!isGoNext)
        {
            yield return null;
        }

        if (null == wndResult || wndResult["ans"].ToString() == "no")
        {
            yield break;
        }

        // 時短をタップ
        if ("0" == wndResult[commonWindow.buttonIndex_g].ToString())
        {
            this.onAutoRepairTrapOk();
            yield break;
        }

        if (wallet.Value < totalCostAmount)
        {
            int additionResource = Mathf.Max(totalCostAmount- wallet.Value, 0);
            bool isCompleteBuyResource = false;
            yield return coroutines_.startCoroutine(
                PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
                    costMoneyType,
                    additionResource,
                    true,
                    (bool b) => { isCompleteBuyResource = b; }, true));

            if (!isCompleteBuyResource)
            {
                yield break;
            }
        }

        yield return this.StartCoroutine(this.toRepairTrapAll(totalCostAmount, wallet.MoneyType, traps));
    }

    /// <summary>
    /// Reload flow for one cannon, shaped like onRepairTrapOk with the charge and auto-reload
    /// buttons; a reload cost of 0 or less ends at once.
    /// </summary>
    private IEnumerator onReloadOk( PoliticHudBldgButtonEvent evt )
    {
        // 建物ボタンは消しとく
        PoliticBuilding building = evt.building_;

		deleteBuildingButtons();

		UserStatus us = UserDataHolder.Own.Status;
		PoliticMoney cost = building.Cannon.getBulletReloadCost();
		if (cost.amount_ <= 0)
		{
			yield break;
		}

		UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);

		// 時短か弾をタップ
		bool isGoNext = false;
		Hashtable wndResult = null;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string title = msgTable.getMessage("WindowMsg_217_Title");
		var configs = ServiceLocator<Configs>.Instance;
		string moneyString = NestUtil.convertTextInSentence(msgTable.getLocalMessageFormat("SystemMsg_Charms", cost.amount_), configs.DispLanguage);
		string bodyTmpl = StringUtil.format(msgTable.getMessage("WindowMsg_217_Body"), moneyString);
		string body = StringUtil.format(bodyTmpl, cost.amount_);
		commonWindow.pushUseResource2WayWindow(title, body, cost.moneyType_, cost.amount_, null,
		                                       (r) => {
			wndResult = r;
			isGoNext = true;
		}, "WindowMsg_Charge", "WindowMsg_Auto_Reload");
		
		while (!isGoNext)
		{
			yield return null;
		}
		
		// リソースだった場合
		if (null != wndResult && wndResult["ans"].ToString() != "no")
		{
			// 時短をタップ
			if ("0" == wndResult[commonWindow.buttonIndex_g].ToString())
			{
			    onAutoReloadOk();
			    yield break;
			}

			if (wallet.Value < cost.amount_)
			{
                int additionResource = Mathf.Max(cost.amount_-wallet.Value, 0);
                bool isCompleteBuyResource = false;
                yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(cost.moneyType_, additionResource, true, (bool b) => { isCompleteBuyResource = b; }, true));
                             
                if (!isCompleteBuyResource)
				{
					this.recreateBuildingButtons();
					yield break;
				}
			}
			
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
			while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
			
			// The reload and deduction happen locally before the request; the response overwrites
			// the wallets and plays the reload effect.
			building.Cannon.reload();
            wallet.Value -= cost.amount_;

			HomeMapReloadCannonChecker checker = new HomeMapReloadCannonChecker();
			checker.load(building);
			ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient api = (WebApiClient)sender;
				api.homeMapChargeCannon(building.UserBuildingId, (object result) => {
                    Root.check(result, checker);
					HashAccessor reloadHash = new HashAccessor(result as Hashtable);
					if (true == reloadHash.hasKey("resources"))
					{
						HashAccessor resources = reloadHash["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							w.Value = resources.getInt(moneyKey);
						}
					}
					panel.onDisablePolitic();
					building.Cannon.reloadEffect();
					this.recreateBuildingButtons();
				});
			});
			yield break;
		}
		
		// キャンセル処理
		this.recreateBuildingButtons();
    }


    

    /// <summary>
    /// Buys an auto-charge service: cost, money type and duration come from the table keyed by the
    /// service id as text. A description window and then a price window must both be accepted; the
    /// shortfall is bought, the cost deducted, callback applies the effect locally, and the request
    /// is sent.
    /// </summary>
    private IEnumerator onAutoChargeOk( UserAutoChargeService.ServiceId type, Action callback = null)
	{
		deleteBuildingButtons();
		
		Autocharge_functionTableAccessor acfTable = Singleton<Autocharge_functionTableAccessor>.Instance;
		UserStatus us = UserDataHolder.Own.Status;
		
		// 必要な値をテーブルから取る
		string serviceId = ((int)type).ToString();
		PoliticMoney cost = default(PoliticMoney);
		cost.amount_ = (int)acfTable.getCost(serviceId);
		cost.moneyType_ = MoneyType.getByName(Singleton<Autocharge_functionTableAccessor>.Instance.getBuyResource(serviceId));
		
        if (cost.amount_ <= 0)
        {
            yield break;
        }

        UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);

        bool isGoNext = false;
        Hashtable wndResult = null;
        var msgTable = Singleton<MessageTableAccessor>.Instance;
        string title = msgTable.getMessage("WindowMsg_AutoCharge_Title");

        string[] messageKey = new string[]
        {
            "WindowMsg_617_Body",
            "WindowMsg_618_Body",
            "WindowMsg_619_Body", 
            "WindowMsg_620_Body",
            "WindowMsg_620_Body",
            "WindowMsg_621_Body",
        };
        // Both text arrays are indexed by id minus 1, so the service id must lie from 1 to 6.
        string bodyTmpl = msgTable.getMessage(messageKey[(int)type - 1]);
        string body = StringUtil.format(bodyTmpl, Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S((double)(int)acfTable.getTime(serviceId)));
        commonWindow.pushRepairWindow(title, body, cost.moneyType_, cost.amount_, null,
            (r) =>
            {
                wndResult = r;
                isGoNext = true;
            }, "WindowMsg_ToBuyGemButton");
        
        while (false == isGoNext)
        {
            yield return null;
        }
        
        if (null == wndResult || wndResult["ans"].ToString() == "no")
        {
            // キャンセル処理
            this.recreateBuildingButtons();
            yield break;
        }

        string[] titles = new string[]
        {
            "SystemMsg_auto_charge_name_reload",
            "SystemMsg_auto_charge_name_repair",
            "SystemMsg_auto_charge_name_element",
            "SystemMsg_auto_charge_name_reinforce_g",
            "SystemMsg_auto_charge_name_reinforce_f",
            "SystemMsg_auto_charge_name_defense",
        };
        string title2 = msgTable.getMessage("WindowMsg_628_Title");
        string bodyTmpl2 = msgTable.getLocalMessageFormat("SystemMsg_Rubies", cost.amount_);
        string titleName = msgTable.getMessage(titles[(int)type - 1]);
        string msgBody = StringUtil.format(msgTable.getMessage("WindowMsg_628_Body"), titleName, StringUtil.format(bodyTmpl2, cost.amount_));
        bool isDecide = false;
        bool isDecideYes = false;
        commonWindow.pushYesNoWindow(title2, msgBody, null,
            (hashTable) => { if (commonWindow_ContentYesNo.isResultYes(hashTable)) { isDecideYes = true; } isDecide = true; },
            0.0f, null, string.Empty, string.Empty);
        
        while(!isDecide)
        {
            yield return null;
        }

        if (!isDecideYes)
        {
            this.recreateBuildingButtons();
            yield break;
        }
        
        if (wallet.Value < cost.amount_)
        {
            int additionResource = Mathf.Max(cost.amount_ - wallet.Value, 0);
            bool isCompleteBuyResource = false;
            yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
                cost.moneyType_,
                additionResource,
                true,
                (bool b) => { isCompleteBuyResource = b; },
                true
            ));
            if (false == isCompleteBuyResource)
            {
                this.recreateBuildingButtons();
                yield break;
            }
        }

        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
        while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

		// The cost is deducted before callback and request; the response overwrites wallets and
		// reloads the service bag when a "func" key is present.
		wallet.Value -= cost.amount_;

        if (null != callback)
        {
            callback.Invoke();
        }

        ServiceLocator<RpcQueue>.Instance.sequential((object sender) =>
            {
                WebApiClient api = (WebApiClient)sender;
                api.shopBuyAutoChargeFunction((int)type, (object result) =>
                    {
                        HashAccessor ha = new HashAccessor(result as Hashtable);
                        if (ha.hasKey("resources"))
                        {
                            HashAccessor resources = ha["resources"];
                            foreach (string moneyKey in resources.Keys)
                            {
								UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
                                w.Value = resources.getInt(moneyKey);
                            }
                        }

						if (ha.hasKey("func"))
						{
							UserDataHolder.Own.AutoChargeServiceBag.loadByHash(ha);
						}

						// オートエレメント
						if (ha.hasKey("cannons") && type == UserAutoChargeService.ServiceId.ElementContinue)
						{
							// For the element service the response sets each listed cannon's
							// element and end time.
							HashAccessor cannons = ha["cannons"];
							List<string> keys = cannons.getKeyList();
							for(int i = 0; i < keys.Count; ++i)
							{
								HashAccessor cannon = cannons[keys[i]];
								PoliticBuilding building  = ServiceLocator<PoliticMap>.Instance.BuildingManager.getByUserBuildingId(keys[i]);
								building.setElementAndEndTime((DamageParameter.ElementType)cannon.getInt("attr"), cannon.getLong("end_at"));
							}
						}

						panel.onDisablePolitic();
                        recreateBuildingButtons();
					});
            });
	}

	/// <summary>
	/// Starts the element auto-charge purchase without a local effect; the response sets the
	/// cannons' elements.
	/// </summary>
	private void onAutoElementOk()
	{
		coroutines_.startCoroutine(
			onAutoChargeOk(UserAutoChargeService.ServiceId.ElementContinue));
	}

    /// <summary>
    /// Auto-reload purchase; its callback reloads every used cannon locally before the request is
    /// sent.
    /// </summary>
    private void onAutoReloadOk()
    {
        coroutines_.startCoroutine(
            this.onAutoChargeOk(UserAutoChargeService.ServiceId.Reload,
            () => 
            { 
                var cannonList = this.map_.BuildingManager.UsedCannons;
                for(int i = cannonList.Count-1; 0 <= i; i--)
                {
                    var cannon = cannonList[i];
                    cannon.Cannon.reload();
                    cannon.Cannon.reloadEffect();
                }
            }));
    }

    /// <summary>
    /// Auto-repair purchase; its callback repairs every used trap locally before the request is
    /// sent.
    /// </summary>
    private void onAutoRepairTrapOk()
    {
        coroutines_.startCoroutine(
            this.onAutoChargeOk(UserAutoChargeService.ServiceId.TrapRepair,
            () =>
            {
                var trapList = this.map_.BuildingManager.UsedTraps;
                for (int i = trapList.Count - 1; 0 <= i; i--)
            	{
					var trap = trapList[i];
					trap.Trap.repair();
					trap.Trap.repairEffect();
				}
            }));

    }

    private void onToReloadCannonAllOk()
    {
        this.coroutines_.startCoroutine(this.toReloadCannonAllFlow());
    }

    /// <summary>
    /// Reload-all counterpart of toRepairTrapAll: reloads locally, deducts the total, sends, and
    /// plays each effect after the reply.
    /// </summary>
    public IEnumerator toReloadCannonAll(int cost, MoneyType costType, IList<PoliticBuilding> cannons)
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
        while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる

        for(int i = cannons.Count-1; 0 <= i; i--)
        {
            var building = cannons[i];
            building.Cannon.reload();
        }

        var us = UserDataHolder.Own.Status;
        us.getWallet(costType).Value -= cost;
        var checker = new HomeMapReloadCannonAllChecker();
        checker.load(cannons);
        ServiceLocator<RpcQueue>.Instance.sequential((object sender) =>
            {
                var api = (WebApiClient)sender;

                api.homeMapChargeCannonAll(
                    (object result) =>
                    {
                        Root.check(result, checker);
                        HashAccessor reloadHash = new HashAccessor(result as Hashtable);
                        if (reloadHash.hasKey("resources"))
                        {
                            HashAccessor resources = reloadHash["resources"];
                            foreach (string moneyKey in resources.Keys)
                            {
								UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
                                w.Value = resources.getInt(moneyKey);
                            }
                        }

                        panel.onDisablePolitic();
                        for(int i = cannons.Count-1; 0 <= i; i--)
                        {
                            var building = cannons[i];
                            building.Cannon.reloadEffect();
                        }
                        this.recreateBuildingButtons();
                    });
            });
    }

    /// <summary>
    /// Reload-all counterpart of toRepairTrapAllFlow: sums every used cannon's reload cost, stops
    /// if the money types differ, and offers charging or auto reload.
    /// </summary>
    private IEnumerator toReloadCannonAllFlow()
    {
        IList<PoliticBuilding> cannons = map_.BuildingManager.UsedCannons;

		if (cannons.Count <= 0)
		{
			yield break;
		}

		UserStatus us = UserDataHolder.Own.Status;
		PoliticMoney cost = default(PoliticMoney);
		int totalCostAmount = 0;
		MoneyType costMoneyType = cannons[0].Cannon.getBulletReloadCost().moneyType_;
		var wallet = us.getWallet(costMoneyType);
		for(int i = cannons.Count-1; 0 <= i; i--)
        {
            var building = cannons[i];
            cost = building.Cannon.getBulletReloadCost();
			if (costMoneyType != cost.moneyType_)
            {
				yield break;
            }

			totalCostAmount += cost.amount_;
        }
		
		// 時短か弾をタップ
		bool isGoNext = false;
		Hashtable wndResult = null;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string title = msgTable.getMessage("WindowMsg_218_Title");
		var configs = ServiceLocator<Configs>.Instance;
		string moneyString = NestUtil.convertTextInSentence(msgTable.getLocalMessageFormat("SystemMsg_Charms", totalCostAmount), configs.DispLanguage);
		string bodyTmpl = StringUtil.format(msgTable.getMessage("WindowMsg_218_Body"), moneyString);
		string body = StringUtil.format(bodyTmpl, totalCostAmount);
		commonWindow.pushUseResource2WayWindow(title, body, costMoneyType, totalCostAmount, null,
		                                       (r) => {
			wndResult = r;
			isGoNext = true;
		}, "WindowMsg_Charge", "WindowMsg_Auto_Reload");
		
		while (!isGoNext)
		{
			yield return null;
		}
		
		// リソースだった場合
		if (null != wndResult && wndResult["ans"].ToString() != "no")
		{
			// 時短をタップ
			if ("0" == wndResult[commonWindow.buttonIndex_g].ToString())
			{
			    onAutoReloadOk();
			    yield break;
			}

			if (wallet.Value < totalCostAmount)
            {
                int additionResource = Mathf.Max(totalCostAmount-wallet.Value, 0);
                bool isCompleteBuyResource = false;
                yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(costMoneyType, additionResource, true, (bool b) => { isCompleteBuyResource = b; }, true));

				if (!isCompleteBuyResource)
				{
					yield break;
				}
			}

			// Runs through MonoBehaviour.StartCoroutine, like the trap version.
			yield return this.StartCoroutine(this.toReloadCannonAll(totalCostAmount, wallet.MoneyType, cannons));
			yield break;
		}
    }

	/// <summary>
	/// 採掘施設加速可能リストを取得
	/// </summary>
	/// <returns>採掘施設加速可能リスト</returns>
	public List<PoliticBuildingMoneyMaker> getCanBoostMakers(PoliticBuilding rootBuilding)
	{
		// Returns the boostable makers of rootBuilding's money type, skipping those upgrading or
		// already boosting; null when rootBuilding is not a gold, mana or gran maker.
		IList<PoliticBuilding> makers;
		if (rootBuilding.IsCategoryManaMaker ||
		    rootBuilding.IsCategoryGoldMaker ||
		    rootBuilding.IsCategoryGranMaker)
		{
			makers = map_.BuildingManager.getMoneyMaker(rootBuilding.MoneyMaker.MoneyType);
		}
		else
		{
			return null;
		}
		
		List<PoliticBuildingMoneyMaker> boostMaker
			= new List<PoliticBuildingMoneyMaker>();

		foreach(PoliticBuilding building in makers)
		{
			// 現在工事中の採掘施設
			if (building.IsNowUpgrading)
			{
				continue;
			}
			
			if (building.MoneyMaker.IsNowBoosting)
			{
				continue;
			}

			boostMaker.Add(building.MoneyMaker);
		}

		return boostMaker;
	}

	/// <summary>
	/// Sums BoostGem over the list; -1 for null and 0 for an empty list.
	/// </summary>
	public int getMakersBoostCost(List<PoliticBuildingMoneyMaker> boostMaker)
	{
		if (null == boostMaker)
		{
			return -1;
		}

		int cost = 0;
		foreach(PoliticBuildingMoneyMaker maker in boostMaker)
		{
			cost += maker.BoostGem;
		}
		
		return cost;
	}

	private void onToBoostMakerAllOk(List<PoliticBuildingMoneyMaker> boostMaker)
	{
		coroutines_.startCoroutine(toBoostMakerAllOk(boostMaker));
	}

	/// <summary>
	/// Boosts all listed makers: confirm, buy missing gems, start every boost locally at one server
	/// time, deduct the total and send every user building id in one request. The texts use the
	/// first maker, so the list must not be empty.
	/// </summary>
	private IEnumerator toBoostMakerAllOk(List<PoliticBuildingMoneyMaker> boostMaker)
	{
        int cost = getMakersBoostCost(boostMaker);

        // One frame passes before the window opens.
        yield return null;

		bool   isGoNext = false;

		var msgTable = Singleton<MessageTableAccessor>.Instance;
		string title       = msgTable.getMessage("WindowMsg_291_Title");
		string rubyTmpl    = msgTable.getLocalMessageFormat("SystemMsg_Rubies", cost);
		string buildingName = msgTable.getMessageInSentence(boostMaker[0].Building.BuildingNameId);
		string bodyTmpl    = StringUtil.format(msgTable.getMessage("WindowMsg_291_Body"),
			buildingName, boostMaker[0].BoostHours, boostMaker[0].BoostPercent / 100, rubyTmpl);
		string body        = StringUtil.format(bodyTmpl, cost);
		
		Hashtable wndResult1 = null;
		isGoNext = false;
        commonWindow.pushUseResourceOrItemWindow(title, body, null, MoneyType.Gem, cost, string.Empty, -1, null,
            (Hashtable wndResult) =>
            {
                wndResult1 = wndResult;
                isGoNext = true;
            });
        while (!isGoNext) { yield return null; }

		if (commonWindow_ContentUseGemOrItem.isResultYes(wndResult1))
		{
			//-----------------
			// 宝石購入
			//-----------------
			UserStatus us = UserDataHolder.Own.Status;
			if (us.WalletGem.Value < cost)
			{
				bool isCompleteBuyGem = false;
				yield return coroutines_.startCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					() => { return cost; },
					(bool b) => { isCompleteBuyGem = b; }
				));

				if (! isCompleteBuyGem)
				{
					recreateBuildingButtons();
					yield break;
				}
			}

			//-----------------
			// 通信中表示
			//-----------------
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
            WebApiClient apiclient = ServiceLocator<RpcQueue>.Instance.Sender;
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			while (apiclient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
			
			//-----------------
			// 加速開始
			//-----------------
			DateTime actionTime
				= ServiceLocator<ClockTimer>.Instance.ServerDate;
			
			System.Collections.ArrayList ubids
				= new System.Collections.ArrayList(boostMaker.Count);
			
            foreach (PoliticBuildingMoneyMaker maker in boostMaker)
            {
                ubids.Add(maker.Building.UserBuildingId);
                maker.startBoost(actionTime);
            }
			// The gems for all makers are deducted at once before the request.
			us.WalletGem.Value -= cost;
			
			RpcQueue.Function send
				= new RpcQueue.Function(delegate(object sender) {
					WebApiClient api = (WebApiClient)sender;
					// Only a non-null result sets the four wallets (when resources are present),
					// plays the effects and rebuilds the buttons; the panel is hidden either way.
					api.multiBoostPoliticBuilding(ubids, actionTime, (object result) => {

	                    if (null != result)
	                    {
	                        // 通信完了後マスター反映
			                HashAccessor ha = new HashAccessor(result as Hashtable);
	                        HashAccessor resources = ha.getHashAccessor("resources");
	                        if (null != resources &&
	                            0 < resources.Count)
	                        {
			                    us.WalletGold.Value  = resources.getInt("gold");
			                    us.WalletMana.Value  = resources.getInt("mana");
			                    us.WalletGran.Value  = resources.getInt("gran");
                                us.WalletGem.Value   = resources.getInt("gem");
	                        }
	                        
                            foreach (PoliticBuildingMoneyMaker maker in boostMaker)
                            {
                                maker.startBoostEff();
                            }
                            // 出来上がったら更新
                            recreateBuildingButtons();
	                    }

						panel.onDisablePolitic();
						})
									 ;
					});
			ServiceLocator<RpcQueue>.Instance.sequential(send);
 
 			yield break;
		}
		// キャンセル処理
		recreateBuildingButtons();
	}



	/// <summary>
	/// マップの読み込みを終えたらこちらにくる
	/// </summary>
	private void onMapLoadEnd()
	{
		// Capacities are recomputed from the buildings unless the own map is shown in the guild
		// battle or mini ranking view; another user's map always has them recomputed into that
		// owner's status.
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		
		// 自分のマップでもギルド対戦・ミニランキング表示なら最大容量は更新しない
		bool noRwriteMaxBill = true;
		if (pm.OwnerUser == UserDataHolder.Own)
		{
			if (pm.Mode == PoliticMap.MapMode.GuildPvpView ||
			    pm.Mode == PoliticMap.MapMode.MiniRankingView)
			{
				noRwriteMaxBill = false;
			}
		}

		if (noRwriteMaxBill)
		{
			UserStatus us = pm.OwnerUser.Status; ///< マップ所有者と、現在セットされてるユーザのステータス
			us.WalletGold.Capacity = pm.BuildingManager.calcGoldMax();
			us.WalletMana.Capacity = pm.BuildingManager.calcManaMax();
			us.WalletGran.Capacity = pm.BuildingManager.calcGranMax();
		}

        // 自分の都市ならマップ状態を初期化
        if (pm.OwnerUser == UserDataHolder.Own)
        {
            setMapStateInit();
        }

		// 初期状態へ遷移
		fsm_.transition(InitRunState_);
	}

	private void onStartUpgrade(PoliticBuildingEvent evt)
	{
	}

	/// <summary>
	/// WebApiに対して、物言いして終わる
	/// ローカルでは時間たってるからとっくに終わってる
	/// </summary>
	/// <param name="evt"></param>
	private void onEndUpgrade(PoliticBuildingEvent evt)
	{
		// Reached when a building's upgrade ends. The reply's callback applies the effects,
		// rewards and capacity changes; side joints are updated at once, before that reply
		// arrives.
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		var building = evt.building_;

		ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_001");

		// 建物の種類
		switch(building.UpgradeType)
		{
		case PoliticBuilding.BuildingUpgradeType.Normal:
			// A grade whose upgrade time cost is 0 only plays the end effect: no message, rewards
			// or request.
			if (building.getUpgradeInfo(building.CurGrade).TimeCostSeconds == 0)
			{
				building.onEndUpgradeEffect();
				break;
			}

			// 建物完了ドロップを一覧取得
			var rewards = building.Rewards;
			// 文言作り
			string msg;
			if (building.CurGrade == 1)
			{
				msg = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_New_Build_Completion"),
					building.BuildingName, building.CurGrade);
			}
			else
			{
				msg = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Build_Completion"),
					building.BuildingName, building.CurGrade);
			}
			// Rewards are added to the own status before the request; the infobar lists them under
			// the completion text, the new-build text for grade 1.
			if (0 < rewards.Count)
			{
				for (int i = 0, iNum = rewards.Count; iNum > i; ++i)
				{
					var reward = rewards[i];
					UserDataHolder.Own.Status.addParamByRewardItem(reward);
				}
				msg += "\n" + RewardItem.getInfobarMessageByList(rewards);
			}
			// The event's attached labor house and the gems used at the end go with the request.
			sendFinishUpgradeBuilding(building, evt.attachedLaborHouse_, building.LastUpgradeEndInfo.UsedGem, ServiceLocator<ClockTimer>.Instance.ServerDate, () =>
			{
				building.onEndUpgradeEffect();

				// 採取演出
				if (0 < rewards.Count)
				{
					startRewardEffect(building.Position, rewards, building.UserBuildingId);
				}
				map_.Hud.InfobarManager.createTimer(map_.Hud.gameObject, msg, 3f);

				// 選択していたら
				if (building == groupFocus_.MainBuilding)
				{
					// 攻撃範囲を表示
					building.IsAllocAttackRange = true;
					
					// 建物ボタンが消えてるので作って
					recreateBuildingButtons();
				}

                ServiceLocator<SoundPlayer>.Instance.voicePlay("VOICE_other_0007");

				// 容量が変わる建物なら最大値をみなおす
				UserDataHolder ud = UserDataHolder.Own;
				UserStatus us = ud.Status;
				// Categories that change capacity recompute their maxima; a nest also reloads
				// battle points and changes the BGM.
				switch (building.Category)
				{
				case PoliticBuildingCategory.Nest:
					// MAX変化を適用
					us.WalletGold.Capacity = pm.BuildingManager.calcGoldMax();
					us.WalletMana.Capacity = pm.BuildingManager.calcManaMax();
					us.WalletGran.Capacity = pm.BuildingManager.calcGranMax();
                    us.BattlePoint.loadInfo();

                    string bgmName = ud.HomeMap.PoliticBgmName;
					Configs conf = ServiceLocator<Configs>.Instance;
					conf.changeBgm(bgmName);
					break;
					
				case PoliticBuildingCategory.ManaTank:
					// MAX変化を適用
					us.WalletMana.Capacity = pm.BuildingManager.calcManaMax();
					break;

				case PoliticBuildingCategory.GoldTank:
					// MAX変化を適用
					us.WalletGold.Capacity = pm.BuildingManager.calcGoldMax();
					break;

				case PoliticBuildingCategory.GranTank:
					// MAX変化を適用
					us.WalletGran.Capacity = pm.BuildingManager.calcGranMax();
					pm.Hud.updateToGranLayout();
					break;
				}
			});
			break;
		
		case PoliticBuilding.BuildingUpgradeType.Remove:
			{
				// ドロップ回収
				var rewards2 = building.Obstacle.Rewards;
				if (0 < rewards2.Count)
				{
					for (int i = 0, iNum = rewards2.Count; iNum > i; ++i)
					{
						var reward = rewards2[i];
						// Each reward's Amount is replaced by the value addParamByRewardItem
						// returns, so the effect and infobar show that value.
						int addValue = UserDataHolder.Own.Status.addParamByRewardItem(reward);
						reward.Amount = addValue;
					}
				}

				PoliticBuilding.BuildingUpgradeEndInfo info
					= building.LastUpgradeEndInfo;
				// A forced end goes through the finish request with the gems used, a natural end
				// through the end request; both then unfocus if needed, remove and free the
				// building after the reply.
				if (info.IsForceEnd)
				{
                    sendFinishRemoveObstacle(building, evt.attachedLaborHouse_, building.LastUpgradeEndInfo.UsedGem, ServiceLocator<ClockTimer>.Instance.ServerDate, () =>
						{
							building.onEndUpgradeEffect();

							startRewardEffect(building.Position, rewards2, building.UserBuildingId);
							string msg2 = RewardItem.getInfobarMessageByList(rewards2);
							if (msg2.Length > 0)
							{
								map_.Hud.InfobarManager.createTimer(map_.Hud.gameObject, msg2, 3f);
							}
							
							if (building == groupFocus_.MainBuilding)
							{
								unfocus();
							}
							pm.Field.removeBuilding(building, false);
							pm.BuildingManager.free(building);
							building = null;
						});
				}
				else
				{
                    sendEndRemoveObstacle(building, ServiceLocator<ClockTimer>.Instance.ServerDate, () =>
                    {
                        building.onEndUpgradeEffect();

                        // 自然解放の場合にも報酬を渡す
                        startRewardEffect(building.Position, rewards2, building.UserBuildingId);
                        string msg2 = RewardItem.getInfobarMessageByList(rewards2);
                        if (msg2.Length > 0)
                        {
                            map_.Hud.InfobarManager.createTimer(map_.Hud.gameObject, msg2, 3f);
                        }

                        if (building == groupFocus_.MainBuilding)
                        {
                            unfocus();
                        }
                        pm.Field.removeBuilding(building, false);
                        pm.BuildingManager.free(building);
                        building = null;
                    });
				}
			}
			break;
		}

		pm.BuildingManager.updateSideJoint();

	}

	/// <summary>
	/// Cancel flow, only when the building can be cancelled. After confirmation, a refund that
	/// would exceed the wallet's capacity is refused with a window; otherwise, if still upgrading,
	/// it waits for an idle sender and cancels locally. onCancelUpgrade's callbacks hide the panel
	/// shown here.
	/// </summary>
	private IEnumerator onCancelUpgradeOk( PoliticHudBldgButtonEvent evt )
	{
		PoliticBuilding building = evt.building_;
		if (!building.CanCancelUpgrade)
        {
            yield break;
        }
        	
		deleteBuildingButtons();
		bool isGoNext = false;
		Hashtable wndResult = null;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		string title = string.Empty;
		string msgBody = string.Empty;

		switch(building.UpgradeType)
		{
		case PoliticBuilding.BuildingUpgradeType.Normal:
			if (building.IsCurGradeZero)
			{
				title   = msgTable.getMessage("WindowMsg_012_Title");
				msgBody = msgTable.getMessage("WindowMsg_012_Body");
			}
			else
			{
				title = msgTable.getMessage("WindowMsg_011_Title");
				msgBody = msgTable.getMessage("WindowMsg_011_Body");
			}
			break;
		case PoliticBuilding.BuildingUpgradeType.Remove:
			title = msgTable.getMessage("WindowMsg_022_Title");
			string buildingName = msgTable.getMessageInSentence(building.BuildingNameId);
			msgBody = StringUtil.format(msgTable.getMessage("WindowMsg_022_Body"), buildingName);
			break;
		}


		commonWindow.pushYesNoWindow(title, msgBody, null,
		                             (Hashtable result) => {
			wndResult = result;
			isGoNext = true;
		}, 0f, null, string.Empty, string.Empty);

		while (!isGoNext) { yield return null; }
		
		if (! commonWindow_ContentYesNo.isResultYes(wndResult))
		{ // 中止せん

			// 建物ボタンを作り直す
			recreateBuildingButtons();
			yield break;
		}

		PoliticMoney cost = building.PriceForCancelUpgrade;
		// The refund is checked against the wallet of its own money type.
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(cost.moneyType_);

        // 返金分が容量を超えるならキャンセルさせない
		if (wallet.isCapacityOverBy(cost.amount_))
		{
            bool isEst = false;

            string title2       = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_121_Title");
            string title3       = StringUtil.format(title2, cost.moneyType_.LocalName);
            string msg3;
            // Window text by money type id 1, 2 or 5; any other id gets an empty body.
            switch (cost.moneyType_.Id)
            {
                case 1:
                    msg3 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_121_Body3");
                    break;
                case 2:
                    msg3 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_121_Body4");
                    break;
                case 5:
                    msg3 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_121_Body5");
                    break;
                default:
                    msg3 = string.Empty;
                    break;
            }
            string ok = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
            commonWindow.pushOneButtonWindow(title3, msg3, ok, null,
                (r) =>
                {
                    isEst = true;
                }
                , 0f, null, true, false);

            while (false == isEst)
            {
                yield return null;
            }
            recreateBuildingButtons();
            yield break;
		}

		// 建築中の場合
		if (building.IsNowUpgrading)
		{
			// 通信表示
            ServiceLocator<ConnectingPanel>.Instance.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
			WebApiClient apiClient = ServiceLocator<RpcQueue>.Instance.Sender;
			while (apiClient.IsRunning) { yield return null; } // RpcQueue内部で通信後ロックがかかる
			
			building.cancelUpgrade();
		}
	}

	/// <summary>
	/// Sends the cancel for the building's upgrade type. After the reply, a Normal upgrade
	/// cancelled at grade zero is unfocused, taken off the field and freed; otherwise its buttons
	/// are rebuilt.
	/// </summary>
	private void onCancelUpgrade(PoliticBuildingEvent evt)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBuilding building = evt.building_;

		switch (building.UpgradeType)
		{
		case PoliticBuilding.BuildingUpgradeType.Normal:
			sendCancelUpgradeBuilding(building, evt.attachedLaborHouse_, ServiceLocator<ClockTimer>.Instance.ServerDate,
				() =>
			{
				building.endCancelUpgrade();
                ServiceLocator<ConnectingPanel>.Instance.onDisablePolitic();
				if (!building.IsCurGradeZero)
                {
                    recreateBuildingButtons();
				}
				else
				{
					// 撤去する
					unfocus();
					map.Field.removeBuilding(building, false);
					map.BuildingManager.free(building);
				}
			});
			break;
		case PoliticBuilding.BuildingUpgradeType.Remove:
            this.sendCancelRemoveObstacle(building, evt.attachedLaborHouse_, ServiceLocator<ClockTimer>.Instance.ServerDate,
				() =>
			{
				building.endCancelUpgrade();
                recreateBuildingButtons();
                ServiceLocator<ConnectingPanel>.Instance.onDisablePolitic();
			});
			break;
		}
	}

	/// <summary>
	/// ユーザステータスが変わるたびに呼ばれ、HUDと貯蔵庫を更新する
	/// </summary>
	/// <param name="evt"></param>
	private void onUserStatusChange(UserStatus.ChangeEvent evt)
	{
		// Value changes of gold, mana and gran also redistribute the money across tanks and
		// re-check upgrade marks; capacity changes only redistribute; gem changes only update the
		// gauge.
		switch (evt.Id)
		{
		case UserStatus.Change.Exp:
			map_.Hud.PlayerGauge.Exp = evt.UserStatus.Exp;
			break;
		case UserStatus.Change.Name:
			break;
		case UserStatus.Change.LocalWalletValueGold:
			map_.Hud.GoldGauge.ValueL = evt.Wallet.Value;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Gold);
			map_.BuildingManager.checkAllockUpgradeMark();
			break;

		case UserStatus.Change.LocalWalletValueMana:
			map_.Hud.ManaGauge.ValueL = evt.Wallet.Value;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Mana);
			map_.BuildingManager.checkAllockUpgradeMark();
			break;

		case UserStatus.Change.LocalWalletValueGran:
			map_.Hud.GranGauge.ValueL = evt.Wallet.Value;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Gran);
			map_.BuildingManager.checkAllockUpgradeMark();
			break;
		
		case UserStatus.Change.LocalWalletValueGem:
			map_.Hud.GemGauge.ValueL = evt.Wallet.Value;
			break;
			
		case UserStatus.Change.LocalWalletMaxGold:
			map_.Hud.GoldGauge.MaxL = evt.Wallet.Capacity;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Gold);
			break;

		case UserStatus.Change.LocalWalletMaxMana:
			map_.Hud.ManaGauge.MaxL = evt.Wallet.Capacity;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Mana);
			break;

		case UserStatus.Change.LocalWalletMaxGran:
			map_.Hud.GranGauge.MaxL = evt.Wallet.Capacity;
			map_.BuildingManager.allotMoneyToTanks(MoneyType.Gran);
			break;
		}
	}

	/// <summary>
	/// Sends the new town-grid positions of the buildings. Cannons also get a direction request for
	/// the current map, queued during the loop and so ahead of the move request queued after it.
	/// </summary>
	public void sendMoveBuilding(IList<PoliticBuilding> buildings)
	{
		WebApiCheck.Checkers.MoveBuildingChecker checker = new WebApiCheck.Checkers.MoveBuildingChecker();
		checker.load(buildings);

		System.Collections.ArrayList param = new System.Collections.ArrayList(buildings.Count);

		for(int i = 0, iNum = buildings.Count; iNum > i; ++i)
		{
			var building = buildings[i];
			param.Add(new System.Collections.Hashtable()
				{
					{"x", (int)building.TownGridPos.x},
					{"y", (int)building.TownGridPos.y},
					{"ubid", building.UserBuildingId},
				});
			
			if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon)
			{
				this.sendDirectionBuilding(UserDataHolder.Own.Status.CurrentMap, building);
			}
		}

		var ret = new RpcQueue.Function(delegate(object sender) {
			var api = (WebApiClient)sender;

			api.movePoliticBuildings(param, (object result) => {
				WebApiCheck.Root.check(result, checker);
			});
		});
		ServiceLocator<RpcQueue>.Instance.sequential(ret);
	}

	/// <summary>
	/// Guild map version of the move, with no result checker and an empty response handler.
	/// </summary>
	public void sendMoveBuildingGuildMap(IList<PoliticBuilding> buildings)
	{
		System.Collections.ArrayList param = new System.Collections.ArrayList(buildings.Count);

		for (int i = 0, iNum = buildings.Count; iNum > i; ++i)
		{
			var building = buildings[i];
			param.Add(new System.Collections.Hashtable()
				{
					{"x", (int)building.TownGridPos.x},
					{"y", (int)building.TownGridPos.y},
					{"ubid", building.UserBuildingId},
				});

			if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon)
			{
				this.sendDirectionBuilding(UserDataHolder.Own.Status.CurrentGuildMap, building);
			}
		}

		var ret = new RpcQueue.Function((object sender) =>
		{
			var api = (WebApiClient)sender;

			api.moveGuildMapBuildings(param, (object result) =>
			{
			});
		});
		ServiceLocator<RpcQueue>.Instance.sequential(ret);
	}

	/// <summary>
	/// Move for the given layout; isCompleteSave is passed through to the request, and cannons get
	/// their direction for mapId.
	/// </summary>
	public void sendMoveBuildingSub(bool isCompleteSave, int mapId, IList<PoliticBuilding> buildings)
	{
		System.Collections.ArrayList param = new System.Collections.ArrayList(buildings.Count);

		for (int i = 0, iNum = buildings.Count; iNum > i; ++i)
		{
			var building = buildings[i];
			param.Add(new System.Collections.Hashtable()
				{
					{"x", (int)building.TownGridPos.x},
					{"y", (int)building.TownGridPos.y},
					{"ubid", building.UserBuildingId},
				});

			if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon)
			{
				this.sendDirectionBuilding(mapId, building);
			}
		}

		var ret = new RpcQueue.Function((object sender) =>
		{
			var api = (WebApiClient)sender;

			api.movePoliticBuildingsSub(isCompleteSave, mapId, param, (object result) =>
			{
			});
		});
		ServiceLocator<RpcQueue>.Instance.sequential(ret);
	}

	/// <summary>
	/// Queues the cannon's fixed direction id for mapId.
	/// </summary>
	private void sendDirectionBuilding(int mapId, PoliticBuilding building)
	{
		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.setDirection(building.UserBuildingId, building.Cannon.getFiexedId(mapId), mapId,
				(object result) => {
				});
		});
		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// The building id and labor id are read when called; the response loads the obstacle's data
	/// and then runs callback.
	/// </summary>
	private void sendStartRemoveObstacle(PoliticBuilding building, DateTime actionTime, Action callback = null)
	{
		WebApiCheck.Checkers.StartRemoveObstacleChecker checker = new WebApiCheck.Checkers.StartRemoveObstacleChecker();
		checker.load(building);

		string ubid = building.UserBuildingId;
		string laborId = building.AttachedLaborId;
		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.startRemoveObstacle(ubid, laborId, actionTime,
				(object result) => {
					WebApiCheck.Root.check(result, checker);
					HashAccessor haResult = new HashAccessor(result as Hashtable);
					building.Obstacle.loadObstacleByHash(ubid, haResult);

					if (null != callback)
					{
						callback();
					}
				});
		});
		
		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// The response overwrites the wallets with the server's resources before callback.
	/// </summary>
	private void sendCancelRemoveObstacle(PoliticBuilding building, PoliticBuilding laborHouse, DateTime actionTime, Action callback = null)
	{
		WebApiCheck.Checkers.CancelRemoveObstacleChecker checker = new WebApiCheck.Checkers.CancelRemoveObstacleChecker();
		checker.load(building, laborHouse);

		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.cancelRemoveObstacle(building.UserBuildingId, actionTime,
				(object result) => {
					WebApiCheck.Root.check(result, checker);
					HashAccessor haResult = new HashAccessor(result as Hashtable);
					if (haResult.hasKey("resources"))
					{
						HashAccessor resources = haResult["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							var wallet = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							wallet.Value = resources.getInt(moneyKey);
						}
					}

					if (null != callback)
					{
						callback();
					}
				});
		});
		
		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// Shows the panel until the reply and queues with predicable rather than sequential, like
	/// sendFinishRemoveObstacle and sendFinishUpgradeBuilding, which also show the panel.
	/// </summary>
	private void sendEndRemoveObstacle(PoliticBuilding building, DateTime actionTime, Action callback = null)
	{
        var checker = new WebApiCheck.Checkers.EndRemoveObstacleChecker();
        checker.load(building);
		string ubid = string.Copy(building.UserBuildingId);
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.endRemoveObstacle(ubid, actionTime,
				(object result) => {
                    panel.onDisablePolitic();
                    WebApiCheck.Root.check(result, checker);
					HashAccessor haResult = new HashAccessor(result as Hashtable);
					if (haResult.hasKey("resources"))
					{
						HashAccessor resources = haResult["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							var wallet = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							wallet.Value = resources.getInt(moneyKey);
						}
					}

					if (null != callback)
					{
						callback();
					}
				});
		});

		ServiceLocator<RpcQueue>.Instance.predicable(function);
	}

	/// <summary>
	/// The checker is loaded with the gems used; the panel is hidden when the reply arrives, before
	/// callback.
	/// </summary>
	private void sendFinishRemoveObstacle(
		PoliticBuilding building,
		PoliticBuilding laborHouse,
		int usedGem,
		DateTime actionTime,
		Action callback = null)
	{
		WebApiCheck.Checkers.FinishRemoveObstacleChecker checker = new WebApiCheck.Checkers.FinishRemoveObstacleChecker();
		checker.load(building, usedGem);

		// 通信表示
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

		// 撤去通信
		var send = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.finishRemoveObstacle(building.UserBuildingId, usedGem, actionTime,
				(object result) => {
					panel.onDisablePolitic();
					WebApiCheck.Root.check(result, checker);

					if (null != callback)
					{
						callback();
					}
				});
		});
		ServiceLocator<RpcQueue>.Instance.predicable(send);
	}

	/// <summary>
	/// Upgrade request; the free-finish flag switches to the tutorial endpoint. The response
	/// overwrites wallets; with labor attached it loads rewards and runs callback, otherwise it
	/// runs callback first and then applies experience from the profile.
	/// </summary>
	private void sendUpgradeBuilding(PoliticBuilding building, DateTime actionTime, Action callback = null)
	{
		WebApiCheck.Checkers.UpgradeChecker checker = new WebApiCheck.Checkers.UpgradeChecker();
		checker.load(building);

		string ubid = building.UserBuildingId;
		string laborId = building.AttachedLaborId;
			
		var myCallback = new WebApiClient.Responder((object result) => {
			WebApiCheck.Root.check(result, checker);

			HashAccessor haResult = new HashAccessor(result as Hashtable);

			// コスト反映
			if (haResult.hasKey("resources"))
			{
				HashAccessor resources = haResult["resources"];
				foreach(string moneyKey in resources.Keys)
				{
					var wallet = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
					wallet.Value = resources.getInt(moneyKey);
				}
			}

			if (building.HasAttachedLabor)
			{
				building.loadRewardByUpgradeHash(haResult);
				if (null != callback)
				{
					callback();
				}
			}
			else
            {
                if (null != callback)
                {
                    callback();
                }
				var formatMessages = new List<RewardItem>();
				HashAccessor profile = haResult["profile"];
				if (profile.hasKey("exp"))
				{
					var level = profile.getInt("exp");
					// Example: local Exp 1200 and profile exp 1250 put a reward item of 50 in the
					// infobar, then Exp becomes 1250.
					if (UserDataHolder.Own.Status.Exp < level)
					{
						RewardItem reward = new RewardItem();
						reward.ItemId = "item03_0000501";
						reward.Amount = (level - UserDataHolder.Own.Status.Exp);
						formatMessages.Add(reward);
					}
					UserDataHolder.Own.Status.Exp = level;
				}
				if (0 < formatMessages.Count)
				{
					map_.Hud.InfobarManager.createTimer(map_.Hud.gameObject, RewardItem.getInfobarMessageByList(formatMessages), 3f);
				}
			}
		});

		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
            InsertEventParameter ie = Singleton<InsertEventParameter>.Instance;
            if (false == ie.isFreeFinishUpgrade)
            {
    			api.upgradePoliticBuilding(ubid, laborId, actionTime, myCallback);
            }
            else
            {
                api.tutorialUpgradePoliticBuilding(ubid, laborId, actionTime, myCallback);
            }
		});

		// 必ず成功する保証でこれ選んでる
		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// Cancel request; the response overwrites the wallets before callback.
	/// </summary>
	private void sendCancelUpgradeBuilding(
		PoliticBuilding building,
		PoliticBuilding laborHouse,
		DateTime actionTime,
		Action callback = null)
	{
		WebApiCheck.Checkers.CancelUpgradeChecker checker
			= new WebApiCheck.Checkers.CancelUpgradeChecker();
		checker.load(building, laborHouse);

		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.cancelUpgradePoliticBuilding(building.UserBuildingId, actionTime,
				(object result) => {
					WebApiCheck.Root.check(result, checker);
					// 書き換え
					HashAccessor cancel = new HashAccessor((Hashtable)result);
					if (cancel.hasKey("resources"))
					{
						HashAccessor resources = cancel["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							var w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							w.Value = resources.getInt(moneyKey);
						}
					}
					
					if (null != callback)
					{
						callback();
					}
				});
		});

		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// Boost request; the response overwrites the wallets before callback.
	/// </summary>
	private void sendBoostBuilding(PoliticBuilding building, int usedGem, DateTime actionTime, Action callback = null)
	{
		WebApiCheck.Checkers.BoostChecker checker = new WebApiCheck.Checkers.BoostChecker();
		checker.load(building);

		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.boostPoliticBuilding(building.UserBuildingId, actionTime,
				(object result) => {
					// 結果チェック
					WebApiCheck.Root.check(result, checker);

					// 書き換え
					HashAccessor haResult = new HashAccessor((Hashtable)result);
					if (haResult.hasKey("resources"))
					{
						HashAccessor resources = haResult["resources"];
						foreach(string moneyKey in resources.Keys)
						{
							var w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
							w.Value = resources.getInt(moneyKey);
						}
					}

					if (null != callback)
					{
						callback();
					}
				});
		});
		
		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// Finish request with the gems used; besides the wallets, a money maker's start time is reset
	/// to actionTime, and the free-finish flag switches to the tutorial endpoint.
	/// </summary>
	private void sendFinishUpgradeBuilding(
		PoliticBuilding building,
		PoliticBuilding laborHouse,
        int usedGem,
		DateTime actionTime,
		Action callback = null)
	{
		WebApiCheck.Checkers.FinishUpgradeChecker checker
			= new WebApiCheck.Checkers.FinishUpgradeChecker();
		checker.load(building, laborHouse, usedGem);

		// 通信表示
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

        var function = new RpcQueue.Function((object sender) => {
            WebApiClient api = (WebApiClient)sender;

			var response = new WebApiClient.Responder((object result) => {

				panel.onDisablePolitic();
				WebApiCheck.Root.check(result, checker);

				// 書き換え
				HashAccessor ha = new HashAccessor((Hashtable)result);
				if (ha.hasKey("resources"))
				{
					HashAccessor resources = ha["resources"];
					foreach(string moneyKey in resources.Keys)
					{
						var w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
						w.Value = resources.getInt(moneyKey);
					}
				}
			
				// 時刻の書き換え（採掘施設のみ）
				if (building.MoneyMaker != null)
				{
					// 採掘施設の場合
					building.MoneyMaker.setStartAt(actionTime);
				}

				if (callback != null) { callback(); }
			});

            InsertEventParameter ie = Singleton<InsertEventParameter>.Instance;
            if (false == ie.isFreeFinishUpgrade)
            {
                api.finishUpgradePoliticBuilding(building.UserBuildingId, usedGem, actionTime, response);
            }
            else
            {
                api.tutorialFinishUpgradePoliticBuilding(building.UserBuildingId, usedGem, actionTime, response);
            }
        });
		ServiceLocator<RpcQueue>.Instance.predicable(function);
	}

	/// <summary>
	/// Harvest request with the remaining and harvested amounts; the response is only checked, and
	/// the wallets stay as set locally.
	/// </summary>
	private void sendHarvestBuilding(PoliticBuilding building, int remain, int harvestedQuantity, DateTime actionTime)
	{
		WebApiCheck.Checkers.HarvestChecker checker
			= new WebApiCheck.Checkers.HarvestChecker();
		checker.load(building);

		var function = new RpcQueue.Function((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			api.harvestPoliticBuilding(building.UserBuildingId, remain, harvestedQuantity, actionTime, ( object result ) => {

                WebApiCheck.Root.check(result, checker);
			});
		});

		ServiceLocator<RpcQueue>.Instance.sequential(function);
	}

	/// <summary>
	/// While the focused group is lifted off the grid, a hit on it is recreated with 0 as its
	/// second argument; otherwise the group focus result is returned unchanged.
	/// </summary>
	private PoliticTouchObject getTouchObjectFromGroupFocus(PoliticTouchObjectTypes type, IList<Vector2> gridPosList)
	{
		PoliticTouchObject ret = groupFocus_.getTouchObject(type, gridPosList);
		if (false == ret.IsEmpty && false == groupFocus_.IsOnGrid)
		{
			return PoliticTouchObject.create(type, 0, ret.src_);
		}
		return ret;
	}

	// ユーティリティ
	public bool IsLayoutMode
	{
		get {
			return fsm_.equals(StateLayout);
		}
	}

	public bool IsMonsterEffMode
	{
		get
		{
			return fsm_.equals(StateMons);
		}
	}

	public bool IsStateNormal
	{
		get { return fsm_.equals (StateNormal); }
	}

	public PoliticMapEditModules.EditStateLayout layoutState
	{
		get { return editStateLayout_; }
	}

	/// <summary>
	/// For every layout except the current map: resets the slot to None, then over the non-obstacle
	/// buildings sets NoEdit and stops at the first one with a 0 coordinate there, and ORs in
	/// ConflictObstacles or ContainsInventory for the two sentinel positions. The current map's
	/// slot keeps its value.
	/// </summary>
	private void setMapStateInit()
	{
		var buildings = map_.BuildingManager.Buildings;

		for (int i = 0; i < MapCount_g; i ++) {

			int editMap = getArrayIdToMapId(i);
			if (editMap == UserDataHolder.Own.Status.CurrentMap) {
				continue;
			}

			mapStatuses_ [i] = MapStatus.None;

			foreach (PoliticBuilding building in buildings)
			{
				// 障害物は除く
				if (building.IsCategoryObstacle
				    || building.IsCategoryExObstacle || building.IsCategorySignboard) {
					continue;
				}

				// 指定したマップに配置されていない
				Vector2 position = building.getGridPos(editMap);
				// Example: a building at (0, 12) on layout 11 sets slot 3 to NoEdit, and later
				// buildings are not checked.
				if (position.x == 0f || position.y == 0f) {
					mapStatuses_ [i] = MapStatus.NoEdit;
					break;
				}

				if (position == PoliticBuilding.ConflictPosition_g) {
					mapStatuses_ [i] |= MapStatus.ConflictObstacles;
				} else if (position == PoliticBuilding.InventoryPosition_g) {
					mapStatuses_ [i] |= MapStatus.ContainsInventory;
				}
			}
		}
	}

	/// <summary>
	/// Switches the edited layout, on the own map only and only to a different layout. Obstacles
	/// move only when the two layouts differ in allowing obstacles; other buildings whose position
	/// differs on the new layout are lifted off and queued. Queued buildings are put back, and
	/// EditMap is updated last, after canPutObstacleMap has read the old value.
	/// </summary>
	public void changeEditMap(int changeMapId)
	{
		if (map_.OwnerUser.UserId != UserDataHolder.Own.UserId) {
			return;
		}

		if (UserDataHolder.Own.Status.EditMap == changeMapId) {
			return;
		}

		// フォーカス解除
		unfocus();

		bool canPutObstacleBuildAtPresent = canPutObstacleMap (UserDataHolder.Own.Status.EditMap);
		bool canPutObstacleBuildInNext = canPutObstacleMap (changeMapId);
		PoliticField field = map_.Field;
		var buildings = map_.BuildingManager.Buildings;
		var railBuildingList = new List<PoliticBuilding> ();
		foreach (PoliticBuilding building in buildings)
		{
			// 障害物の場合
			if (building.IsCategoryObstacle
			    || building.IsCategoryExObstacle || building.IsCategorySignboard)
			{
				if (canPutObstacleBuildAtPresent == canPutObstacleBuildInNext) {
					continue;
				}

				if (canPutObstacleBuildAtPresent) {
					field.removeBuilding (building, true);
				} else {
					railBuildingList.Add (building);
				}
                // Obstacle rendering follows whether the new layout allows obstacles.
                building.IsRender = canPutObstacleBuildInNext;
                building.OptionRoot.IsRender = canPutObstacleBuildInNext;
                building.updateModelPosition ();
			}
			// 障害物以外の建物の場合
			else
			{
				// 配置場所が異なる場合
				if (building.GridPos != building.getGridPos (changeMapId)) {
					// Only buildings whose position on the new layout differs from the current one
					// are lifted off and queued.
					field.removeBuilding (building, true);
					railBuildingList.Add (building);
				}

				// Every non-obstacle building switches to the new layout id; fixed and knockback
				// cannons reapply their direction.
				building.EditMapId = changeMapId;
				if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon) {
					building.Cannon.setDirection (true);
				}
			}
		}

		foreach (PoliticBuilding building in railBuildingList)
		{
			Vector2 gridPos = building.GridPos;
			building.updateModelPosition ();
			// Positions of 254 or more on either axis are not placed; non-obstacles with a 0
			// coordinate are not placed either, and neither case has its render flags set here.
			if (gridPos.x >= 254 || gridPos.y >= 254) {
				continue;
			}

			if (building.IsCategoryObstacle
			    || building.IsCategoryExObstacle || building.IsCategorySignboard) {
				field.putObstacle (gridPos, building, true);
			} else {
				if (gridPos.x == 0 || gridPos.y == 0) {
					continue;
				}
				field.putBuilding (gridPos, building, true);
			}
            building.IsRender = true;
            building.OptionRoot.IsRender = true;
		}
		map_.BuildingManager.updateSideJoint ();

		UserDataHolder.Own.Status.EditMap = changeMapId;
	}

	/// <summary>
	/// Shows existing balloons of buildings that have an element. In mini ranking, buildings
	/// without a balloon but with a mini ranking element get one allocated for that element in both
	/// slots.
	/// </summary>
	public void elementBalloonActivate(bool isMiniranking)
	{
		var buildings = map_.BuildingManager.Buildings;
		DamageParameter.ElementTypes elementTypes = new DamageParameter.ElementTypes();

		foreach(PoliticBuilding building in buildings)
		{
			DamageParameter.ElementTypes buildingElementTypes = building.ElementTypes;
			if (building.OptionRoot.Balloon.Instance != null && buildingElementTypes[0] != DamageParameter.ElementType.None) {

				building.OptionRoot.Balloon.Instance.gameObject.SetActive (true);

			} else if (isMiniranking && building.OptionRoot.Balloon.Instance == null && building.MiniRankingElementType != DamageParameter.ElementType.None){

				DamageParameter.ElementType type = building.MiniRankingElementType;
				elementTypes [0] = elementTypes [1] = type;
				PoliticBalloon.BalloonType balloon_type = PoliticBalloon.getElementBalloonType (elementTypes);
				PoliticBalloon balloon = building.OptionRoot.Balloon.alloc (balloon_type, string.Empty);
				balloon.gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Frees balloons that stand only for a mini ranking element (no own element), undoing the
	/// allocation in elementBalloonActivate.
	/// </summary>
	public void freeMinirankingElementBalloon()
	{
		var buildings = map_.BuildingManager.Buildings;
		
		foreach(PoliticBuilding building in buildings)
		{
			DamageParameter.ElementTypes elementTypes = building.ElementTypes;
			if (building.OptionRoot.Balloon.Instance != null && elementTypes[0] == DamageParameter.ElementType.None && building.MiniRankingElementType != DamageParameter.ElementType.None) {
				
				building.OptionRoot.Balloon.free ();
			}
		}
	}

	/// <summary>
	/// Copies one layout's positions and cannon directions onto another. When only the paste layout
	/// allows obstacles, buildings overlapping an obstacle at their copied position get the
	/// conflict position instead. If the paste layout is being edited, buildings are lifted and
	/// re-put at the copied positions. The status is copied, with ConflictObstacles added on any
	/// conflict.
	/// </summary>
	public void copyMap(int copyMapId, int pasteMapId)
	{
		if (copyMapId == pasteMapId) {
			return;
		}

		unfocus ();

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		var buildings = map.BuildingManager.Buildings;
		var railBuildingList = new List<PoliticBuilding> ();
		PoliticField field = map_.Field;

		bool canPutObstacleBuildCopy = canPutObstacleMap (copyMapId);
		bool canPutObstacleBuildPaste = canPutObstacleMap (pasteMapId);

		// 障害物建物取得
        List<PoliticBuilding> obstacles = map.BuildingManager.getBuildings
            (PoliticBuildingCategory.Obstacle);

		// 障害物追加分のステータス変化フラグ
		bool haveChangeStatus = false;

		foreach (PoliticBuilding building in buildings)
		{
			// 障害物の場合
			if (building.IsCategoryObstacle
			    || building.IsCategoryExObstacle || building.IsCategorySignboard)
			{
				continue;
			}
		
			// 障害物追加できなくなる場合コンフリクト対応
			bool isConflict = false;
			// Conflicts are checked only when the copy layout forbids obstacles and the paste
			// layout allows them.
			if (canPutObstacleBuildCopy != canPutObstacleBuildPaste) {
				// 変更が必要
				if (canPutObstacleBuildPaste) {
					isConflict = isConflictBuilding (building, copyMapId, obstacles);

					if (isConflict) {
						building.setGridPos (pasteMapId, PoliticBuilding.ConflictPosition_g);
						haveChangeStatus = true;
					}
				}
			}
			
			// When the paste layout is the edited one, each building is lifted; conflicted ones
			// only update their model and are not re-put.
			if (UserDataHolder.Own.Status.EditMap == pasteMapId) {
				field.removeBuilding (building, true);
				if (isConflict) {
					// 再配置
					building.updateModelPosition ();
					continue;
				} else {
					railBuildingList.Add (building);
				}
			}
			
			if (isConflict) {
				continue;
			}
			
			building.setGridPos (pasteMapId, building.getGridPos (copyMapId));
			if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon) {
				building.Cannon.setFiexedId (pasteMapId, building.Cannon.getFiexedId (copyMapId));
				if (UserDataHolder.Own.Status.EditMap == pasteMapId) {
					building.Cannon.setDirection (true);
				}
			}
		}
		
		if (railBuildingList.Count > 0) {
			foreach (PoliticBuilding building in railBuildingList) {
				// Re-puts at the copied layout's position, with the same skips as in
				// changeEditMap.
				Vector2 gridPos = building.getGridPos (copyMapId);
				building.updateModelPosition ();
				if (gridPos.x >= 254 || gridPos.y >= 254) {
					continue;
				}
				
				if (gridPos.x == 0 || gridPos.y == 0) {
					continue;
				}
				if (building.IsCategoryObstacle
				    || building.IsCategoryExObstacle || building.IsCategorySignboard) {
					field.putObstacle (gridPos, building, true);
				} else {
					field.putBuilding (gridPos, building, true);
				}
	            building.IsRender = true;
	            building.OptionRoot.IsRender = true;
			}
			map_.BuildingManager.updateSideJoint ();
		}
		setMapStatus (pasteMapId, getMapStatus (copyMapId));
		if (haveChangeStatus) {
			addMapStatus (pasteMapId, MapStatus.ConflictObstacles);
		}
	}

	/// <summary>
	/// Applies another user's layout data to pasteMapId. Both "buildings" and "cannons" must be
	/// present, or nothing changes. Buildings are matched by user building id; those missing go to
	/// inventory, those overlapping an obstacle on a layout that allows obstacles go to the
	/// conflict position. The field and map statuses are not touched.
	/// </summary>
	public void copyMapFromUser(HashAccessor copyMapHa, int pasteMapId)
	{
		// 障害物追加可能か
		bool canPutObstacleBuild = canPutObstacleMap (pasteMapId);

		// 建物配置データ取得
		HashAccessor buildingsHa = null;
		if (copyMapHa.hasKey ("buildings")) {
			// The building table sits under a second "buildings" key inside the first.
			Hashtable t = copyMapHa.getHash ("buildings");
			HashAccessor ha = new HashAccessor (t);
			buildingsHa = ha.getHashAccessor ("buildings");
		} else {
			return;
		}

		// キャノン配置方位データ取得
		HashAccessor cannonsHa = null;
		if (copyMapHa.hasKey ("cannons")) {
			cannonsHa = copyMapHa.getHashAccessor ("cannons");
		} else {
			return;
		}

		// 配置先の建物取得
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		var buildings = map.BuildingManager.Buildings;
		// 障害物のリスト取得
        List<PoliticBuilding> obstacles = map.BuildingManager.getBuildings
            (PoliticBuildingCategory.Obstacle);

		// 配置先の建物の配置を変更
		foreach (PoliticBuilding building in buildings) {
			// Buildings are matched to the copied data by user building id (the server's key; a pooled object's name is the pool's).
			string name = building.UserBuildingId;

			if (buildingsHa.hasKey (name)) {
				HashAccessor ha = buildingsHa.getHashAccessor (name);
				Vector2 townGridPos = new Vector2 (ha.getInt ("x"), ha.getInt ("y"));
				// Server town-grid coordinates become field grid positions before the obstacle
				// check.
				Vector2 gridPos = map.Field.MainGrid.getTownGridToGridPos (townGridPos);

				bool isConflict = false;
				if (canPutObstacleBuild) {
					isConflict = isConflictBuilding (building, gridPos, obstacles);
				}

				if (isConflict) {
					building.setGridPos (pasteMapId, PoliticBuilding.ConflictPosition_g);
				} else {
					building.setGridPos (pasteMapId, gridPos);
				}
			} else {
				// Buildings absent from the copied data go to the inventory position on the paste
				// layout.
				building.setGridPos (pasteMapId, PoliticBuilding.InventoryPosition_g);
			}

			// キャノンの方位を変更
			if (building.IsCategoryFixCannon || building.IsCategoryKnockbackCannon) {
				if (cannonsHa.hasKey (name)) {
					HashAccessor ha = cannonsHa.getHashAccessor (name);
					building.Cannon.setFiexedId (pasteMapId, ha.getInt ("direction"));
					building.Cannon.setDirection (true);
				}
			}
		}

	}

	/// <summary>
	/// Only layout ids below 10 allow obstacles: 1, 2 and 3 yes; 11, 12, 13 and 21 no.
	/// </summary>
	public static bool canPutObstacleMap(int mapId)
	{
		return mapId < 10;
	}

	/// <summary>
	/// True when any building other than plain obstacles overlaps an obstacle at its position on
	/// mapId.
	/// </summary>
	public bool containsConflictBuildings(int mapId)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		var buildings = map.BuildingManager.Buildings;
		
		// 障害物建物取得
        List<PoliticBuilding> obstacles = map.BuildingManager.getBuildings(PoliticBuildingCategory.Obstacle);

		foreach (PoliticBuilding building in buildings)
		{
			// 障害物の場合
			if (building.IsCategoryObstacle) {
				continue;
			}
			
			if (isConflictBuilding (building, mapId, obstacles)) {
				return true;
			}
		}
		return false;
	}

	private bool isConflictBuilding(PoliticBuilding building, int mapId, List<PoliticBuilding> obstacles)
	{
		Vector2 position = building.getGridPos (mapId);
		return isConflictBuilding (building, position, obstacles);
	}

	/// <summary>
	/// Compares the rect the building would occupy at position with each obstacle's current
	/// GridRect.
	/// </summary>
	private bool isConflictBuilding(PoliticBuilding building, Vector2 position, List<PoliticBuilding> obstacles)
	{
		// Either sentinel position takes this early exit.
		if (position == PoliticBuilding.InventoryPosition_g || position == PoliticBuilding.ConflictPosition_g) {
			return false;
		}
		Rect gridRect = building.calcGridRectPutTo (position);

		foreach (PoliticBuilding obstacle in obstacles) {
			if (obstacle.GridRect.Overlaps(gridRect)) {
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// Nest reward flow. The sound plays on every tap that passes the flag, but the rest runs only
    /// when the first drop has rewards. checkInbox's result decides: anything but false opens the
    /// inbox and clears the flag; false accepts the reward, plays the get movie and shows the
    /// reward window, whose closing clears the flag.
    /// </summary>
    public void collectNestUpdateReward(PoliticBuilding building)
    {
        if (this.hasTappedNestUpdateReward)
        {
            return;
        }
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        if (building.Nest.isRewardExit
            && building.Nest.drops_ != null
            && 0 < building.Nest.drops_.Count
            && building.Nest.drops_[0].Rewards != null
            && 0 < building.Nest.drops_[0].Rewards.Count)
        {
            // 檻付きウィンドウ表示中にもう一回タップしても動かないように、フラグ立て
            hasTappedNestUpdateReward = true;
            StartCoroutine(

                HudUtil.checkInbox(
                    (bool? result) =>
                    {
                        // result is a nullable bool, so both true and null take the inbox branch.
                        if (result != false)
                        {
                            this.hasTappedNestUpdateReward = false;

                            var menu = HudMain.Instance.BldgEventMenu;
                            menu.clearButtons();

                            HudMain.Instance.pushLayout("none", (HudLayoutSwitcher.LayoutEndEvent obj) =>
                                {
                                    var scenePrefab = SceneResources.load<UnityEngine.GameObject>("globalAssets.unity3d", "inboxMailViewRoot");
                                    var sm = ServiceLocator<SceneManager>.Instance;
                                    sm.pushScenePrefab_invisiblePrev(
                                        scenePrefab,
                                        new Hashtable() {{ InboxMailViewRoot.fromGmKey_g, true }}, null,
                                        (Hashtable rehash)=>
                                        {
                                            HudMain.Instance.popLayout();
                                        });
                                });
                            return;
                        }

                        building.Nest.acceptReward((DropData item) =>
                            {
                                var p = new ChrGetMovie();
                                HudRoot hud = ServiceLocator<HudRoot>.Instance;
                                StartCoroutine(p.chrGetMovie(item.Rewards[0].ParameterId, item.CrystalId, hud.transform, 0, null,
                                    () =>
                                    {
                                        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
                                        string title = StringUtil.format(msgTable.getMessage("SystemMsg_UpgradeNestRewardWindowHeadLine"), item.Rewards[0].level_);
                                        string body = msgTable.getMessage("SystemMsg_totalReward");
                                        commonWindow.pushEventClearWindow(title, body, building.Nest.drops_[0].rewardHash, null,
                                            (Hashtable hash) =>
                                            {
                                                building.Nest.updateIcon();
                                                this.hasTappedNestUpdateReward = false;
                                            }, commonWindow_ContentEventClear.eventType.nestUpgradeReward);
                                    }, true, 3));
                            });
                    },
                    false,
                    0
                )
            );
        }
    }

	#region StateModules

	/// <summary>
	/// Holds the shield purchase as a static coroutine that needs no instance of this class.
	/// </summary>
	public static class Flows
	{
		/// <summary>
		/// Buys a shield: fails while on cooldown, buys missing gems inline, then extends the
		/// shield end from the current end if a shield is up or from now otherwise, starts the
		/// cooldown, deducts gems, sends, and reports true after the OK window.
		/// </summary>
		public static IEnumerator waitBuyShieldFlow(
			string shieldId, Action<bool> onComplete)
		{
			// 必要なデータを集めて
			ShieldTableAccessor table = Singleton<ShieldTableAccessor>.Instance;

			int      needGem = (int)table.getGem(shieldId);
			UserDataHolder ud = UserDataHolder.Own;
			UserStatus       us = ud.Status;
			UserShield shield = ud.ShieldBag.getForUpdate(shieldId);
			UserStatus.Wallet wallet = us.WalletGem;
			int additionalSec = (int)table.getTime(shieldId);
			int additionalCooldownSec = (int)table.getCooldown(shieldId);

			DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;

			// Reports false while the shield is still cooling down, before any purchase.
			if (now < shield.CooldownAt)
			{
				if (null != onComplete) { onComplete(false); }
				yield break;
			}

			// リソースが足りるか
			if (wallet.Value < needGem)
			{
				bool isComplete = false;
				IEnumerator buyFlow = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					() => { return needGem; },
					(bool b) => { isComplete = b; }
					);
				// The gem flow is stepped by hand with MoveNext, passing each yielded value up, so
				// it runs inside this enumerator without a runner.
				while (buyFlow.MoveNext()) { yield return buyFlow.Current; }
				
				if (! isComplete)
				{
					if (null != onComplete) { onComplete(false); }
					yield break;
				}
			}
			
			// now is read again after the purchase, which can take any length of time.
			now = ServiceLocator<ClockTimer>.Instance.ServerDate;
			// シールド量を足して
			if (us.HasShield)
			{
				// Example: a shield ending in 2 hours plus 8 hours ends in 10; with no shield, it
				// ends 8 hours from now.
				us.ShieldEndAt = us.ShieldEndAt.AddSeconds(additionalSec);
			}
			else
			{
				us.ShieldEndAt = now.AddSeconds(additionalSec);
			}

			// で、CTを開始し
			shield.CooldownAt = now.AddSeconds(additionalCooldownSec);

			// 宝石減って
			wallet.Value -= needGem;
			
			// 送る
			ServiceLocator<RpcQueue>.Instance.sequential(
				(object sender) => {
					WebApiClient api = (WebApiClient)sender;
					
					api.shieldBuy(shieldId, ClockTimer.getUnixTime(now),
						(object result) => {
						
						WebApiCheck.Checkers.ShieldBuyChecker checker = new WebApiCheck.Checkers.ShieldBuyChecker();
						checker.load();
						WebApiCheck.Root.check(result, checker);
						
						HashAccessor buyHash = new HashAccessor(result as Hashtable);
						if (buyHash.hasKey("resources"))
						{
							HashAccessor resources = buyHash["resources"];
							foreach(string moneyKey in resources.Keys)
							{
								UserStatus.Wallet w = UserDataHolder.Own.Status.getWallet(MoneyType.getByName(moneyKey));
								w.Value = resources.getInt(moneyKey);
							}
						}
					});
				});

			// SYSTEM MESSAGE
			bool   isGoNext = false;
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			string title = msgTable.getMessage("WindowMsg_004_Title");
			string body = StringUtil.format(msgTable.getMessage("WindowMsg_004_Body"), Singleton<TimeFormatter>.Instance.shieldFormatTimeSpan_DH_to_S(us.ShieldEndAt - now));
			commonWindow.pushOneButtonWindow(title, body, "OK", null,
			                                 (r) => { isGoNext = true; }
			                                 , 0f, null, true, false);
			
			while (! isGoNext) { yield return null; }
			
			if (null != onComplete) { onComplete(true); }
			yield break;
		}
	}

	#endregion // StateModules
}
