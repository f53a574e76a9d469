/*
 * Owns the game's heads-up display: it builds the HUD once, hands out its sub-HUDs, and switches
 * between screen types and named layouts. create instantiates the prefab, registers it with
 * ServiceLocator and runs setup, which loads the input and layout tables and initialises the
 * home-base, layout-mode and generic HUDs. The battle and view HUDs are built lazily the first
 * time they are read, and each then reloads the layout table. Layout changes go through
 * pushLayout, replaceLayout and popLayout, which keep the generic HUD's header stack in step with
 * the layout stack and add the "_gran" variant when the status requires it. Each frame, the Unity
 * callbacks route the Escape key to a stack of back actions, advance layouts, coroutines and the
 * current HUD, and run the frame-rate, memory and forced-logout checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class HudMain : MonoBehaviour
{
	/// <summary>
	/// Serialized references to the sub-HUDs that already exist in the prefab; setup uses them
	/// directly.
	/// </summary>
	[ SerializeField ] private HudPolitic			politic_		= null;
	[ SerializeField ] private PoliticHudLayoutMode	layoutModeHud_	= null;
	/// <summary>
	/// Null until the battle HUD is first requested through createBattleHud or the Battle getter.
	/// </summary>
	private HudBattle								battle_			= null;
	[ SerializeField ] private HudGeneric			generic_		= null;
	/// <summary>
	/// Null until the View getter first builds it.
	/// </summary>
	private HudView									view_			= null;
	[ SerializeField ] private PoliticHudUpgradeWallCollect	upgradeWallCollect_ = null;

	private HudInfobarManager						infobarManager_	= null;
	private HudCallbackHolder						callbackHolder_	= null;
	
	
	private HudType		hudType_	= HudType.None;
	/// <summary>
	/// The sub-HUD for the current HudType. transition stops it and starts its replacement, and
	/// Update ticks it each frame. It stays null for None and MultiUpgrade.
	/// </summary>
	private SceneHudBase curHud_ = null;

	private Coroutines			coroutines_			= null;
	private InsertEventParameter insertEventParam_	= null;
	
	/// <summary>
	/// Screen modes that transition accepts. Only None, Politic, LayoutMode and MultiUpgrade select
	/// a layout in transition itself.
	/// </summary>
	public enum HudType
	{
		None = 0,
		Politic,
		LayoutMode,		// 城画面 編成モード
		MultiUpgrade,	// 城画面 部隊強化モード
		View,
		Battle,
	}
	
	private static string prefabName_ = "hud";

	// ----------------------------------------------------
	// static methods

	/**
	 * インスタンスを返す
	 *
	 */
	public static HudMain Instance {
		get {
			// Returns null until create has registered an instance.
			return ServiceLocator<HudMain>.InstanceOrNull;
		}
	}
	
	
	/**
	 *	インスタンスを生成して、サービスに登録
	 *
	 */
	public static void create()
	{
		// The HUD prefab comes from the "globalAssets.unity3d" bundle and is parented under the
		// HudRoot service, so HudRoot must already be registered.
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", prefabName_ );
		GameObject obj = Instantiate( prefab ) as GameObject;
		
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		hudRoot.addChild( obj );
		obj.transform.localPosition = Vector3.zero;
		
		HudMain hud = obj.GetComponent<HudMain>();
		
		// Registration happens before setup, so Instance is already non-null while setup and the
		// sub-HUD initialisers run.
		ServiceLocator<HudMain>.set( hud );
		
		hud.setup();
		hud.force_logout_msg_ = false;
	}
	
	/// <summary>
	/// Converts edge-relative offsets into positions centred on HudRoot. Each list is shifted
	/// toward its screen edge by half the screen size, and the other axes are left as they are. For
	/// example, with ScreenWidthHalf 480, a left object at x = 20 ends at x = -460 and a right
	/// object at x = -20 ends at x = 460. The offset is added rather than assigned, so each call
	/// shifts the objects again.
	/// </summary>
	public static void layoutRepositioning(	List<GameObject> leftObjs, List<GameObject> rightObjs,
											List<GameObject> topObjs, List<GameObject> bottomObjs )
	{
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		
		float screenWidthHalf	= hudRoot.ScreenWidthHalf;
		float screenHeightHalf	= hudRoot.ScreenHeightHalf;
		
		for ( int i = 0; i < leftObjs.Count; ++i )
		{
			leftObjs[i].transform.localPosition = new Vector3( -screenWidthHalf + leftObjs[i].transform.localPosition.x, leftObjs[i].transform.localPosition.y, leftObjs[i].transform.localPosition.z );
		}
		
		for ( int i = 0; i < rightObjs.Count; ++i )
		{
			rightObjs[i].transform.localPosition = new Vector3( screenWidthHalf + rightObjs[i].transform.localPosition.x, rightObjs[i].transform.localPosition.y, rightObjs[i].transform.localPosition.z );
		}
		
		for ( int i = 0; i < topObjs.Count; ++i )
		{
			topObjs[i].transform.localPosition = new Vector3( topObjs[i].transform.localPosition.x, screenHeightHalf + topObjs[i].transform.localPosition.y, topObjs[i].transform.localPosition.z );
		}
		
		for ( int i = 0; i < bottomObjs.Count; ++i )
		{
			bottomObjs[i].transform.localPosition = new Vector3( bottomObjs[i].transform.localPosition.x, -screenHeightHalf + bottomObjs[i].transform.localPosition.y, bottomObjs[i].transform.localPosition.z );
		}
	}
	
	/**
	 * enableにすると、マルチタッチを有効にする
	 */
	public static bool MultiTouchEnable
	{
		// Setting true unlocks multi-touch in UIManager and setting false locks it. The getter
		// reports the inverse of BlockMultiTouch.
		set {
			if (value) {
				UIManager.instance.UnlockMultiTouch();
			} else {
				UIManager.instance.LockMultiTouch();
			}
		}
		get { return ! UIManager.instance.BlockMultiTouch; }
	}

	// ----------------------------------------------------
	// get / set

	/**
	 *	ＵＩレイアウト管理
	 *
	 */
	public HudLayoutSwitcher LayoutSwitcher { get; private set; }
	
	
	/**
	 *	本拠地画面のHudを返す
	 */
	public HudPolitic Politic {
		get { return politic_; }
	}
	
	/**
	 *	本拠地画面の編成モードのHudを返す
	 */
	public PoliticHudLayoutMode LayoutModeHud {
		get { return layoutModeHud_; }
	}
	
	/**
	 *	戦闘用Hudを生成
	 *
	 */
	public void createBattleHud()
	{
		// 既にあれば何もしない
		if ( battle_ == null )
		{
			createBattleHudInternal();
		}
	}
	
	/// <summary>
	/// The layout table is loaded again after the battle HUD exists, so its objects become part of
	/// the layouts (before its init, which looks up their wrappers). The current layout is then
	/// reapplied to position them.
	/// </summary>
	protected void createBattleHudInternal()
	{
		GameObject prefab = SceneResources.load<GameObject>( "battleHud" );
		battle_ = ( Instantiate( prefab ) as GameObject ).GetComponent<HudBattle>();
		
		battle_.transform.parent = transform;
		battle_.transform.localPosition = new Vector3( 0f, 0f, 150f );
		battle_.setupAnchor();
		
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		
		// The layout table is reloaded after the battle HUD is parented under this object, so its
		// objects can be found under hudRoot.
		HudLayoutSwitcher.LayoutTableUtil.loadTo( LayoutSwitcher, Singleton<Hud_layout_mainTableAccessor>.Instance, hudRoot.transform );
		battle_.onInit();
		LayoutSwitcher.replaceLayout( LayoutSwitcher.CurLayoutName, null );
	}
	
	/**
	 *	戦闘用Hudが生成されているかを返す
	 *
	 */
	public bool HasBattleHud {
		get { return battle_ != null; }
	}
	
	/**
	 *	戦闘用のHudを返す
	 *
	 */
	public HudBattle Battle {
		get {
			// 生成されてなければ生成する
			if ( battle_ == null )
			{
				// Reading Battle has the side effect of building the battle HUD, so use
				// HasBattleHud to test for it without creating it.
				createBattleHudInternal();
			}
			return battle_;
		}
	}
	
	/**
	 *	汎用操作のHudを返す
	 */
	public HudGeneric Generic {
		get { return generic_; }
	}
	
	/**
	 *	ビュー用Hudを返す
	 *
	 */
	public HudView View {
		get {
			// 生成されてなければ生成する
			if ( view_ == null )
			{
				GameObject prefab = SceneResources.load<GameObject>( "viewHud" );
				view_ = ( Instantiate( prefab ) as GameObject ).GetComponent<HudView>();
				
				view_.transform.parent = transform;
				// The view HUD sits at z = 100 and the battle HUD at z = 150 under this object.
				view_.transform.localPosition = new Vector3( 0f, 0f, 100f );
				view_.setupAnchor();
				
				HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
				
				// Its parts join the layouts before its setup looks up their wrappers.
				HudLayoutSwitcher.LayoutTableUtil.loadTo( LayoutSwitcher, Singleton<Hud_layout_mainTableAccessor>.Instance, hudRoot.transform );
				view_.setup( this );
				// The current layout is reapplied so the newly added view objects take their
				// positions in it.
				LayoutSwitcher.replaceLayout( LayoutSwitcher.CurLayoutName, null );
			}
			return view_;
		}
	}
	
	/**
	 * 本拠地画面のゲージコントローラを返す
	 */
	public PoliticHudPlayerGauge PlayerGauge {
		// The gauge and menu accessors below forward to the serialized generic HUD.
		get { return generic_.PlayerGauge; }
	}
	
	/**
	 * 金ゲージコントローラを返す
	 */
	public IntGaugeController GoldGauge {
		get { return generic_.GoldGauge; }
	}
	
	/**
	 * マナゲージコントローラを返す
	 */
	public IntGaugeController ManaGauge {
		get { return generic_.ManaGauge; }
	}
	
	/**
	 * GEMゲージコントローラを返す
	 */
	public IntGaugeController GemGauge {
		get { return generic_.GemGauge; }
	}
	
	/**
	 * GRANポイント ゲージコントローラを返す
	 */
	public IntGaugeController GranGauge {
		get { return generic_.GranGauge; }
	}
	
	// ユニットHPゲージ
	public GaugeController HeroHpGauge {
		get { return generic_.HeroHpGauge; }
	}
	
	/**
	 * イベントメニューを返す
	 */
	public HudBldgEventMenu BldgEventMenu {
		get { return generic_.BldgEventMenu; }
	}
	
	/**
	 * GRANメニューを返す
	 */
	public HudSideGrandMenu GrandMenu {
		get { return generic_.GrandMenu; }
	}

	/**
	 *	Infobarコントローラを返す
	 *
	 */
	public HudInfobarManager InfobarManager
	{
		get {
			if(infobarManager_ == null)
			{
				// Built on first access and then reused, like the callback holder below.
				infobarManager_ = new HudInfobarManager();
			}
			return infobarManager_;
		}
	}
	
	/**
	 *	コルーチンマネージャを返す
	 *
	 */
	public Coroutines HudCoroutines
	{
		get { return coroutines_; }
	}
	
	/**
	 *	HUDのタイプを返す
	 *
	 */
	public HudType hudType
	{
		get { return hudType_; }
		private set {}
	}
	
	public bool PhotonUIConnect { protected get; set; }

	/**
	 * 施設強化選択ＨＵＤの取得
	 */
	public PoliticHudUpgradeWallCollect UpgradeWallCollect {
		get { return upgradeWallCollect_; }
	}

	public HudCallbackHolder CallbackHolder
	{
			get
			{
					if (this.callbackHolder_ == null) {
							this.callbackHolder_ = new HudCallbackHolder ();
					}
					return this.callbackHolder_;
			}
	}

	// ----------------------------------------------------
	// methods

	/**
	 * 上下左右にあるHud初期化
	 */
	private void setup()
	{
		// The order matters. The back-key state and coroutine runner exist before anything can use
		// them, and the input table fills the position animation collection before
		// LayoutSwitcher.setup receives it. The layout table is loaded only after the switcher
		// exists.
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		
		initAndroidBackKeyAction();

		insertEventParam_ = Singleton<InsertEventParameter>.Instance;

		coroutines_ = new Coroutines();

		// レイアウト操作対象
		{
			HudPositionAnimationCollection.InputTableUtil.loadTo( hudRoot.PositionAnimationCollection, Singleton<Hud_inputTableAccessor>.Instance, hudRoot.transform );
			
			LayoutSwitcher = new HudLayoutSwitcher();
	
			LayoutSwitcher.setup( hudRoot.PositionAnimationCollection );
			
			HudLayoutSwitcher.LayoutTableUtil.loadTo( LayoutSwitcher, Singleton<Hud_layout_mainTableAccessor>.Instance, hudRoot.transform );
		}
		
		// 本拠地
		{
			Politic.setupAnchor();
			// Politic and Generic also get setupWrapper with hudRoot; LayoutModeHud does not.
			Politic.setupWrapper( hudRoot );
			Politic.onInit();
		}
		
		// 本拠地・編成モード
		{
			LayoutModeHud.setupAnchor();
			LayoutModeHud.onInit();

		}
		
		
		// Generic
		Generic.setupAnchor();
		Generic.setupWrapper( hudRoot );
		Generic.setup( this );
		
		// Only now does Update begin to route the Escape key to back actions.
		setuped = true;
	}
	
	/**
	 *	指定したHUDのタイプに切り替える
	 *
	 */
	public void transition( HudType type_ )
	{
		// 以前のHUDの終了処理をします
		if ( null != curHud_ )
		{
			// The previous HUD is stopped before hudType_ changes, so onStop still runs while the
			// old type is current.
			curHud_.onStop();
		}
		
		hudType_ = type_;
		switch ( type_ )
		{
		case HudType.None:
			replaceLayout( "none", null );
			curHud_ = null;
			break;
		case HudType.Politic:
			replaceLayout( "politic", null );
			curHud_ = Politic;
			break;
		case HudType.LayoutMode:
			replaceLayout( "p_layout", null );
			curHud_ = LayoutModeHud;
			break;
		case HudType.MultiUpgrade:
			replaceLayout( "p_multi_upgrade", null );
			curHud_ = null;
			break;
		// View and Battle pick no layout here; their getters build the HUD on first use and
		// reapply the current layout.
		case HudType.View:
			curHud_ = View;
			break;
		case HudType.Battle:
			curHud_ = Battle;
			// Battle.setup runs on every switch to Battle, before onSetup.
			Battle.setup();
			break;
		}
		
		// 新しいHUDの開始処理をします
		if ( null != curHud_ )
		{
			curHud_.onSetup();
		}

	}
	
	/**
	 * レイアウト切り替え (Push)
	 * @param	bAddLayoutOperat 操作を追加するか
	 */
	public void pushLayout( string layoutName, bool bAddLayoutOperat, Action<HudLayoutSwitcher.LayoutEndEvent> onComplete )
	{
		// InsertEvent中はレイアウトを変更しない
		if (! insertEventParam_.isAutoLayout) {
			Generic.pushHeaderData( string.Empty );
			if (onComplete != null) {
				onComplete(new HudLayoutSwitcher.LayoutEndEvent(true));
			}
			return;
		}
		if (Generic.GrandMenu != null)
		{
			// Before any layout change, the grand menu is closed immediately, the chat view is
			// closed and the back button is reactivated.
			Generic.GrandMenu.CloseNow();
		}
		if (this.Politic.ChatViewObj != null)
		{
			this.Politic.ChatViewObj.Close();
		}
		Generic.backButtonActivate();

		string fixLayout = layoutName;
		// When isSaveGran is true, listed names are swapped for their "_gran" variant and the
		// resource gauges are resized to match.
		if (UserDataHolder.Own.Status.isSaveGran()){
			fixLayout = renameGranGaugeLayout(layoutName);
			resizeResourceGaugeByLayoutName(fixLayout);
		}
		LayoutSwitcher.pushLayout( fixLayout, bAddLayoutOperat, onComplete );
		
		// Pads the header stack with empty entries until it is at least as deep as the layout
		// stack. For example, with 3 layouts and 1 header entry, two empty entries are pushed.
		// When headers already outnumber layouts, nothing happens.
		int curLayoutCount = LayoutSwitcher.LayoutStack.Count - Generic.HeaderDataStackCount;
		if ( 0 < curLayoutCount )
		{
			for ( int i = 0; i < curLayoutCount; ++i )
			{
				Generic.pushHeaderData( string.Empty );
			}
		}
	}
	
	/// <summary>
	/// Shorthand that always records the push as a layout operation.
	/// </summary>
	public void pushLayout( string layoutName, Action<HudLayoutSwitcher.LayoutEndEvent> onComplete = null )
	{
		this.pushLayout( layoutName, true, onComplete );
	}

	/**
	 * レイアウト切り替え (Replace)
	 * Do not update the header data.
	 */
	public void replaceLayout( string layoutName, Action<HudLayoutSwitcher.LayoutEndEvent> onComplete = null )
	{
		// InsertEvent中はレイアウトを変更しない
		if (! insertEventParam_.isAutoLayout) {
			if (onComplete != null) {
				onComplete(new HudLayoutSwitcher.LayoutEndEvent(true));
			}
			return;
		}
		if (Generic.GrandMenu != null)
		{
			Generic.GrandMenu.CloseNow();
		}
		if (this.Politic.ChatViewObj != null)
		{
			this.Politic.ChatViewObj.Close();
		}
		Generic.backButtonActivate();
		
		string fixLayout = layoutName;
		if (UserDataHolder.Own.Status.isSaveGran()){
			fixLayout = renameGranGaugeLayout(layoutName);
			resizeResourceGaugeByLayoutName(fixLayout);
		}
		LayoutSwitcher.replaceLayout( fixLayout, onComplete );
		int curLayoutCount = LayoutSwitcher.LayoutStack.Count - Generic.HeaderDataStackCount;
		if ( 0 < curLayoutCount )
		{
			for ( int i = 0; i < curLayoutCount; ++i )
			{
				Generic.pushHeaderData( string.Empty );
			}
		}
	}

	/**
	 * レイアウト切り替え (Pop)
	 * @param	bAddLayoutOperat 操作を追加するか
	 */
	public void popLayout( bool bAddLayoutOperat, Action<HudLayoutSwitcher.LayoutEndEvent> onComplete )
	{
		// InsertEvent中はレイアウトを変更しない
		if (! insertEventParam_.isAutoLayout) {
			Generic.popHeaderData();
			if (onComplete != null) {
				onComplete(new HudLayoutSwitcher.LayoutEndEvent(true));
			}
			return;
		}
		if (Generic.GrandMenu != null)
		{
			Generic.GrandMenu.CloseNow();
		}
		if (this.Politic.ChatViewObj != null)
		{
			this.Politic.ChatViewObj.Close();
		}
		Generic.backButtonActivate();
		
		Generic.popHeaderData();
		LayoutSwitcher.popLayout( bAddLayoutOperat, onComplete );

		
		// gran
		if (UserDataHolder.Own.Status.isSaveGran()){
			// In the gran state, the gauge size is taken from the switcher's current layout name
			// once popLayout has been called. This is skipped when no header data remains.
			HudGeneric.HeaderData data = Generic.getCurHeaderData ();
			if ( null != data )
			{
				resizeResourceGaugeByLayoutName(LayoutSwitcher.CurLayoutName);
			}
		}
	}
	
	/// <summary>
	/// Shorthand that always records the pop as a layout operation.
	/// </summary>
	public void popLayout( Action<HudLayoutSwitcher.LayoutEndEvent> onComplete = null )
	{
		this.popLayout( true, onComplete );
	}
	
	/**
	 * レイアウト切り替え履歴クリア
	 */
	public void clearLayout()
	{
		Generic.clearHeaderData();
		LayoutSwitcher.LayoutStack.Clear();
	}

	/// <summary>
	/// String identifiers of the layouts in the layout table. Each "_gran" constant equals its base
	/// value with "_gran" appended, and renameGranGaugeLayout depends on that pattern.
	/// </summary>
	public static class LayoutIds
	{
    public const string none_g = "none";
    public const string politic_g = "politic";
    public const string politic_gran_g = "politic_gran";
    public const string view_g = "view";
    public const string gvg_friendly_view_g = "gvg_friendly_view";
    public const string gvg_enemy_view_g = "gvg_enemy_view";
    public const string gvg_enemy_view_gran_g = "gvg_enemy_view_gran";
    public const string p_layout_g = "p_layout";
    public const string p_multi_upgrade_g = "p_multi_upgrade";
    public const string p_multi_upgrade_gran_g = "p_multi_upgrade_gran";
    public const string p_multi_upgrade_popup_g = "p_multi_upgrade_popup";
    public const string p_multi_upgrade_popup_gran_g = "p_multi_upgrade_popup_gran";
    public const string b_deck_vs_g = "b_deck_vs";
    public const string b_deck_vs_gran_g = "b_deck_vs_gran";
    public const string b_deck_revenge_g = "b_deck_revenge";
    public const string b_deck_revenge_gran_g = "b_deck_revenge_gran";
    public const string b_deck_quest_g = "b_deck_quest";
    public const string b_deck_quest_gran_g = "b_deck_quest_gran";

    public const string b_deck_raid_g = "b_deck_raid";
    public const string b_deck_union_raid_g = "b_deck_union_raid";
    public const string b_deck_coop_g = "b_deck_coop";

	public const string b_deck_mock_g = "b_deck_mock";
    public const string b_deck_mock_gran_g = "b_deck_mock_gran";
	public const string b_deck_g_pvp_g = "b_deck_g_pvp";
    public const string b_deck_g_pvp_gran_g = "b_deck_g_pvp_gran";
	public const string b_deck_m_pvp_g = "b_deck_m_pvp";
    public const string b_deck_m_pvp_gran_g = "b_deck_m_pvp_gran";
    public const string b_coop_connect_g = "b_coop_connect";
    public const string b_rental_vs_g = "b_rental_vs";
    public const string b_rental_vs_gran_g = "b_rental_vs_gran";
    public const string b_rental_revenge_g = "b_rental_revenge";
    public const string b_rental_revenge_gran_g = "b_rental_revenge_gran";
    public const string b_rental_quest_g = "b_rental_quest";
    public const string b_rental_quest_gran_g = "b_rental_quest_gran";

    public const string b_rental_raid_g = "b_rental_raid";
    public const string b_rental_union_raid_g = "b_rental_union_raid";
	public const string b_rental_mock_g = "b_rental_mock";
    public const string b_rental_mock_gran_g = "b_rental_mock_gran";
	public const string b_rental_g_pvp_g = "b_rental_g_pvp";
    public const string b_rental_g_pvp_gran_g = "b_rental_g_pvp_gran";
	public const string b_rental_m_pvp_g = "b_rental_m_pvp";
    public const string b_rental_m_pvp_gran_g = "b_rental_m_pvp_gran";
    public const string replay_g = "replay";
    public const string replay_gran_g = "replay_gran";
    public const string gvg_replay_g = "gvg_replay";
    public const string live_view_g = "live_view";
    public const string live_view_gran_g = "live_view_gran";
    public const string battle_g = "battle";
    public const string battle_gran_g = "battle_gran";
    public const string battle_pvp_g = "battle_pvp";
    public const string battle_pvp_gran_g = "battle_pvp_gran";
    public const string battle_raid_g = "battle_raid";
    public const string battle_coop_g = "battle_coop";
    public const string battle_mock_g = "battle_mock";
    public const string battle_mock_gran_g = "battle_mock_gran";
    public const string battle_g_pvp_g = "battle_g_pvp";
    public const string battle_g_pvp_gran_g = "battle_g_pvp_gran";
    public const string battle_m_pvp_g = "battle_m_pvp";
    public const string battle_m_pvp_gran_g = "battle_m_pvp_gran";
    public const string battle_union_raid_g = "battle_union_raid";
    public const string shop_g = "shop";
    public const string shop_gran_g = "shop_gran";
    public const string header_g = "header";
    public const string header_gran_g = "header_gran";
    public const string header_none_res_g = "header_none_res";
    public const string header_gvg_g = "header_gvg";
    public const string header_quest_g = "header_quest";
    public const string header_quest_gran_g = "header_quest_gran";
    public const string area_select_g = "area_select";
    public const string area_select_gran_g = "area_select_gran";
    public const string battle_coop_lobby_g = "battle_coop_lobby";
    public const string battle_coop_lobby_gran_g = "battle_coop_lobby_gran";
    public const string liveivew_ready_g = "liveview_ready";

    public const string league_enemy_view_g = "league_enemy_view";
    public const string league_enemy_view_gran_g = "league_enemy_view_gran";
    public const string league_enemy_no_battle_view_g = "league_enemy_no_battle_view";
    public const string league_enemy_no_battle_view_gran_g = "league_enemy_no_battle_view_gran";
	}

	// <!-- Gran ゲーム途中でGRANになったとき -->
	private string renameGranGaugeLayout( string layoutName ) {
		string ret = layoutName;
		switch (layoutName) {
		case LayoutIds.politic_g			:
		case LayoutIds.gvg_enemy_view_g:
		case LayoutIds.p_multi_upgrade_g:
		case LayoutIds.p_multi_upgrade_popup_g:
		case LayoutIds.b_deck_vs_g:
		case LayoutIds.b_deck_revenge_g:
		case LayoutIds.b_deck_quest_g:
		case LayoutIds.b_deck_mock_g:
		case LayoutIds.b_deck_g_pvp_g:
		case LayoutIds.b_rental_vs_g:
		case LayoutIds.b_rental_revenge_g:
		case LayoutIds.b_rental_quest_g:
		case LayoutIds.b_rental_mock_g:
		case LayoutIds.b_rental_g_pvp_g:
		case LayoutIds.replay_g:
		case LayoutIds.battle_g:
		case LayoutIds.battle_pvp_g:
		case LayoutIds.battle_mock_g:
		case LayoutIds.battle_g_pvp_g:
		case LayoutIds.shop_g:
		case LayoutIds.header_g: 
		case LayoutIds.header_quest_g: 
		case LayoutIds.area_select_g:
		case LayoutIds.battle_coop_lobby_g:
		case LayoutIds.live_view_g:
		case LayoutIds.b_deck_m_pvp_g:
		case LayoutIds.battle_m_pvp_g:
		case LayoutIds.b_rental_m_pvp_g:
		case LayoutIds.league_enemy_view_g:
		case LayoutIds.league_enemy_no_battle_view_g:
			ret = layoutName+"_gran";
			break;
		}
		return ret;
	}
	
	/// <summary>
	/// The eight gran layouts listed get the short resource gauge; every other name, whether gran
	/// or not, gets the long one.
	/// </summary>
	private void resizeResourceGaugeByLayoutName(string layoutName)
	{
		{
			switch (layoutName) {
			case LayoutIds.politic_gran_g:
			case LayoutIds.p_multi_upgrade_gran_g:
			case LayoutIds.p_multi_upgrade_popup_gran_g:
			case LayoutIds.shop_gran_g:
			case LayoutIds.header_gran_g: 
			case LayoutIds.header_quest_gran_g: 
			case LayoutIds.area_select_gran_g:
			case LayoutIds.battle_coop_lobby_gran_g:
				// Hud.replaceLayout時のサイズ指定用 
				Generic.resizeResourceGaugeTypeShort();
				break;
			default:
				Generic.resizeResourceGaugeTypeLong();
				break;
			}
		}
	}
	/**
	 * 現在のレイアウトをGRAN用に振り直す
	 */
	public void updateToGranLayout()
	{
		// Does nothing when there is no current header data.
		HudGeneric.HeaderData data = Generic.getCurHeaderData ();
		if ( null == data )
		{
			return;
		}
		string layoutName = LayoutSwitcher.CurLayoutName;
		if (UserDataHolder.Own.Status.isSaveGran()){
			layoutName = renameGranGaugeLayout(layoutName);
			resizeResourceGaugeByLayoutName(layoutName);
		}
		// Calls the switcher directly, so unlike replaceLayout it skips the insert-event check,
		// the menu closing and the header padding. When isSaveGran is false, it simply reapplies
		// the current name.
		LayoutSwitcher.replaceLayout( layoutName, null );
	}
	// <!-- Gran ゲーム途中でGRANになったとき END -->

	
	// Clear back action.
	private bool setuped = false;

	/// <summary>
	/// Back-key handlers keyed by id. The stack holds earlier current ids to fall back to, the
	/// count is the last id issued, and the current id is the handler that Escape runs, with 0
	/// meaning none.
	/// </summary>
	private Dictionary<int, Action>	androidBackKeyActionDict_;
	private Stack<int>				androidBackKeyActionIdStack_;
	private int						androidBackKeyActionIdCount_;
	private int						curAndroidBackKeyActionId_;

	/// <summary>
	/// Keeps more than one quit dialog from opening at the same time.
	/// </summary>
	private bool isOpenReturnTitleWnd_ = false;

	private void initAndroidBackKeyAction() {
		androidBackKeyActionDict_    = new Dictionary<int, Action>();
		androidBackKeyActionIdStack_ = new Stack<int>();
		androidBackKeyActionIdCount_ = 0;
		curAndroidBackKeyActionId_   = 0;
	}

	/// <summary>
	/// Registers a handler, makes it current and returns its id for popAndroidBackKeyAction. Ids
	/// count up from 1 and are not reused until clearAndroidBackKeyAction resets the count. The
	/// previous current id is saved only while some handler is registered, so an empty registry
	/// saves nothing.
	/// </summary>
	public int pushAndroidBackKeyAction(Action action) {
		androidBackKeyActionIdCount_++;

		if (0 < androidBackKeyActionDict_.Count)
		{
			androidBackKeyActionIdStack_.Push(curAndroidBackKeyActionId_);
		}

		curAndroidBackKeyActionId_ = androidBackKeyActionIdCount_;
		androidBackKeyActionDict_.Add(curAndroidBackKeyActionId_, action);

		return curAndroidBackKeyActionId_;
	}

	/// <summary>
	/// Removing an unknown id does nothing, and removing a non-current handler leaves the current
	/// one unchanged. Removing the current one pops saved ids until one is still registered, or
	/// sets 0 when none is left. For example, push A (id 1), push B (id 2, stack [1]), pop 1, pop
	/// 2: the stack yields 1, which is gone, so the current id becomes 0.
	/// </summary>
	public void popAndroidBackKeyAction(int id) {
		if (!androidBackKeyActionDict_.ContainsKey(id)) {
			return;
		}

		androidBackKeyActionDict_.Remove(id);

		if (id != curAndroidBackKeyActionId_) {
			return;
		}

		do
		{
			if (0 >= androidBackKeyActionIdStack_.Count)
			{
				curAndroidBackKeyActionId_	= 0;
				break;
			}

			curAndroidBackKeyActionId_ = androidBackKeyActionIdStack_.Pop();
		}
		while (!androidBackKeyActionDict_.ContainsKey(curAndroidBackKeyActionId_));
	}

	public void clearAndroidBackKeyAction() {
		androidBackKeyActionDict_.Clear();
		androidBackKeyActionIdStack_.Clear();

		androidBackKeyActionIdCount_	= 0;
		curAndroidBackKeyActionId_		= 0;
	}

	/// <summary>
	/// Escape runs the current handler if it is still registered; otherwise it offers the quit
	/// dialog.
	/// </summary>
	private void callAndroidBackKeyAction() {
		if (0 < androidBackKeyActionDict_.Count &&
			androidBackKeyActionDict_.ContainsKey(curAndroidBackKeyActionId_)) {
			Action a = androidBackKeyActionDict_[curAndroidBackKeyActionId_];
			a();
		} else {
			// Back to the title.
			openQuitWnd();
		}
	}

	private void openQuitWnd() {
		if (isOpenReturnTitleWnd_) {
			return;
		}
		isOpenReturnTitleWnd_ = true;

		MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushYesNoWindow (
			accessor.getMessage ("WindowMsg_164_Title"),
			accessor.getMessage ("WindowMsg_164_Body"),
			null,
			(System.Collections.Hashtable hash) => {
				// closeCallback
				isOpenReturnTitleWnd_ = false;
				if (null == hash) {
					return;
				}
				var closeHash = new HashAccessor (hash);
				if ("yes" == closeHash.getString ("ans")) {
					Application.Quit ();
				}
				return;
			}
		);
	}


	
	// ----------------------------------------------------
	// implements MonoBehaviour

	void Update()
	{
		// Escape is handled only after setup, when UIManager exists and is not blocking input,
		// with no touches, mouse button 0 released and no insert event playing.
		if (setuped && UIManager.Exists() && ! UIManager.instance.blockInput) {
			if (0 >= Input.touchCount && ! Input.GetMouseButton(0) && ! insertEventParam_.isPlaying) {
				if (Input.GetKeyDown(KeyCode.Escape)) {
					callAndroidBackKeyAction();
				}
			}
		}


		// The layout switcher, then the HUD coroutines, then the current sub-HUD are advanced
		// every frame, whether or not Escape was handled.
		if (this.LayoutSwitcher != null)
		{
			this.LayoutSwitcher.update();
		}

		if (null != this.coroutines_)
		{
			this.coroutines_.step();
		}

		if ( null != curHud_ )
		{
			curHud_.update();
		}
	}

	public bool onLeaveBattle()
	{
		// Runs the forced-logout check when leaving a battle, since LateUpdate skips it while
		// hudType is Battle.
		return this.checkForceLogout();
	}

	/// <summary>
	/// Returns true only on the call that opens the forced-logout dialog. That dialog opens at most
	/// once, because force_logout_window_ is not cleared in this class, and it is held back while
	/// the map reports a battle, leaving the flag unset so a later call can retry. When only a
	/// logout notice is pending, a fixed infobar is shown once. It is removed after both flags
	/// clear.
	/// </summary>
	public bool checkForceLogout()
	{
		WebApiClient webApiClient = ServiceLocator<WebApiClient>.Instance;
		if ((null != webApiClient))
		{
			if (webApiClient.isForceLogout)
			{
				if (force_logout_window_ == false)
				{
					// 戦闘中なら抜ける
					PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
					bool isInBattle = map != null && map.IsInBattle;
					if (isInBattle) {return false;}
					
					// Auto reload is enabled on the SessionKeeper service before the error dialog
					// is shown.
					ServiceLocator<SessionKeeper>.Instance.IsAutoReloadEnabled = true;
					force_logout_window_ = true;
					
					MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
					GameRestarter restartable = ServiceLocator<GameRestarter>.Instance;
					restartable.createErrorDialog( accessor.getMessage("WindowMsg_466_Title"), accessor.getMessage("WindowMsg_466_Body"), "", "no" );
					return true;
				}
			}
			else if (webApiClient.isDisplayNoticeForceLogout)
			{
				if(force_logout_msg_ == false)
				{
					force_logout_msg_ = true;
					
					InfobarManager.createFixed( this.gameObject, Singleton<MessageTableAccessor>.Instance.getMessage("InfobarMsg_2001001") );
				}
			}
			else
			{
				if(force_logout_msg_ == true)
				{
					force_logout_msg_ = false;
					
					InfobarManager.deleteFixed();
				}
			}
		}
		return false;
	}
	
	void LateUpdate()
	{
		// Photon
		NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != nestPhotonManager)
		{
			// Photon's common late update runs when the UI connection flag is set or the map is in
			// battle mode, unless a Photon quest is in use. checkAndClearThis runs every frame
			// while a manager is registered.
			if ((PhotonUIConnect || ServiceLocator<PoliticMap>.Instance.IsModeBattle)
				&& ! Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest) {
				nestPhotonManager.lateUpdateCommon();
			}
			NestPhotonManager.checkAndClearThis();
		}
		
		// TargetFrameRate
		Configs configs = ServiceLocator<Configs>.Instance;
		int targetFrameRate = configs.TargetFrameRate;

		PoliticMap politicMap = PoliticMap.Instance;
		if (politicMap != null) {
			PoliticMapBattle mapBattle = politicMap.Battle;
			// Any battle state other than None forces 60 fps over the configured rate.
			if (mapBattle != null && mapBattle.InTheBattleState != PoliticMapBattle.InTheBattleStateEnum.None) {
				targetFrameRate = 60;
			}
		}
		
		// Application.targetFrameRate is written only when the chosen rate changes; since the
		// cache starts at 0, the first nonzero rate is always applied.
		if (localTargetFrameRate_ != targetFrameRate) {
			localTargetFrameRate_ = targetFrameRate;
			Application.targetFrameRate = targetFrameRate;
		}

		// MemoryCheck
		if (detectMemoryError_ == false && !EntangledInt.Validate)
		{
			detectMemoryError_ = true;
			
			ErrorMessageTableAccessor accessor = Singleton<ErrorMessageTableAccessor>.Instance;
			var restarter = ServiceLocator<GameRestarter>.Instance;
			restarter.notifyForce( accessor.getMessage( "ErrorMsg_MemoryError" ), "", "no" );
		}

		// 本拠地画面では
		if (hudType != HudType.Battle) {
			// 本拠地画面だとアラートなしのForceLogoutはLateUpdateでチェック
			checkForceLogout();
		}
	}
	
	public void debugBattleGUI()
	{
	}
	
	// ----------------------------------------------------
	// valiables
	
	// Windowより先にきたメッセージを保持
	private bool force_logout_window_	= false;
	/// <summary>
	/// True while the forced-logout notice infobar is shown; create resets it to false.
	/// </summary>
	private bool force_logout_msg_		= false;
	
	/// <summary>
	/// The last rate given to Application.targetFrameRate.
	/// </summary>
	private int	 localTargetFrameRate_	= 0;
	/// <summary>
	/// Once set, the memory check no longer raises its notice.
	/// </summary>
	private bool detectMemoryError_		= false;
}
