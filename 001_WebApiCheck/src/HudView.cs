/*
 * Configures the heads-up display shown while looking at another user's map, in one of three
 * layouts: a plain view, a guild battle scout view or a league scout view. setup must run first,
 * because it caches the HudMain, looks up the position wrappers for the battle and copy buttons,
 * and creates the max-attacker panel that setViewType and setScoutMaxAttacker later use. Each
 * layout method binds the button handlers and pushes an Android back-key action whose id is kept
 * in androidBackKeyActionId_, and the leaving handlers pop that id. CurFromType and CurFromHash
 * record where the back button should return, and they are reset to None once a handler leaves the
 * screen.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HudView : SceneHudBase
{
	/// <summary>
	/// Read by getOnBackButtonDelegate. GuildTop, RankingTop and FriendList route the back button
	/// through backToLastScene, while None, MiniRanking and View fall back to toHomeMap.
	/// </summary>
	public enum FromType {				// NextGeneration.cs を返る時に使います
		None = 0,
		MiniRanking,					// ミニランキング
		GuildTop,						// ギルド
		RankingTop,						// ランキング
		FriendList,						// フレンドリスト
		View,
	}
	
	/// <summary>
	/// setViewType maps each value to one layout method. A value outside the switch leaves the
	/// layout untouched, but copy-map visibility is still updated.
	/// </summary>
	public enum ViewType {
		View = 0, // 通来のビュー
		GuildBattleScout = 1, // ギルド戦のスカウトビュー
		LeagueScout = 2, // 小競り合いのスカウトビュー
	}

	[SerializeField] private UIButton returnHomeBtn_;
	[SerializeField] private UIButton profileBtn_;
	[SerializeField] private PoliticHudFuncBtn battleBtn_;
	[SerializeField] private PoliticHudFuncBtn copyMapBtn_;
	[SerializeField] private UIButton leftButton_;
	[SerializeField] private UIButton rightButton_;
	[SerializeField] private UIButton remainAtkCntPanel_;
	[SerializeField] private Transform gvgMaxAttackRoot_;
	/// <summary>
	/// Holds the id returned by the most recent pushAndroidBackKeyAction made by a layout method.
	/// toGvgView, toMinirankingTop, toChampionLeagueTop and backToLastScene pop this id.
	/// </summary>
	private int androidBackKeyActionId_;
	public FromType CurFromType { get; set; }		// NextGeneration.cs に戻る場所を指定します
	/// <summary>
	/// Passed to toGuildTop, toRanking or toFriendList by backToLastScene, according to
	/// CurFromType.
	/// </summary>
	private System.Collections.Hashtable fromHash_;	// NextGeneration.cs に戻る場合に必要な引数を指定します
	public System.Collections.Hashtable CurFromHash { get { return fromHash_; } set { fromHash_ = value; } }
	private HudMain main_;
	/// <summary>
	/// Assigned only in setLayoutTypeGuildBattleScout. onIndividualBattle and setScoutMaxAttacker
	/// read it, so they depend on that layout having been applied.
	/// </summary>
	private GuildBattleDataHolder dataHolder_;
	/// <summary>
	/// The guild, own or enemy, that the viewed map owner belongs to. The prev/next paging handlers
	/// walk its MemberSortList.
	/// </summary>
	private GuildDataHolder viewUserGuildDataHolder_;

	private HudPositionAnimationCollection.HudWrapper battleBtnHudWrapper_;
	private HudPositionAnimationCollection.HudWrapper copyMapBtnHudWrapper_;

	private HudGvgMaxAttackerInfo gvgMaxAttackInfo_;

	/// <summary>
	/// Must be called before setViewType: the wrappers are fetched by the button GameObject names,
	/// and setViewType dereferences them. The null check makes the prefab instantiate on the first
	/// call only, and later calls reuse the same panel.
	/// </summary>
	public void setup(HudMain main)
	{
		main_ = main;

		var root = ServiceLocator<HudRoot>.Instance;
		battleBtnHudWrapper_ = root.PositionAnimationCollection.get(battleBtn_.name);
		copyMapBtnHudWrapper_ = root.PositionAnimationCollection.get(copyMapBtn_.name);

		if (gvgMaxAttackInfo_ == null) {
			var gvgMaxAttackInfoObj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("gvgBattleMaxAttack"));
			gvgMaxAttackInfo_ = gvgMaxAttackInfoObj.GetComponent<HudGvgMaxAttackerInfo>();
			// The panel is parented under gvgMaxAttackRoot_ and its local position is zeroed, so
			// it sits at the root's origin and follows that root's active state.
			gvgMaxAttackInfo_.transform.parent = gvgMaxAttackRoot_;
			gvgMaxAttackInfo_.transform.localPosition = Vector3.zero;
		}
	}

	public void setViewType(ViewType type) {
		switch (type) {
		case ViewType.View:
			this.setLayoutTypeView ();
			break;
		case ViewType.GuildBattleScout:
			this.setLayoutTypeGuildBattleScout ();
			break;
		case ViewType.LeagueScout:
			this.setLayoutTypeLeagueScout ();
			break;
		}

		// Runs after every layout branch, so the map owner's canCopyMap flag has the final say on
		// whether the copy button wrapper can be shown.
		copyMapBtnHudWrapper_.IsShowable = PoliticMap.Instance.OwnerUser.Status.canCopyMap;
	}

	public void setMockBattleWrapper(bool isShowable)
	{
		battleBtnHudWrapper_.IsShowable = isShowable;
	}

	/// <summary>
	/// 通来通りの表示
	/// </summary>
	private void setLayoutTypeView()
	{
		// The plain view passes no end callback, so nothing here moves or hides the copy button
		// after the layout switch.
		main_.replaceLayout("view", null);

		// The back handler is chosen from CurFromType at this moment, so CurFromType must be set
		// before setViewType(View) is called. Changing it later does not rebind the button.
		HudUtil.setButtonDelegate(returnHomeBtn_, "nt_sys_000", getOnBackButtonDelegate(), false);
		HudUtil.setButtonDelegate(profileBtn_, "nt_sys_000", onProfile, false);
		HudUtil.setButtonDelegate(battleBtn_.Button, "ne_sys_000", onMockBattleVsOther, false);
		HudUtil.setButtonDelegate(copyMapBtn_.Button, "ne_sys_000", onCopyMapBtnNormal, false);
		// The paging buttons get null actions, so left and right do nothing in the plain view.
		HudUtil.setButtonDelegate(leftButton_, "nt_sys_000", null, false);
		HudUtil.setButtonDelegate(rightButton_, "nt_sys_000", null, false);

		// Calls getOnBackButtonDelegate a second time, so the hardware back key ends up at the
		// same target as the on-screen back button.
		androidBackKeyActionId_ = main_.pushAndroidBackKeyAction(getOnBackButtonDelegate ());

		battleBtn_.NameMsgId = "SystemMsg_Btn_03_028";
		battleBtn_.IconAnimName = "mock";
		battleBtn_.setActiveTypeGray(true, false);

		remainAtkCntPanel_.gameObject.SetActive(false);

		// ドイツ語「アプリ版」テキストサイズ調整
		string[] scale_target = {"de"};
		// Only a "de" entry is supplied, with factor 0.5. The value getScale returns becomes the
		// battle button label's local scale.
		localizeTextScale.LangScale[] scale = new localizeTextScale.LangScale[] {
			new localizeTextScale.LangScale(scale_target[0].ToString(), 0.5f),
		};
		battleBtn_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(scale, battleBtn_.spriteText.transform);
	}
	/// <summary>
	/// 小競り合い用のスカウト画面
	/// </summary>
	private void setLayoutTypeLeagueScout()
	{
		LeagueBattleCommonData holder = Singleton<LeagueBattleCommonData>.Instance;
		HudUtil.setButtonDelegate(profileBtn_, "nt_sys_000", onProfile, false);

		// When the champion event is held and the scout started from ChampVote, both back routes
		// go to the champion league top. Every other case goes to the mini ranking top.
		if (holder.Champion.IsHeld ())
		{
			var lHolder = Singleton<MiniRankingDataHolder>.Instance; 
			// owner defense rankerの場合には、top画面の戻る動作を有効にしてキャンセルを防ぎます
			if (lHolder.scrouFrom == MiniRankingDataHolder.ScoutFrom.ChampVote) {
				HudUtil.setButtonDelegate(returnHomeBtn_, "nt_sys_000", toChampionLeagueTop, false);
				androidBackKeyActionId_ = main_.pushAndroidBackKeyAction(toChampionLeagueTop);
			} else {
				HudUtil.setButtonDelegate(returnHomeBtn_, "nt_sys_000", toMinirankingTop, false);
				androidBackKeyActionId_ = main_.pushAndroidBackKeyAction(toMinirankingTop);
			}
		}
		else
		{
			HudUtil.setButtonDelegate(returnHomeBtn_, "nt_sys_000", toMinirankingTop, false);
			androidBackKeyActionId_ = main_.pushAndroidBackKeyAction (toMinirankingTop);
		}

		// The back handlers are bound before this check, so even when the map is the user's own,
		// back returns to a ranking screen and not home.
		string mapOwnerId = PoliticMap.Instance.OwnerUser.UserId;

		// 自分のマップの場合は小競り合い画面を表示しない
		if (mapOwnerId.CompareTo(UserDataHolder.Own.UserId) == 0) {
			main_.replaceLayout("view", null);

			HudUtil.setButtonDelegate(leftButton_, "nt_sys_000", null, false);
			HudUtil.setButtonDelegate(rightButton_, "nt_sys_000", null, false);
			// On the user's own map the battle button is hidden and paging is disabled, because
			// there is nobody to fight or page through.
			battleBtnHudWrapper_.IsShowable = false;
			remainAtkCntPanel_.gameObject.SetActive(false);
		} else {
			if (holder.Champion.IsHeld ())
			{
				var lHolder = Singleton<MiniRankingDataHolder>.Instance; 
				// owner defense rankerの場合には、バトルボタンを表示しません
				if (lHolder.scrouFrom == MiniRankingDataHolder.ScoutFrom.ChampVote) {
					// ChampVote scouting uses a layout without a battle button. Otherwise the
					// normal league enemy layout is used.
					main_.replaceLayout ("league_enemy_no_battle_view", null);
				} else {
					main_.replaceLayout ("league_enemy_view", null);
				}
				
			}
			else
			{
				main_.replaceLayout ("league_enemy_view", null);
			}

			HudUtil.setButtonDelegate(battleBtn_.Button, "ne_sys_000", onLeagueBattle, false);

			battleBtn_.NameMsgId = "SystemMsg_Btn_01_001";
			battleBtn_.IconAnimName = "guildPvp";
			battleBtn_.setActiveTypeGray(true, false);

			battleBtnHudWrapper_.IsShowable = true;
			remainAtkCntPanel_.gameObject.SetActive(false);
			// The max-attacker panel belongs to guild battle, so its root is hidden in league
			// scouting.
			gvgMaxAttackRoot_.gameObject.SetActive(false);

			Action onChangePrevMapEvt = onChangeLeaguePrevMap;
			Action onChangeNextMapEvt = onChangeLeagueNextMap;
			HudUtil.setButtonDelegate(leftButton_, "nt_sys_000", onChangePrevMapEvt, false);
			HudUtil.setButtonDelegate(rightButton_, "nt_sys_000", onChangeNextMapEvt, false);

			// The adversary name shown in the battle area comes from the ranking holder, not from
			// the map owner object.
			main_.Battle.setAdversaryName (Singleton<MiniRankingDataHolder> .Instance .GetScountingName ());
		}
	}
	/// <summary>
	/// ギルド戦用のスカウト画面
	/// </summary>
	private void setLayoutTypeGuildBattleScout()
	{
		dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
		
		// The owner id is parsed as an integer because guild membership and member lookups are
		// keyed by int. A non-numeric id makes int.Parse throw.
		int userid = int.Parse(PoliticMap.Instance.OwnerUser.UserId);
		
		int state = Singleton<GuildBattleMain>.Instance.State;

		string subLayout = "none";

		Action onChangePrevMapEvt = null;
		Action onChangeNextMapEvt = null;
		
		// 自分のギルド
		if (dataHolder_.OwnGuild.containMember(userid))
		{
			viewUserGuildDataHolder_ = dataHolder_.OwnGuild;
			subLayout = "gvg_friendly_view";
			onChangePrevMapEvt = onChangePrevMap;
			onChangeNextMapEvt   = onChangeNextMap;
			HudUtil.setButtonDelegate(copyMapBtn_.Button, "ne_sys_000", onCopyMapBtnGuildBattle, false);
		}
			
		// 敵のギルド
		else
		{
			viewUserGuildDataHolder_ = dataHolder_.EnemyGuild;
			// An enemy member's map uses the friendly layout outside the result state and switches
			// to the enemy layout only in TIME_STATE_RESULT.
			if(state != ( int )GuildBattleMain.TimeState.TIME_STATE_RESULT){
				subLayout = "gvg_friendly_view";
			}else{
				subLayout = "gvg_enemy_view";
			}
			// For enemy guild maps the handlers are swapped, so the left button calls
			// onChangeNextMap and the right button calls onChangePrevMap.
			onChangePrevMapEvt = onChangeNextMap;
			onChangeNextMapEvt   = onChangePrevMap;
		}

		// Runs when the layout switch ends and reads the battle state again at that time. During
		// TIME_STATE_BATTLE, if the battle button is inactive or not showable, the copy button
		// moves into its position to fill the gap. In any other state the copy button is
		// deactivated.
		Action<HudLayoutSwitcher.LayoutEndEvent> endCallback = (evt) =>
		{
			// ギルドバトル中のみコピーして戦うボタンを表示する
			if (Singleton<GuildBattleMain>.Instance.State == (int)GuildBattleMain.TimeState.TIME_STATE_BATTLE)
			{
				// コピーボタンの位置を調整
				if (battleBtn_.gameObject.activeSelf == false || battleBtnHudWrapper_.IsShowable == false)
				{
					copyMapBtn_.transform.localPosition = battleBtn_.transform.localPosition;
				}
			}
			else
			{
				copyMapBtn_.gameObject.SetActive(false);
			}
		};
		
		// レイアウトの指定
		main_.replaceLayout(subLayout, endCallback);
		

		HudUtil.setButtonDelegate(returnHomeBtn_, "nt_sys_000", toGvgView, false);
		androidBackKeyActionId_ = main_.pushAndroidBackKeyAction (toGvgView);
		
		HudUtil.setButtonDelegate(profileBtn_, "nt_sys_000", onProfile, false);
		HudUtil.setButtonDelegate(leftButton_, "nt_sys_000", onChangePrevMapEvt, false);
		HudUtil.setButtonDelegate(rightButton_, "nt_sys_000", onChangeNextMapEvt, false);
		
		battleBtn_.NameMsgId = "SystemMsg_Btn_01_001";
		battleBtn_.IconAnimName = "guildPvp";

		// The battle button wrapper is made showable here, after the layout has been requested, so
		// the end callback can see the updated flag.
		setMockBattleWrapper(true);
		
		remainAtkCntPanel_.gameObject.SetActive(true);
				
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		
		// Rank, name and reward are filled in only when the owner is found in the chosen guild.
		// Otherwise the adversary name is left as it was.
		GuildMemberInfo info = viewUserGuildDataHolder_.getMemberInfo(userid);
		if (info != null)
		{
			main_.Battle.initGuildReward(info);

			string msg = msgTA.getMessage("GuildBattleMsg_RankAndNameFormat");
			main_.Battle.setAdversaryName(StringUtil.format(msg, info.Rank, info.Name));
		}
		
		GuildMemberInfo selfInfo = dataHolder_.OwnGuild.SelfMemberInfo;
		string remainAtkBtnText = string.Empty;
		// The remaining count is the maximum minus attacks used. For example, AtkCnt 0 gives 2 and
		// AtkCnt 1 gives 1.
		const int MEMBER_ATK_CNT_MAX = 2;
		// A null SelfMemberInfo means the current user is not a battle member. The button is then
		// shown with the other gray setting and opens the not-joined notice instead of starting a
		// battle.
		if (selfInfo != null)
		{
			string msg = msgTA.getMessage("GuildBattleMsg_AtkCntYet");
			remainAtkBtnText = StringUtil.format(msg, MEMBER_ATK_CNT_MAX - selfInfo.AtkCnt);
			battleBtn_.setActiveTypeGray(true, false);
			HudUtil.setButtonDelegate(battleBtn_.Button, "ne_sys_000", onIndividualBattle, false);
		}
		else
		{
			remainAtkBtnText = msgTA.getMessage("GuildBattleMsg_Btn_NotJoin");
			battleBtn_.setActiveTypeGray(false, false);
			HudUtil.setButtonDelegate(battleBtn_.Button, "ne_sys_000", openNotBattleMemberWindow, false);
		}
		remainAtkCntPanel_.Text = remainAtkBtnText;
	}
	/// <summary>
	/// Each gauge is initialised with the sum of the tank count and the maker count that the
	/// distribution processor computed for that resource. For example, 300 in mana tanks plus 200
	/// in mana makers gives a mana gauge of 500.
	/// </summary>
	public void setScoutReaveResource() {
		var resourceDistProcessor = new PoliticBattleResourceDistributeProcessor();
		resourceDistProcessor.processPvp(0, 1.0);
		
		this.main_.Battle.initManaReaveGauge(resourceDistProcessor.ManaTankResourceCount + resourceDistProcessor.ManaMakerResourceCount);
		this.main_.Battle.initGoldReaveGauge(resourceDistProcessor.GoldTankResourceCount + resourceDistProcessor.GoldMakerResourceCount);
		this.main_.Battle.initGranReaveGauge(resourceDistProcessor.GranTankResourceCount + resourceDistProcessor.GranMakerResourceCount);
	}

	/// <summary>
	/// Does nothing unless the panel exists and is active in the hierarchy. A null defence record
	/// or UserId 0 clears the panel through setup(null, null).
	/// </summary>
	public void setScoutMaxAttacker(int userId) {
		if ( gvgMaxAttackInfo_ != null && gvgMaxAttackInfo_.gameObject.activeInHierarchy == true ) {
			var info = viewUserGuildDataHolder_.getMemberInfo(userId).DefBattleInfo;
			if ( info == null || info.UserId == 0 ) {
				gvgMaxAttackInfo_.setup (null, null);
				return;
			}
			// The attacker is in the guild opposite to the viewed member, so the attacker's name
			// is looked up there. Viewing an own-guild member reads EnemyGuild, and viewing an
			// enemy member reads OwnGuild.
			var targetGuildUserHolder = ( viewUserGuildDataHolder_ == dataHolder_.OwnGuild ) 
				? dataHolder_.EnemyGuild : dataHolder_.OwnGuild;
			gvgMaxAttackInfo_.setup (info, targetGuildUserHolder.getMemberInfo (info.UserId).Name);
		}
	}

	//----------

	private void toHomeMap()
	{
		// If no ReturnHomeCallback is registered, this does nothing.
		System.Action del = main_.CallbackHolder.ReturnHomeCallback;
		if (del != null)
		{
			del();
		}
	}

	private void toGvgView()
	{
		// The back-key action is popped before the state check, so both branches leave with it
		// removed.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		GuildBattleMain gvgMain = Singleton<GuildBattleMain>.Instance;
		// The state is refreshed first, so the decision reflects the current time and not the
		// value read when the layout was built.
		gvgMain.UpdateState();
		// Outside battle and result, the guild battle top is unavailable. A notice is shown, and
		// confirming it loads the user's own map in Edit mode and then goes home.
		if (gvgMain.State != (int)GuildBattleMain.TimeState.TIME_STATE_BATTLE && gvgMain.State != (int)GuildBattleMain.TimeState.TIME_STATE_RESULT)
		{
			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(messageAccessor.getMessage("WindowMsg_393_Title"),
			                                 messageAccessor.getMessage("WindowMsg_393_Body"),
			                                 messageAccessor.getMessage("SystemMsg_OK"),
			                                 null,
			                                 (hash) =>
			                                 {
												ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(
				                                             UserDataHolder.Own.UserId, 
				                                             () => HudMain.Instance.Generic.goHome(), 
				                                             null, 
				                                             PoliticMap.MapMode.Edit, 
				                                             false);
			                                 });
		}
		else
		{
			HudMain.Instance.clearLayout();
			main_.Politic.toGuildBattleTop();
		
			System.Action del = main_.CallbackHolder.ReturnHomeCallback;
			if (del != null)
			{
				del();
			}
	}
	}

	/// <summary>
	/// The settings music is restored before leaving the scout screen. The back key is popped and
	/// the layout cleared, then the mini ranking top opens with the MiniRanking open type.
	/// </summary>
	private void toMinirankingTop()
	{
		ServiceLocator<Configs>.Instance.playSettingBgm ();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		HudMain.Instance.clearLayout();
		main_.Politic.toMinirankingTop (QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking);
	}

	/// <summary>
	/// The same steps as toMinirankingTop, but the ranking top opens with the ChampTop open type.
	/// </summary>
	private void toChampionLeagueTop()
	{
		ServiceLocator<Configs>.Instance.playSettingBgm ();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		HudMain.Instance.clearLayout();
		main_.Politic.toMinirankingTop (QuestSelectDataHolder.PreOpenDataHolder.OpenType.ChampTop);
	}

	// ---------------------------------------------------------------
	// button event
	// ---------------------------------------------------------------
	
	/// <summary>
	/// button event: ユーザプロフィールを表示
	/// </summary>
	private void onProfile()
	{
		// The building menu buttons are cleared and map edit focus is released before the profile
		// window opens over the map. Closing the window runs the default scene end callback.
		main_.BldgEventMenu.clearButtons();
		
		PoliticMap map = PoliticMap.Instance;
		map.Edit.unfocus();
		
		ProfileWindow.pushProfileWindow (int.Parse(map.OwnerUser.UserId), null,
		(Hashtable hash) =>
		{
			main_.CallbackHolder.DefaultSceneEndCallback();
		});
	}
	
	/// <summary>
	/// button event: ランキング戦開始
	/// </summary>
	private void onLeagueBattle()
	{
		PoliticMap map = PoliticMap.Instance;
		
		// The battle point cost comes from the defines table and is checked further down by
		// checkBattlePoint.
		int useBp = Singleton<DefinesTableAccessor>.Instance.getValueInt("miniRankingUseBp");
		int targetId = int.Parse(map.OwnerUser.UserId);

		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		// While mini ranking maintenance is active, the maintenance message is shown and nothing
		// else runs.
		if(Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking))
		{
			commonWindow.pushOneButtonWindow(messageAccessor.getMessage("WindowMsg_173_Title"),
				Singleton<MainteAnnounce>.Instance.Message,
				messageAccessor.getMessage("SystemMsg_OK"),
				 null,
				(hash0) => {});
			return;
		}

		// Wraps the deck check so that a null continuation is tolerated.
		Action<Action> deckCheckCall = (afterAction) => {
			QuestSelectSafeChecker.checkCanUseMiniRankingDeck(() => { if(afterAction != null) afterAction();});};

		// Each check receives the next step as its continuation, so the order is inbox battle,
		// deck, battle point, assistant list, and finally loading the target's map in
		// MiniRankingPvpBattle mode with quest settings cleared.
		QuestSelectSafeChecker.checkInboxBattle(() => 
			{deckCheckCall(()=> 
			{QuestSelectSafeChecker.checkBattlePoint(useBp,()=> 
			{
				ServiceLocator<AssistantListManager>.Instance.loadAssistantList(PoliticMap.MapMode.MiniRankingPvpBattle, () => { 
					PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
					Singleton<PoliticQuestSettings>.Instance.clear();
					mapLoader.loadFromPlayer(targetId.ToString(), 
					                         () => HudMain.Instance.Generic.goHome(), 
					                         null, 
					                         PoliticMap.MapMode.MiniRankingPvpBattle, false);
				}, AssistantListManager.LockType.Show);
		;});
		;});});
	}
	
	/// <summary>
	/// 模擬戦ボタン押下時の動作
	/// </summary>
	private void onMockBattleVsOther()
	{
		// パーティが有効かどうかを判定する
		bool ret = main_.Generic.GrandMenu.checkParty(() => {
			ServiceLocator<PoliticMap>.Instance.Hud.View.setViewType(HudView.ViewType.View);
		}, true);
		if (ret == false) {
			return;
		}

		// A loading panel is shown and input is locked before the request. Both are released
		// inside the response handler.
		var connectingPanel = ServiceLocator<ConnectingPanel> .Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient api = (WebApiClient)sender;

			api.checkMockBattleTimes((object result) => {
				if(result == null) { return; }

				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();

				HashAccessor param = new HashAccessor((Hashtable)result);
				
				// A "gt" key shows a notice only. Under "demo", a "c2" entry holds the remaining
				// count and "max" the limit. If neither "gt" nor "demo" is present, no window is
				// shown.
				if(param.hasKey("gt")) {
					commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_287_Title"), msgTa.getMessage("WindowMsg_287_Body_4"), msgTa.getMessage("SystemMsg_OK"), null, null);
				} else if(param.hasKey("demo")) {
					if( param["demo"].hasKey("c2")) {
						int demoMax   = param.getHashAccessor("demo").getInt("max");
						int demoCount = param.getHashAccessor("demo").getInt("c2");

						// A positive count asks for confirmation with count and limit formatted
						// in, such as c2=2 and max=3. A count of zero shows a notice instead.
						if(demoCount > 0) { 
							commonWindow.pushYesNoWindow(
								msgTa.getMessage("WindowMsg_287_Title"), 
								StringUtil.format(msgTa.getMessage("WindowMsg_287_Body"), demoCount, demoMax), 
								null, 
								(hash) => { 
									if (commonWindow_ContentYesNo.isResultYes(hash)) {
										var mapLoader = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
										if(null != mapLoader) {
											// Battle point use is set to zero before loading, then
											// the user's own map is loaded in MockBattleVsOther
											// mode and the return target is cleared.
											UserDataHolder.Own.Status.BattlePoint.Use = 0;
											// コマンドセットを渡すため自分のフィールドを読み込んでくる
											string ownerUserId = PoliticMap.Instance.OwnerUser.UserId;
											mapLoader.loadFromPlayer(ownerUserId, null, null, PoliticMap.MapMode.MockBattleVsOther, false);
											
											this.CurFromType = HudView.FromType.None;	// NextGeneration.cs に戻る場所を指定します
											this.CurFromHash = null;					// NextGeneration.cs に戻る場合に必要な引数を指定します
										}
									}
							});
						} else {
							commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_287_Title"), msgTa.getMessage("WindowMsg_287_Body_2"), msgTa.getMessage("SystemMsg_OK"), null, null);
						}
						
					} else {
						// When "demo" has no "c2" entry, a different confirmation is shown, with
						// the same loading steps on yes.
						commonWindow.pushYesNoWindow(msgTa.getMessage("WindowMsg_287_Title"), msgTa.getMessage("WindowMsg_287_Body_3"), null, (hash) => { 
							if (commonWindow_ContentYesNo.isResultYes(hash)) {
								var mapLoader = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
								if(null != mapLoader) {
									UserDataHolder.Own.Status.BattlePoint.Use = 0;
									// コマンドセットを渡すため自分のフィールドを読み込んでくる
									string ownerUserId = PoliticMap.Instance.OwnerUser.UserId;
									mapLoader.loadFromPlayer(ownerUserId, null, null, PoliticMap.MapMode.MockBattleVsOther, false);
									
									this.CurFromType = HudView.FromType.None;	// NextGeneration.cs に戻る場所を指定します
									this.CurFromHash = null;					// NextGeneration.cs に戻る場合に必要な引数を指定します
								}
							}
						});
					}
				}
			});
		});
	}
	
	/// <summary>
	/// ギルドバトル予定ユーザーにミッションを挑戦できる状態か調べ、
	/// 大丈夫だったら挑戦開始のダイアログを表示する
	/// </summary>
	private void onIndividualBattle()
	{
		// The deck check is given exactly one allowed state, OnlyZeroLegend.
		List<GuildBattleMain.DeckUseState> states = new List<GuildBattleMain.DeckUseState>();
		states.Add (GuildBattleMain.DeckUseState.OnlyZeroLegend);

		StartCoroutine (Singleton<GuildBattleMain>.Instance.checkDeck(() =>{
			// ダイアログ表示
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "animaLegendConfirmWindow");
			GameObject obj = (GameObject)GameObject.Instantiate(prefab);
			// The confirm window is parented beside this HUD, under the same parent, at z 20.
			obj.transform.parent = gameObject.transform.parent;
			obj.transform.localPosition = new Vector3(0.0f, 0.0f, 20f);
			
			AnimaLegendConfirmWindow comp = obj.GetComponent<AnimaLegendConfirmWindow>();
			comp.setup(dataHolder_.GuildBattleId,
			           (response) => 
			           {
				string RES_KEY = "res";
				string RES_ATTACK = "attack";
				
				var responseRap = new HashAccessor(response);
				// The guild PvP coroutine starts only when the window reports "res" equal to
				// "attack". It targets the map owner's id.
				if (response != null && responseRap.getString(RES_KEY) == RES_ATTACK)
				{
					int userId = int.Parse(PoliticMap.Instance.OwnerUser.UserId);
					StartCoroutine(Singleton<GuildBattleMain>.Instance.onGuildPvp(userId, null, null));
				}});
		}, states));
	}
	
	/// <summary>
	/// コピーボタンをおした時の挙動(ノーマル)
	/// </summary>
	private void onCopyMapBtnNormal()
	{
		// Map type 0 selects a normal map copy.
		onCopyMapBtn(0);
	}
	
	/// <summary>
	/// コピーボタンをおした時の挙動(ギルドバトル)
	/// </summary>
	private void onCopyMapBtnGuildBattle()
	{
		// Map type 1 selects a guild battle map copy.
		onCopyMapBtn(1);
	}
	
	/// <summary>
	/// コピーボタンをおした時の挙動
	/// </summary>
	/// <param name="mapType">0:通常マップ 1:ギルドバトル用マップ </param>
	private void onCopyMapBtn(int mapType)
	{
		// 画面を再ロードするのでコールバックを破棄
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		// The pending return callback is invoked and then cleared, so it cannot fire again once
		// the own map is reloaded.
		System.Action del = map.Hud.CallbackHolder.ReturnHomeCallback;
		if( del != null)
			del();
		map.Hud.CallbackHolder.ReturnHomeCallback = null;
		
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		
		// 画面遷移完了後に、新しいマップレイアウトを表示
		map.isLoadOnBackGround = true;
		// The source id is captured before loading starts, while the viewed user still owns the
		// current map.
		var copyFromUserId = PoliticMap.Instance.OwnerUser.UserId;
		mapLoader.loadFromPlayer(UserDataHolder.Own.UserId,
		                         () => HudMain.Instance.pushLayout("none"),
		                         () => 
		{
			map.Hud.Politic.toLayout(MapLayoutSelectView.Mode.CopyFromGuildMember, copyFromUserId, mapType);
			map.isLoadOnBackGround = false;
		},
		                         PoliticMap.MapMode.Edit, true);
		
		this.CurFromType = HudView.FromType.None;	// NextGeneration.cs に戻る場所を指定します
		this.CurFromHash = null;					// NextGeneration.cs に戻る場合に必要な引数を指定します
	}
	
	/// <summary>
	/// マイマップへ戻る
	/// </summary>
	private void backToLastScene()
	{
		// 画面を再ロードするのでコールバックを破棄
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		// The same callback handling as onCopyMapBtn: invoke the pending return callback once,
		// then clear it before reloading the own map.
		System.Action del = map.Hud.CallbackHolder.ReturnHomeCallback;
		if( del != null)
			del();
		map.Hud.CallbackHolder.ReturnHomeCallback = null;
		
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		
		// 画面遷移完了後に、マイマップ（もしくはコピーマップ）のレイアウトを表示
		map.isLoadOnBackGround = true;
		mapLoader.loadFromPlayer(UserDataHolder.Own.UserId,
		                         () => HudMain.Instance.pushLayout("none"),
		                         () => 
		{
			// Only GuildTop, RankingTop and FriendList navigate further. Any other value just
			// stays on the reloaded own map.
			switch(this.CurFromType)
			{
				case FromType.GuildTop:
					map.Hud.Politic.toGuildTop(this.CurFromHash);
					break;
				case FromType.RankingTop:
					map.Hud.Politic.toRanking(this.CurFromHash);
					break;
				case FromType.FriendList:
					map.Hud.Politic.toFriendList(this.CurFromHash);
					break;
			}
			
			map.isLoadOnBackGround = false;
			// The back key is popped and the return target reset only after the load completes, so
			// CurFromType and CurFromHash must stay unchanged until then.
			main_.popAndroidBackKeyAction(androidBackKeyActionId_);
			
			this.CurFromType = HudView.FromType.None;	// NextGeneration.cs に戻る場所を指定します
			this.CurFromHash = null;					// NextGeneration.cs に戻る場合に必要な引数を指定します
		},
		                         PoliticMap.MapMode.Edit, true);
	}
	
	/// <summary>
	/// Shown when a user who is not in the guild battle presses the battle button.
	/// </summary>
	private void openNotBattleMemberWindow()
	{
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		
		string title = messageAccessor.getMessage("WindowMsg_396_Title");
		string body  = messageAccessor.getMessage("WindowMsg_396_Body");
		string btn   = messageAccessor.getMessage("WindowMsg_OK");
		
		commonWindow.pushOneButtonWindow(title, body, btn, null, null);
	}
	// ---------------------------------------------------------------
	// button event
	// ---------------------------------------------------------------
	
	/// <summary>
	/// ランキングマップを切り替える
	/// </summary>
	/// <param name="userId"></param>
	private void onChangeMap(int userId)
	{
		// A missing loader instance makes this a no-op.
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
		if( null != mapLoader )	// MiniRanking.Top 内でロード中かもしれないので、ダブルクリックだったらスルー
		{
			// Guild paging reloads the chosen member's map in GuildPvpView mode.
			mapLoader.loadFromPlayer( userId.ToString(), null, null, PoliticMap.MapMode.GuildPvpView, false);
		}
	}
	
	/// <summary>
	/// ひとつ前のユーザーのマップを表示
	/// </summary>
	private void onChangePrevMap()
	{
		// 自分の順位を取得
		int userId = int.Parse(PoliticMap.Instance.OwnerUser.UserId);
		// Rank is treated as 1-based and converted to a list index.
		int rank = viewUserGuildDataHolder_.getMemberInfo(userId).Rank - 1;
		
		// 前へボタンをおした時に配列をオーバーしたら一番最後のInfoを選択
		int beforeRankInfo = (rank - 1 + viewUserGuildDataHolder_.MemberSortList.Count) % viewUserGuildDataHolder_.MemberSortList.Count;
		int beforeUserId   = viewUserGuildDataHolder_.MemberSortList[beforeRankInfo].UserId;
		
		// 切り替えた後のユーザーのIDでマップを切り替える
		onChangeMap(beforeUserId);
	}
	
	/// <summary>
	/// 次のユーザーのマップを表示
	/// </summary>
	private void onChangeNextMap()
	{
		// 自分の順位を取得
		int userId = int.Parse(PoliticMap.Instance.OwnerUser.UserId);
		int rank = viewUserGuildDataHolder_.getMemberInfo(userId).Rank - 1;
		
		// 次ヘボタンをおした時に配列をオーバーしたら、ID0のInfoを選択
		int nextRankInfo = (rank + 1) % viewUserGuildDataHolder_.MemberSortList.Count;
		int beforeUserId   = viewUserGuildDataHolder_.MemberSortList[nextRankInfo].UserId;
		
		// 切り替えた後のユーザーのIDでマップを切り替える
		onChangeMap(beforeUserId);
	}

	/// <summary>
	/// ランキングマップを切り替える
	/// </summary>
	/// <param name="userId"></param>
	private void onChangeLeagueMap(int userId)
	{
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
		if( null != mapLoader )	// MiniRanking.Top 内でロード中かもしれないので、ダブルクリックだったらスルー
		{
			// League paging reloads the target's map in MiniRankingView mode instead of
			// GuildPvpView.
			mapLoader.loadFromPlayer( userId.ToString(), null, null, PoliticMap.MapMode.MiniRankingView, false);
		}
	}

	/// <summary>
	/// Pages to the user ranked above, as reported by the mini ranking holder.
	/// </summary>
	private void onChangeLeaguePrevMap()
	{
		int userId = Singleton<MiniRankingDataHolder>.Instance.GetUpperRankerId ();
		onChangeLeagueMap (userId);
	}


	/// <summary>
	/// Pages to the user ranked below, as reported by the mini ranking holder.
	/// </summary>
	private void onChangeLeagueNextMap()
	{
		int userId = Singleton<MiniRankingDataHolder>.Instance.GetLowerRankerId ();
		onChangeLeagueMap (userId);
	}

	/// <summary>
	/// 戻るボタンの挙動を指定
	/// </summary>
	/// <returns>戻るボタンのハンドラ</returns>
	private Action getOnBackButtonDelegate ()
	{
		var toBack = new Action(toHomeMap);
		switch (CurFromType)
		{
		case FromType.MiniRanking:
			toBack = new Action(toHomeMap);	// マップ管理画面に戻る
			break;
			
		case FromType.GuildTop:
		case FromType.RankingTop:
		case FromType.FriendList:
			toBack = new Action(backToLastScene);	// 自分のマップへ戻る
			break;
			
		default:
			toBack = new Action(toHomeMap);	// マップ管理画面に戻る
			break;
		}
		return toBack;
	}
}
