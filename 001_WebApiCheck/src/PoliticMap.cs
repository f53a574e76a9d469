/*
 * Holds the map scene's root component, which builds and owns the pools, managers, HUD hooks and
 * effect players that every map mode uses, then loads building layouts into the field. setup runs
 * setupInternal a step at a time, reusing objects on later calls, and ends by calling setMode,
 * which clears the map and attaches one edit or battle module for the chosen mode. Map loads from
 * quest settings or from a player's server hash always clear map content first, place buildings
 * through the building manager and field, and then fire the map-change event and
 * MapLoadEndHandler. Each frame, updateCommon or updateCommonEdit advances the camera, render
 * core, managers and effects, and runs collision detection last. clear and OnDestroy tear these
 * down in reverse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lannoria;
using UnityEngine;

/// <summary>
/// The static Instance property reads this component back from ServiceLocator. Awake registers it
/// there, and OnDestroy removes it only while it is still the registered instance.
/// </summary>
public class PoliticMap : MonoBehaviour
{
	// z軸を反転させて描画している関係上、奥側から手前にRenderQueueを積んでいく。
	public static class RenderPriority
	{
		public const int BG               = -3000;
		public const int CenterMarker     = -2100;
		public const int Field            = -2000;
		public const int BGShadow         = -1000;
		public const int DeadBuilding     = -100;
		public const int Chara            = 0;
		public const int FocusChip        = 500;
		public const int FocusBuilding    = 600;
	}

	/// <summary>
	/// Chara, FocusChip and FocusBuilding share layer 1, and character shadows use layer 0 beneath
	/// them.
	/// </summary>
	public static class Layer
	{
		public const int CharaShadow = 0;
		public const int Chara = 1;
		public const int FocusChip = 1;
		public const int FocusBuilding = 1;
	}

	public static class CameraIndexes
	{
		public const int Main = 0;
		public const int UI = 1;
		public const int Map = 2;
	}

	/// <summary>
	/// Numbering jumps after MiniRankingView: RevengeBattle is set to 16, so LiveViewPvp is 17 and
	/// ChampLeaguePvpReplay is 18, while DebugLogBattle is fixed at 99. EDIT, USER, Normal, Free
	/// and Politic have the same value as Edit, so every switch on Mode treats them as Edit. None
	/// (-1) matches no case in setMode, so no module is attached for it.
	/// </summary>
	public enum MapMode
	{
		Edit = 0,                       // 編集モード.
		View,                           // 他人の拠点の閲覧モード.
		PvpBattle,                      // pvpバトル.
		QuestBattle,                    // クエストバトル.
		ReplayBattle,                   // リプレイバトル.
		TutorialBattle,                 // チュートリアルバトル.
		MockBattleVsSelf,
		MockBattleVsOther,
		GuildPvpBattle,                 // ギルドPvp対戦.
		LiveViewObserver,               // ライブ観戦(オブザーバー)
		GuildPvpView,                   // ギルドPvp閲覧.
		GuildPvpReplay,                 // ギルドPvpリプレイ.
		MiniRankingPvpBattle,				// ミニランキングPvpバトル.
		MiniRankingPvpReplay,				// ミニランキングPvpリプレイ.
		MiniRankingView,						// ミニランキングの他人の拠点のMap閲覧.
		RevengeBattle = 16,						// リベンジ.
		LiveViewPvp,                // ライブ観戦表示の人間用.
		ChampLeaguePvpReplay,				// Leagueリプレイ.
		DebugLogBattle = 99,				// Debug用.
		EDIT = Edit,					// the player's own map: the edit mode.
		USER = Edit,
		Normal = Edit,
		Free = Edit,
		Politic = Edit,
		None = -1,						// no mode set yet.
	}

	// The map modes under the names some callers use: HOME is the player's own map.
	public static class ModeType
	{
		public const MapMode HOME = MapMode.Edit;
	}

	public class DebugConfig
	{
		public bool isBattleNoTimeup_ = false;				// バトル時間を設定値で固定.
		public bool isBuildingNoDamageEnabled_ = false;		// 拠点へのダメージを無効.
		public bool isMonsterNoDamageEnabled_ = false;		// モンスターへのダメージを無効.
		public bool isRenderAttackRange_ = false;			// 攻撃範囲のオブジェクトのレンダリング.
		public bool isAddDummySupporter_ = false;			// ダミーのサポーターを追加（サポーターを最大数にする）.
	}

	/// <summary>
	/// Every name in presetLoadAssets_g is loaded through assetPool_ under this one texture name.
	/// </summary>
	private const string textureName_g = "extraEffect";	// 全部のエフェクトのE2dTextureNameを統一する.
	private const string defaultStageName_g = "map1_001";

	public DebugConfig debugConfig_ = new DebugConfig();

	/// <summary>
	/// Fixed pool capacities. For the flexible pools, the init/max pairs are passed as the first
	/// two size arguments of their setup calls.
	/// </summary>
	private const int fenceCount_g = 5;
	private const int upgradeMarkCount_g = 128;
	private const int bulletCount_g = 128;
	private const int focusChipCount_g = 1600;
	public const int monsterCount_g = 512;
	public const int monsterDefaultPoolCount_g = 512;
	public const int monsterMaxPoolCount_g = 832;
	public const int effectCount_g = 512;
	public const int particleCount_g = 512;
	public const int monsterModelCount_g = 16;
	public const int monsterModelMax_g = 16;
	private const int hpGaugeCount_g = 64;
	private const int buildingAttackRangeCount_g = 1600;
	private const int elementBallonCount_g = 128;
	private const int featureBalloonCount_g = 8;
	private const int initLockMarkCount_g = 128;
	private const int maxLockMarkCount_g = 512;
	private const int initLevelBalloonCount_g = 1;
	private const int maxLevelBalloonCount_g = 8;

	/// <summary>
	/// Matches the 12 progressCallback calls in setupInternal, so a progress value of 12 means
	/// setup reached its last step.
	/// </summary>
	public static readonly int setupProgressCount_g = 12;

	/// <summary>
	/// Starts at 1600 and is replaced in setupInternal by the "maxBuildings" define whenever that
	/// value is positive.
	/// </summary>
	private int buildingCount_g = focusChipCount_g;	// これ以外のモデルはここで定義している数固定.

	/// <summary>
	/// Sum of every model pool size. With 1600 buildings it is 1600+5+128+128+1600+512+512 = 4485,
	/// and it sizes the model binder.
	/// </summary>
	private int modelCount_g;	// set by "setup" function.

	public bool isLoadOnBackGround;

	[SerializeField] public PoliticField field_;
	
	/// <summary>
	/// Created once in setupInternal and added to the render core. It is sized with modelCount_g
	/// either at creation or on each setMode, depending on IsClearLannoriaTextureEnabled.
	/// </summary>
	private Lannoria.ModelBinder binder_;

	public GameObjectPool<PoliticHudHPGauge> hpGaugePool_;
	public GameObjectPool<PoliticBalloon> balloonPool_;
	public GameObjectPool<PoliticFeatureBalloon> featureBalloonPool_;
	public FlexibleGameObjectPool<PackedSprite> lockMarkPool_;
	public FlexibleGameObjectPool<PoliticLevelBalloon> levelBalloonPool_;

	private PoliticBuildingManager buildingMgr_;
	private PoliticMonsterManager monsterMgr_;
	private PoliticCollisionDetector collisionDetector_;
	public PoliticAssetPool assetPool_;

	[SerializeField] private PoliticInput input_;
	[SerializeField] private PoliticMapCamera mapCamera_;
	[SerializeField] private PoliticStageBackground stageBackground_;
	private HudMain hud_;

	/// <summary>
	/// setMode fills at most one of these two with a component added to this GameObject. clear
	/// destroys that component and nulls the field.
	/// </summary>
	private PoliticMapBattle battleModuleCache_;
	private PoliticMapEdit editModuleCache_;

	/// <summary>
	/// Server map hash filled by cachePlayerMap or loadFromPlayerMapWithCacheAsync and read back by
	/// loadFromPlayerMapOfCache.
	/// </summary>
	private HashAccessor cache_hash_;

	private PoliticEffectPlayer effectPlayer_;
	private ParticlePlayer particlePlayer_;
	
	/// <summary>
	/// Invoked at the end of every map load. setupInternal resets it to null and then subscribes
	/// only the monster manager's onMapLoaded.
	/// </summary>
	private	System.Action loadEndHandler_;

	/// バトルあり拠点先/チーム戦バトルでのボイス再生フラグ
	public bool isChearVoicePlay = true;

	public static PoliticMap Instance
	{
		get { return ServiceLocator<PoliticMap>.Instance; }
	}

	/// <summary>
	/// When the config flag is true, binder sizing and preset loading happen on every setMode, and
	/// clearAssets also empties the building and muzzle loaders, the binder and the asset pool.
	/// When false, sizing and preloading happen once, when the binder is created.
	/// </summary>
	private static bool IsClearLannoriaTextureEnabled
	{
		get
		{
			Configs config = ServiceLocator<Configs>.Instance;
			return config.CanAssetBundleUnloadFalse;
		}
	}

	public bool IsSetupFinished { get; private set; }

	public Transform MapCenterMarker { get; private set; }

	public PoliticBuildingCursor BuildingCursor { get; private set; }

	public PoliticHudBldgSetupButton BuildingSetupButton { get; private set; }

	public PoliticBuildingNamePlate BuildingNamePlate { get; private set; }

	public PoliticBuildingGuildPlate BuildingGuildPlate { get; private set; }

	public FlexibleObjectPool<LannoriaModel> FocusChipPool { get; private set; }

	public ObjectPool<LannoriaModel> FencePool { get; private set; }

	public ObjectPool<LannoriaModel> UpgradeMarkPool { get; private set; }

	public FlexibleGameObjectPool<PoliticBuildingAttackRange> BuildingAttackRangePool { get; private set; }

	public System.Action MapLoadEndHandler
	{
		get { return loadEndHandler_; }
		set { loadEndHandler_ = value; }
	}

	public PoliticNotificationScheduler NotificationScheduler { get; private set; }

	public PoliticTouchObjectGetter TouchObjectGetter { get; private set; }

	/// <summary>
	/// False when there is no battle module, or when the module reports the NotIn state.
	/// </summary>
	public bool IsInBattle
	{
		get { return (battleModuleCache_ != null) && (battleModuleCache_.InTheBattleState != PoliticMapBattle.InBattleState.NotIn); }
	}
    
    public PoliticSightManager SightManager { get; private set; }

	//スコア
	public int Score { get; private set; }

	/// <summary>
	/// Registration happens here, before any Start runs, so other components can already reach this
	/// map through Instance. IsSetupFinished stays false until setupInternal completes.
	/// </summary>
	void Awake()
	{
		IsSetupFinished = false;

		ServiceLocator<PoliticMap>.set(this);
		
		assetPool_ = new PoliticAssetPool();
	}

	void Start()
	{
	}

	void OnDestroy()
	{
		// clear runs first, so the mode is exited, modules are destroyed and map content and
		// assets are released before the pools and the binder go away.
		this.clear();

		if (BuildingAttackRangePool != null)
		{
			BuildingAttackRangePool.clear();
			BuildingAttackRangePool = null;
		}

		if (this.SightManager != null)
		{
			this.SightManager.clear();
		}
		
		// The binder is detached from the render core before it is cleared, and then the core
		// itself is cleared. Both steps are skipped if either object is missing.
		if ((null != LannoriaRenderCore.Instance) && (null != binder_))
		{
			LannoriaRenderCore.Instance.removeBinder(binder_);
			binder_.clear();

			LannoriaRenderCore.Instance.clear();
		}

		if (ServiceLocator<PoliticNotificationScheduler>.Valid)
		{
			// The scheduler is told that edit has ended before its locator entry is removed.
			this.NotificationScheduler.onExitEdit();
			ServiceLocator<PoliticNotificationScheduler>.clear();
		}

		if (ServiceLocator<summonMonsterCache>.Valid)
		{
			ServiceLocator<summonMonsterCache>.clear();
		}

		if (Singleton<PoliticQuestSettings>.Valid)
		{
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}

		// Another map may have registered itself since, so the locator entry is removed only if it
		// still points at this component.
		if (object.ReferenceEquals(Instance, this))
		{
			ServiceLocator<PoliticMap>.clear();
		}
	}

	/// <summary>
	/// Per-frame order: camera, then the render core by dt, then monsters, buildings (refreshing
	/// the guild plate when a guild building exists), effects, and finally collision detection.
	/// collisionDetector_ is not null-checked, so setup must have run before the first call.
	/// </summary>
	public void updateCommon(float dt)
	{
		var performance = Singleton<PerformanceChecker>.Instance;
		
		if (null != mapCamera_)
		{
			mapCamera_.update();
		}

		LannoriaRenderCore core = LannoriaRenderCore.Instance;
		if (null != core)
		{
			core.update(dt);
		}

		if (null != MonsterManager) {
			MonsterManager.update();
		}

		if (null != this.BuildingManager)
		{
			this.BuildingManager.update();

			if (this.BuildingManager.Guild != null)
			{
				this.BuildingGuildPlate.set(OwnerUser.Status);
			}
		}

		if (null != EffectPlayer)
		{
			EffectPlayer.update();
		}

		collisionDetector_.detectCollision();
	}

	/// <summary>
	/// Same sequence as updateCommon, except that the render core advances by Unity's
	/// Time.deltaTime instead of a value passed in.
	/// </summary>
	public void updateCommonEdit(float dt) {

		if (null != mapCamera_) {
			mapCamera_.update();
		}

		var core = LannoriaRenderCore.Instance;
		if (null != core) {
			core.update(Time.deltaTime);
		}

		if (null != MonsterManager) {
			MonsterManager.update();
		}

		if (null != this.BuildingManager) {
			this.BuildingManager.update();

			if (this.BuildingManager.Guild != null)
			{
				this.BuildingGuildPlate.set(OwnerUser.Status);
			}
		}

		if (null != EffectPlayer) {
			EffectPlayer.update();
		}

		collisionDetector_.detectCollision();
	}

	public void setup(MapMode mapMode, FlexibleGameObjectPool<PoliticMonster, CommonMonster> monsters, System.Action<int> progressCallback, System.Action finishCallback)
	{
		// The coroutine runs on a fresh GameObject, so it does not depend on this object's active
		// state. That helper object is destroyed right after finishCallback. progressCallback is
		// called without a null check, so it must be supplied.
		var caller = new GameObject().AddComponent<OneTimeCoroutineCaller>();
		caller.StartCoroutine(
			this.setupInternal(mapMode, monsters, progressCallback, () =>
				{
					if (finishCallback != null)
					{
						finishCallback();
					}

					Destroy(caller.gameObject);
				}
			)
		);
	}

	/// <summary>
	/// Each resource is created on the first run. On later runs it is reused and emptied with
	/// freeAll or clear. A frame is yielded between groups of steps, and progress is reported from
	/// 1 to 12.
	/// </summary>
	private IEnumerator setupInternal(MapMode mapMode, FlexibleGameObjectPool<PoliticMonster, CommonMonster> monsters, System.Action<int> progressCallback, System.Action finishCallback)
	{
		int progress = 0;		// for progress callback.

		Score = 0;

		DefinesTableAccessor definesTa = Singleton<DefinesTableAccessor>.Instance;
		buildingCount_g = definesTa.getValueInt("maxBuildings");
		// A missing or non-positive "maxBuildings" define falls back to the 1600 focus-chip count.
		if (buildingCount_g <= 0)
		{
			buildingCount_g = focusChipCount_g;
		}

		modelCount_g = 
			  buildingCount_g + fenceCount_g + upgradeMarkCount_g + bulletCount_g + focusChipCount_g + monsterCount_g
			+ effectCount_g
			;

		DateTime nowDate = ServiceLocator<ClockTimer>.Instance.ServerDate;
		// DateTimeからは32bitの並びを抜き出す.
		uint seed = (uint)(nowDate.Ticks & 0xFFFFFFFF);

		this.RandomForRule = new Xorshift(seed);
		this.RandomForEffect = new Xorshift(seed);

		// The attack-range pool starts at 16 entries with a ceiling of 1600. On later setups it is
		// only emptied.
		if (this.BuildingAttackRangePool == null)
		{
			var buildingRangePrefab = SceneResources.load<GameObject>("buildingAttackRange");
			this.BuildingAttackRangePool = new FlexibleGameObjectPool<PoliticBuildingAttackRange>();
			this.BuildingAttackRangePool.setup(16, buildingAttackRangeCount_g, buildingRangePrefab, this.transform, -1);
		}
		else
		{
			this.BuildingAttackRangePool.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		// The binder is made once. With texture clearing disabled, it is sized and preloaded here.
		// Otherwise that work is left to setMode, which redoes it after each clearAssets.
		if (binder_ == null)
		{
			binder_ = new Lannoria.ModelBinder();
			if (!IsClearLannoriaTextureEnabled)
			{
				binder_.setup( modelCount_g );
				this.setPreloadAssets();
			}
			LannoriaRenderCore.Instance.addBinder( binder_ );
		}

		field_.setup(this);

		if (this.FocusChipPool == null)
		{
			this.FocusChipPool = new FlexibleObjectPool<LannoriaModel>();
			FocusChipPool.setup(16, focusChipCount_g, null, (index) =>
				{
					return new LannoriaModel();
				}
			);
		}
		else
		{
			this.FocusChipPool.freeAll();
		}
		
		if (this.FencePool == null)
		{
			this.FencePool = new ObjectPool<LannoriaModel>();
			FencePool.setup(fenceCount_g, null, (index) =>
				{
					return new LannoriaModel();
				}
			);
		}
		else
		{
			this.FencePool.freeAll();
		}

		if (this.UpgradeMarkPool == null)
		{
			this.UpgradeMarkPool = new ObjectPool<LannoriaModel>();
			UpgradeMarkPool.setup(upgradeMarkCount_g, null, (index) =>
				{
					return new LannoriaModel();
				}
			);
		}
		else
		{
			this.UpgradeMarkPool.freeAll();
		}

		// The manager object is created once and parented here, but it is re-set up on every run
		// with the current buildingCount_g.
		if (null == buildingMgr_) {
			buildingMgr_ = PoliticBuildingManager.createInstance();
			buildingMgr_.transform.parent = this.transform;
		}
		buildingMgr_.setup(buildingCount_g);

		progressCallback(++progress);

		yield return null;

		if (this.hpGaugePool_ == null)
		{
			var hpgauge = SceneResources.load<GameObject>("HPGauge");
			hpGaugePool_ = new GameObjectPool<PoliticHudHPGauge>();
			hpGaugePool_.setup(hpGaugeCount_g, hpgauge, transform);
		}
		else
		{
			this.hpGaugePool_.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		if (this.balloonPool_ == null)
		{
			var balloonPrefab = SceneResources.load<GameObject>("collectBalloon");
			balloonPool_ = new GameObjectPool<PoliticBalloon>();
			balloonPool_.setup(elementBallonCount_g, balloonPrefab, transform);
		}
		else
		{
			this.balloonPool_.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		if (this.featureBalloonPool_ == null)
		{
			var featureBalloon = SceneResources.load<GameObject>("buildingFeatureBalloon");
			this.featureBalloonPool_ = new GameObjectPool<PoliticFeatureBalloon>();
			this.featureBalloonPool_.setup(8, featureBalloon, this.transform);
		}
		else
		{
			this.featureBalloonPool_.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		if (this.lockMarkPool_ == null)
		{
			var lockMark = SceneResources.load<GameObject>("lockPositionMark");
			this.lockMarkPool_ = new FlexibleGameObjectPool<PackedSprite>();
			this.lockMarkPool_.setup(initLockMarkCount_g, maxLockMarkCount_g, lockMark, transform, -1);
		}
		else
		{
			this.lockMarkPool_.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		if (this.levelBalloonPool_ == null)
		{
			var prefab = SceneResources.load<GameObject>("levelBalloon");
			this.levelBalloonPool_ = new FlexibleGameObjectPool<PoliticLevelBalloon>();
			this.levelBalloonPool_.setup(initLevelBalloonCount_g, maxLevelBalloonCount_g, prefab, this.transform, -1);
		}
		else
		{
			this.levelBalloonPool_.freeAll();
		}

		progressCallback(++progress);

		yield return null;

		// Capacities are monsterCount_g * 2 = 1024 and monsterCount_g = 512.
		if (collisionDetector_ == null)
		{
			collisionDetector_ = new PoliticCollisionDetector(monsterCount_g * 2, monsterCount_g);
		}
		else
		{
			collisionDetector_.clear();
		}

		// The monsters pool argument is used only when the manager is first created. Later setups
		// keep the existing manager.
		if (monsterMgr_ == null) {
			monsterMgr_ = PoliticMonsterManager.createInstance( monsters, monsterDefaultPoolCount_g, monsterModelCount_g, monsterModelMax_g );
			monsterMgr_.transform.parent = transform;
		}

		field_.MapChangeHandler += monsterMgr_.onMapChanged;
		// The handler is reset to null before subscribing, so after setup the monster manager's
		// onMapLoaded is its only listener.
		this.MapLoadEndHandler = null;
		this.MapLoadEndHandler += monsterMgr_.onMapLoaded;

		progressCallback(++progress);
			
		yield return null;

		// Replaced on every setup. setMode then registers the main grid's touch getter on it.
		this.TouchObjectGetter = new PoliticTouchObjectGetter();

		// The particle player must exist before the effect player, because the effect player is
		// set up with it. Particle definitions are registered only when it is first created.
		if (null == particlePlayer_) {
			particlePlayer_ = new GameObject(typeof(ParticlePlayer).Name).AddComponent<ParticlePlayer>();
			particlePlayer_.setup(particleCount_g);
			particlePlayer_.transform.parent = transform;
			particlePlayer_.transform.localPosition = Vector3.zero;

			loadParticle();
		}

		progressCallback(++progress);

		yield return null;

		if (null == effectPlayer_) {
			effectPlayer_ = new GameObject (typeof(PoliticEffectPlayer).Name).AddComponent<PoliticEffectPlayer> ();
			effectPlayer_.setup (particlePlayer_);
			effectPlayer_.transform.parent = transform;
			effectPlayer_.transform.localPosition = Vector3.zero;
			effectPlayer_.LannoriaModelBinder = binder_;
		}

		progressCallback(++progress);

		yield return null;

		// HudMain is created once. The HUD callbacks below route menu start to suspend and menu
		// end to resume, forwarding events to the edit module.
		if (null == hud_)
		{
			HudMain.create();
		}

		progressCallback(++progress);

		if (null == hud_)
		{
			this.hud_ = HudMain.Instance;

			this.hud_.CallbackHolder.ShopMenuEndCallback = this.onShopEnd;
			this.hud_.CallbackHolder.SceneStartCallback = this.onMenuStart;
			this.hud_.CallbackHolder.DefaultSceneEndCallback = this.onMenuEnd;
			this.hud_.CallbackHolder.BattleMenuEndCallback = this.onMapEnd;
			this.hud_.CallbackHolder.HeroMenuEndCallback = this.onHeroEnd;
			this.hud_.CallbackHolder.MonsterEffectStartCallback = this.onMonsterEffectStart;
			this.hud_.CallbackHolder.MonsterEffectEndCallback = this.onMonsterEffectEnd;

			this.hud_.transition(HudMain.HudType.None);
		}

		// The cursor, plates, center marker and setup button are instantiated once under this
		// transform. They are hidden on every setup.
		if (null == this.BuildingCursor)
		{
			var buildingCursorPrefab = SceneResources.load<GameObject>("BuildingCursor");
			this.BuildingCursor = Instantiate(buildingCursorPrefab).GetComponent<PoliticBuildingCursor>();

			this.BuildingCursor.transform.parent = this.transform;
		}

		this.BuildingCursor.gameObject.SetActive(false);

		if (null == this.BuildingNamePlate)
		{
			var buildingNamePlatePrefab = SceneResources.load<GameObject>("buildingNamePlate");
			this.BuildingNamePlate = Instantiate(buildingNamePlatePrefab).GetComponent<PoliticBuildingNamePlate>();

			this.BuildingNamePlate.transform.parent = this.transform;
		}

		this.BuildingNamePlate.gameObject.SetActive(false);

		if (null == this.BuildingGuildPlate)
		{
			var guildNamePlatePrefab = SceneResources.load<GameObject>("guildPlate");
			this.BuildingGuildPlate = Instantiate(guildNamePlatePrefab).GetComponent<PoliticBuildingGuildPlate>();

			this.BuildingGuildPlate.transform.parent = this.transform;
		}

		this.BuildingGuildPlate.gameObject.SetActive(false);

		if (null == this.MapCenterMarker)
		{
			var mapCenterMarkerPrefab = SceneResources.load<GameObject>("mapCenterMarker");
			this.MapCenterMarker = Instantiate(mapCenterMarkerPrefab).transform;

			this.MapCenterMarker.transform.parent = this.transform;
		}

		this.MapCenterMarker.gameObject.SetActive(false);

		if (null == this.BuildingSetupButton)
		{
			var setupBldgBtnPrefab = SceneResources.load<GameObject>("SetupBuildingButton");
			this.BuildingSetupButton = Instantiate(setupBldgBtnPrefab).GetComponent<PoliticHudBldgSetupButton>();

			this.BuildingSetupButton.transform.parent = this.transform;
		}

		this.BuildingSetupButton.gameObject.SetActive(false);

		yield return null;

		// Both module caches are nulled before setMode, and the map is then shown in the requested
		// mode for the local user.
		this.battleModuleCache_ = null;
		this.editModuleCache_ = null;
		this.NotificationScheduler = PoliticNotificationScheduler.Instance;

		setMode( mapMode, UserDataHolder.Own );

		progressCallback(++progress);

		yield return null;

		// The sight manager is made once and cleared on every run. IsSetupFinished turns true only
		// just before finishCallback is called.
		if (this.SightManager == null)
		{
			this.SightManager = new PoliticSightManager();
			this.SightManager.setup(this.transform);
		}
		
		this.SightManager.clear();

		this.IsSetupFinished = true;
		finishCallback();
		yield break;
	}

	void loadParticle() {
		PoliticParticleRegister.regist (ParticlePlayer);
	}

	/// <summary>
	/// Relies on setup having created the particle player.
	/// </summary>
	public void resetParticle() {
		particlePlayer_.reset(particleCount_g);
	}
	
	void setPreloadAssets()
	{
		// Loads each preset name through assetPool_ under the shared texture name.
		for (int i = 0; i < presetLoadAssets_g.Length; i++)
		{
			assetPool_.load(presetLoadAssets_g[i], textureName_g);
		}
	}
	private static string[] presetLoadAssets_g = {
		"bullet100",
		"shd",
		"target_a_001",
		"thinking_icon",
		"building_cursor",
		"bld_mark_upg",
		"chr2_001_01",
		"chr2_002_01",
		"chr2_003_01",
        "PowPlatform",
        "EvoPlatform",
	};

	/// <summary>
	/// 拠点の表示モードを切り替えます
	/// </summary>
	public void setMode( MapMode mapMode, UserDataHolder owner )
	{
		// clear runs first, so the previous module, map content and, when texture clearing is
		// enabled, assets are gone before the new mode is applied.
		clear();

		this.Mode = mapMode;

		// clearAssets emptied the binder in this configuration, so it is resized and the preset
		// assets are loaded again.
		if ( IsClearLannoriaTextureEnabled )
		{
			binder_.setup( modelCount_g );
			this.setPreloadAssets();
		}

		this.resetCameraPosition();

		// clear removed all getter functions, so the main grid's touch getter is registered again
		// under BldMain.
		this.TouchObjectGetter.setGetFunc(
			PoliticTouchObjectTypes.BldMain, this.field_.MainGrid.getTouchObject
		);

		this.OwnerUser = owner;

		// Edit and the three viewing modes all get a PoliticMapEdit set up with the current mode.
		// The 15 battle and replay modes get a PoliticMapBattle. Any other value, such as None,
		// attaches no module.
		switch ( Mode )
		{
		case MapMode.Edit:
			{
				var val = this.gameObject.AddComponent<PoliticMapEdit>();
				val.setup( Mode );
				editModuleCache_ = val;
				break;
			}
		case MapMode.View:
		case MapMode.GuildPvpView:
		case MapMode.MiniRankingView:
			{
				var val = this.gameObject.AddComponent<PoliticMapEdit>();
				val.setup( Mode );
				editModuleCache_ = val;
				break;
			}
		case MapMode.PvpBattle:
		case MapMode.QuestBattle:
		case MapMode.ReplayBattle:
		case MapMode.TutorialBattle:
		case MapMode.MockBattleVsSelf:
		case MapMode.MockBattleVsOther:
		case MapMode.GuildPvpBattle:
		case MapMode.LiveViewObserver:
		case MapMode.GuildPvpReplay:
		case MapMode.MiniRankingPvpBattle:
		case MapMode.MiniRankingPvpReplay:
		case MapMode.RevengeBattle:
		case MapMode.LiveViewPvp:
		case MapMode.ChampLeaguePvpReplay:
		case MapMode.DebugLogBattle:
			{
				var val = this.gameObject.AddComponent<PoliticMapBattle>();
				val.setup( Mode );
				battleModuleCache_ = val;
				break;
			}
		}

		// Runs after OwnerUser is set, because the shield state is read from the owner's status.
		this.playShieldAnimation();

		var nestPhotonMgr = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (nestPhotonMgr != null)
		{
			//モードが切り替わったタイミングでリセット
			nestPhotonMgr.resetUpdateState();
		}
	}

	private void onExitMode()
	{
		// Only Edit and View notify the edit module. GuildPvpView and MiniRankingView also use it
		// but do not receive onExitMode.
		switch ( Mode )
		{
		case MapMode.Edit:
		case MapMode.View:
			if ( null != this.Edit )
			{ 
				Edit.onExitMode();
			}
			break;
		}
	}

	public Vector3 getInputMouseWorldPosition()
	{
		Vector3 pos = UnityEngine.Input.mousePosition;

		return this.getScreenToWorldPos(pos);
	}

	public Vector3 getScreenToWorldPos(Vector3 screenPos)
	{
		return getScreenToWorldPos(screenPos, this.mapCamera_.GetComponent<Camera>());
	}

	/// <summary>
	/// z is zeroed before ScreenToWorldPoint, and a null camera yields the origin. The result's y
	/// divided by the square root of 2 is added to both x and z, and y is flattened to 0. For
	/// example, y = 2.828 gives half = 2.0, so the point becomes (x+2, 0, z+2).
	/// </summary>
	public static Vector3 getScreenToWorldPos(Vector3 in_pos, Camera in_cam)
	{
		in_pos.z = 0.0f;

		if (null == in_cam)
		{
			return Vector3.zero;
		}

		Vector3 world = in_cam.ScreenToWorldPoint(in_pos);
		float orthographic = world.y;
		float half = orthographic/Mathf.Sqrt(2);

		world.x += half;
		world.z += half;
		world.y = 0.0f;

		return world;
	}

	private void clearAssets()
	{
		// The character loader and the muzzle name cache are always cleared and their singletons
		// dropped. The remaining caches are cleared only with texture clearing enabled.
		var chrLoader = Singleton<PoliticCharacterLoader>.InstanceOrNull;
		if (chrLoader != null)
		{
			chrLoader.clear();
			Singleton<PoliticCharacterLoader>.clear();
		}
		var muzzleCache = Singleton<PoliticBuildingCannonMuzzleNodesNameCache>.InstanceOrNull;
		if (muzzleCache != null)
		{
			muzzleCache.clear();
			Singleton<PoliticBuildingCannonMuzzleNodesNameCache>.clear();
		}
		if (IsClearLannoriaTextureEnabled)
		{	
			PoliticBuildingLoader bldLoader = Singleton<PoliticBuildingLoader>.InstanceOrNull;
			if (bldLoader != null)
			{
				bldLoader.clear();
				Singleton<PoliticBuildingLoader>.clear();
			}
			var muzzleLoader = Singleton<PoliticMuzzleLoader>.InstanceOrNull;
			if (muzzleLoader != null)
			{
				muzzleLoader.clear();
				Singleton<PoliticMuzzleLoader>.clear();
			}
			if (binder_ != null)
			{
				binder_.clear();
			}
			if (this.assetPool != null)
			{
				this.assetPool.clear();
			}
		}
	}

	public void clear()
	{
		// onExitMode runs before the modules are destroyed, so the edit module still exists when
		// it is notified. Touch getters, map content and assets are released after that.
		this.onExitMode();

		if ( null != this.Edit )
		{
			var val = this.Edit;
			val.clear();
			UnityEngine.Object.Destroy( val );
			editModuleCache_ = null;
		}

		if ( null != this.Battle )
		{
			var val = this.Battle;
			val.clear();
			UnityEngine.Object.Destroy( val );
			battleModuleCache_ = null;
		}

		if(this.TouchObjectGetter != null)
		{
			this.TouchObjectGetter.clearFuncs();
		}
		
		this.clearForLoadMap();
		this.clearAssets();
	}

	/// <summary>
	/// Empties map content while keeping pools and managers. Effects and particles are stopped
	/// before the field and managers are cleared, and the camera shake and node utility list are
	/// reset at the end.
	/// </summary>
	void clearForLoadMap()
	{
		if ( null != this.EffectPlayer )
		{
			EffectPlayer.stopAll();
		}

		if ( null != particlePlayer_ )
		{
			particlePlayer_.stopAll();
		}

		var field = this.Field;
		if ( null != field ) 
		{
			field.clear();
		}

		if ( null != buildingMgr_ )
		{
			buildingMgr_.clear();
		}

		if ( null != monsterMgr_ )
		{
			monsterMgr_.clear();
		}

		if (collisionDetector_ != null)
		{
			collisionDetector_.clear();
		}

		if (this.BuildingGuildPlate != null)
		{
			//ギルドプレートは常駐したいので、親をPoliticに戻しておく。
			this.BuildingGuildPlate.gameObject.transform.parent = this.transform;
			this.BuildingGuildPlate.clear();
		}
		
		if (SightManager != null)
		{
			SightManager.clear();
		}

		if (this.mapCamera_ != null) {
			this.mapCamera_.cameraShaker_.clear ();
		}

		PoliticUtil.clearNodeUtilList ();
	}

	public void loadFromPresetMap(PoliticQuestSettings setting)
	{
		// Runs the async loader on the calling thread. Each yield becomes a 1 ms sleep instead of
		// a frame wait, and the method returns only when the iterator is finished.
		var routine = this.loadFromPresetMapAsync(setting);
		while(routine.MoveNext()) {
			System.Threading.Thread.Sleep(1);
		}
	}
	
	public IEnumerator loadFromPresetMapAsync(PoliticQuestSettings setting)
	{
		this.clearForLoadMap();
		
		// 重いので余裕を持たせる.
		yield return null;

		// When pre-unload is requested, SE buffers are dropped and the coroutine waits frame by
		// frame for the garbage collector's callback before loading.
		if (setting.IsPreUnload)
		{
			bool isGoNext = false;

			ServiceLocator<SoundPlayer>.Instance.clearSeClipBuffers();

			ServiceLocator<RegularGarbageCollector>.Instance.unloadResources(() =>
				{
					isGoNext = true;
				}
				, true
			);

			while(isGoNext == false)
			{
				yield return null;
			}
		}
		
		bool isStageBackgroundLoaded = false;

		// The stage background loads alongside building placement and is waited for only after all
		// buildings are placed.
		this.stageBackground_.setup(this, setting.MapName, () =>
			{
				isStageBackgroundLoaded = true;
			}
		);

		var layoutTable = setting.LayoutTable;
		// Rows are keyed "id1" to "idN" for index 0 to N-1; for example, index 4 reads "id5".
		// Missing keys are skipped.
		int totalCount = layoutTable.Count;

		int index = 0;

		int totalScore = 0;

		var grid = Field.MainGrid;

		// オブジェクト配置処理は長いので分割して処理する.
		for (; index < totalCount; ++index)
		{
			// 存在してなかった場合は飛ばす.
			// チュートリアルデータが存在しない場合はエラーになるので、ちゃんと存在チェックが必要
			string key = "id" + (index + 1).ToString();
			var posTable = layoutTable.getPosition(key);

			if (posTable == null)
			{
				continue;
			}

			// Position values arrive as doubles and are narrowed to floats, then converted from
			// town-grid to grid coordinates.
			float x = (float)(double)posTable[0];
			float y = (float)(double)posTable[1];
			Vector2 townGridPos = new Vector2(x, y);
			Vector2 gridPos = grid.getTownGridToGridPos(townGridPos);

			// A null alloc means the building pool is exhausted, and placement stops for all
			// remaining rows.
			PoliticBuilding building = this.buildingMgr_.alloc();
			if (null == building)
			{
				break;
			}

			try
			{
				string buildingGradeId = layoutTable.getBuildingId(key);

				// Element strings become enum values. If only the first element is set, the second
				// copies it, so (A, Empty) becomes (A, A).
				DamageParameter.ElementTypes elementTypes = new DamageParameter.ElementTypes();
				elementTypes[0] = DamageParameter.ElementTypes.elemStringToEnum(layoutTable.getElement1(key));
				elementTypes[1] = DamageParameter.ElementTypes.elemStringToEnum(layoutTable.getElement2(key));

				//1つ目の属性があり2つ目の属性がEMPTYの場合には、2つ目に1つ目の属性をコピーする
				if((elementTypes[0] != DamageParameter.ElementTypes.Empty) && (elementTypes[1] == DamageParameter.ElementTypes.Empty))
				{
					elementTypes[1] = elementTypes[0];
				}

				// The grade id is split into a grade and a building id. The user building id
				// combines that building id with the row index, which keeps ids unique per row.
				int grade = PoliticBuilding.getGrade(buildingGradeId);
				string buildingId = PoliticBuilding.grade2BuildingId(buildingGradeId);
				string userBuildingId = PoliticBuildingManager.makeUserBuildingId(buildingId, index);

				building.setup(userBuildingId, buildingId, grade, setting.BuildingAttackSide);

				building.ElementTypes = elementTypes;

				int groupId = layoutTable.getGroup(key);
				// A group of 0 leaves the building's group unchanged.
				if (groupId != 0)
				{
					building.Group = groupId;
				}

				if (building.Category == PoliticBuildingCategory.EnemyBarrack)
				{
					var clanGate = building.ClanGate;
					clanGate.setSpawnId(layoutTable.getMonsterId(key));
				}

				field_.putBuilding(gridPos, building, true);
				totalScore += building.Score;
			}
			catch (System.Exception ex)
			{
				// Any failure while setting up or placing a row clears that building and returns
				// it to the pool. Only that row is dropped and the loop continues.
				building.clear();
				buildingMgr_.free(building);
			}

			// Yields a frame after indexes 20, 40 and so on, never after index 0. For 45 rows that
			// is 2 yields. Skipped rows bypass this check through continue.
			if ((index > 0) && ((index % 20) == 0))
			{
				yield return null;
			}
		}

		// Side joints, groups and the quest ZOC mask are applied only once every building is
		// placed, then the map-change event fires.
		buildingMgr_.updateSideJoint();
		buildingMgr_.setupGroup();
		field_.ZocGrid.ZocTypeBitFieldToQuestOnly = setting.ZocTypeBitField;

		field_.dispatchMapChangeEvent(true);

		yield return null;

		while(isStageBackgroundLoaded == false)
		{
			yield return null;
		}

		// The target-point id counter is reset before the boss is created. Battle must exist, so
		// this loader serves battle modes.
		PoliticTargetPoint.resetMapIdCount();

		// A positive RaidBossId selects the boss by master id. Otherwise it is selected by
		// BossName.
		if (setting.RaidBossId > 0)
		{
			Battle.createBoss(setting.RaidBossMasterId);
		}
		else
		{
			Battle.createBoss(setting.BossName);
		}

		// スコア表示
		Score = totalScore;

		if (null != this.MapLoadEndHandler)
		{
			this.MapLoadEndHandler();
		}
	}

	/// <summary>
	/// Returns the hash entries ordered by the number taken from each user building id; for
	/// example, numbers 3, 1, 2 come out as 1, 2, 3. A null hash gives an empty list. Keys must be
	/// strings, and two ids with the same number make Dictionary.Add throw.
	/// </summary>
	public List<KeyValuePair<string, Hashtable>> sortUserBuildings( Hashtable hash )
	{
		List<KeyValuePair<string, Hashtable>> result = new List<KeyValuePair<string, Hashtable> >();

		if (hash == null)
		{
			return result;
		}

		var hashTable = hash as Hashtable;

		var ids = new List<int>();
		var numberToIdHash = new Dictionary<int, string>();
		foreach( DictionaryEntry entry in hash )
		{
			var id = ( string )entry.Key;
			var number = PoliticBuildingManager.getNumberByUserBuildingId( id );
			numberToIdHash.Add( number,  id );
			ids.Add( number );
		}

		ids.Sort();

		for ( int index = 0; index < ids.Count; ++index )
		{
			var value = ids[ index ];
			var key = numberToIdHash[ value ];

			var entry = new KeyValuePair<string, Hashtable>( key, (Hashtable)hashTable[ key ] );
			result.Add( entry );
		}

		return result;
	}

	public void loadFromPlayerMap(HashAccessor layout)
	{
		// The load runs through applyInActive, which activates this GameObject for the load and
		// restores an inactive state at the end of the frame.
		this.applyInActive(() => {
			this.clearForLoadMap();
			
			this.stageBackground_.setup(this, defaultStageName_g, () => {});

			int score = 0;

			HashAccessor layoutHash = layout;
			try
			{
				DateTime time;
				// Battle, replay and live-view modes evaluate building timers at the layout's
				// snapshot_time, read as Unix time. QuestBattle, mock battles, DebugLogBattle and
				// non-battle modes use the current server date.
				switch (Mode)
				{
					case MapMode.PvpBattle:
					case MapMode.ReplayBattle:
					case MapMode.TutorialBattle:
					case MapMode.GuildPvpBattle:
					case MapMode.LiveViewObserver:
					case MapMode.GuildPvpReplay:
					case MapMode.MiniRankingPvpBattle:
					case MapMode.MiniRankingPvpReplay:
					case MapMode.RevengeBattle:
					case MapMode.LiveViewPvp:
					case MapMode.ChampLeaguePvpReplay:
						{
							long snapshotTime = layout.getLong("snapshot_time");
							time = ClockTimer.getDateTimeByUnixTime(snapshotTime);
						}
						break;
					default:
						time = ServiceLocator<ClockTimer>.Instance.ServerDate;
						break;
				}

				Hashtable buildingsHash = layoutHash.getHash("buildings");
				List<KeyValuePair<string, Hashtable>> buildings = this.sortUserBuildings( buildingsHash );
				var userStatus = OwnerUser.Status;
				int editMapId = userStatus.EditMap;

				// Buildings are loaded in id-number order against the owner's edit map. A null
				// alloc stops the loop, and a failing entry is cleared and freed.
				foreach( var pair in buildings )
				{
					string userBuildingId = pair.Key;
					HashAccessor building_hash = new HashAccessor( pair.Value );

					PoliticBuilding building = this.buildingMgr_.alloc();
					if (null == building)
					{
						break;
					}

					try
					{
						building.loadByHash(editMapId, userBuildingId, building_hash, time);

						field_.putBuilding(building.GridPos, building, true);

						score += building.Score;
					}
					catch(Exception ex)
					{
						building.clear();
						buildingMgr_.free(building);
					}
				}

				//---- large_obstacles
				// exobstacletimeに基づいて表示.
				if (this.isShowExobstacle())
				{
					// A time-table entry is active when startAt <= now <= endAt. Each building id
					// of an active entry is placed as an obstacle at its defined position.
					var expTopObsTimeTable = Singleton<ExobstacletimeTableAccessor>.Instance;
					var keys = expTopObsTimeTable.Keys;
					int exobstacleCount = keys.Length;
					var nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
					
					for (int i = 0; i < exobstacleCount; i++)
					{
						var key = keys[ i ];
						long startAt = expTopObsTimeTable.getStartAt( key );
						long endAt = expTopObsTimeTable.getEndAt( key );
						if (nowTime < startAt || endAt < nowTime)
						{
							continue;
						}

						var bldid = expTopObsTimeTable.getBuildingId(key);
						int cnt = bldid.Count;
						var defTable = Singleton<ExobstacleTableAccessor>.Instance;
						
						for (int n = 0; n < cnt; n++)
						{
							var tableId = bldid[n].ToString();
							// A null alloc means the pool is full, so no more large obstacles are
							// placed.
							var buildingLarge = this.buildingMgr_.alloc();
							if (null == buildingLarge)
							{
								break;
							}
							buildingLarge.setup(editMapId,
								tableId,
								defTable.getBuildingId(tableId),
								1);
		                    
							int x = (int)defTable.getPositionX(tableId);
							int y = (int)defTable.getPositionY(tableId);
							
							field_.putObstacle(new Vector2(x, y), buildingLarge, true);
						}
					}
				}

				//---- campaign_sign
				if (this.isShowCampaignSignboard())
				{
					// The signboard always gets user building id index 1, and its position comes
					// from the two-element "campaignSignboardPos" define.
					var buildingId = "bld1_067";
					var userBuildingId1 = PoliticBuildingManager.makeUserBuildingId(buildingId, 1);

					var definesTable = Singleton<DefinesTableAccessor>.Instance;
					var campaignSignboardPosArray = definesTable.getArray("campaignSignboardPos");
					int x = (int)(double)campaignSignboardPosArray[0];
					int y = (int)(double)campaignSignboardPosArray[1];

					var buildingExObstacle = this.buildingMgr_.alloc();
					buildingExObstacle.setup(editMapId,
						userBuildingId1,
						buildingId,
						1);
					field_.putObstacle(new Vector2(x, y), buildingExObstacle, true);
				}

				Score = score;

				// Applies sub-data to buildings that are already placed, looked up by user
				// building id. Entries with no matching building, or whose handler throws, are
				// skipped silently, so this must run after the building loop.
				System.Action<Hashtable, System.Action<PoliticBuilding, string, HashAccessor> > itemsLoader = (Hashtable hash, System.Action<PoliticBuilding, string, HashAccessor> func) =>
				{
					var itemBuildingsHash = hash;

					List<KeyValuePair<string, Hashtable>> itemBuildings = this.sortUserBuildings( itemBuildingsHash );
					foreach( var pair in itemBuildings )
					{
						var userBuildingId = pair.Key;

						var item_building_hash = new HashAccessor( pair.Value );

						try
						{
							var building = this.buildingMgr_.getByUserBuildingId(userBuildingId);
							if (building == null)
							{
								continue;
							}

							func(building, userBuildingId, item_building_hash);
						}
						catch (System.Exception e)
						{
						}
					}
				};

				itemsLoader(layoutHash.getHash("makers"), (building, userBuildingId, param) =>
				{
					// Only gold, mana and gran makers take maker data. Other categories are
					// ignored.
					switch (building.Category)
					{
						case PoliticBuildingCategory.GoldMaker:
							building.GoldMaker.loadMakerByHash(userBuildingId, param);
							break;
						case PoliticBuildingCategory.ManaMaker:
							building.ManaMaker.loadMakerByHash(userBuildingId, param);
							break;
                        case PoliticBuildingCategory.GranMaker:
                            building.GranMaker.loadMakerByHash(userBuildingId, param);
                            break;
                    }
				});			

				itemsLoader(layoutHash.getHash("labors"), (building, userBuildingId, param) =>
				{
					building.LaborHouse.loadLaborHouseByHash(userBuildingId, param);
				});

				if(layoutHash.hasKey("cannons"))
				{
					itemsLoader(layoutHash.getHash("cannons"), (building, userBuildingId, param) =>
					{
						building.Cannon.loadElementAndBulletByHash(userBuildingId, param);
					});
				}

				if(layoutHash.hasKey("obstacles"))
				{
					itemsLoader(layoutHash.getHash("obstacles"), (building, userBuildingId, param) =>
					{
                        if (building.Obstacle != null)
                        {
                            building.Obstacle.loadObstacleByHash(userBuildingId, param);
                        }
					});
				}

				// 拠点強化. レベルアップさせてはいけない.
				if(layoutHash.hasKey("upgrades"))
				{
					itemsLoader(layoutHash.getHash("upgrades"), (building, userBuildingId, param) =>
					{
						building.loadRewardByUpgradeHash(param);
					});
				}

				// Traps are guarded by a null check and cannons, obstacles, upgrades and rewards
				// by hasKey. Makers and labors rely on sortUserBuildings returning an empty list
				// for a null hash.
				var trapsHash = layoutHash.getHash("traps");
				if(trapsHash != null)
				{
					itemsLoader(trapsHash, (building, userBuildingId, param) =>
					{
						building.Trap.loadByHash(param);
					});
				}

				if(layoutHash.hasKey("guild"))
				{
					// Guild battle data goes to the first building with id bld1_019, and nest
					// rewards below go to the first with bld1_001.
					PoliticBuilding building = this.buildingMgr_.getOneByBuildingId( "bld1_019" );
					if ( null != building )
					{
						building.Guild.setGuildBattleData(layoutHash["guild"]);
					}
				}
				
				if(layoutHash.hasKey("rewards"))
				{
					itemsLoader(layoutHash.getHash("rewards"), (building, userBuildingId, param) =>
					{
						building.ExObstacle.loadObstacleByHash(param);
					});
				}

				//ネストレベルしきい値リワード

				if(layoutHash.hasKey("cslv_rewards"))
				{
					PoliticBuilding building = this.buildingMgr_.getOneByBuildingId( "bld1_001" );
					if( null != building )
					{
						building.Nest.loadNestRewardByHash(layoutHash["cslv_rewards"]);
					}
				}

				//---- 防衛モンスター.
				HashAccessor defenseMonsterHash = layoutHash.getHashAccessor("defense_monster");
				// The friend, guild and my defense-monster sections are each optional and loaded
				// independently.
				if (defenseMonsterHash != null)
				{
					HashAccessor friendHash = defenseMonsterHash.getHashAccessor("friend");
					if (friendHash != null)
					{
						buildingMgr_.Friend.Friend.DefenseMonster.loadByHash(friendHash);
					}

					HashAccessor guildHash = defenseMonsterHash.getHashAccessor("guild");
					if (guildHash != null)
					{
						buildingMgr_.Guild.Guild.DefenseMonster.loadByHash(guildHash);
					}

					HashAccessor myHash = defenseMonsterHash.getHashAccessor("my");
					if (myHash != null)
					{
						buildingMgr_.MonsterMaker.MonsterMaker.DefenseMonster.loadByHash(myHash);
					}
				}
			}
			finally
			{
				// Runs even if loading throws, so upgrade marks, side joints, the map-change
				// event, MapLoadEndHandler and the guild plate are always brought up to date. The
				// exception still propagates.
				this.buildingMgr_.checkAllockUpgradeMark();

				buildingMgr_.updateSideJoint();
				field_.dispatchMapChangeEvent(true);

				if (null != this.MapLoadEndHandler)
				{
					this.MapLoadEndHandler();
				}

				this.BuildingGuildPlate.set(OwnerUser.Status);
			}
		});
	}

	bool isShowExobstacle()
	{
		var insertEvMgr = ServiceLocator<InsertEventManager>.Instance;

		// endFlag is true once the tutorial group id is no longer listed under Login events.
		// Obstacles then show in Edit, View, QuestBattle, TutorialBattle, MiniRankingPvpReplay,
		// ChampLeaguePvpReplay and None, and are hidden in the listed modes.
		var gid = insertEvMgr.TutorialGroupId;
		var endFlag = !insertEvMgr.containGroupId(InsertEventManager.EventType.Login, gid);

		bool isModeMatch = true;
		switch (this.Mode)
		{
			case MapMode.PvpBattle:
			case MapMode.ReplayBattle:
			case MapMode.MockBattleVsSelf:
			case MapMode.MockBattleVsOther:
			case MapMode.GuildPvpBattle:
			case MapMode.LiveViewObserver:
			case MapMode.GuildPvpView:
			case MapMode.GuildPvpReplay:
			case MapMode.MiniRankingPvpBattle:
			case MapMode.MiniRankingView:
			case MapMode.RevengeBattle:
			case MapMode.LiveViewPvp:
			case MapMode.DebugLogBattle:
				isModeMatch = false;
				break;
			default:
				isModeMatch = true;
				break;
		}

		return (endFlag) && (isModeMatch);
	}

	bool isShowCampaignSignboard()
	{
		var insertEvMgr = ServiceLocator<InsertEventManager>.Instance;

		var gid = insertEvMgr.TutorialGroupId;
		// Same tutorial check, but the signboard shows only in Edit.
		var endFlag = !insertEvMgr.containGroupId(InsertEventManager.EventType.Login, gid);

		bool isModeMatch = true;
		switch (this.Mode)
		{
			case MapMode.Edit:
				isModeMatch = true;
				break;
			default:
				isModeMatch = false;
				break;
		}

		return (endFlag) && (isModeMatch);
	}

	/// <summary>
	/// サーバーからマップ情報を取得します。
	/// 他プレイヤーのマップ描画に備えてキャッシュしておきます。
	/// </summary>
	public IEnumerator cachePlayerMap( System.Action callback )
	{
		bool isLoadedMap = false;

		// マップ
		var rpc = ServiceLocator<RpcQueue>.Instance;
		// The full map request goes through the reliable RPC queue. Its callback caches the hash
		// and updates the local user's battle points and guild data, without placing any
		// buildings.
		rpc.reliable(delegate(object sender) 
		{
			var client = ( WebApiClient )sender;
			client.getPoliticMapAll(delegate(object result)
				{
					var hash = result as Hashtable;

					// ついでに諸々読み込んでおく.
					cache_hash_ = new HashAccessor(hash);

					UserDataHolder.Own.Status.BattlePoint.setFromHash(hash);
					UserDataHolder.Own.loadGuildByHash(cache_hash_);

					isLoadedMap = true;
				}
			);
		});

		bool isLoadedBG = false;

		// The default stage background is cached at the same time on a helper object, which
		// destroys itself when done.
		var caller = new GameObject().AddComponent<OneTimeCoroutineCaller>();
		
		System.Action action = () =>
		{
			Destroy(caller.gameObject);
			isLoadedBG = true;
		};
		
		// 背景.
		caller.StartCoroutine(this.stageBackground_.cache(defaultStageName_g, action));

		// Waits until both the map response and the background cache have arrived before calling
		// back.
		while(isLoadedMap == false || isLoadedBG == false)
		{
			yield return null;
		}

		if (callback != null)
		{
			callback();
		}
	}

	public void loadFromPlayerMapOfCache()
	{
		// Uses what cachePlayerMap stored, so cachePlayerMap must have finished first.
		this.stageBackground_.loadCache( this );
		this.loadFromPlayerMap(cache_hash_);
	}

	public IEnumerator loadFromPlayerMapWithCacheAsync(System.Action callback)
	{
		bool isStageBackgroundLoaded = false;

		this.stageBackground_.setup(this, defaultStageName_g, () =>
			{
				isStageBackgroundLoaded = true;
			}
		);

		bool isMapSetupFinish = false;

		var rpc = ServiceLocator<RpcQueue>.Instance;
		// Unlike cachePlayerMap, the response here places the map right away, before updating
		// battle points and guild data.
		rpc.sequential(delegate(object sender) 
		{
			var client = ( WebApiClient )sender;
			client.getPoliticMapAll(delegate(object result) 
			{
				var hash = result as Hashtable;
				// ついでに諸々読み込んでおく.
				this.cache_hash_ = new HashAccessor(hash);

				this.loadFromPlayerMap(cache_hash_);

				UserDataHolder.Own.Status.BattlePoint.setFromHash(hash);
				UserDataHolder.Own.loadGuildByHash(cache_hash_);

				isMapSetupFinish = true;
			});
		});

		while(isStageBackgroundLoaded == false || isMapSetupFinish == false)
		{
			yield return null;
		}

		if (callback != null)
		{
			callback();
		}
	}

	public void loadFromPlayerMapWithCache(System.Action callback)
	{
		// Same helper-object pattern as setup: the coroutine runs elsewhere, and the helper is
		// destroyed after the callback.
		var caller = new GameObject().AddComponent<OneTimeCoroutineCaller>();
		System.Action action = () => 
		{
			if (callback != null)
			{
				callback();
			}

			Destroy(caller.gameObject);
		};

		caller.StartCoroutine(this.loadFromPlayerMapWithCacheAsync(action));
	}

	/// <summary>
	/// チュートリアルのマップに切り替える
	/// </summary>
	public void loadFromTutorialMap()
	{
		// サーバーから取得して配置する
		PoliticMapLoader m = ServiceLocator<PoliticMapLoader>.Instance;
		// Loads the local user's own map in TutorialBattle mode.
		m.loadFromPlayer(UserDataHolder.Own.UserId, null, null, MapMode.TutorialBattle, false);
	}

	private void applyInActive(System.Action f)
	{
		// The previous active state is recorded so it can be restored after the work runs.
		bool isActive = this.gameObject.activeSelf;
		this.gameObject.SetActive(true);

		// 1フレーム分待てば処理が走るので（Update、Start）
		StartCoroutine(applyInActiveCoro(f, isActive));
	}

	IEnumerator applyInActiveCoro(System.Action f, bool isActive)
	{
		// Runs f once the object is active, then waits for the end of the frame. It deactivates
		// the object again only if it started inactive.
		while(this.gameObject.activeSelf == false)
		{
			yield return null;
		}
		f();
		yield return new WaitForEndOfFrame();

		if (isActive == false)
		{
			this.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// カメラを街の中心にフォーカスする（拠点のdata変更時に使ってね）
	/// </summary>
	public void resetCameraPosition()
	{
		var grid = Field.MainGrid;
		// The whole grid rectangle, (0, 0) to (CellNumX, CellNumY), is converted to world XZ, and
		// the camera focuses on its center at the default zoom.
		var grid_rect = new Rect(0, 0, grid.CellNumX, grid.CellNumY);
		Rect world_rect = grid.getGridToWorldRectXZ(grid_rect);
		MapCamera.focusXZ(world_rect.center, false);
		MapCamera.ZoomAmount = MapCamera.CameraProperty.data_.defaultZoomSize;

		// 各ジェスチャ情報をクリアしておく（連打などでカメラが何処かへ行くことの無いように）
		var cameraOp = MapCamera.cameraOperator_ as PoliticCameraSimpleOperator;
		cameraOp.clear ();
	}

	public UserDataHolder ViewerUser
	{
		// The viewer is always the local user, whereas OwnerUser is whoever setMode was last
		// given.
		get { return UserDataHolder.Own; }
	}

	public UserDataHolder OwnerUser { get; set; }

	public MapMode Mode { get; private set; }

	public bool IsModeEdit
	{
		get { return Mode == MapMode.Edit; }
	}

	/// <summary>
	/// Lists the same 15 modes for which setMode attaches PoliticMapBattle.
	/// </summary>
	public bool IsModeBattle
	{
		get
		{
			switch ( Mode )
			{
			case MapMode.PvpBattle:
			case MapMode.QuestBattle:
			case MapMode.ReplayBattle:
			case MapMode.TutorialBattle:
			case MapMode.MockBattleVsSelf:
			case MapMode.MockBattleVsOther:
			case MapMode.GuildPvpBattle:
			case MapMode.LiveViewObserver:
			case MapMode.GuildPvpReplay:
			case MapMode.MiniRankingPvpBattle:
			case MapMode.MiniRankingPvpReplay:
			case MapMode.RevengeBattle:
			case MapMode.LiveViewPvp:
			case MapMode.ChampLeaguePvpReplay:
			case MapMode.DebugLogBattle:
				return true;
			}

			return false;
		}
	}

	public bool IsLiveView
	{
		get
		{
			switch (Mode)
			{
				case MapMode.LiveViewObserver:
				case MapMode.LiveViewPvp:
					return true;
				default:
					return false;
			}
		}
	}

	/// <summary>
	/// Live-view modes count as replays here. IsModeHudSyncReplay below returns the same six modes.
	/// </summary>
	public bool IsModeReplay
	{
		get
		{
			switch ( Mode )
			{
			case MapMode.LiveViewObserver:
			case MapMode.GuildPvpReplay:
			case MapMode.MiniRankingPvpReplay:
			case MapMode.LiveViewPvp:
			case MapMode.ChampLeaguePvpReplay:
			case MapMode.ReplayBattle:
				return true;
			}

			return false;
		}
	}

	public bool IsModeHudSyncReplay
	{
		get
		{
			switch ( Mode )
			{
				case MapMode.LiveViewObserver:
				case MapMode.GuildPvpReplay:
				case MapMode.MiniRankingPvpReplay:
				case MapMode.LiveViewPvp:
				case MapMode.ChampLeaguePvpReplay:
				case MapMode.ReplayBattle:
					return true;
			}

			return false;
		}
	}

	public PoliticMapEdit Edit
	{
		get { return editModuleCache_; }
	}

	public PoliticMapBattle Battle
	{
		get { return battleModuleCache_; }
	}

	public Lannoria.ModelBinder ModelBinder
	{
		get { return binder_; }
	}

	public PoliticAssetPool assetPool
	{
		get { return assetPool_; }
	}

	public GameObjectPool<PoliticHudHPGauge> HPGaugePool
	{
		get { return this.hpGaugePool_; }
	}
	
	public PoliticMonsterManager MonsterManager
	{
		get { return monsterMgr_; }
	}
	
	public PoliticBuildingManager BuildingManager
	{
		get { return buildingMgr_; }
	}
	
	public PoliticCollisionDetector CollisionDetector
	{
		get { return collisionDetector_; }
	}
	
	public HudMain Hud
	{
		get { return this.hud_; }
	}

	public Xorshift RandomForRule { get; private set; }

	public Xorshift RandomForEffect { get; private set; }
	
	public PoliticField Field
	{
		get { return field_; }
	}

	public PoliticInput Input
	{
		get { return input_; }
	}
	
	public PoliticMapCamera MapCamera
	{
		get { return mapCamera_; }
	}

	// The camera that draws the map (the map camera's own).
	public Camera RenderCamera
	{
		get { return mapCamera_.GetComponent<Camera>(); }
	}

	public PoliticEffectPlayer EffectPlayer
	{
		get { return effectPlayer_; }
	}

	public ParticlePlayer ParticlePlayer
	{
		get { return particlePlayer_; }
	}

	/// <summary>
	/// Clears out_list and fills it with the touched cell plus 8 cells offset along x, z and both
	/// diagonals, then returns the same list. The offset is 60 * (orthoSize * 2 / zoomSize + 1);
	/// for orthoSize 5 and zoomSize 10 that is 60 * 2.0 = 120. With div = 1 there is a single ring,
	/// and neighbouring samples can repeat a cell.
	/// </summary>
	public List<Vector2> getTouchGridPosList(Vector3 in_touchWldPos, List<Vector2> out_list)
	{
		var grid = field_.MainGrid;
		out_list.Clear();
		out_list.Add(grid.getWorldToGridPosition(in_touchWldPos));

		var camera = mapCamera_.GetComponent<Camera>().orthographicSize;

		// The operator's own maximum zoom replaces the camera property default when a simple
		// operator is present.
		var zoomSize = this.mapCamera_.CameraProperty.data_.maxZoomAmountSize;
		var custom = this.mapCamera_.cameraOperator_ as PoliticCameraSimpleOperator;
		if (custom != null)
		{
			zoomSize = custom.getMaxZoomAmountSize();
		}

		float amount = 2.0f / zoomSize;

		float min_radian = camera * amount;
		float max_radian = min_radian + 1.0f;

		float distance = 60.0f;
		float offsetReach = distance * max_radian;
		int div = 1;
		float division = offsetReach / div;
		float add = division;
		for (int i = 0; i < div; ++i)
		{
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(-add, 0, 0)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(add, 0, 0)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(0, 0, -add)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(0, 0, add)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(-add, 0, -add)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(add, 0, add)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(add, 0, -add)));
			out_list.Add(grid.getWorldToGridPosition(in_touchWldPos + new Vector3(-add, 0, add)));
			add += division;
		}

		return out_list;
	}

	public void suspend()
	{
		// Suspend and resume toggle the Politic component on this object's parent, so a parent is
		// required.
		this.transform.parent.gameObject.GetComponent<Politic>().SetActive(false);
	}

	public void resume()
	{
		this.transform.parent.gameObject.GetComponent<Politic>().SetActive(true);
	}

	public bool ActiveSelfPolitic()
	{
		return transform.parent.gameObject.activeSelf;
	}

	public void notifyEndOfBattle()
	{
		// Monsters are notified before buildings.
		this.monsterMgr_.notifyEndOfBattle();
		this.buildingMgr_.notifyEndOfBattle();
	}

	// ----

	private void onShopEnd( Hashtable table )
	{
		// HUD menu end: the map resumes, the edit module gets the result, and the shield display
		// is refreshed.
		this.resume();
		if ( null != Edit )
		{
			Edit.onShopEnd(table);
		}

		this.playShieldAnimation();
	}
	private void onMapEnd( Hashtable table )
	{
		this.resume();
		if ( null != Edit ) 
		{
			Edit.onMapEnd(table);
		}

		this.playShieldAnimation();
	}

	/// <summary>
	/// HUD scene start suspends the map and clears pending touch gestures on the camera operator.
	/// </summary>
	private void onMenuStart()
	{
		this.suspend();

		var cameraOp_ = MapCamera.cameraOperator_ as PoliticCameraSimpleOperator;
		cameraOp_.touchWrapperClear();
	}

	private void onMenuEnd()
	{
		this.resume();
		// Passes null to the edit module because a default menu end carries no result table.
		if ( null != Edit ) {
			Edit.onMapEnd(null);
		}

		// defineの値が変わることはあり得るため、デフォルト値を設定し直す.
		if ( IsModeEdit == true )
		{
			if (BuildingManager.MagicMaker != null)
			{
				this.BuildingManager.MagicMaker.MagicMaker.setSkillTimer(Singleton<DragonDataContainer>.Instance.ChargeSkill);
			}

			var sceneData = ServiceLocator<summonMonsterCache>.Instance;

			if (BuildingManager.MonsterMaker != null) {
				BuildingManager.MonsterMaker.MonsterMaker.setTimer( sceneData.IncreaseList );
			}

			if (BuildingManager.LegendMonsterMaker != null) {
				BuildingManager.LegendMonsterMaker.Legend.setTimer(sceneData.getShortestLegendPowerup());
			}

			if (BuildingManager.MonsterSender != null) {
				BuildingManager.MonsterSender.MonsterSender.setTimer( sceneData.ResourceTourDeck, sceneData.StoryTourDeck );
			}
		}

		this.playShieldAnimation();
	}

	private void onHeroEnd( Hashtable table )
	{
		this.resume();
		if ( null != Edit ) {
			Edit.onHeroEnd(table);
		}

		this.playShieldAnimation();
	}

	private void onMonsterEffectStart(Hashtable table, IEnumerator gaugeCall, System.Action levelUpCall )
	{
		// The map resumes for the monster effect. The end handler hands suspend to the edit module
		// so it can suspend the map when the effect finishes.
		this.resume();
		if ( null != Edit ) {
			Edit.onMonsterStart(table, gaugeCall, levelUpCall);
		}
	}

	private void onMonsterEffectEnd()
	{
		if ( null != Edit )
		{
			Edit.onMonsterEnd(this.suspend);
		}
	}

	public void playShieldAnimation()
	{
		// Stages without a shield animator skip this.
		if (this.stageBackground_.ShieldAnimator == null)
		{
			return;
		}

		var userStatus = this.OwnerUser;
		var now = ServiceLocator<ClockTimer>.Instance.ServerDate;

		// shield_no is 0 when the shield has expired, 1 with under a day left (Days = 0), 2 for 1
		// to 2 whole days, and 3 for 3 or more; for example, 2 days 5 hours gives Days 2 and value
		// 2.
		if (now < userStatus.Status.ShieldEndAt)
		{
			var span = userStatus.Status.ShieldEndAt - now;
			int spanInt = span.Days;

			if (spanInt == 0)
			{
				this.stageBackground_.ShieldAnimator.SetInteger("shield_no", 1);
			}
			else if (spanInt < 3)
			{
				this.stageBackground_.ShieldAnimator.SetInteger("shield_no", 2);
			}
			else
			{
				this.stageBackground_.ShieldAnimator.SetInteger("shield_no", 3);
			}
		}
		else
		{
			this.stageBackground_.ShieldAnimator.SetInteger("shield_no", 0);
		}
	}

	public void ToInventoryConflictBuyObstacle(Hashtable obstaclesHash)
	{
		// For each bought obstacle id, scans buildings from the end for an obstacle with that user
		// id. Only the first match has its rect checked against the other maps.
		foreach (DictionaryEntry pair in obstaclesHash)
		{
			var bldList = BuildingManager.Buildings;
			for (int i = (bldList.Count - 1); 0 <= i; i--)
			{
				var bld = bldList[i];

				if (bld.UserBuildingId != pair.Key.ToString())
				{
					continue;
				}

				if (bld.IsCategoryObstacle == false)
				{
					continue;
				}

				ToInventoryConflictObstacle( bld.GridRect, bldList );
				break;
			}
		}
	}

	public void ToInventoryConflictObstacle(Rect obstacleRect, List<PoliticBuilding> myBuildings)
	{
		// Checks 7 array slots mapped to map ids. It skips the current map, maps that cannot hold
		// obstacles and maps marked NoEdit, and it requires an edit module.
		for (int i = 0; i < 7; ++i)
		{
			var mapId = PoliticMapEdit.getArrayIdToMapId(i);

			if (mapId == UserDataHolder.Own.Status.CurrentMap)
				continue;

			if (false == PoliticMapEdit.canPutObstacleMap(mapId))
				continue;

			if (Edit.getMapStatus(mapId) == PoliticMapEdit.MapStatus.NoEdit)
				continue;
			
			foreach (var building in myBuildings)
			{
                // Obstacles, ex-obstacles and signboards never conflict with the bought obstacle.
                // Every other building overlapping its rect on that map is moved to the conflict
                // position, and the map is flagged ConflictObstacles.
                if (building.IsCategoryObstacle || building.IsCategoryExObstacle || building.IsCategorySignboard) continue;
                
				var matchRect = building.calcGridRectPutTo(building.getGridPos(mapId));

				if (obstacleRect.Overlaps(matchRect))
				{
					building.setGridPos(mapId, PoliticBuilding.ConflictPosition_g);
					Edit.addMapStatus(mapId, PoliticMapEdit.MapStatus.ConflictObstacles);
				}
			}
		}
	}
}
