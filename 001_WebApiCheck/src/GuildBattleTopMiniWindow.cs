/*
 * Shows a small popup over the guild battle map for one member ship of either the own or the enemy
 * guild, filled from GuildBattleDataHolder, with the panel and buttons chosen by battle phase and
 * side. onStart reads the member index, side, map callback and battle id from the incoming hash,
 * wires the arrows, swipe and close buttons, calls updatePanel and scales the window in.
 * updatePanel picks a panel type (or tournament-watch mode), resets the shared widgets, fills the
 * chosen panel through loadMemberData, loadEnemyData or setTournamentWatchMode, and lays out the
 * buttons. Each action button builds a hash holding an answer value and the current user id and
 * passes it to onBackButton, which scales the window out and hands the hash to onDelete. Attack
 * answers first pass through a deck check that may open a deck window. Paging changes
 * nowUserIndex, redraws, and reports the new index to the map through the stored callback.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// ギルドバトルマップ用ウィンドウ
/// </summary>
public class GuildBattleTopMiniWindow : HudScenePrefab
{
	#region コンディション定意数
	/// <summary>
	/// Panel-type values stored in panelType; they also serve as indexes into difConditionPanel_,
	/// so the order of that array must match them.
	/// </summary>
	public static int Member_Ready = 0;
	public static int Enemy_Ready  = 1;
	public static int Member_Battle = 2;
	public static int Enemy_Battle = 3;
	#endregion
	#region インスペクター用
	[SerializeField]
	UIButton maskColorObj_ = null;
	[SerializeField]
	TextMesh titleText_ = null;
	[SerializeField]
	UIButton exit_ = null;
	[SerializeField]
	GameObject[] difConditionPanel_ = null;
	[SerializeField]
	SummonMonsterItemStatusViewGuidBattle guildReforcementMonsterStatus_ = null;
	[SerializeField]
	SummonMonsterItemStatusViewGuidBattle friendReforcementMonsterStatus_ = null;
	[SerializeField]
	SummonMonsterItemStatusViewGuidBattle defenseMonsterStatus_ = null;
	[SerializeField]
	UIButton leftBtn_ = null;
	[SerializeField]
	SpriteText leftBtnText_ = null;
	[SerializeField]
	UIButton midBtn_ = null;
	[SerializeField]
	SpriteText midBtnText_ = null;
	[SerializeField]
	UIButton rightBtn_ = null;
	[SerializeField]
	SpriteText rightBtnText_ = null;
	[SerializeField]
	UIButton leftArrow_ = null;
	[SerializeField]
	UIButton rightArrow_ = null;

	[SerializeField]
	TextMesh bottom_userName_ = null;
	[SerializeField]
	SpriteText bottom_lastTime_ = null;
	[SerializeField]
	SpriteText bottom_lastTimeDesc_ = null;
	[SerializeField]
	SpriteText bottom_destroyRatio_ = null;
	/// <summary>
	/// Defence-result medals; the first StarCount of them are switched on, e.g. StarCount 2 turns
	/// on indexes 0 and 1.
	/// </summary>
	[SerializeField]
	GameObject[] bottom_medal_ = null;

	[SerializeField]
	SpriteText enemyManaNum_ = null;
	[SerializeField]
	SpriteText enemyGoldNum_ = null;
	[SerializeField]
	SpriteText enemyGranNum_ = null;
	[SerializeField]
	SpriteText enemyAttackDesc_ = null;

	[SerializeField]
	SpriteText memberAttack1Desc_ = null;
	[SerializeField]
	SpriteText memberAttack2Desc_ = null;
	[SerializeField]
	TextMesh memberAttack1Name_ = null;
	[SerializeField]
	TextMesh memberAttack2Name_ = null;
	[SerializeField]
	GameObject[] memberAttack1Medal_ = null;
	[SerializeField]
	GameObject[] memberAttack2Medal_ = null;
	[SerializeField]
	SpriteText memberAttack1destroy_ = null;
	[SerializeField]
	SpriteText memberAttack2destroy_ = null;
	[SerializeField]
	SpriteText memberAttack1Result_ = null;
	[SerializeField]
	SpriteText memberAttack2Result_ = null;
	/// <summary>
	/// Result area: its parent is hidden only in the stand-by phase, and the object itself is
	/// hidden when the member has no defence battle.
	/// </summary>
	[SerializeField]
	GameObject maxResult_ = null;
	[SerializeField]
	SpriteText noBattleDesc_ = null;

	[SerializeField]
	SpriteText enemyLvText_ = null;
	[SerializeField]
	SpriteText enemyLvNum_ = null;
	[SerializeField]
	SpriteText enemyCrownText_ = null;
	[SerializeField]
	SpriteText enemyCrownNum_ = null;

	[SerializeField]
	SpriteText enemyBottomDesc_ = null;
	[SerializeField]
	SpriteText memberBottomDesc_ = null;

	[SerializeField]
	GuildBattleTopShip ship_ = null;
	[SerializeField]
	UIButton bgTap_ = null;
	[SerializeField]
	UIButton reinFromGuildForceOff_ = null;
	[SerializeField]
	SpriteText reinFromGuildForceOffText_ = null;

	[SerializeField]
	SpriteText memberNoGuildRentDesc_ = null;

	[SerializeField]
	UIButton bg_;

	[SerializeField]
	GameObject friendAndMyMask_;
	[SerializeField]
	SpriteText cantSettingText_;
	#endregion
	#region 定数
	/// <summary>
	/// Keys read from the hash passed to onStart; each one is optional.
	/// </summary>
	public static readonly string memberIndex     = "guildBattleMemberIndex";
	public static readonly string mapChangeAction = "guildBattleTopMapChange";
	public static readonly string isOwnGuildText = "isOwn";
	public static readonly string updateApi      = "updateApi";
	public static readonly string guildBattleIdKey = "guildBattleId";
	
	/// <summary>
	/// Answer values written under answerKey_g, together with the user id under userId_l, into the
	/// hash handed to onBackButton and then to onDelete.
	/// </summary>
	public const string scout_l = "scout";
	public const string popGuildMonster_l = "popGuildMonster";
	public const string popFriendMonster_l = "popFriendMonster";
	public const string popDefenseMonster_l = "popDefenseMonster";
	public const string replay_l = "replay";
	public const string liveView_l = "liveView";
	public const string attack_l = "attack";
	public const string goHome_l = "gohome";
	public const string userId_l = "userId";
	public const string answerKey_g = "answer";

	/// <summary>
	/// Length in seconds of the scale-in and scale-out animation in windowScale.
	/// </summary>
	const float scaleTime_ = 0.1f;
	#endregion
	#region プライベートメンバー
	/// <summary>
	/// Position in the MemberSortList of the side being shown; paging moves it and wraps at both
	/// ends.
	/// </summary>
	int nowUserIndex;
	/// <summary>
	/// Set by updatePanel from the shown member and sent with every answer hash.
	/// </summary>
	int nowUserId;
	/// <summary>
	/// Called by pageLeftOrRight after each page turn with the new index, true and this game
	/// object; it is invoked without a null check, so paging expects it to have been supplied.
	/// </summary>
	System.Action<int, bool, GameObject> mapTapCallBack_;

	/// <summary>
	/// The hash exactly as received by onStart.
	/// </summary>
	public Hashtable originalHash;

	Hashtable nowUserhash;
	public const string condition = "guildBattle_type";
	GuildBattleDataHolder dataHolder_;
	SoundPlayer soundPlayer_;
	/// <summary>
	/// Chooses which guild's member list, ship numbering and panel variant are used.
	/// </summary>
	bool isOwnGuildShip;

	/// <summary>
	/// One of the four condition constants, chosen in updatePanel for normal (non-tournament-watch)
	/// mode.
	/// </summary>
	int panelType;
	// 出撃上限バトル用のデッキ編成ウィンドウ
	AnimaLegendConfirmWindow animaDeckWindow_;
	// 出撃上限バトルでの出撃を許可するとき、他のツアーに出撃しているかをサーバーに確認するため、対戦するギルドIDが必要
	int guildBattleId = -1;
	#endregion

	// Use this for initialization
	void Start()
	{
		// Localised labels that never change with the shown member are filled once here rather
		// than in updatePanel.
		var test = Singleton<MessageTableAccessor>.Instance;
		enemyCrownText_.Text            = test.getMessage("SystemMsg_TrophyNum");
		enemyLvText_.Text               = test.getMessage("SystemMsg_Level");
		enemyBottomDesc_.Text           = test.getMessage("GuildBattleMsg_AssistantInfo3");
		memberNoGuildRentDesc_.Text     = test.getMessage("GuildBattleMsg_NotAssistant");
		bottom_lastTimeDesc_.Text       = test.getMessage("GuildBattleMsg_AttackTime");
		memberAttack1Desc_.Text         = test.getMessage("GuildBattleMsg_Attack1");
		memberAttack2Desc_.Text         = test.getMessage("GuildBattleMsg_Attack2");
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		enemyAttackDesc_.Text           = test.getMessage("GuildBattleMsg_MostAttacked");
		// The returned id is kept so destory can remove this back-key action before the window
		// goes away.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBackFromBackKey);
		// Shrinks these two descriptions when the language is Spanish, to 0.55 and 0.5 of their
		// scale.
		memberNoGuildRentDesc_.transform.localScale = localizeTextScale.Instance.getScale(new localizeTextScale.LangScale[] { new localizeTextScale.LangScale("es".ToString(), 0.55f) }, memberNoGuildRentDesc_.transform);
		memberBottomDesc_.transform.localScale = localizeTextScale.Instance.getScale(new localizeTextScale.LangScale[] { new localizeTextScale.LangScale("es".ToString(), 0.5f) }, memberBottomDesc_.transform);
			
	}
	/// <summary>
	/// 偵察
	/// </summary>
	void returnScoutHash()
	{
		// Sends the scout answer for the current member and closes the window.
		soundPlayer_.sePlay("nt_sys_000");
		var replay = new Hashtable();
		replay.Add(answerKey_g, scout_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	/// <summary>
	/// 再生
	/// </summary>
	void returnReplayHash()
	{
		soundPlayer_.sePlay("nt_sys_000");
		var replay = new Hashtable();
		replay.Add(answerKey_g, replay_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	void confirmPopGuildRentalMonster()
	{
		var act = Singleton<MessageTableAccessor>.Instance;
		string title = act.getMessage("WindowMsg_395_Title");
		string body = act.getMessage("WindowMsg_395_Body");
		soundPlayer_.sePlay("nt_sys_000");

		// Only a yes result sends the answer; a no leaves this window open and unchanged.
		commonWindow.pushYesNoWindow(title, body, null, (Hashtable hash) =>
		{
			// OKなら召喚
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				returnPopGuildRentalMonsterHash();
			}
		});
	}
	/// <summary>
	/// Plays no sound because confirmPopGuildRentalMonster already played it before the dialog.
	/// </summary>
	void returnPopGuildRentalMonsterHash()
	{
		// スカウトボタン
		var replay = new Hashtable();
		replay.Add(answerKey_g, popGuildMonster_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}

	/// <summary>
	/// Same confirmation flow as confirmPopGuildRentalMonster, but its yes result sends the
	/// friend-rental answer.
	/// </summary>
	void confirmPopFriendRentalMonster()
	{
		var act = Singleton<MessageTableAccessor>.Instance;
		string title = act.getMessage("WindowMsg_395_Title");
		string body = act.getMessage("WindowMsg_395_Body");
		soundPlayer_.sePlay("nt_sys_000");

		commonWindow.pushYesNoWindow(title, body, null, (Hashtable hash) =>
		{
			// OKなら召喚
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				returnPopFriendRentalMonsterHash();
			}
		});
	}
	void returnPopFriendRentalMonsterHash()
	{
		// スカウトボタン
		var replay = new Hashtable();
		replay.Add(answerKey_g, popFriendMonster_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	/// <summary>
	/// オウンに飛ぶ
	/// </summary>
	void returnGotoMyTownHash()
	{
		soundPlayer_.sePlay("nt_sys_000");
		var replay = new Hashtable();
		replay.Add(answerKey_g, scout_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	/// <summary>
	/// 生放送に飛ぶ
	/// </summary>
	void returnLiveViewHash()
	{
		soundPlayer_.sePlay("nt_sys_000");
		var replay = new Hashtable();
		replay.Add(answerKey_g, liveView_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	/// <summary>
	/// 攻撃へ飛ぶ
	/// </summary>
	void returnAttackHash()
	{
		// onBackButton treats this answer specially and runs a deck check before closing.
		soundPlayer_.sePlay("nt_sys_000");
		var replay = new Hashtable();
		replay.Add(answerKey_g, attack_l);
		replay.Add(userId_l, nowUserId);
		onBackButton(replay);
	}
	public static GameObject createPrefab()
	{
		// Loads the window prefab from the global asset bundle; the caller instantiates it.
		return SceneResources.load<GameObject>("globalAssets.unity3d", "guildBattleTopMiniWindow");
	}

	protected override IEnumerator onStart(Hashtable hash)
	{
		// Fixed position of the window in its parent's space.
		transform.localPosition = new Vector3(180,60,650);
		dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
		originalHash = hash;
		var dataHash = new HashAccessor(hash);
		// A missing key keeps the field's default: index 0, no map callback, enemy side, battle id
		// -1.
		if (dataHash.hasKey(memberIndex)) {
			nowUserIndex = dataHash.getInt(memberIndex);
		}
		if (dataHash.hasKey(mapChangeAction)) {
			// The stored value must be an Action<int, bool, GameObject>, or the cast throws
			// InvalidCastException.
			mapTapCallBack_ = (System.Action<int, bool, GameObject>)dataHash.Hashtable[mapChangeAction];
		}
		if (dataHash.hasKey(isOwnGuildText)) {
			isOwnGuildShip = dataHash.getBool(isOwnGuildText);
		}
		
		// ギルド戦ツアーの出撃上限でのバトル用のパラメータ
		if (dataHash.hasKey(guildBattleIdKey)) {
			guildBattleId = dataHash.getInt(guildBattleIdKey);
		}
		// Arrows pass the current side so the paging direction can be reversed for enemy ships.
		HudUtil.setButtonDelegate(leftArrow_, "nt_sys_000", () => pageLeftOrRight(isOwnGuildShip, true));
		HudUtil.setButtonDelegate(rightArrow_, "nt_sys_000", () => pageLeftOrRight(isOwnGuildShip, false));
		HudUtil.setButtonDelegate(exit_, "nt_sys_001", () => onBackButton(null));
		HudUtil.setButtonDelegate(maskColorObj_, "nt_sys_001", () => onBackButton(null));
		// Swipe paging on release, ignored while UI input is blocked. Dragging left pages right
		// and dragging right pages left, for example origin x 300 and release x 200 give -100 and
		// page right; a zero horizontal delta does nothing.
		bgTap_.SetInputDelegate((ref POINTER_INFO ptr) => {
			Vector3 swipe = Vector3.zero;
			if (
				ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE &&
				!UIManager.instance.blockInput
			) {
				swipe = (ptr.devicePos - ptr.origPos);
				if (swipe.x < 0) {
					pageLeftOrRight(isOwnGuildShip, false);
				}
				if (swipe.x > 0) {
					pageLeftOrRight(isOwnGuildShip, true);
				}
			}

		});
		cantSettingText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_FriendRentalWin05");
		// The panel is filled before the scale-in so its content is visible while it grows from 0
		// to 1.
		updatePanel();
		yield return StartCoroutine(windowScale(0, 1));
	}

	/// <summary>
	/// Rebuilds the whole panel for nowUserIndex; it is rerun on every page turn and by the status
	/// views' change callbacks, so it must reset everything a previous call may have set.
	/// </summary>
	private void updatePanel()
	{
		bool isSelf = false;
		noBattleDesc_.Text = string.Empty;
		var mag = Singleton<MessageTableAccessor>.Instance;
		Mode mode = Mode.Normal;
		TounamentWatchState state = TounamentWatchState.None;

		var guildMain = Singleton<GuildBattleMain>.Instance;
		// In tournament watch mode the battle state maps to a watch state: StandBy to Ready,
		// Battle to Battle, WaitJudge and Result to Result, anything else to None.
		if (guildMain.IsTournament() && Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle.IsWatchingMode())
		{ 
			mode = Mode.TounamentWatch;
			switch (guildMain.State)
			{
				case (int)GuildBattleDataHolder.BattleState.StandBy:
					state = TounamentWatchState.Ready;
					break;
				case (int)GuildBattleDataHolder.BattleState.Battle:
					state = TounamentWatchState.Battle;
					break;
				case (int)GuildBattleDataHolder.BattleState.WaitJudge:
					state = TounamentWatchState.Result;
					break;
				case (int)GuildBattleDataHolder.BattleState.Result:
					state = TounamentWatchState.Result;
					break;
				default:
					state = TounamentWatchState.None;
					break;
			}
		}
		else
		{
			// Stand-by gives the ready panels with the result area hidden; any other state gives
			// the battle panels.
			if (guildMain.State == (int)GuildBattleDataHolder.BattleState.StandBy)
			{
				maxResult_.transform.parent.gameObject.SetActive(false);
				if (isOwnGuildShip)
				{
					panelType = GuildBattleTopMiniWindow.Member_Ready;
				}
				else
				{
					panelType = GuildBattleTopMiniWindow.Enemy_Ready;
				}

			}
			else
			{
				maxResult_.transform.parent.gameObject.SetActive(true);
				if (isOwnGuildShip)
				{
					panelType = GuildBattleTopMiniWindow.Member_Battle;
				}
				else
				{
					panelType = GuildBattleTopMiniWindow.Enemy_Battle;
				}
			}
			// A battle id other than -1 on GuildBattleTopMain forces the battle panels even during
			// stand-by, overriding the choice above.
			if (GuildBattleTopMain.guildBattleId != -1)
			{
				maxResult_.transform.parent.gameObject.SetActive(true);
				if (isOwnGuildShip)
				{
					panelType = GuildBattleTopMiniWindow.Member_Battle;
				}
				else
				{
					panelType = GuildBattleTopMiniWindow.Enemy_Battle;
				}

			}
		}

		// Own ships use the index as is; enemy ships count from the other end, e.g. with shipCnt
		// 10 and index 2 the enemy ship index is 10 - 2 - 1 = 7.
		if (isOwnGuildShip)
		{
			ship_.MemberGuildShipIndex = nowUserIndex;
		}
		else
		{
			ship_.MemberGuildShipIndex = GuildBattleTopMain.shipCnt - nowUserIndex - 1;
		}
		ship_.init(isOwnGuildShip);
		// Reset of state earlier runs may have changed: buttons re-enabled, result shown,
		// force-off button hidden, medals off, attack texts and size cleared.
		midBtn_.controlIsEnabled = true;
		leftBtn_.controlIsEnabled = true;
		rightBtn_.controlIsEnabled = true;
		maxResult_.gameObject.SetActive(true);
		reinFromGuildForceOff_.gameObject.SetActive(false);
		for (int i = 0; i < memberAttack1Medal_.Length; i++)
		{
			memberAttack1Medal_[i].SetActive(false);
		}
		for (int i = 0; i < memberAttack2Medal_.Length; i++)
		{
			memberAttack2Medal_[i].SetActive(false);
		}
		for (int i = 0; i < bottom_medal_.Length; i++)
		{
			bottom_medal_[i].SetActive(false);
		}
		memberAttack1destroy_.Text = string.Empty;
		memberAttack1Result_.Text = string.Empty;
		memberAttack1Name_.text = string.Empty;
		memberAttack2destroy_.Text = string.Empty;
		memberAttack2Result_.Text = string.Empty;
		memberAttack2Name_.text = string.Empty;
		memberBottomDesc_.Text = string.Empty;
		bg_.SetSize((float)524, (float)260);
		friendReforcementMonsterStatus_.gameObject.SetActive(false);
		defenseMonsterStatus_.gameObject.SetActive(false);
		var buttonType = ButtonType.none;
		// Supporter slots 0, 1 and 2 are read as the guild, friend and defence supporters, and a
		// null slot means none; these use the own guild's list at nowUserIndex.
		var haveGuildSummon = (dataHolder_.OwnGuild.MemberSortList[nowUserIndex].SupporterList[0] != null) ? true : false;
		var haveFriendSummon = (dataHolder_.OwnGuild.MemberSortList[nowUserIndex].SupporterList[1] != null) ? true : false;
		var haveDefenseSummon = (dataHolder_.OwnGuild.MemberSortList[nowUserIndex].SupporterList[2] != null) ? true : false;
		GuildMemberInfo guildMemberData = null;

		if (isOwnGuildShip)
		{
			guildMemberData = dataHolder_.OwnGuild.MemberSortList[nowUserIndex];
		}
		else
		{
			guildMemberData = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
		}

		var memberName = guildMemberData.Name;
		int userId = guildMemberData.UserId;
		nowUserId = guildMemberData.UserId;
		// Title is the 1-based position and name, e.g. index 2 gives "3.Name".
		titleText_.text = (nowUserIndex + 1) + "." + memberName;
		// The own user id is stored as a string; int.Parse throws if it is not numeric.
		var ownId = int.Parse(UserDataHolder.Own.Status.UserId);
		if (userId == ownId) {
			isSelf = true;
		}

		// Watch mode returns here, so the panel-type branches, the layout call and the IsOwn and
		// IsLog checks below are skipped; setTournamentWatchMode does its own layout.
		if (mode == Mode.TounamentWatch)
		{
			setTournamentWatchMode(state);
			return;
		}


		// Only deactivates panels; nothing in this method activates the one matching panelType.
		for (int i = 0; i < difConditionPanel_.Length; i++) {
			if (i != panelType ) {
				difConditionPanel_[i].SetActive(false);
			}
		}

		// 出撃準備フェーズ
		if (panelType == GuildBattleTopMiniWindow.Member_Ready)
		{
			// The own-guild ready panel is taller, shows all three status views, and uses the down
			// layout that moves the middle button to y -172.
			bg_.SetSize((float)524, (float)346);
			friendReforcementMonsterStatus_.gameObject.SetActive(true);
			defenseMonsterStatus_.gameObject.SetActive(true);
			buttonType = ButtonType.down;
			// Each status view gets updatePanel as its change callback so the panel redraws; only
			// the friend view also gets a pop confirmation.
			guildReforcementMonsterStatus_.setup(haveGuildSummon, nowUserIndex, ()=>updatePanel(), null, SummonMonsterItemStatusViewGuidBattle.rentalType.Guild);
			friendReforcementMonsterStatus_.setup(haveFriendSummon, nowUserIndex, () => updatePanel(), confirmPopFriendRentalMonster, SummonMonsterItemStatusViewGuidBattle.rentalType.Friend);
			defenseMonsterStatus_.setup(haveDefenseSummon, nowUserIndex, () => updatePanel(), null, SummonMonsterItemStatusViewGuidBattle.rentalType.Defense);
			// For the player's own ship, an existing guild supporter adds the force-off button,
			// which confirms a guild-rental pop, and the middle button sends the hash built by
			// returnGotoMyTownHash.
			if (isSelf)
			{
				// 自分は守備貸し出し
				if (haveGuildSummon)
				{
					midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
					reinFromGuildForceOff_.gameObject.SetActive(true);
					reinFromGuildForceOffText_.Text = mag.getMessage("GuildBattleMsg_Btn_ReinforceOFF");
					HudUtil.setButtonDelegate(reinFromGuildForceOff_, null, () => confirmPopGuildRentalMonster(), false);
					HudUtil.setButtonDelegate(midBtn_, null, () => returnGotoMyTownHash(), false);
					guildReforcementMonsterStatus_.hide(true);
				}
				else
				{
					memberBottomDesc_.Text = mag.getMessage("GuildBattleMsg_AssistantInfo1");
					midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
					HudUtil.setButtonDelegate(midBtn_, null, () => returnScoutHash(), false);
					guildReforcementMonsterStatus_.hide(false);
				}
				// Each view's hide receives whether that supporter slot is filled.
				if (haveFriendSummon)
				{
					friendReforcementMonsterStatus_.hide(true);
				}
				else
				{
					friendReforcementMonsterStatus_.hide(false);
				}

				if (haveDefenseSummon)
				{
					defenseMonsterStatus_.hide(true);
				}
				else
				{
					defenseMonsterStatus_.hide(false);
				}
				// The friend and self mask is hidden on the player's own ship and shown on other
				// members' ships.
				friendAndMyMask_.SetActive(false);
			}
			else
			{
				// 他人は守備を貸し出し
				midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
				if (haveGuildSummon) // レディで、ギルドから提供あるとき
				{
					HudUtil.setButtonDelegate(midBtn_, null, () => returnScoutHash(), false);
					guildReforcementMonsterStatus_.hide(true);
				}
				else
				{
					memberBottomDesc_.Text = mag.getMessage("GuildBattleMsg_AssistantInfo2");
					HudUtil.setButtonDelegate(midBtn_, null, () => returnScoutHash(), false);
					guildReforcementMonsterStatus_.hide(false);
				}
				if (haveFriendSummon)
				{
					friendReforcementMonsterStatus_.hide(true);
				}
				else
				{
					friendReforcementMonsterStatus_.hide(false);
				}
				if (haveDefenseSummon)
				{
					defenseMonsterStatus_.hide(true);
				}
				else
				{
					defenseMonsterStatus_.hide(false);
				}
				friendAndMyMask_.SetActive(true);
			}
		}
		// 対人戦敵準備フェーズ
		else if (panelType == GuildBattleTopMiniWindow.Enemy_Ready)
		{
			// Enemy ready panel: one visit button plus the member's level and trophy count.
			midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_Visit");
			buttonType = ButtonType.one;
			HudUtil.setButtonDelegate(midBtn_, null, () => returnScoutHash(), false);
			var member = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
			enemyLvNum_.Text    = StringUtil.ToSeparatorString(member.Level);
			enemyCrownNum_.Text = StringUtil.ToSeparatorString(member.Trophy);
			
		}
		// 調査バトル自分
		else if (panelType == GuildBattleTopMiniWindow.Member_Battle)
		{
			leftBtnText_.Text   = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
			midBtnText_.Text    = mag.getMessage("GuildBattleMsg_Btn_Replay");
			buttonType = ButtonType.two;
			// Buttons are wired only when loadMemberData finds a member at nowUserIndex. The
			// middle button prefers the live view when the member has a live room id and the
			// battle is running, then a replay if one exists, else it is disabled.
			if(loadMemberData())
			{
				var member = dataHolder_.OwnGuild.MemberSortList[nowUserIndex];
				HudUtil.setButtonDelegate(leftBtn_, null, () => returnScoutHash(), false);
				if (!string.IsNullOrEmpty(member.LiveViewRoomId) && GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle)
				{
					midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_LiveReplay");
					HudUtil.setButtonDelegate(midBtn_, null, () => returnLiveViewHash(), false);
				}
				else if (member.DefBattleInfo.IsReplay)
				{
					HudUtil.setButtonDelegate(midBtn_, null, () => returnReplayHash(), false);
				}
				else
				{
					midBtn_.controlIsEnabled = false;
				}
			}
		}
		// 調査バトル相手
		else if (panelType == GuildBattleTopMiniWindow.Enemy_Battle)
		{
			// Enemy battle panel: visit, replay and attack buttons, wired only when loadEnemyData
			// finds the member.
			buttonType         = ButtonType.three;
			leftBtnText_.Text  = mag.getMessage("GuildBattleMsg_Btn_Visit");
			midBtnText_.Text   = mag.getMessage("GuildBattleMsg_Btn_Replay");
			rightBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_Attack");
			if (loadEnemyData())
			{

				var member = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
				HudUtil.setButtonDelegate(rightBtn_, null, () => returnAttackHash(), false);
				// Attack is disabled once the player's attack count reaches 2, and also below
				// while the target has a live battle running.
				if (dataHolder_.OwnGuild.SelfMemberInfo != null && dataHolder_.OwnGuild.SelfMemberInfo.AtkCnt == 2)
				{
					rightBtn_.controlIsEnabled = false;
				}
				if (!string.IsNullOrEmpty(member.LiveViewRoomId) && GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle)
				{
					midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_LiveReplay");
					HudUtil.setButtonDelegate(midBtn_, null, () => returnLiveViewHash(), false);
					rightBtn_.controlIsEnabled = false;
				}
				else if (member.DefBattleInfo.IsReplay)
				{
					HudUtil.setButtonDelegate(midBtn_, null, () => returnReplayHash(), false);
				}
				else
				{
					midBtn_.controlIsEnabled = false;
				}
				HudUtil.setButtonDelegate(leftBtn_, null, () => returnScoutHash(), false);
			}
		}
		// Layout runs after the branches so it can use the buttonType they chose.
		setButtonLayout(buttonType);
		// When the own guild's IsOwn is false, attack is disabled and a notice is shown; log
		// viewing disables the left and right buttons.
		if (!dataHolder_.OwnGuild.IsOwn) {
			NotJoinGuildBattleInGuild();
		}
		if (dataHolder_.IsLog) {
			rightBtn_.controlIsEnabled = false;
			leftBtn_.controlIsEnabled = false;
		}
	}

	private void setButtonLayout(ButtonType type)
	{
		// Positions are reset on every call because several cases shift them from this base.
		leftBtn_.transform.localPosition = new Vector3(-160, -90, -4);
		rightBtn_.transform.localPosition = new Vector3(160, -90, -4);
		midBtn_.transform.localPosition = new Vector3(0, -90, -4);
		switch (type)
		{
			// 調査バトル相手結果なし
			case ButtonType.one:
				midBtn_.gameObject.SetActive(true);
				leftBtn_.gameObject.SetActive(false);
				rightBtn_.gameObject.SetActive(false);
				break;
			// 調査バトル自分結果なし
			case ButtonType.two:
				leftBtn_.gameObject.SetActive(true);
				midBtn_.gameObject.SetActive(true);
				rightBtn_.gameObject.SetActive(false);
				var pos = midBtn_.transform.localPosition;
				pos.x = 100;
				midBtn_.transform.localPosition = pos;

				var leftpos = leftBtn_.transform.localPosition;
				leftpos.x = -100;
				leftBtn_.transform.localPosition = leftpos;
				break;
			// 調査バトル相手
			case ButtonType.three:
				leftBtn_.gameObject.SetActive(true);
				midBtn_.gameObject.SetActive(true);
				rightBtn_.gameObject.SetActive(true);
				break;
			// Middle button alone, raised from y -90 to y 10.
			case ButtonType.upperOne:
				leftBtn_.gameObject.SetActive(false);
				midBtn_.gameObject.SetActive(true);
				rightBtn_.gameObject.SetActive(false);
				midBtn_.transform.localPosition += Vector3.up * 100f;
				break;
			case ButtonType.none:
				leftBtn_.gameObject.SetActive(false);
				midBtn_.gameObject.SetActive(false);
				rightBtn_.gameObject.SetActive(false);
				break;
			case ButtonType.down:
				midBtn_.gameObject.SetActive(true);
				leftBtn_.gameObject.SetActive(false);
				rightBtn_.gameObject.SetActive(false);
				midBtn_.transform.localPosition = new Vector3(0, -172, -4);
				break;
			default:
				break;
		}

	}

	/// <summary>
	/// Fills the enemy member's defence and attack results for tournament watch mode. It returns
	/// false only when nowUserIndex is out of range or the entry is null. Attack names start as
	/// "---", and an empty attack name returns true at once, leaving that attack and any later one
	/// with placeholders.
	/// </summary>
	private bool loadEnemyDataForTournament()
	{
		var mag = Singleton<MessageTableAccessor>.Instance;
		memberAttack1Name_.text = "---";
		memberAttack2Name_.text = "---";

		GuildMemberInfo member = null;
		// 自分のギルドにターゲットの画面で動いてるとき
		if ((dataHolder_.EnemyGuild.MemberSortList.Count > nowUserIndex) && dataHolder_.EnemyGuild.MemberSortList[nowUserIndex] != null)
		{
			member = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
			//
			// 守備
			//
			if (member.DefBattleInfo.UserId != 0)
			{
				// The defender's name is looked up among the own guild's members by the defender
				// user id.
				bottom_userName_.text = dataHolder_.OwnGuild.MemberInfoDict[member.DefBattleInfo.UserId].Name;

				// A value of -1 means the field has no data, so that widget is left as reset.
				if (member.DefBattleInfo.StarCount != -1)
				{
					for (int i = 0; i < bottom_medal_.Length; i++)
					{
						if (i < member.DefBattleInfo.StarCount)
						{
							bottom_medal_[i].SetActive(true);
						}
					}
				}
				if (member.DefBattleInfo.DestroyRatio != -1)
				{
					bottom_destroyRatio_.Text = member.DefBattleInfo.DestroyRatio.ToString();
				}
				if (member.DefBattleInfo.StartAt != -1)
				{
					// Elapsed time is server seconds minus the battle start, e.g. 7200 - 3600 =
					// 3600 seconds formatted as time ago.
					bottom_lastTime_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_timeBefore"),
						TimeFormatter.Instance.formatTimeSpan_D_to_S(ServiceLocator<ClockTimer>.Instance.ServerSec - member.DefBattleInfo.StartAt));
				}
			}
			else
			{
				maxResult_.SetActive(false);
				noBattleDesc_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_Empty_Battle");
			}

			if (member.AtkBattleInfo1.Name != string.Empty)
			{
				memberAttack1Name_.text = member.AtkBattleInfo1.Name;
			}
			else
			{
				// ログ見せにいくギルド大会では攻撃時1は打たれてない場合があるので
				return true;
			}
			if (member.AtkBattleInfo1.DestroyRatio != -1)
			{
				memberAttack1destroy_.Text = StringUtil.format(mag.getMessage("SystemMsg_DestructionRatio"), member.AtkBattleInfo1.DestroyRatio);
			}
			if (member.AtkBattleInfo1.StarCount != -1)
			{
				for (int i = 0; i < memberAttack1Medal_.Length; i++)
				{
					if (i < member.AtkBattleInfo1.StarCount)
					{
						memberAttack1Medal_[i].SetActive(true);
					}
				}
				// Any star gives the win text; zero stars give the lose text.
				if (member.AtkBattleInfo1.StarCount > 0)
				{
					memberAttack1Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultWin");
				}
				else
				{
					memberAttack1Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultLose");
				}
			}
			if (member.AtkBattleInfo2.Name != string.Empty)
			{
				memberAttack2Name_.text = member.AtkBattleInfo2.Name;
			}
			else
			{
				return true;
			}
			if (member.AtkBattleInfo2.DestroyRatio != -1)
			{
				memberAttack2destroy_.Text = StringUtil.format(mag.getMessage("SystemMsg_DestructionRatio"), member.AtkBattleInfo2.DestroyRatio);
			}
			if (member.AtkBattleInfo2.StarCount != -1)
			{
				for (int i = 0; i < memberAttack2Medal_.Length; i++)
				{
					if (i < member.AtkBattleInfo2.StarCount)
					{
						memberAttack2Medal_[i].SetActive(true);
					}
				}
				if (member.AtkBattleInfo2.StarCount > 0)
				{
					memberAttack2Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultWin");
				}
				else
				{
					memberAttack2Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultLose");
				}
			}
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Fills rewards and defence result for an enemy member in the normal battle panel, returning
	/// false when nowUserIndex is out of range or the entry is null.
	/// </summary>
	private bool loadEnemyData()
	{
		var mag = Singleton<MessageTableAccessor>.Instance;

		GuildMemberInfo member = null;
		// 自分のギルドにターゲットの画面で動いてるとき
		bool isSaveGran = UserDataHolder.Own.Status.isSaveGran();
		// Without gran the gran box is hidden and mana and gold move to x -100 and x 100.
		if (!isSaveGran) {
			enemyGranNum_.transform.parent.gameObject.SetActive(false);
			enemyGoldNum_.transform.parent.transform.localPosition = new Vector3(100, 16, -1);
			enemyManaNum_.transform.parent.transform.localPosition = new Vector3(-100, 16, -1);
		}
		if ((dataHolder_.EnemyGuild.MemberSortList.Count > nowUserIndex) && dataHolder_.EnemyGuild.MemberSortList[nowUserIndex] != null)
		{
			member = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
			enemyManaNum_.Text = StringUtil.ToSeparatorString(member.RewardMana);
			enemyGoldNum_.Text = StringUtil.ToSeparatorString(member.RewardGold);
			// With gran the boxes end at mana x -150 and gold x 0, and the gran box is shown.
			if (isSaveGran) {
				enemyGranNum_.Text = StringUtil.ToSeparatorString(member.RewardGran);
				enemyGranNum_.transform.parent.gameObject.SetActive(true);
				enemyGoldNum_.transform.parent.transform.localPosition = new Vector3(150, 16, -1);
				enemyGoldNum_.transform.parent.transform.localPosition = new Vector3(0, 16, -1);
				enemyManaNum_.transform.parent.transform.localPosition = new Vector3(-150, 16, -1);
			}
			// With no defence battle this returns true right away, so medals, destroy ratio and
			// time are not filled.
			if (member.DefBattleInfo.UserId != 0)
			{
				// The defender comes from the own guild, so the name is looked up in the own
				// guild's member table.
				bottom_userName_.text = dataHolder_.OwnGuild.MemberInfoDict[member.DefBattleInfo.UserId].Name;
			}
			else
			{
				maxResult_.SetActive(false);
				noBattleDesc_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_Empty_Battle");
				return true;
			}
			if (member.DefBattleInfo.DestroyRatio != -1)
			{
				bottom_destroyRatio_.Text = member.DefBattleInfo.DestroyRatio.ToString();
			}
			if (member.DefBattleInfo.StarCount != -1)
			{
				for (int i = 0; i < bottom_medal_.Length; i++)
				{
					if (i < member.DefBattleInfo.StarCount)
					{
						bottom_medal_[i].SetActive(true);
					}
				}
			}
			if (member.DefBattleInfo.StartAt != -1)
			{
				bottom_lastTime_.Text = StringUtil.format(mag.getMessage("GuildBattleMsg_timeBefore"),
					TimeFormatter.Instance.formatTimeSpan_D_to_S(ServiceLocator<ClockTimer>.Instance.ServerSec - member.DefBattleInfo.StartAt));
			}
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same filling as loadEnemyDataForTournament but for an own-guild member, with the defender's
	/// name looked up among the enemy guild's members; it returns false only when the index is out
	/// of range or the entry is null.
	/// </summary>
	private bool loadMemberData()
	{
		var mag = Singleton<MessageTableAccessor>.Instance;
		memberAttack1Name_.text = "---";
		memberAttack2Name_.text = "---";

		GuildMemberInfo member = null;
		// 自分のギルドにターゲットの画面で動いてるとき
		if ((dataHolder_.OwnGuild.MemberSortList.Count > nowUserIndex) && dataHolder_.OwnGuild.MemberSortList[nowUserIndex] != null)
		{
			member = dataHolder_.OwnGuild.MemberSortList[nowUserIndex];
			//
			// 守備
			//
			if (member.DefBattleInfo.UserId != 0)
			{
				bottom_userName_.text = dataHolder_.EnemyGuild.MemberInfoDict[member.DefBattleInfo.UserId].Name;
				if (member.DefBattleInfo.StarCount != -1)
				{
					for (int i = 0; i < bottom_medal_.Length; i++)
					{
						if (i < member.DefBattleInfo.StarCount)
						{
							bottom_medal_[i].SetActive(true);
						}
					}
				}
				if (member.DefBattleInfo.DestroyRatio != -1)
				{
					bottom_destroyRatio_.Text = member.DefBattleInfo.DestroyRatio.ToString();
				}
				if (member.DefBattleInfo.StartAt != -1)
				{
					bottom_lastTime_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_timeBefore"),
						TimeFormatter.Instance.formatTimeSpan_D_to_S(ServiceLocator<ClockTimer>.Instance.ServerSec - member.DefBattleInfo.StartAt));
				}
			}
			else
			{
				maxResult_.SetActive(false);
				noBattleDesc_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_Empty_Battle");
			}

			// An empty first attack name returns true at once, leaving both attack rows as "---".
			if (member.AtkBattleInfo1.Name != string.Empty)
			{
				memberAttack1Name_.text = member.AtkBattleInfo1.Name;
			}
			else
			{
				// ログ見せにいくギルド大会では攻撃時1は打たれてない場合があるので
				return true;
			}
			if (member.AtkBattleInfo1.DestroyRatio != -1)
			{
				memberAttack1destroy_.Text = StringUtil.format(mag.getMessage("SystemMsg_DestructionRatio"), member.AtkBattleInfo1.DestroyRatio);
			}
			if (member.AtkBattleInfo1.StarCount != -1)
			{
				for (int i = 0; i < memberAttack1Medal_.Length; i++)
				{
					if (i < member.AtkBattleInfo1.StarCount)
					{
						memberAttack1Medal_[i].SetActive(true);
					}
				}
				if (member.AtkBattleInfo1.StarCount > 0)
				{
					memberAttack1Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultWin");
				}
				else
				{
					memberAttack1Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultLose");
				}
			}
			if (member.AtkBattleInfo2.Name != string.Empty)
			{
				memberAttack2Name_.text = member.AtkBattleInfo2.Name;
			}
			else
			{
				return true;
			}
			if (member.AtkBattleInfo2.DestroyRatio != -1)
			{
				memberAttack2destroy_.Text = StringUtil.format(mag.getMessage("SystemMsg_DestructionRatio"), member.AtkBattleInfo2.DestroyRatio);
			}
			if (member.AtkBattleInfo2.StarCount != -1)
			{
				for (int i = 0; i < memberAttack2Medal_.Length; i++)
				{
					if (i < member.AtkBattleInfo2.StarCount)
					{
						memberAttack2Medal_[i].SetActive(true);
					}
				}
				if (member.AtkBattleInfo2.StarCount > 0)
				{
					memberAttack2Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultWin");
				}
				else
				{
					memberAttack2Result_.Text = mag.getMessage("GuildBattleMsg_BattleResultLose");
				}
			}
		}
		else
		{
			return false;
		}
		return true;

	}

	void OnDestroy()
	{
	}

	#region 終了系
	/// <summary>
	/// Closes the window with the given answer hash, or with null for a plain close. The object is
	/// reactivated first because Unity cannot start coroutines on an inactive game object.
	/// </summary>
	public void onBackButton(Hashtable intoHash) {
		if (!gameObject.activeSelf) { gameObject.SetActive(true); }
		// Attack answers first run checkDeck with the OnlyZeroLegend state; its callback opens the
		// deck window, and only a response whose res is "attack" then closes this window with the
		// original hash, so other responses keep it open.
		if (intoHash != null && intoHash.ContainsKey(answerKey_g) && ((string)intoHash[answerKey_g]).CompareTo(attack_l) == 0)
		{
			// 出撃上限に達しているかを確認、未編成でしたらこのウィンドウ上でデッキ編成させる
			var defaultState = new List<GuildBattleMain.DeckUseState>(){GuildBattleMain.DeckUseState.OnlyZeroLegend};
			IEnumerator checkDeck = Singleton<GuildBattleMain>.Instance.checkDeck(()=>
			{
				var animaDeckPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "animaLegendConfirmWindow");
				var animaDeckWindow = GameObject.Instantiate(animaDeckPrefab) as GameObject;
				// The deck window is placed as a sibling of this window, in front of it at z 20 in
				// the parent's space.
				animaDeckWindow.transform.parent = gameObject.transform.parent;
				animaDeckWindow.transform.localPosition = new Vector3(0, 0, 20);
				animaDeckWindow.GetComponent<AnimaLegendConfirmWindow>().setup(guildBattleId, (response) =>
				{
					if (response != null && response.ContainsKey("res") && ((string)response["res"]).CompareTo("attack") == 0)
					{
						StartCoroutine(destory(intoHash));
					}
				});
				// Kept so close can shut the deck window along with this one.
				this.animaDeckWindow_ = animaDeckWindow.GetComponent<AnimaLegendConfirmWindow>();
			}, defaultState);
			StartCoroutine(checkDeck);
		}
		else
		{
			StartCoroutine(destory(intoHash));
		}
	}

	/// <summary>
	/// Returns false while a delete is already under way; otherwise closes any open deck window and
	/// then this one with a null answer.
	/// </summary>
	public bool close() {
		if (isDeleting) { return false; }
		if (null != animaDeckWindow_) {
			animaDeckWindow_.close();
			animaDeckWindow_ = null;
		}
		onBackButton(null);
		return true;
	}

	/// <summary>
	/// Deletes immediately and pops the HUD layout, without the scale-out animation or removing the
	/// back-key action.
	/// </summary>
	public void onExitButton() {
		soundPlayer_.sePlay("nt_sys_001");
		onDelete();
		HudMain.Instance.popLayout();
	}

	/// <summary>
	/// The back-key action is removed before the animation so the back key cannot trigger a second
	/// close, and the ship is hidden before the window shrinks to 0.
	/// </summary>
	IEnumerator destory(Hashtable intoHash)
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		ship_.gameObject.SetActive(false);
		yield return StartCoroutine(windowScale(1, 0));
		onDelete(intoHash);
		yield return null;
	}
	/// <summary>
	/// Animates the window's uniform scale from start to end while UI input is locked. The mask is
	/// detached from this transform during the animation so the shrinking does not resize it, then
	/// reattached. For example, at 0.05 seconds into a 0 to 1 run the scale is 0.5.
	/// </summary>
	IEnumerator windowScale(float start,float end)
	{
		UIManager.instance.LockInput();
		var maskParent = maskColorObj_.transform.parent;
		maskColorObj_.transform.parent = null;
		transform.localScale = start * Vector3.one;
		float time = 0f;
		while (time < scaleTime_) {
			time += Time.deltaTime;
			transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		// Sets the exact end value after the loop, whatever the last frame's time was.
		transform.localScale = end * Vector3.one;
		maskColorObj_.transform.parent = maskParent;
		UIManager.instance.UnlockInput();
	}
	#endregion
	/// <summary>
	/// Moves nowUserIndex one step with wrap-around, using the side's member count as the size.
	/// Enemy ships are numbered from the other end, so their directions are reversed: own left
	/// decrements, enemy left increments. For example, with 5 own members, left from 0 goes to 4.
	/// </summary>
	void pageLeftOrRight(bool isOwnGuild, bool isLeft)
	{
		int max = 0;
		if (isOwnGuild)
		{
			max = dataHolder_.OwnGuild.MemberInfoDict.Count;
		}
		else
		{
			max = dataHolder_.EnemyGuild.MemberInfoDict.Count;
		}
		if (isLeft)
		{
			// 左へ、味方のとき
			if (isOwnGuildShip)
			{ 
				nowUserIndex--;
				if (nowUserIndex < 0)
				{
					nowUserIndex = max - 1;
				}
			}
			else
			{ 
				nowUserIndex++;
				if (nowUserIndex == max)
				{
					nowUserIndex = 0;
				}
			}
		}
		else
		{ 
			// 右へ、味方のとき
			if (isOwnGuildShip)
			{
				nowUserIndex++;
				if (nowUserIndex == max)
				{
					nowUserIndex = 0;
				}
			}
			else
			{
				nowUserIndex--;
				if (nowUserIndex < 0)
				{
					nowUserIndex = max - 1;
				}
			}
		}
		// Redraws first, then tells the map which index is now shown.
		updatePanel();
		mapTapCallBack_.Invoke(nowUserIndex, true, gameObject);
	}

	/// <summary>
	/// Clears the ship's static tapped flag and hides the mask as the window closes.
	/// </summary>
	protected override IEnumerator onClose()
	{
		GuildBattleTopShip.tapped = false;
		maskColorObj_.gameObject.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Disables attack and shows the reinforce-failed message; used when the own guild's IsOwn is
	/// false and in tournament watch mode.
	/// </summary>
	private void NotJoinGuildBattleInGuild()
	{
		var mag = Singleton<MessageTableAccessor>.Instance;
		rightBtn_.controlIsEnabled = false;
		memberBottomDesc_.Text = mag.getMessage("GuildBattleMsg_ReinforceFail");
	}

	/// <summary>
	/// Builds the tournament watch panel. It keeps only the Member_Battle panel, disables attack,
	/// and fills the results through the loader for the shown side while ignoring its result. It
	/// then picks buttons by watch state: Ready gives one visit button, Battle or WaitJudge gives
	/// visit plus replay, and Result gives one replay button. The member is read at nowUserIndex
	/// without a range check.
	/// </summary>
	private void setTournamentWatchMode(TounamentWatchState tournamentWatchState)
	{

		//
		// ここから部員の情報
		//

		var mag = Singleton<MessageTableAccessor>.Instance;
		var buttonType = ButtonType.none;
		for (int i = 0; i < difConditionPanel_.Length; i++)
		{
			if (i != GuildBattleTopMiniWindow.Member_Battle)
			{
				difConditionPanel_[i].SetActive(false);
			}
		}
		NotJoinGuildBattleInGuild();

		GuildMemberInfo info = null;
		if (isOwnGuildShip)
		{
			loadMemberData();
			info = dataHolder_.OwnGuild.MemberSortList[nowUserIndex];
		}
		else
		{
			loadEnemyDataForTournament();
			info = dataHolder_.EnemyGuild.MemberSortList[nowUserIndex];
		}
		switch (tournamentWatchState)
		{
			// 自分のギルドにターゲットの画面で動いてるとき
			case TounamentWatchState.Ready:
				buttonType = ButtonType.one;
				midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
				HudUtil.setButtonDelegate(midBtn_, null, () => returnScoutHash(), false);
				break;
			case TounamentWatchState.Battle:
			case TounamentWatchState.WaitJudge:
				buttonType = ButtonType.two;
				leftBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_VisitMember");
				midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_Replay");
				HudUtil.setButtonDelegate(leftBtn_, null, () => returnScoutHash(), false);
				if (info.DefBattleInfo.IsReplay)
				{
					HudUtil.setButtonDelegate(midBtn_, null, () => returnReplayHash(), false);
				}
				else
				{
					midBtn_.controlIsEnabled = false;
				}
				break;
			case TounamentWatchState.Result:
				buttonType = ButtonType.one;
				midBtnText_.Text = mag.getMessage("GuildBattleMsg_Btn_Replay");
				if (info.DefBattleInfo.IsReplay)
				{
					HudUtil.setButtonDelegate(midBtn_, null, () => returnReplayHash(), false);
				}
				else
				{
					midBtn_.controlIsEnabled = false;
				}
				break;
			// None falls through with buttonType none, which hides all three buttons.
			default:
				break;
		}
		setButtonLayout(buttonType);
	}

	/// <summary>
	/// 端末のBACKキーが押されたとき
	/// </summary>
	private void toBackFromBackKey()
	{
		onBackButton(null);
	}
	#region
	/// <summary>
	/// Button arrangements handled by setButtonLayout; upperOne raises the lone middle button, and
	/// down lowers it to y -172.
	/// </summary>
	private enum ButtonType
	{
		one,  // 一つだけ
		two,  // 左右
		three, // 左中右
		upperOne,
		none,
		down
	}

	public enum Mode
	{
		Normal,
		TounamentWatch
	}

	/// <summary>
	/// Watch-mode button states chosen by updatePanel from the battle state.
	/// </summary>
	public enum TounamentWatchState
	{
		None,
		Ready,
		Battle,
		WaitJudge,
		Result
	}
	#endregion
}
