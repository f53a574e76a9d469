/*
 * Drives the home-map HUD: the build, shield, battle-point, labor and guild-battle indicators, and
 * the buttons that open shop, mission, ranking, inbox and other scenes on top of the map. Setup
 * runs through onInit, which calls the lowercase awake() and then start(). awake() wires button
 * handlers and guild-battle callbacks; start() loads icons, messages and chat and sizes the battle
 * button. After setup, update() refreshes each indicator every frame once the map reports it is
 * ready. Most navigation handlers follow one pattern: clear the building event menu, switch the
 * HUD layout, push a scene prefab, and on close restore the layout and run the shared HudMain
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// awake() and start() here are lowercase, so the engine does not call them by itself; they run
/// only when onInit invokes them, and update() is the SceneHudBase override rather than the
/// engine's Update.
/// </summary>
public class HudPolitic : SceneHudBase {
	/*============================================
	// Field
	=============================================*/
	#region field

	#region -------INSPECTOR

	[SerializeField]
	private UIButton					shopButton_;
	[SerializeField]
	private UIButton					battleButton_;
	[SerializeField]
	private PackedSprite				battleBtnPanel_;			// inspectorText_mark in battleButton_
	[SerializeField]
	private GameObject					battleBtnIconRoot_;
	[SerializeField]
	private SpriteText					battleBtnText_;				// inspectorText_mark in battleButton_
	[SerializeField]
	private UIButton					laborButton_;
	[SerializeField]
	private UIButton					shieldButton_;
	[SerializeField]
	private UIButton					missionButton_;
	[SerializeField]
	private UIButton					repairAllTrapButton_;
	[SerializeField]
	private UIButton					toLayoutButton_;
	[SerializeField]
	private UIButton					miniShopButton_;
	[SerializeField]
	private GameObject					chatRoot_;
	[SerializeField]
	private UIButton					myPageButton_;
	[SerializeField]
	private UIButton					optionButton_;
	[SerializeField]
	private UIButton					rankingButton_;
	[SerializeField]
	private UIButton					animaButton_;
	[SerializeField]
	private SpriteText					totalLaborCountText_;
	[SerializeField]
	private SpriteText					workingLaborCountText_;

	/// <summary>
	/// Holds the colored remaining-shield time, or the no-shield message once the shield has ended.
	/// </summary>
	[SerializeField]
	private SpriteText					shieldTimeText_;

	[SerializeField]
	private UIButton					toLayout_;

	/// <summary>
	/// Either static total/capacity text in white, or text that fades between the total and the
	/// recovery countdown, as tracked by isTextBpOnly_.
	/// </summary>
	[SerializeField]
	private SpriteText					bpInfoText_;
	
	/// <summary>
	/// The names of these root objects and buttons are the keys setupWrapper uses to find their
	/// position-animation wrappers, so renaming them in the scene breaks that lookup.
	/// </summary>
	[SerializeField]
	private GameObject					repairAllTrapBtnrRoot_;
	[SerializeField]
	private GameObject					toLayoutBtnRoot_;
	[SerializeField]
	private UIButton					inboxBtn_;

	//ギルド戦ボタン周り
	[SerializeField]
	private UIButton					guildBattleButton_;
	/// <summary>
	/// The icon and panel animations are chosen by name in setGuildBattleButtonIcon each time the
	/// guild battle state changes.
	/// </summary>
	[SerializeField]
	private PackedSprite				guildBattleBtnIcon_;
	[SerializeField]
	private PackedSprite				guildBattleBtnPanel_;
	[SerializeField]
	private PoliticHudGuildTournamentButton				guildTournamentButton_;
	/// <summary>
	/// Set up from the hashtable given to initButtonInfoWin, refilled by setupBottomNewsBar and
	/// advanced each frame by updateBottomInfoWin.
	/// </summary>
	[SerializeField]
	private PoliticHudBottomInfoWin						bottomInfoWin_;

	#endregion -------INSPECTOR

	#region --p'var

	/*============================================
	// p'var
	=============================================*/
	public System.Action				ToShop			{ get { return toShop; } }	// HudMainのメニューから呼ぶ関数
	public System.Action				ToBattleSelect	{ get { return toBattleSelect; } }	// HudMainのメニューから呼ぶ関数
	
	// Chat
	public ChatCanvas					ChatViewObj		{ get; private set; }
	/// <summary>
	/// Parent under which start() attaches the chat canvas it instantiates.
	/// </summary>
	public GameObject					ChatRoot		{ get { return chatRoot_; } }

	#endregion p'var

	#region var

	/*============================================
	// var
	=============================================*/
	//Icon Resource
	PackedSprite						battleBtnIcon_;

	/// <summary>
	/// Taken in awake(); updateLaborText reads the building manager through it every frame.
	/// </summary>
	PoliticMap							politicMap_;
	/// <summary>
	/// Taken in start() and read by updateRepairAllTrapButton, so update() must not run before
	/// start().
	/// </summary>
	PoliticBuildingManager				buildingManager_;
	/// <summary>
	/// Both last-count fields start at -1, which no list count can equal, so the first
	/// updateLaborText call always writes the label.
	/// </summary>
	int									lastMaxLabor_					= -1;
	int									lastFreeLabor_					= -1;
	/// <summary>
	/// Set in start() before initBpText and updateLaborText read messages through it.
	/// </summary>
	MessageTableAccessor				msgTA_;

	/// <summary>
	/// Format strings filled with total and capacity; the Over variant is only used by initBpText
	/// when the value exceeds the capacity.
	/// </summary>
	string								systemMsg_BpTotalAndCap_		= string.Empty;
	string								systemMsg_BpTotalAndOver_		= string.Empty;

	/// <summary>
	/// Set in start() from a defines value; when false, update() skips the periodic guild battle
	/// state load and the guild battle button wrapper is hidden.
	/// </summary>
	bool								guildBattleEnable_				= true;
	/// <summary>
	/// True while the BP text is static; false while the bpInfoFadePingPong coroutine is
	/// alternating its content.
	/// </summary>
	bool								isTextBpOnly_					= true;

	#region --------Campaign Icon

	/// <summary>
	/// Created on demand by setupCampaignBattleButtonIcon as a child of the battle button; while it
	/// exists it replaces the normal icon whenever no local raid boss is shown.
	/// </summary>
	SimpleSprite						campaignBattleBtnIcon_			= null;			//通常クエストボタンの代わりのアイコン

	#endregion --------Campaign Icon

	#region --------HudWrapper

	/// <summary>
	/// Looked up by name in setupWrapper; setWrapper and setGuildBattleButtonWrapper toggle their
	/// IsShowable flags.
	/// </summary>
	HudPositionAnimationCollection.HudWrapper		repairAllTrapHudWrapper_;
	HudPositionAnimationCollection.HudWrapper		toLayoutHudWrapper_;
	HudPositionAnimationCollection.HudWrapper		missionHudWrapper_;
	HudPositionAnimationCollection.HudWrapper		guildBattleButtonHudWrapper_;
	HudPositionAnimationCollection.HudWrapper		bottomInfoWinWrapper_;

	#endregion --------HudWrapper

	/// <summary>
	/// Loaded once in start() so toCampaignSignboard can push the signboard scene without loading
	/// the prefabs again.
	/// </summary>
	private GameObject					campaignSignBoardPrefabCache_;
	private GameObject					campaignSignBoardItemPrefabCache_;

	/// <summary>
	/// Taken in awake(), where the button icon and tournament callbacks are registered with it;
	/// also the parent root for the guild battle scene loaders.
	/// </summary>
	GuildBattleMain						guildBattleMain_;

	#endregion var
	#endregion field

	/*==========================================================================*/
	/* METHODS */
	/*==========================================================================*/

	/*============================================
	// MonoBehaviour
	=============================================*/
	#region MonoBehaviour

	private void awake() {
		// プロパティを取るだけなので、子オブジェクトからの呼び出されやすい awake() で取得
		politicMap_ = ServiceLocator<PoliticMap>.Instance;

		// ボタンハンドラ
		HudUtil.setButtonDelegate(shopButton_, "nt_sys_000", toShop);
		// Every button gets the same string argument except the anima button, which gets null;
		// each handler runs through HudUtil when its button fires.
		HudUtil.setButtonDelegate( battleButton_, "nt_sys_000", toBattleSelect );
		HudUtil.setButtonDelegate(laborButton_, "nt_sys_000", toLaborBuy);
		HudUtil.setButtonDelegate(shieldButton_, "nt_sys_000", toShieldBuy);
		HudUtil.setButtonDelegate(toLayoutButton_, "nt_sys_000", toLayout);
		HudUtil.setButtonDelegate(miniShopButton_, "nt_sys_000", toMiniShop);
		HudUtil.setButtonDelegate(optionButton_, "nt_sys_000", toAnnounce);
		HudUtil.setButtonDelegate(rankingButton_, "nt_sys_000", toRankingFromHome);
		HudUtil.setButtonDelegate(animaButton_, null, toAnima);

		HudUtil.setButtonDelegate(missionButton_, "nt_sys_000", toMission);
		HudUtil.setButtonDelegate(myPageButton_, "nt_sys_000", toMyPage);
		HudUtil.setButtonDelegate(repairAllTrapButton_, "nt_sys_000", onRepairTrapAll);

		HudUtil.setButtonDelegate(inboxBtn_, "nt_sys_000", toInbox);

		HudUtil.setButtonDelegate(guildBattleButton_, "nt_sys_000", toGuildBattleView);

		// The tournament button calls toGuildTournamentView when pressed.
		guildTournamentButton_.setup(toGuildTournamentView);

		var msgTA = Singleton<MessageTableAccessor>.Instance;
		var definesTA = Singleton<DefinesTableAccessor>.Instance;

		shopButton_.Text					= msgTA.getMessage( "SystemMsg_Btn_01_007" );

		guildBattleMain_ = Singleton<GuildBattleMain>.Instance;
		// From here on, every guild battle state change repaints the button through
		// setGuildBattleButtonIcon.
		guildBattleMain_.addStateChangeCallback(setGuildBattleButtonIcon);

		guildBattleMain_.setTournamentStateChangeCallback(guildTournamentButton_.setState);

		// Replaces the default 10-second interval of updateGuildBattleLoadWait only when the
		// defines table has the key.
		if(definesTA.ContainsKey("guildBattleStateLoadTimeInterval"))
		{
			guildBattleLoadTimeInterval_ =  definesTA.getValue("guildBattleStateLoadTimeInterval");
		}
	}

	//メッセージウィンドウの初期化
	public void initButtonInfoWin(System.Collections.Hashtable data)
	{
		// Passes the caller's hashtable straight to the bottom info window's init.
		bottomInfoWin_.init(data);
	}

	// Use this for initialization
	void start() {
		// The icon is instantiated only on the first start() call, so a second onInit does not
		// stack a second icon under the icon root.
		if( null == battleBtnIcon_ ){
			// Attach Icon
			var assetPath = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			var iconPrefab = SceneResources.load<GameObject>(assetPath, "politicBattleButtonIcon");

			var iconObj = (GameObject)GameObject.Instantiate(iconPrefab);
			iconObj.transform.parent = battleBtnIconRoot_.transform;
			iconObj.transform.localPosition = Vector3.zero;

			battleBtnIcon_ = iconObj.GetComponent<PackedSprite>();
		}

		// The message accessor and the two BP format strings must be in place before initBpText,
		// which formats them right away.
		msgTA_ = Singleton<MessageTableAccessor>.Instance;
		systemMsg_BpTotalAndCap_ = msgTA_.getMessage("SystemMsg_BpTotalAndCap");
		systemMsg_BpTotalAndOver_ = msgTA_.getMessage("SystemMsg_BpTotalAndOver_W");
		initBpText();

		buildingManager_ = ServiceLocator<PoliticMap>.Instance.BuildingManager;

		//ChatViewControllerをMobileHUDにもたせる。
		var chatViewGObj = GameObject.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "chatCanvas" ) ) as GameObject;
		// The chat canvas is created here, so ChatViewObj is null until start() has run and toChat
		// depends on that order.
		ChatViewObj = chatViewGObj.GetComponent<ChatCanvas>();
		ChatViewObj.setChatRootTransform( chatRoot_.transform );
		ChatViewObj.start();

		//ギルド戦ボタンの有効判定
		//定数取得
		var definesTA = Singleton<DefinesTableAccessor>.Instance;
		int flag_val = definesTA.getValueInt("GuildBattleEnable");

		// Any positive define value enables guild battle; zero or a negative value disables it.
		guildBattleEnable_ = flag_val > 0;
		// This dereferences guildBattleButtonHudWrapper_, so setupWrapper must have run before
		// start().
		setGuildBattleButtonWrapper(guildBattleEnable_);

		// Shows the plain battle button at startup; this needs battleBtnIcon_, which was created
		// at the top of start().
		exchangeBattleButton(0);

		// Caches both signboard prefabs for later pushes from toCampaignSignboard.
		campaignSignBoardPrefabCache_ = SceneResources.load<GameObject>("globalAssets.unity3d", "campaignSignboard");
		campaignSignBoardItemPrefabCache_ = SceneResources.load<GameObject>("globalAssets.unity3d", "campaignSignboardItem");
	}

	#endregion MonoBehaviour

	#region SceneHudBase

	/// <summary>
	/// シーンが始まる前のイニットで呼ばれる処理.
	/// </summary>
	public override void onInit() {
		//awakeの一部に含まれているが、Rootによって初期化されるので、利用しない
		this.awake();

		//この関数はスタート代わり
		this.start();

		//ギルド戦ボタンの初期化時に必要
		guildTournamentButton_.start();
	}

	/// <summary>
	/// Runs every frame, but does nothing until the map exists and has finished setup, because the
	/// labor, trap and BP readers depend on map and building data.
	/// </summary>
	public override void update() {
		PoliticMap politicMap = PoliticMap.Instance;
		// Reads PoliticMap.Instance on each call rather than the cached politicMap_, so a map that
		// is missing or not yet set up stops all the refreshes below.
		if (null == politicMap || politicMap.IsSetupFinished == false) {
			return;
		}

		updateLaborText();
		updateShieldText();
		updateRepairAllTrapButton();
		updateBpText();

		updateHeroGauge();

		//情報ウィンドウの更新
		updateBottomInfoWin();

		// The guild battle state is only polled when the feature was enabled in start().
		if (guildBattleEnable_ == true)
		{
			updateGuildBattleLoadWait();
		}
	}

	#endregion

	/// <summary>
	/// Sets the text of a child named "title" carrying a SpriteText; when either is missing it
	/// returns without doing anything.
	/// </summary>
	private static void setHudTitle( GameObject hud, string title ) {
		var labelTransform = hud.transform.FindChild( "title" );
		if( null == labelTransform ) {
			return;
		}

		var label = labelTransform.GetComponent<SpriteText>();
		if( null == label ) {
			return;
		}

		label.Text = title;
	}

	/// <summary>
	/// Switches HudMain to the HUD matching the map mode; modes other than View and Politic leave
	/// the HUD as it is.
	/// </summary>
	public void setPoliticHudLayout() {
		var layout = ServiceLocator<PoliticMap>.Instance.Mode;
		if( layout == PoliticMap.MapMode.View ) {
			HudMain.Instance.transition( HudMain.HudType.View );
		} else if( layout == PoliticMap.MapMode.Politic ) {
			HudMain.Instance.transition( HudMain.HudType.Politic );
			// Entering the Politic HUD also requests all chat data, with an empty completion
			// callback.
			ServiceLocator<ChatMain>.Instance.getChatAll( () => {}); 
		}
	}

	/// <summary>
	/// The repair-all button is shown only while the building manager reports at least one used
	/// trap.
	/// </summary>
	private void updateRepairAllTrapButton() {
		if( 0 < buildingManager_.UsedTraps.Count ) {
			repairAllTrapButton_.gameObject.SetActive( true );
		} else {
			repairAllTrapButton_.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Returns early while the building manager is null, so the cached counts stay at their last
	/// values until it exists.
	/// </summary>
	private void updateLaborText() {
		if( null == politicMap_.BuildingManager ) {
			return;
		}

		int currentMaxLabor = politicMap_.BuildingManager.LaborHouses.Count;
		int currentFreeLabor = politicMap_.BuildingManager.FreeLaborHouses.Count;
		// ラベル更新
		if( lastMaxLabor_ != currentMaxLabor || lastFreeLabor_ != currentFreeLabor ) {
			// The format receives the free count first and the total second, e.g. 2 free of 5
			// houses fills the first and second slots with 2 and 5.
			totalLaborCountText_.Text = StringUtil.format( msgTA_.getMessage( "SystemMsg_BattleHudAnimaHp" ), currentFreeLabor , currentMaxLabor );
			lastMaxLabor_ = currentMaxLabor;
			lastFreeLabor_ = currentFreeLabor;
		}
	}

	/// <summary>
	/// シールド時間表示
	/// 毎フレーム呼んで時間計算する。
	/// </summary>
	bool shieldActive_ = true;
	/// <summary>
	/// Compares the user's shield end time with the server clock each frame; shieldActive_ starts
	/// true so the ended-shield branch runs its one-time work on the first frame after expiry.
	/// </summary>
	private void updateShieldText() {
		
		UserStatus userStatus		= UserDataHolder.Own.Status;
		DateTime serverTime		= ServiceLocator<ClockTimer>.Instance.ServerDate;
		
		//シールド残り時間確認
		bool isComplete				= ( userStatus.ShieldEndAt <= serverTime );
		
		string time					= string.Empty;
		// Once expired, the animation and the no-shield text happen only on the transition frame,
		// because shieldActive_ is then false until a shield is active again.
		if( isComplete ) {
			if( shieldActive_ ) {	//有効なときはfalseにして、最後に一度だけメッセージを表示する
				if (PoliticMap.Instance != null)
					PoliticMap.Instance.playShieldAnimation();

				shieldTimeText_.Text	= Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_None" );	//シールド無し
			}
			shieldActive_			= false;
		}else {
			shieldActive_ = true;
			
			TimeSpan span = userStatus.ShieldEndAt - serverTime;
			// Remaining time of a day or more, or at least one hour, is drawn white; under an hour
			// it turns orange, e.g. 0 days 0 hours 45 minutes is orange, 1 hour 5 minutes is
			// white.
			if( span.Days > 0 || span.Hours > 0 ) {
				time = HudPolitic.colorWhiteTag_g + TimeFormatter.Instance.formatTimeSpan_DH_to_HM( span );
			}else {
				time = HudPolitic.colorOrangeTag_g + TimeFormatter.Instance.formatTimeSpan_DH_to_HM( span );
			}

			// The label is only assigned when the formatted text differs, so frames within the
			// same displayed minute do not rewrite it.
			if( shieldTimeText_.Text != time ) {
				shieldTimeText_.Text = time;
			}
		}
	}

	/// <summary>
	/// Chooses the BP display mode from the current battle point: at maximum it shows static white
	/// text, otherwise it starts the fading text coroutine.
	/// </summary>
	private void initBpText() {
		UserBattlePoint userBp = UserDataHolder.Own.Status.BattlePoint;
		if ( userBp.isMaxValue ) {
			bpInfoText_.color = Color.white;
			// When the value exceeds the capacity the Over message is used, e.g. value 12 with
			// capacity 10, otherwise the Cap message.
			if ( userBp.Capacity < userBp.Value ) {
				bpInfoText_.Text = StringUtil.format(systemMsg_BpTotalAndOver_, userBp.Total, userBp.Capacity);
			}else {
				bpInfoText_.Text = StringUtil.format(systemMsg_BpTotalAndCap_, userBp.Total, userBp.Capacity);
			}
			isTextBpOnly_ = true;
		}else {
			// Started by name so StopCoroutine with the same name can halt it later; StopCoroutine
			// by string only stops coroutines started by string.
			StartCoroutine("bpInfoFadePingPong");
			isTextBpOnly_ = false;
		}
	}

	/// <summary>
	/// Called each frame from update(); it first advances the battle point recovery, then either
	/// rebuilds the display or switches mode when the maximum state flips.
	/// </summary>
	private void updateBpText() {
		UserBattlePoint userBp = UserDataHolder.Own.Status.BattlePoint;
		// The points the text shows come back as their time passes.
		userBp.update();
		// LoadInfo marks new battle point data: the fade is stopped and initBpText chooses the
		// mode from scratch, and the flag is cleared so this runs once per load.
		if ( userBp.LoadInfo ) {
			StopCoroutine("bpInfoFadePingPong");
			initBpText();
			userBp.LoadInfo = false;
		}else {
			// A switch is needed only when the display mode and the maximum state disagree: fading
			// while at max, or static while below max.
			bool isChange = false;
			if ( isTextBpOnly_ == false ) {
				if ( userBp.isMaxValue == true )isChange = true;	//フェード中にBP最大なら切り替える
			}else {
				if ( userBp.isMaxValue == false ) isChange = true;	//表示中にBP最大でないなら切り替える
			}
			
			// Going to fading starts the coroutine; going back to static writes the Cap message in
			// white, while the running coroutine also ends itself through bpInfoCheckEnd.
			if ( isChange ) {
				if ( isTextBpOnly_ ) {
					StartCoroutine("bpInfoFadePingPong");
					isTextBpOnly_ = false;
				}else {
					bpInfoText_.color = Color.white;
					bpInfoText_.Text = StringUtil.format(systemMsg_BpTotalAndCap_, userBp.Total, userBp.Capacity);
					isTextBpOnly_ = true;
				}
			}
		}
	}

	/// <summary>
	/// Wraps the shared fadePingPong loop so it can be started and stopped by this method's name,
	/// binding the BP text, its text swap and its end check.
	/// </summary>
	private IEnumerator bpInfoFadePingPong() {
		IEnumerator fadePingPong = this.fadePingPong( bpInfoText_, (flg) => { bpInfoExchangeText(flg); }, () => { return bpInfoCheckEnd(); } );	//行数調整
		while( fadePingPong.MoveNext() ) {
			yield return fadePingPong.Current;
		}
	}
	private IEnumerator battleButtonTextFadePingPong() {
		IEnumerator fadePingPong = this.fadePingPong( battleBtnText_, (flg) => { battleBtnTextExchangeText(flg); }, () => { return battleBtnTextCheckEnd(); } );	//行数調整
		while( fadePingPong.MoveNext() ) {
			yield return fadePingPong.Current;
		}
	}

	/// <summary>
	/// A true flag shows total and capacity; a false flag shows the time left until full recovery,
	/// recomputed from the server clock on each call.
	/// </summary>
	private void bpInfoExchangeText(bool flg){
		UserBattlePoint userBp = UserDataHolder.Own.Status.BattlePoint;
		if ( flg ) {
			bpInfoText_.Text = StringUtil.format(systemMsg_BpTotalAndCap_, userBp.Total, userBp.Capacity);
		}else {
			// FullRecoveryTime is a Unix time converted to DateTime, and the remaining span is
			// then formatted as minutes and seconds.
			DateTime endTime = ClockTimer.getDateTimeByUnixTime( userBp.FullRecoveryTime );
			DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;
			TimeSpan remain = endTime - now;
			bpInfoText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_HMS_toMS(remain);
		}
	}

	/// <summary>
	/// Ends the BP fade once the battle point is at maximum, leaving white Cap text behind.
	/// </summary>
	private bool bpInfoCheckEnd() {
		UserBattlePoint userBp = UserDataHolder.Own.Status.BattlePoint;
		if ( userBp.isMaxValue ) {
			bpInfoText_.Text = StringUtil.format(systemMsg_BpTotalAndCap_, userBp.Total, userBp.Capacity);
			bpInfoText_.Color = Color.white;
			return true;
		}
		return false;
	}

	/// <summary>
	/// A true flag shows the normal battle label at character size 28; a false flag shows the raid
	/// boss label at the smaller size 20, with the scale set before the text.
	/// </summary>
	private void battleBtnTextExchangeText(bool flg){
		string	msgTag = String.Empty;
		float	scale = 0f;

		if ( flg ) {
			msgTag = "SystemMsg_Btn_01_001";
			scale = StringUtil.getCharacterSize2Scale( 28f );
		}else {
			msgTag = "SystemMsg_AdventRaidBoss";
			scale = StringUtil.getCharacterSize2Scale( 20f );
		}
		battleBtnText_.transform.localScale = Vector3.one * scale;
		battleBtnText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( msgTag );
	}

	/// <summary>
	/// Ends the battle button fade once no local raid boss remains, restoring the battle label in
	/// white.
	/// </summary>
	private bool battleBtnTextCheckEnd() {
		if(LocalRaidBossCount<=0) {
			battleBtnTextExchangeText( true );	//戦闘ボタンにして戻す
			battleBtnText_.Color = Color.white;
			return true;	//ループ終了位置
		}
		return false;
	}

	private enum PingPongState {
		ChangeText,		// テキスト更新
		Up,				// フェードアップ
		Down,			// フェードダウン
	}

	/// <summary>
	/// Each frame redraws the text through exchangeText, stops as soon as checkEnd returns true,
	/// then advances a three-state alpha cycle and yields one frame.
	/// </summary>
	private IEnumerator fadePingPong( SpriteText text, System.Action<bool> exchangeText, System.Func<bool> checkEnd ) {
		PingPongState state = PingPongState.ChangeText;	// 初期状態
		Color color = Color.white;
		color.a = 0.0f;
		// The flag flips in ChangeText on the first frame, so the false-flag text is the first one
		// faded in; after that the two texts alternate once per full cycle.
		bool textFlg = true;
		// Seconds for each half of the cycle, so one text is shown for about 3 seconds, fading in
		// for 1.5 and out for 1.5.
		float updateSec = 1.5f;

		while ( true ) {
			// Called every frame, not only on ChangeText, so live values such as a countdown stay
			// current while visible.
			exchangeText( textFlg );	//テキストの表示

			if ( checkEnd()) {
				yield break;
			}

			switch ( state ) {
				case PingPongState.ChangeText:
				// Text switches only here, while alpha is 0, so the change is never seen mid-fade.
				textFlg = !textFlg;
				state = PingPongState.Up;
				break;

				case PingPongState.Up:
				// Alpha rises by deltaTime/1.5 per frame, e.g. at 30 fps about 0.022 per frame,
				// reaching 1 after roughly 45 frames and clamping there.
				color.a += (Time.deltaTime/updateSec);
				if ( 1.0f <= color.a ) {
					color.a = 1.0f;
					state = PingPongState.Down;
				}
				break;

				case PingPongState.Down:
				color.a -= (Time.deltaTime/updateSec);
				if ( color.a <= 0.0f ) {
					color.a = 0.0f;
					state = PingPongState.ChangeText;
				}
				break;
			}
			// The color is white with the animated alpha, so any earlier tint on the text is
			// replaced while the fade runs.
			text.Color = color;

			yield return null;
		}
	}

	/// <summary>
	/// A positive count switches the button to its raid look and starts the text fade; zero or less
	/// restores the normal label and shows the campaign icon instead of the normal icon when one
	/// exists.
	/// </summary>
	private void exchangeBattleButton(int count){
		if ( 0 < count ) {
			battleBtnPanel_.PlayAnim( 1 );
			if ( null != campaignBattleBtnIcon_ ){
				campaignBattleBtnIcon_.gameObject.SetActive( false );
			}
			battleBtnIcon_.gameObject.SetActive( true );
			battleBtnIcon_.PlayAnim( 1 );
			// Stopping first keeps a single fade running when this is called again while raid
			// bosses are already showing.
			StopCoroutine("battleButtonTextFadePingPong");
			StartCoroutine("battleButtonTextFadePingPong");
		}else {
			battleBtnPanel_.PlayAnim( 0 );
			// The zero branch does not stop the text coroutine; a running one ends itself through
			// battleBtnTextCheckEnd once LocalRaidBossCount is zero or less.
			if ( null != campaignBattleBtnIcon_ ) {
				battleBtnIcon_.gameObject.SetActive( false );
				campaignBattleBtnIcon_.gameObject.SetActive( true );
			}else {
				battleBtnIcon_.gameObject.SetActive( true );
				battleBtnIcon_.PlayAnim( 0 );
			}
			battleBtnTextExchangeText( true );
			battleBtnText_.transform.localScale = Vector3.one * StringUtil.getCharacterSize2Scale( 28f );
		}
	}

	//---------------------
	// キャンペーンのアイコン
	//---------------------
	public void setupCampaignBattleButtonIcon(string filename){
		// The icon's object name holds the last requested file name, so asking again for the same
		// file is skipped.
		if( null != campaignBattleBtnIcon_ && campaignBattleBtnIcon_.name == filename ){
			return;
		}

		//アイコン指定がない
		if(string.IsNullOrEmpty(filename))
		{
			// A null or empty name removes the campaign icon and its textures, then redraws the
			// button for the current raid count.
			if(null != campaignBattleBtnIcon_)
			{
				freeLoadedBattleBtnIcon();
				Destroy(campaignBattleBtnIcon_.gameObject);
				campaignBattleBtnIcon_ = null;
			}

			exchangeBattleButton( LocalRaidBossCount );
			return;
		}


		//アイコンの取得
		Material mat		= null;
		// The first campaign icon creates a new sprite object under the battle button, placed
		// where the normal icon root sits.
		if( null == campaignBattleBtnIcon_ ) {
			// If the new object has no MeshRenderer, the method returns before any material or
			// texture is assigned.
			campaignBattleBtnIcon_					= new GameObject("obj").AddComponent<SimpleSprite>();
			campaignBattleBtnIcon_.transform.parent	= battleButton_.transform;
			campaignBattleBtnIcon_.transform.localPosition	= battleBtnIconRoot_.transform.localPosition;

			MeshRenderer meshRenderer				= campaignBattleBtnIcon_.gameObject.GetComponent<MeshRenderer>();
			if( null == meshRenderer ){
				return;
			}
			
			//共通で使いまわすのでリソースアセットを利用
			Material asset		= SceneResources.load<Material>("hudCampaignMaterial");
			// The loaded material is copied so texture changes on this icon never alter the shared
			// asset, which is then unloaded as no longer needed.
			mat		= new Material(asset);
			mat.SetColor("_Color", ColorTmp.White);
			meshRenderer.material							= mat;
			meshRenderer.sharedMaterial						= mat;
			
			campaignBattleBtnIcon_.pixelPerfect					= false;
			campaignBattleBtnIcon_.autoResize						= false;
			campaignBattleBtnIcon_.anchor						= SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;

			Resources.UnloadAsset(asset);
		}else {
			// Reusing an existing icon keeps its material but first unloads the textures of the
			// previous campaign.
			freeLoadedBattleBtnIcon();
			mat		= campaignBattleBtnIcon_.gameObject.GetComponent<Renderer>().material;
		}

		campaignBattleBtnIcon_.name = filename;

		// Textures come from the language-specific campaign bundle, as a base texture plus one
		// with the "_mask" suffix.
		var bundleName		= ServiceLocator<Configs>.Instance.getLanguageAssetName( campaignAssetsName_, null );
		battleBtnIconTex		= SceneResources.load<Texture2D>( bundleName, filename );
		battleBtnIconMaskTex	= SceneResources.load<Texture2D>( bundleName, filename + "_mask" );
		// Both textures are needed; if either fails to load, both are released and the button is
		// not redrawn.
		if( null == battleBtnIconTex || null == battleBtnIconMaskTex ){
			freeLoadedBattleBtnIcon();
			return;
		}

		mat.SetTexture("_MaskTex", battleBtnIconMaskTex);
		mat.SetTexture("_MainTex", battleBtnIconTex);
		mat.name = filename;

		//表示をそのままのサイズにするよ
		var iconSize		= new Vector2(battleBtnIconTex.width, battleBtnIconTex.height);
		// The icon is drawn at the texture's pixel size with the UV origin at the top-left, e.g. a
		// 128x64 texture gives size 128x64, origin (0,64) and UV size 128x64.
		var uvSize			= iconSize;
		var uvOriginPos		= new Vector2(0, iconSize.y);
		campaignBattleBtnIcon_.supposedTextureSize			= uvSize;
		campaignBattleBtnIcon_.Setup(iconSize.x, iconSize.y, uvOriginPos, uvSize, mat );

		//今あるシーンボタン分
		exchangeBattleButton( LocalRaidBossCount );
	}
	/// <summary>
	/// Unloads and clears each loaded campaign texture; fields already null are skipped, so
	/// repeated calls do nothing.
	/// </summary>
	private void freeLoadedBattleBtnIcon(){
		if( null != battleBtnIconTex ){
			Resources.UnloadAsset( battleBtnIconTex );
			battleBtnIconTex = null;
		}
		if( null != battleBtnIconMaskTex ){
			Resources.UnloadAsset( battleBtnIconMaskTex );
			battleBtnIconMaskTex = null;
		}

	}

	/// <summary>
	/// Set only through setRaidBossData; isOpenGlobalRaid reads the first count, the battle button
	/// and its fade read the local one.
	/// </summary>
	public int RaidBossCount { get; private set; }
	public int LocalRaidBossCount { get; private set; }

	private Texture2D battleBtnIconTex;
	private Texture2D battleBtnIconMaskTex;


	/// <summary>
	/// Stored by setRaidBossData and checked by isOpenGlobalRaid.
	/// </summary>
	private int raidBossType_;

	/// <summary>
	/// 予定では通常クエストを表したいボタンを
	/// レイドクエスト発生が発生しているときはボタンをレイドクエストに変える。
	/// </summary>
	/// <param name="count">表示されているクエスト数</param>
	/// <param name="localCount">表示されているレイド数</param>
	public void setRaidBossData(int count, int localCount,int type)
	{
		// Storing the counts before exchangeBattleButton matters because the button fade's end
		// check reads LocalRaidBossCount.
		this.RaidBossCount      = count;
		this.LocalRaidBossCount = localCount;
		this.raidBossType_      = type;
		exchangeBattleButton ( LocalRaidBossCount );

		//更新
		setupBottomNewsBar();
	}

	/// <summary>
	/// True only when at least one raid boss exists and the stored type is not 1.
	/// </summary>
	public bool isOpenGlobalRaid(){
		// RaidBossCount == 0 の場合、クライアント特異点が発動しているので、呼ばれないケアあり。
		return (RaidBossCount > 0) && ( this.raidBossType_ != 1 );
	}

	/// <summary>
	/// Runs only while the dragon data container and its current data exist; it mirrors HP to the
	/// gauge, sets the hero-dead flag, and lets charge timers check whether they have finished.
	/// </summary>
	private void updateHeroGauge() {
		DragonDataContainer container = Singleton<DragonDataContainer>.InstanceOrNull;
		if ( container != null && container.getCurrentData() != null ) {
			// 攻撃者ロジックで使わないなら必要ないのですが
			// どこかで必要になるかもしれないので一応
			HudMain.Instance.HeroHpGauge.Value = container.getCurrentData().getNowHp();

			{
				var cureTimeCharge = container.getCureTimeCharge();
				if ( cureTimeCharge != null ) {
					cureTimeCharge.checkEndCharge();
				}
			}

			if ( container.isDefeated ) {
				HudMain.Instance.Generic.setHeroDead( true );
			}else {
				HudMain.Instance.Generic.setHeroDead( false );
			}

			if ( container.ChargeSkill != null ) {
				container.ChargeSkill.timeLevel_.checkEndUpgrade();
			}
		}
	}

	private float guildBattleLoadTimeInterval_ = 10f;
	/// <summary>
	/// Starting at zero makes the first enabled update() load the guild battle state at once.
	/// </summary>
	private float remainBattleLoadTime_ = 0;
	//ギルド戦定期取得
	private void updateGuildBattleLoadWait(){
		// Counts down by frame time and reloads when it reaches zero, e.g. with a 10-second
		// interval a load happens about every 10 seconds.
		remainBattleLoadTime_ -= UnityEngine.Time.deltaTime;
		if(remainBattleLoadTime_<=0){
			guildBattleMain_.loadLightState();
			remainBattleLoadTime_ = guildBattleLoadTimeInterval_;
		}
	}

	//leftIcon
	private void setGuildBattleButtonIcon(int state)
	{
		// The icon is reactivated on each state change, so leaving maintenance shows it again;
		// unlisted states keep the previous animations.
		guildBattleBtnIcon_.gameObject.SetActive(true);
		switch ((GuildBattleDataHolder.BattleState)state)
		{
		case GuildBattleDataHolder.BattleState.None:
			guildBattleBtnIcon_.PlayAnim("entry");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;

		case GuildBattleDataHolder.BattleState.EntryNow:
			guildBattleBtnIcon_.PlayAnim("entry");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;

		case GuildBattleDataHolder.BattleState.EntryYet:
			guildBattleBtnIcon_.PlayAnim("entry");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;

		case GuildBattleDataHolder.BattleState.StandBy:
			guildBattleBtnIcon_.PlayAnim("standBy");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;

		case GuildBattleDataHolder.BattleState.Battle:
			guildBattleBtnIcon_.PlayAnim("battle");
			guildBattleBtnPanel_.PlayAnim("red");
			break;

		case GuildBattleDataHolder.BattleState.WaitJudge:
		case GuildBattleDataHolder.BattleState.Result:
			guildBattleBtnIcon_.PlayAnim("result");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;

        case GuildBattleDataHolder.BattleState.NotGuildMember:
			guildBattleBtnIcon_.PlayAnim("entry");
			guildBattleBtnPanel_.PlayAnim("orange");
			break;
		}

		// Maintenance overrides whatever the state chose: the icon is hidden and the panel plays
		// its maintenance animation.
		bool isMainte = Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildBattle);
		if(isMainte)
		{
			guildBattleBtnIcon_.gameObject.SetActive(false);
			guildBattleBtnPanel_.PlayAnim("maintenance");
		}

	}

	/// <summary>
	/// 初期化時にHude側からHudPoliticへ命令し、HudPoliticでWrapperを登録する。
	/// </summary>
	/// <param name="root">Root.</param>
	public void setupWrapper( HudRoot root ) {
		// Each wrapper is found by the GameObject name of its button or root; the bottom window
		// uses its parent's name.
		repairAllTrapHudWrapper_					= root.PositionAnimationCollection.get(repairAllTrapBtnrRoot_.name);
		toLayoutHudWrapper_							= root.PositionAnimationCollection.get(toLayoutBtnRoot_.name);
		missionHudWrapper_							= root.PositionAnimationCollection.get(missionButton_.name);
		guildBattleButtonHudWrapper_				= root.PositionAnimationCollection.get(guildBattleButton_.name);
		bottomInfoWinWrapper_						= root.PositionAnimationCollection.get(bottomInfoWin_.transform.parent.name);
	}

	/// <summary>
	/// Shows or hides every wrapped element except the guild battle button, which
	/// setGuildBattleButtonWrapper controls from the enable flag.
	/// </summary>
	public void setWrapper(bool isShowable) {
		repairAllTrapHudWrapper_.IsShowable			= isShowable;
		toLayoutHudWrapper_.IsShowable				= isShowable;
		missionHudWrapper_.IsShowable				= isShowable;
		bottomInfoWinWrapper_.IsShowable			= isShowable;

		guildTournamentButton_.updateShowable(isShowable);
	}

	public void setGuildBattleButtonWrapper(bool isShowable)
	{
		guildBattleButtonHudWrapper_.IsShowable		= isShowable;
	}

	/// <summary>
	/// Opens the shop on the resource category under the "shop" layout; on close it restores the
	/// HUD, runs the default end callback and then the caller's onShopEnd.
	/// </summary>
	public void toResourceShop(System.Action onShopEnd) {
		//レイアウトの遷移先情報を設定
		Hashtable layoutSutchParam = new Hashtable();
		layoutSutchParam.Add(ShopRoot.categoryKey_g, ShopRoot.ShopCategory.Resource);

		//レイアウト変更
		HudMain.Instance.replaceLayout("shop", null);

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "shopTopMenu"), layoutSutchParam,
			(go) => {
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null) {
					HudMain.Instance.CallbackHolder.SceneStartCallback();	//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				}
			}, (result) => {
				setPoliticHudLayout();	//HUD切り替え
				if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
				onShopEnd();
			}
		);
	}

	/// <summary>
	/// During shop maintenance, except in tutorial mode, it shows the maintenance window instead of
	/// the shop; its close handler runs the same HUD restore and shop-end callback as a normal
	/// close.
	/// </summary>
	private void showShop( ShopRoot.ShopCategory? shopCategory) {
		//メンテナンス時に弾く(CPは例外）
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Shop)&&!Singleton<InsertEventParameter>.Instance.isTutorialMode) {
			//閉じボタンが押され、ウィンドウが消えきった時に呼ばれる
			HudMain.MultiTouchEnable = false;
			commonWindow.pushOneButtonWindow(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_173_Title"),
				Singleton<MainteAnnounce>.Instance.Message, Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK"),
				null,
				(hashTable)=> {
					setPoliticHudLayout();
					if (HudMain.Instance.CallbackHolder.ShopMenuEndCallback != null) {
							HudMain.Instance.CallbackHolder.ShopMenuEndCallback(hashTable);
					}
					HudMain.MultiTouchEnable = true;
				}, 0.0f,null);
			
			return;
		}

		// A null category passes no init data, so the shop opens without a preselected category.
		Hashtable layoutSutchParam = null;
		if( shopCategory != null ) {
			layoutSutchParam = new Hashtable();
			layoutSutchParam.Add(ShopRoot.categoryKey_g, shopCategory);
		}

		//ショップが開かれている間は、マルチタッチ無効
		HudMain.MultiTouchEnable = false;
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "shopTopMenu"), layoutSutchParam,
			(prefabObj) => { 
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null) {
					HudMain.Instance.CallbackHolder.SceneStartCallback();	//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				}
			},
			(hashTable) => {
				//HUD切り替え
				setPoliticHudLayout();
				if (HudMain.Instance.CallbackHolder.ShopMenuEndCallback != null) {
					HudMain.Instance.CallbackHolder.ShopMenuEndCallback(hashTable);
				}
				//ショップを閉じたらまたレイアウト遷移するまで使う
				HudMain.MultiTouchEnable = true;
			}
		);
	}


	#region HUD EVENT

	/// <summary>
	/// ショップボタン押下時の処理を行う関数
	/// DungeonHUDのメニューから呼ばれます
	/// </summary>
	private void showShop( HudLayoutSwitcher.LayoutEndEvent evt ) {
		// The cast picks the nullable-category overload; a bare null would not resolve between the
		// two showShop overloads.
		showShop((ShopRoot.ShopCategory?)null);
	}
	/// <summary>
	/// Switches to the "none" layout and opens the shop when that switch ends, then reports the
	/// shop button's name to the insert event manager.
	/// </summary>
	private void toShop() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

        HudMain.Instance.replaceLayout("none", showShop);

        //試験対応
        {
            //インサートイベントボタン名をUI側に通知を出して
            var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
            insertEventUIManager.call(shopButton_.name);
        }
    }

	/// <summary>
	/// Delegates to the grand menu's battle entry; ToBattleSelect exposes it for the HudMain menu.
	/// </summary>
	private void toBattleSelect() {
		HudMain.Instance.Generic.GrandMenu.onBattle();
	}

	private void showLaborBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop(ShopRoot.ShopCategory.Produce);
	}

	/// <summary>
	/// Each of these buy handlers switches to the "shop" layout and opens the shop at its category
	/// once the switch ends.
	/// </summary>
	private void toLaborBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showLaborBuy );
	}

	private void showShieldBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop(ShopRoot.ShopCategory.Shield);
	}

	private void toShieldBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showShieldBuy );
	}
	
	private void showPackageBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop( ShopRoot.ShopCategory.Package );
	}

	public void toPackageBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showPackageBuy );
	}

	private void showArmyBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop(ShopRoot.ShopCategory.Army);
	}

	private void toArmyBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showArmyBuy );
	}

	private void showDecorateBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop(ShopRoot.ShopCategory.Decorate);
	}

	private void toDecorateBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showDecorateBuy );
	}

	private void showResourceBuy( HudLayoutSwitcher.LayoutEndEvent evt ) {
		showShop(ShopRoot.ShopCategory.Resource);
	}

	private void toResourceBuy() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("shop", showResourceBuy );
	}

	/// <summary>
	/// Shows a text-only window with the barrier purchase message and no title.
	/// </summary>
	private void toNotImpl() {
		commonWindow.pushCommonTextOnlyWindow(string.Empty, Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ToBuyBarrier"), null, null, 0.0f, null);
	}

	/// <summary>
	/// Packs the options into the init hashtable and pushes the layout selection scene with the
	/// previous scene kept visible.
	/// </summary>
	public static void openMapLayoutSelectView(
		bool capture = true,
		MapLayoutSelectView.LayoutType defaultTabType = MapLayoutSelectView.LayoutType.None,
		MapLayoutSelectView.Mode mode = MapLayoutSelectView.Mode.Select,
		string userId = "",
		int mapType = 0,
		bool manualFade = false
	) {
		var hashInit	= new Hashtable();
		hashInit.Add( MapLayoutSelectView.doScreenCaptureKey_g, capture );
		hashInit.Add( MapLayoutSelectView.defaultTabKey_g, defaultTabType );
		hashInit.Add( MapLayoutSelectView.defaultMode_g, mode );
		hashInit.Add( MapLayoutSelectView.userId_g, userId );
		hashInit.Add( MapLayoutSelectView.mapType_g, mapType );

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "PoliticHudLayoutSelect"), hashInit,
			(prefabObj) => {
				//Scene開始時の処理

				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();

				//このレイアウトのHUDの場合は、visiblePrevで即寝返りを打つため、移動中のHUDがめくれてしまう
				//カットワイプで処理するしかない。
				if( manualFade ) {
					ServiceLocator<PoliticMapLoader>.Instance.startCloudFadeOut( null, true );
				}
			},
			(hashTable) => {
			//戻るの処理
				

				if( HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null ) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			}
		);
	}

	/// <summary>
	/// The button path takes every default: screen capture on, no preselected tab, select mode, no
	/// user and map type 0.
	/// </summary>
	void toLayout() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		openMapLayoutSelectView();
	}

	/// <summary>
	/// Opens the selection for the given mode, user and map type without screen capture and with
	/// manualFade, so the cloud fade starts when the scene starts.
	/// </summary>
	public void toLayout( MapLayoutSelectView.Mode mode, string userId, int mapType ) {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		openMapLayoutSelectView( false, MapLayoutSelectView.LayoutType.None, mode, userId, mapType, true );
	}


	public void toGuildTop( Hashtable conditions ) {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		//ギルドページの開始時引き継ぎ情報内容を作成(ユーザーIDとタブ選択情報をセットする)
		Hashtable initParam = new Hashtable();
		// The caller's conditions are passed under "sceneConditions"; the cloud fade-out starts
		// when the guild scene starts.
		initParam["sceneConditions"] = conditions;

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "guildView"), initParam,
			(prefabObj) => {
				//Scene開始時の処理

				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();

				ServiceLocator<PoliticMapLoader>.Instance.startCloudFadeOut( null, true );
			},
			(hashTable) => {
				//Scene終了時の処理

				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}
		);

	}
	/// <summary>
	/// Same flow as toGuildTop, but pushes the friend list scene.
	/// </summary>
	public void toFriendList( System.Collections.Hashtable conditions ) {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		//ギルドページの開始時引き継ぎ情報内容を作成(ユーザーIDとタブ選択情報をセットする)
		Hashtable initParam = new Hashtable();
		initParam["sceneConditions"] = conditions;

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "friendListRoot"), initParam,
			(prefabObj) => {
				//Scene開始時の処理

				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();

				ServiceLocator<PoliticMapLoader>.Instance.startCloudFadeOut( null, true );
			},
			(hashTable) => {
				//Scene終了時の処理

				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}
		);

	}


	/// <summary>
	/// ボタン押したときの処理
	/// </summary>
	void toInbox()
	{
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();
		// Multi-touch stays off from the press until the inbox closes.
		HudMain.MultiTouchEnable = false;
		HudMain.Instance.replaceLayout( "none", ( obj ) => {
			var initHash = new Hashtable();
			initHash.Add(InboxMailViewRoot.fromGmKey_g, true);
			
			//ステージ
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
				 SceneResources.load<GameObject>( "globalAssets.unity3d", "inboxMailViewRoot" ), initHash,
				 (prefabObj) => {
					 //HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					 if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					 	HudMain.Instance.CallbackHolder.SceneStartCallback();
				 },
				 ( hashTable ) => {
					//もし戦闘中に遷移させてた時は、遷移しない
					if(HudMain.Instance.hudType!= HudMain.HudType.Battle)
					 	setPoliticHudLayout();

					 // On close the HUD layout is restored unless HudMain is now in battle, and
					 // the battle-menu end callback receives the scene's result hashtable.
					 if(HudMain.Instance.CallbackHolder.BattleMenuEndCallback != null ) {
						HudMain.Instance.CallbackHolder.BattleMenuEndCallback(hashTable);
					 }
					 HudMain.MultiTouchEnable = true;
				 } );
		} );
	}
	/// <summary>
	/// Purchase maintenance blocks the mini shop with a one-button notice; otherwise the common
	/// window opens as a mini shop with the current gem balance and depth 10.
	/// </summary>
	private void toMiniShop() {
		//メンテナンス中の課金は許可しない
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Purchase)) {
			var msgTA = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTA.getMessage("WindowMsg_173_Title"),
				Singleton<MainteAnnounce>.Instance.Message, msgTA.getMessage("SystemMsg_OK"), null, null);
			return;
		}

		Hashtable hashInit = new Hashtable();
		//ミニショップ内容情報を作成
		hashInit.Add( commonWindow.windowTypeKey_g, commonWindow.WindowType.MiniShop );
		hashInit.Add( commonWindow.gemAmountKey_g, UserDataHolder.Own.Status.WalletGem.Value );
		hashInit.Add( commonWindow.depthKey_g, 10f );

		//マルチタッチを禁止してミニショップ画面開く
		HudMain.MultiTouchEnable = false;
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
		         SceneResources.load<GameObject>( "globalAssets.unity3d", "commonWindow" ), hashInit, null,
		         (hash) => { 
		                 HudMain.MultiTouchEnable = true; 
		             } 
		         );
		
	}

	/// <summary>
	/// Depends on ChatViewObj, which exists only after start().
	/// </summary>
	void toChat() {
		ChatViewObj.Open();
	}

	/// <summary>
	/// Pushes the my page scene over the current one; closing it restores the HUD layout.
	/// </summary>
	void showMyPage(HudLayoutSwitcher.LayoutEndEvent evt) {
		
		//ステージ
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "mypageRoot"), null,
			(prefabObj) => {
				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();
			},
			(hashTable) => {
				setPoliticHudLayout();	//HUD切り替え
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}
		);
	}

	public void toMyPage() {
		// Does nothing while the map is in View mode.
		if( ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.View ) {
			return;
		}

		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("none", showMyPage);
	}


	/// <summary>
	/// Only forwards the press to HudMain's repair-all callback when one is set.
	/// </summary>
	void onRepairTrapAll() {
		Action cb = HudMain.Instance.CallbackHolder.RepairTrapAllCallback;
		if( null != cb ) {
			cb();
		}
	}



	/// <summary>
	/// ミッションボタンを押したときの処理
	/// </summary>
	public void toMission() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout("none", (obj) => {
			//ステージ
			var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "missionRoot" );
			var sceneManager = ServiceLocator<SceneManager>.Instance;
			Hashtable initHashTable
				= new Hashtable();
			// The mission scene opens on its daily mission tab.
			initHashTable.Add( "preOpenTabType", MissionRoot.TabType.DailyMission );
			sceneManager.pushScenePrefab_invisiblePrev(
				scene, initHashTable,
				(prefabObj) => {
					//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
						HudMain.Instance.CallbackHolder.SceneStartCallback();
				},
				(hashTable) => {
					setPoliticHudLayout();	//HUD切り替え
					if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			);
		} );
	}

	/// <summary>
	/// ボタン押したときの処理
	/// </summary>
	void toAnnounce() {

		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		// Flags the announce scene as opened from the main screen.
		var hashInit = new Hashtable();
		hashInit.Add( "fromMain", true );

		HudMain.Instance.replaceLayout( "none", ( obj ) => { 

			//ステージ
			var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "announceRoot" );
			var sceneManager = ServiceLocator<SceneManager>.Instance;
			sceneManager.pushScenePrefab_visiblePrev(
				scene, hashInit,
				(prefabObj) => {
					//Scene開始時の処理

					//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
						HudMain.Instance.CallbackHolder.SceneStartCallback();
				},
				(hashTable) => {
					setPoliticHudLayout();	//HUD切り替え
					
					if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			);
		} );
	}

	public void toRankingFromHome() {
		toRanking( null );
	}

	/// <summary>
	/// Uses pushLayout rather than replaceLayout and opens the ranking at once, without waiting for
	/// the layout switch.
	/// </summary>
	public void toRanking( Hashtable conditions ) {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.pushLayout( "none", null );


		var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "rankingRoot" );
		var sceneManager = ServiceLocator<SceneManager>.Instance;

		// With null conditions no init data is passed and the cloud fade is not started; the home
		// button takes this path.
		Hashtable initParam = null;
		if( null != conditions ) {
			initParam		= new Hashtable();
			initParam["sceneConditions"] = conditions;
		}

		sceneManager.pushScenePrefab_visiblePrev(
			scene, initParam,
			(prefabObj) => {
				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null) {
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}

				if( null != conditions ) {
					ServiceLocator<PoliticMapLoader>.Instance.startCloudFadeOut( null, true );
				}
			},
			(hashTable) => {
				HudMain.Instance.Politic.setPoliticHudLayout();	//HUD切り替え
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			}
		);
	}
	
	/// <summary>
	/// Same push-layout flow as toRanking, opening the hero scene with the previous scene hidden.
	/// </summary>
	void toAnima() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.pushLayout( "none", null );

		//ステージ
		var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "heroHudScene" );
		var sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_invisiblePrev(
			scene, null,
			 (prefabObj) => {
				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null) {
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			},
			(hashTable) => {
				HudMain.Instance.Politic.setPoliticHudLayout();	//HUD切り替え
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			}
		);
	}

	/// <summary>
	/// Opens the campaign list after switching to the "none" layout and restores the HUD when it
	/// closes.
	/// </summary>
	public void toCampaign() {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		HudMain.Instance.replaceLayout( "none", ( obj ) => {
			//ステージ
			var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "campaignListView" );
			var sceneManager = ServiceLocator<SceneManager>.Instance;
			sceneManager.pushScenePrefab_visiblePrev(
				scene, null,
				(prefabObj) => {
					//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
						HudMain.Instance.CallbackHolder.SceneStartCallback();
				},
				(hashTable) => {
					setPoliticHudLayout();	//HUD切り替え
					if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
						HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			);
		} );
	}


		/*===========================================================================*/
		/*ギルドバトル関係処理　*/
		/*===========================================================================*/

	//ギルドバトルトップへ
	public void toGuildBattleTop()
	{
		// Uses the "header" layout and passes the current guild battle id from GuildBattleTopMain
		// to the top scene.
		HudMain.Instance.BldgEventMenu.clearButtons();

		//レイアウト変更
		HudMain.Instance.replaceLayout("header", (obj)=> {
			//ステージ
			var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "GuildBattleTop" );
			var sceneManager = ServiceLocator<SceneManager>.Instance;
			Hashtable initHashTable
				= new Hashtable();
			initHashTable.Add( " guildBattleId", GuildBattleTopMain.guildBattleId );
			
			sceneManager.pushScenePrefab_invisiblePrev(
				scene, initHashTable,
				(prefabObj) => {
					//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
						HudMain.Instance.CallbackHolder.SceneStartCallback();
				},
				(hashTable) => {
					setPoliticHudLayout();	//HUD切り替え
					if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
						HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			);
		} );
	}

	//ギルド戦へ移動。
	private void toGuildBattleView()
	{
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "sceneLoader" );
		var sceneManager = ServiceLocator<SceneManager>.Instance;

		//GuildBattleMain.UIArea/Canvasの先頭へsceneLoaderを張り付けて、Hudと同時に遷移するようにする
		var temp = UnityEngine.Object.Instantiate(scene) as GameObject;
		// The loader is parented under guildBattleMain_'s first child's first child, so the guild
		// battle object must keep that hierarchy.
		temp.transform.parent = guildBattleMain_.transform.GetChild(0).GetChild(0);
		temp.transform.localPosition = new Vector3(0,0,0);

        sceneManager.pushScenePrefab_NoAddUI(
       	temp, new Hashtable(),
			(prefabObj) => {
				//戦闘開始時の処理

				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();

			},
			(hashTable) => {
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}
		);
	}

	//ギルドトーナメントへ
	public void toGuildTournamentView()
	{
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();
		
		var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "sceneLoader" );
		var sceneManager = ServiceLocator<SceneManager>.Instance;

		//GuildBattleMain.UIArea/Canvasの先頭へsceneLoaderを張り付けて、Hudと同時に遷移するようにする
		var temp = UnityEngine.Object.Instantiate(scene) as GameObject;
		temp.transform.parent = guildBattleMain_.transform.GetChild(0).GetChild(0);
		temp.transform.localPosition = new Vector3(0,0,0);

		// Identical to toGuildBattleView except that the loader is told to open the tournament
		// kind.
		Hashtable initData = new Hashtable();
		initData.Add(SceneLoader.kindKey_g, GuildBattleMain.Kind.Tournament);
		sceneManager.pushScenePrefab_NoAddUI(
       	temp, initData,
			(prefabObj) => {
				//攻防戦開始時の処理

				//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
				if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
					HudMain.Instance.CallbackHolder.SceneStartCallback();

			},
			(hashTable) => {
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}
		);
	}

	public void toMinirankingTop(QuestSelectDataHolder.PreOpenDataHolder.OpenType openType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking) {
		//イベントメニューのボタン消去
		HudMain.Instance.BldgEventMenu.clearButtons();

		// The quest select scene receives the open type, MiniRanking by default, and a fade flag
		// set to true.
		var initHash = new Hashtable();
		
		//開始するレイドを決定する。
		
		initHash.Add( "type", openType);
		initHash.Add( "onFade", true);
		
		//レイアウト変更
		HudMain.Instance.replaceLayout("header", (obj) => {
			//ステージ
			var scene = SceneResources.load<GameObject>( "globalAssets.unity3d", "QuestSelectView" );
			var sceneManager = ServiceLocator<SceneManager>.Instance;
			sceneManager.pushScenePrefab_invisiblePrev(
				scene, initHash,
				(prefabObj) => {
					//HUDMainのものをシーンStart時に呼ぶ（UI切り替え時間短縮措置）
					if(HudMain.Instance.CallbackHolder.SceneStartCallback != null)
						HudMain.Instance.CallbackHolder.SceneStartCallback();
				},
				(hashTable) => {
					setPoliticHudLayout();	//HUD切り替え
					if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
						HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
					}
				}
			);
		} );
	}

	/// <summary>
	/// 戦闘報告遷移
	/// </summary>
	public void toLog(){
		// The layout is cleared before the "header" layout is applied and the battle log scene is
		// pushed.
		HudMain.Instance.clearLayout();
		var initHashTable = new Hashtable();
		//戦闘報告種類の決定・・
		initHashTable.Add(LogHudScene.hashKeyType_g, LogHudScene.eType.BATTLE);
		
		var manager = ServiceLocator<SceneManager>.Instance;
		var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "logHudScene");

		//レイアウト変更
		HudMain.Instance.replaceLayout("header", (obj) => {
			manager.pushScenePrefab_invisiblePrev(prefab, initHashTable,
			                                      (go)=>{HudMain.Instance.CallbackHolder.SceneStartCallback();},
			                                      (hashTable)=>{
				setPoliticHudLayout();	//HUD切り替え
				if(HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			});
		}
		                               );
	}

	/// <summary>
	/// The campaign icon is a separate object under the battle button, so its textures and object
	/// are released here.
	/// </summary>
	void OnDestroy() {
		if( null != campaignBattleBtnIcon_ ){
			freeLoadedBattleBtnIcon();
			GameObject.Destroy( campaignBattleBtnIcon_.gameObject );
		}
	}

	/// <summary>
	/// Refills the bottom info window when it is assigned.
	/// </summary>
	private void setupBottomNewsBar() {
		if( bottomInfoWin_ != null ) {
			bottomInfoWin_.setup();
		}
	}

	public void updateBottomInfoWin( bool updateAtOnce = false ) {
		if( bottomInfoWin_ != null ) {
			var holder = Singleton<QuestAreaDataHolder>.Instance;
			var layoutName = HudMain.Instance.LayoutSwitcher.CurLayoutName;
			// Timers advance only in the "politic_gran" and "politic" layouts, so the news text
			// stays paused while other layouts are shown.
			var isPolLayout =	layoutName.CompareTo( "politic_gran" ) == 0 || layoutName.CompareTo( "politic" ) == 0;
			// With updateAtOnce the window is refilled immediately and its text timer restarts
			// from zero, without advancing either timer.
			if( updateAtOnce ){
				setupBottomNewsBar();
				holder.startTextTime_ = 0;
			}else {
				if(isPolLayout){
					{
						holder.startTextTime_ += Time.deltaTime;
						holder.updateSelectAreasTime_ += Time.deltaTime;
					}

					// 次表示時間を越えたら、次のテキストを用意する。
					if( holder.startTextTime_ > holder.nextUpdateTime_ ) {
						setupBottomNewsBar();
						holder.startTextTime_ = 0;
					}

					// The window animates only while its wrapper is showable, though its text
					// timer keeps running when hidden.
					if(bottomInfoWinWrapper_.IsShowable){
						bottomInfoWin_.update( Time.deltaTime );
					}
				}
			}


			// Runs regardless of layout, but its timer only grows in the politic layouts, so the
			// area refresh waits while other layouts are shown.
			if(holder.updateSelectAreasTime_ > QuestAreaDataHolder.QuestAreaData.timeFromNow){
				holder.updateSelectAreasDicFromLeftAreasDic();
				holder.updateSelectAreasTime_ = 0;
			}
		}
	}
	public void toCampaignSignboard(){


		var initHashTable
					= new Hashtable();

		//Prefabがすでにメモリ上にあるので、ロードの必要がない。
		//プレハブを渡す。
		initHashTable["itemPrefab"] = campaignSignBoardItemPrefabCache_;

		// On close, a "jumpType" in the result sends the user to that destination, except Raid,
		// which is ignored here.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
				campaignSignBoardPrefabCache_, initHashTable,
				null,
				(hashTable) => {
				//移動とかする


					
					if(hashTable!=null){
						var accessor = new HashAccessor(hashTable);
						if(accessor.hasKey("jumpType")){
							var jumpType = accessor.get<CampaignDataHolder.JumpSceneType>("jumpType");
							if(jumpType!=CampaignDataHolder.JumpSceneType.Raid){
								jumpFromCampaignSignborad(jumpType);
							}
						}
					}
				}
			);
	}

	/// <summary>
	/// Maps each jump type to a battle open type or a shop buy handler; unlisted types do nothing.
	/// </summary>
	public void jumpFromCampaignSignborad(CampaignDataHolder.JumpSceneType type){
		switch(type){
		case CampaignDataHolder.JumpSceneType.Pvp:
			HudMain.Instance.Generic.GrandMenu.toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.None);
			break;
		case CampaignDataHolder.JumpSceneType.StoryQuest:
			HudMain.Instance.Generic.GrandMenu.toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story);
			break;
		case CampaignDataHolder.JumpSceneType.EventQuest:
			HudMain.Instance.Generic.GrandMenu.toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event);
			break;
		case CampaignDataHolder.JumpSceneType.Raid:
			HudMain.Instance.Generic.GrandMenu.toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid);
			break;
		case CampaignDataHolder.JumpSceneType.Coop:
			HudMain.Instance.Generic.GrandMenu.toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop);
			break;
		case CampaignDataHolder.JumpSceneType.ShopResource:
			this.toResourceBuy();
			break;

		case CampaignDataHolder.JumpSceneType.ShopShield:
			this.toShieldBuy();
			break;

		case CampaignDataHolder.JumpSceneType.ShopPackage:
			this.toPackageBuy();
			break;

		case CampaignDataHolder.JumpSceneType.ShopProduce:
			this.toLaborBuy();
			break;

		case CampaignDataHolder.JumpSceneType.ShopArmy:
			this.toArmyBuy();
			break;

		case CampaignDataHolder.JumpSceneType.ShopDecorate:
			this.toDecorateBuy();
			break;
		default:
			break;
		}
	}

	#endregion HUD EVENT

	/// <summary>
	/// Constant
	/// </summary>
	#region Constant
	private static readonly string colorWhiteTag_g = "RGBA(1,1,1,1)";
	/// <summary>
	/// Color tags prefixed to the shield time text; white for an hour or more remaining, orange
	/// below that.
	/// </summary>
	private static readonly string colorOrangeTag_g = "RGBA(1,0.59,0.17,1)";		// オレンジ色カラータグ
	/// <summary>
	/// Bundle base name given to the language asset lookup when loading campaign icon textures.
	/// </summary>
	private readonly string campaignAssetsName_ = "campaignAssets";
	#endregion Constant
}
