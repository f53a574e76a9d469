/*
 * Drives the guild battle top screen for both normal battles and tournaments. onStart reads the
 * battle state, fetches battle detail through the RPC queue into the shared GuildBattleDataHolder
 * and reloads decks and reinforcements; it then builds the two guild emblems, the cloud items and
 * the ship panels inside scroll lists. After that, FixedUpdate ticks the countdown and, while the
 * data is not a log, calls updateApi every timeBetweenUpdate seconds; updateApi stores the new
 * detail and redraws through updateGuildInfo and updateBattleState. State is shared through static
 * fields such as state_, guildBattleId, isOwnGuild, cmnWnd and battleCondition_, so later
 * instances start from the values earlier ones left. Every way out sets hasExit so FixedUpdate
 * stops refreshing, and onClose releases what onStart created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildBattleTopMain : HudScenePrefab
{
	/// <summary>
	/// Serialized holder for the middle area's alternative panels, of which at most one is visible;
	/// onStart shows panel 0 and tournament watching mode switches to panel 1.
	/// </summary>
	[Serializable]
	public class MiddlePanel
	{
		[SerializeField]
		private GameObject[] middlePanels_;

		public MiddlePanel()
		{
		}

		/// <summary>
		/// Turns on only the panel at index and turns every other panel off; an index outside
		/// 0..Length-1 leaves all panels hidden.
		/// </summary>
		public void showPanel(int index)
		{
			int count = this.middlePanels_.Length;
			for (int i = 0; i < count; i++)
			{
				if (index != i)
				{
					this.middlePanels_[i].SetActive(false);
				}
				else
				{
					this.middlePanels_[i].SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// The own guild's standing by star count against the enemy, used to size the two emblems: Win
	/// when own stars are higher, Lose when lower, Draw when equal.
	/// </summary>
	private enum GuildBattleCondition
	{
		Win,
		Draw,
		Lose
	}

	/// <summary>
	/// Direction of the emblem scale animation in startGuildEmblemAnim; only Up and Down are
	/// assigned there, and End ends the animation at once.
	/// </summary>
	private enum GuildEmblemState
	{
		Down,
		Up,
		End
	}

	/// <summary>
	/// Attacks allowed per member; the same value 2 is the per-member multiplier of the attack
	/// maximum in updateGuildInfo and the base of the remaining-attack text in
	/// setSwitchTournamentWatchingMode.
	/// </summary>
	public const int maxIndividualBattleCount_g = 2;

	/// <summary>
	/// Medals one member can earn; each medal gauge's maximum is shipCnt times this, so 12 members
	/// give a maximum of 36.
	/// </summary>
	public const int individualMedalCount_g = 3;

	/// <summary>
	/// Init hash key for a past battle's id; onStart reads the same literal, leading space
	/// included, so the caller must use this exact string.
	/// </summary>
	public const string guildBattleIdKey_g = " guildBattleId";

	/// <summary>
	/// Accessor over the most recent battle detail response; every fetch replaces it.
	/// </summary>
	private HashAccessor totalAccessor;

	private HashAccessor memberGuildAccessor;

	private HashAccessor enemyGuildAccessor;

	/// <summary>
	/// Ships per ship panel; the member list is cut into panels of this size in onStart.
	/// </summary>
	private readonly int shipNumInPanel = 5;

	private readonly string guildBattleBGMName_g = "nt_bgm_mas_019";

	private readonly string guildLevelEmblem_l = "guildLevelEmblem";

	[SerializeField]
	private Vector3 rootPos_;

	[SerializeField]
	private TextMesh memberGuildName_;

	[SerializeField]
	private SpriteText memberGuildScore_;

	[SerializeField]
	private SpriteText memberGuildAttackTimes;

	[SerializeField]
	private TextMesh enemyGuildName_;

	[SerializeField]
	private SpriteText enemyGuildScore_;

	[SerializeField]
	private SpriteText enemyGuildAttackTimes;

	[SerializeField]
	private HudTimer battleLeftTime_;

	[SerializeField]
	private SpriteText memberBattleCount_;

	[SerializeField]
	private SpriteText enemyBattleCount_;

	[SerializeField]
	private GaugeController memberMedalGauge_;

	[SerializeField]
	private GaugeController enmeyMedalGauge_;

	[SerializeField]
	private SpriteText memberMedalCount_;

	[SerializeField]
	private SpriteText enemyMedalCount_;

	[SerializeField]
	private UIScrollList slider_;

	[SerializeField]
	private UIButton deckSetting_;

	[SerializeField]
	private UIButton homeSetting_;

	[SerializeField]
	private UIButton guildHistory_;

	[SerializeField]
	private UIButton rewardBox_;

	[SerializeField]
	private UIButton detailed_;

	[SerializeField]
	private SpriteText homeSettingText_;

	[SerializeField]
	private SpriteText rewardBtnText_;

	[SerializeField]
	private SpriteText resultBtnText_;

	[SerializeField]
	private UIButton resultBtn_;

	[SerializeField]
	private UIButton arrow;

	[SerializeField]
	private UIButton leftUpperBg_;

	[SerializeField]
	private SpriteText rightUpperText_;

	[SerializeField]
	private SpriteText leftUpperText_;

	[SerializeField]
	private GameObject arrowRoot_;

	[SerializeField]
	private PackedSprite arrowSprite_;

	[SerializeField]
	private TextMesh guildNameWatchTounamentText_;

	[SerializeField]
	private SpriteText atkCntText_;

	[SerializeField]
	private SpriteText bpText_;

	[SerializeField]
	private SpriteText noDeckSettingDesc_;

	[SerializeField]
	private PackedSprite noDeckLabel_;

	[SerializeField]
	private SpriteText noAttendantDesc_;

	[SerializeField]
	private SpriteText tournamentWatchMidText_;

	[SerializeField]
	private GuildBattleTopMain.MiddlePanel middlePanel_;

	[SerializeField]
	private Transform memberGuildFlagRoot_;

	[SerializeField]
	private Transform enemyGuildFlagRoot_;

	[SerializeField]
	private UIScrollList cloudSlider_;

	/// <summary>
	/// Last battle state read from GuildBattleMain, stored as an int of
	/// GuildBattleDataHolder.BattleState, with -1 before any read; it is static, so it outlives
	/// this screen.
	/// </summary>
	public static int state_ = -1;

	/// <summary>
	/// -1 means the live current battle; any other value comes from the init hash and makes the
	/// screen a read-only log of that battle.
	/// </summary>
	public static int guildBattleId = -1;

	[SerializeField]
	private GameObject root_;

	private GuildLevelEmblem memberGuildFlag;

	private GuildLevelEmblem enemyGuildFlag;

	/// <summary>
	/// Set only after a successful first detail fetch; FixedUpdate does no refreshing until it is
	/// true, and onStart and setHashForTournament wait on it.
	/// </summary>
	private bool isFirstLoadFinished;

	private List<GuildBattleTopShipPanel> shipPanels;

	/// <summary>
	/// Number of own guild members, one ship each, taken from MemberInfoDict.Count in onStart; also
	/// used for the medal gauge maximum.
	/// </summary>
	public static int shipCnt;

	/// <summary>
	/// Count of full panels only, by integer division: 12 ships give 12 / 5 = 2, while onStart
	/// builds 3 panels for them.
	/// </summary>
	public static int shipPanelCnt;

	private GuildBattleDataHolder dataHolder_;

	/// <summary>
	/// Mini window handed over by the last ship tap; toBack, toHome and the timer callback close it
	/// before going on.
	/// </summary>
	private GameObject miniWin_;

	/// <summary>
	/// Last common window opened from here, kept so commonWindowKill can close it; static, so any
	/// instance can close it.
	/// </summary>
	public static GameObject cmnWnd;

	private GameObject guildBattleTipsWnd;

	/// <summary>
	/// Set by every exit path and by onClose; FixedUpdate returns at once when it is true, which
	/// stops the timer and the periodic refresh.
	/// </summary>
	private bool hasExit;

	/// <summary>
	/// Seconds since the last detail fetch, added to in FixedUpdate and reset to 0 by updateApi.
	/// </summary>
	private float apiRefreshLastTime;

	/// <summary>
	/// Cloud scroll position, looping from 0 to 1.
	/// </summary>
	private float sliderPosition;

	private bool isTournamentWatcher;

	private GuildBattleTopCloud[] clouds_;

	/// <summary>
	/// Which guild's ships are shown: true for the own guild at scroll position 0, false for the
	/// enemy at position 1; the arrow button toggles it.
	/// </summary>
	public static bool isOwnGuild = true;

	/// <summary>
	/// Static, so the last emblem standing survives between visits; startGuildEmblemAnim animates
	/// from it to the current standing, starting from Draw.
	/// </summary>
	private static GuildBattleTopMain.GuildBattleCondition battleCondition_ = GuildBattleTopMain.GuildBattleCondition.Draw;

	/// <summary>
	/// Last state for which updateBattleState rebuilt the header and buttons; -1 makes the first
	/// call always rebuild them.
	/// </summary>
	private int lastState_ = -1;

	/// <summary>
	/// Seconds between automatic refreshes; the large default keeps FixedUpdate from fetching until
	/// onStart sets the real value from getUpdateInterval.
	/// </summary>
	private float timeBetweenUpdate = 1000f;

	/// <summary>
	/// Static flag so the normal battle result window opens on its own only once, even across new
	/// instances of this screen.
	/// </summary>
	private static bool isResultOpened = false;

	/// <summary>
	/// Shows "--" placeholders and localized captions until the first detail arrives, and moves the
	/// root to its serialized position.
	/// </summary>
	private void Start()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		this.memberBattleCount_.Text = instance.getMessage("GuildBattleMsg_BattleCount");
		this.enemyBattleCount_.Text = instance.getMessage("GuildBattleMsg_BattleCount");
		this.memberGuildScore_.Text = "--";
		this.enemyGuildScore_.Text = "--";
		this.memberGuildAttackTimes.Text = "-- / --";
		this.enemyGuildAttackTimes.Text = "-- / --";
		this.memberGuildName_.text = "--";
		this.enemyGuildName_.text = "--";
		this.resultBtnText_.Text = instance.getMessage("SystemMsg_Result");
		this.noDeckSettingDesc_.Text = instance.getMessage("GuildBattleMsg_NoDeck");
		base.transform.localPosition = this.rootPos_;
	}

	/// <summary>
	/// Runs only once per instance because clouds_ stays set; it makes two cloud items from the
	/// bundle prefab and adds them to the cloud scroll list.
	/// </summary>
	private void createClouds()
	{
		if (this.clouds_ != null)
		{
			return;
		}
		this.clouds_ = new GuildBattleTopCloud[2];
		GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "guildBattleTopCloud");
		for (int i = 0; i < 2; i++)
		{
			GameObject cloudObj = UnityEngine.Object.Instantiate<GameObject>(original);
			cloudObj.transform.parent = this.memberGuildFlagRoot_;
			cloudObj.transform.localPosition = Vector3.zero;
			cloudObj.transform.localScale = Vector3.one;
			this.clouds_[i] = cloudObj.GetComponent<GuildBattleTopCloud>();
			this.cloudSlider_.AddItem(this.clouds_[i].gameObject);
		}
	}

	/// <summary>
	/// Scene entry coroutine: it leaves at once for a finished tournament, otherwise sets up HUD,
	/// sound and input, loads the data by kind, and only then builds the UI that reads it.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
		gbMain.UpdateState();
		GuildBattleTopMain.state_ = gbMain.State;
		// A tournament already waiting for judgement cannot be shown, so the screen goes home,
		// reports NOT_BATTLE_DAY and stops without building anything.
		if (gbMain.IsTournament() && GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.WaitJudge)
		{
			Fader toHomefader = ServiceLocator<Fader>.Instance;
			this.toHome();
			this.errorWindow(GUILD_BATTLE_RESPONSE_CODE.NOT_BATTLE_DAY);
			toHomefader.play(0f, 1f, true, null);
			yield break;
		}
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.replaceLayout("header_gvg", null);
		this.createClouds();
		HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(false);
		HudMain.Instance.Politic.ChatViewObj.RequestFormActive = false;
		// The Android back key goes home; the returned id is popped in onClose.
		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new Action(this.toHome));
		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(this.guildBattleBGMName_g, 0.25f, -1f, true, null);
		this.dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
		Fader fader = ServiceLocator<Fader>.Instance;
		fader.play(1f, 0f, true, null);
		// Input stays locked until unloadResources calls back, so taps cannot act during the
		// fade-in and resource cleanup.
		UIManager.instance.LockInput();
		RegularGarbageCollector rgc = ServiceLocator<RegularGarbageCollector>.Instance;
		rgc.unloadResources(delegate()
		{
			UIManager.instance.UnlockInput();
		}, true);
		HashAccessor initHa = new HashAccessor(initHash);
		// A missing key gives -1, which means the live battle rather than a stored log.
		GuildBattleTopMain.guildBattleId = initHa.getInt(" guildBattleId", -1);
		this.rewardBox_.transform.parent.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.detailed_.transform.parent.GetComponent<PoliticHudFuncBtn>().isIconRepositioning_ = false;
		this.middlePanel_.showPanel(0);
		switch (gbMain.kind_)
		{
		case GuildBattleMain.Kind.Normal:
			// Normal battles fetch detail for guildBattleId; the callback runs later, which is why
			// the loop below waits on isFirstLoadFinished.
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				webApiClient.guildBattleTopGetBattleDetail(GuildBattleTopMain.guildBattleId, delegate(object result)
				{
					if (result == null)
					{
						return;
					}
					this.totalAccessor = new HashAccessor((Hashtable)result);
					int code = this.totalAccessor.getInt("result");
					// A nonzero result code goes home and shows errorWindow's message;
					// isFirstLoadFinished stays false, so the wait loop below keeps yielding.
					if (code != 0)
					{
						this.toHome();
						this.errorWindow(code);
						fader.play(0f, 1f, true, null);
						return;
					}
					// A response without "time" counts as an error with code -100; errorWindow
					// lists no such code, so its window has empty title and body.
					if (!this.totalAccessor.hasKey("time"))
					{
						fader.play(0f, 1f, true, null);
						this.toHome();
						this.errorWindow(-100);
						return;
					}
					this.isFirstLoadFinished = true;
					// The data is a log when a past battle is viewed or when the state is already
					// Result.
					bool isLog = GuildBattleTopMain.guildBattleId != -1 || (int)GuildBattleDataHolder.BattleState.Result == GuildBattleTopMain.state_;
					this.dataHolder_.setInfo((Hashtable)result, isLog);
				});
			});
			// isFirstLoadFinished turns true only on the success path, so on a null or error
			// result this loop keeps yielding while toHome leaves the scene.
			while (!this.isFirstLoadFinished)
			{
				yield return null;
			}
			// Both reloads start at once and each sets its own flag, so the wait ends only after
			// the slower one finishes.
			bool finishReinReload = false;
			bool finishDeckReload = false;
			summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
			monsterCache.guildDeckReload(delegate()
			{
				finishDeckReload = true;
			});
			monsterCache.guildReinforceReload(delegate()
			{
				finishReinReload = true;
			});
			while (!finishReinReload || !finishDeckReload)
			{
				yield return null;
			}
			break;
		case GuildBattleMain.Kind.Tournament:
			// Tournaments load detail and then their own deck and reinforcement data, each step
			// waiting on the previous one.
			yield return base.StartCoroutine(this.setHashForTournament());
			yield return base.StartCoroutine(this.getGuildTournamentDeckAndReinforceReload());
			break;
		}
		// Must be known before updateGuildArrow and setSwitchTournamentWatchingMode run, since
		// both change their layout on it.
		this.isTournamentWatcher = this.isWatchingModeForTournament();
		fader.play(0f, 1f, true, null);
		GuildBattleTopShip.tapped = false;
		SummonMonsterItemStatusViewGuidBattle.toHome_ = new Action(this.toHome);
		SummonMonsterItemStatusViewGuidBattle.turnPageOnOrOff = new Action<bool, Action>(this.guildSummonRentalPageTurnOnOrOff);
		GuildDataHolder ownGuild = this.dataHolder_.OwnGuild;
		GuildDataHolder enemyGuild = this.dataHolder_.EnemyGuild;
		GuildBattleTopMain.shipCnt = ownGuild.MemberInfoDict.Count;
		// For example 12 members give shipCnt 12 and shipPanelCnt 2.
		GuildBattleTopMain.shipPanelCnt = GuildBattleTopMain.shipCnt / this.shipNumInPanel;
		this.memberGuildName_.text = ownGuild.Info.Name;
		this.enemyGuildName_.text = enemyGuild.Info.Name;
		// The emblem prefab is loaded once and instanced twice, one under each guild's flag root,
		// then set up with that guild's flag and level.
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", this.guildLevelEmblem_l);
		GameObject memberEmblemObj = UnityEngine.Object.Instantiate<GameObject>(prefab);
		GuildLevelEmblem memberEmblem = memberEmblemObj.GetComponent<GuildLevelEmblem>();
		memberEmblem.transform.parent = this.memberGuildFlagRoot_;
		memberEmblem.transform.localPosition = Vector3.zero;
		memberEmblem.transform.localScale = Vector3.one;
		this.memberGuildFlag = memberEmblem;
		GameObject enemyEmblemObj = UnityEngine.Object.Instantiate<GameObject>(prefab);
		GuildLevelEmblem enemyEmblem = enemyEmblemObj.GetComponent<GuildLevelEmblem>();
		enemyEmblem.transform.parent = this.enemyGuildFlagRoot_;
		enemyEmblem.transform.localPosition = Vector3.zero;
		enemyEmblem.transform.localScale = Vector3.one;
		this.enemyGuildFlag = enemyEmblem;
		this.memberGuildFlag.setup(ownGuild.Info.FlagId, ownGuild.Info.Level, true);
		this.enemyGuildFlag.setup(enemyGuild.Info.FlagId, enemyGuild.Info.Level, true);
		HudGeneric hud = HudMain.Instance.Generic;
		// The side first shown and the header tips follow the state: own guild in StandBy, the
		// enemy in Battle, own guild in Result or WaitJudge.
		if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.StandBy)
		{
			GuildBattleTopMain.isOwnGuild = true;
			hud.HeaderTipsList.setup(GuildBattleMain.getHeaderTipsTexts("Setting"));
		}
		else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle)
		{
			GuildBattleTopMain.isOwnGuild = false;
			hud.HeaderTipsList.setup(GuildBattleMain.getHeaderTipsTexts("Battle"));
		}
		else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Result || GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.WaitJudge)
		{
			GuildBattleTopMain.isOwnGuild = true;
			hud.HeaderTipsList.setup(GuildBattleMain.getHeaderTipsTexts("Result"));
		}
		// Viewing a past battle overrides the choice above: own guild first with Result tips.
		if (GuildBattleTopMain.guildBattleId != -1)
		{
			GuildBattleTopMain.isOwnGuild = true;
			hud.HeaderTipsList.setup(GuildBattleMain.getHeaderTipsTexts("Result"));
		}
		// A live battle that has just reached Result opens the result window, once per process for
		// normal battles.
		if (this.dataHolder_.IsLog && GuildBattleTopMain.guildBattleId == -1 && gbMain.State == (int)GuildBattleDataHolder.BattleState.Result)
		{
			this.openResultWindow();
		}
		this.updateGuildInfo();
		this.setButtons();
		this.setSwitchTournamentWatchingMode();
		// Past battle view: the countdown is hidden, data is marked as a log, all setting buttons
		// are disabled and the result button is shown; tournaments keep it disabled.
		if (GuildBattleTopMain.guildBattleId != -1)
		{
			this.battleLeftTime_.transform.parent.gameObject.SetActive(false);
			this.dataHolder_.IsLog = true;
			this.commonWindowKill();
			this.openResultWindow();
			string headerText = this.getHeaderText();
			this.battleLeftTime_.transform.parent.gameObject.SetActive(false);
			this.disableBtn(this.homeSetting_);
			this.disableBtn(this.deckSetting_);
			this.disableBtn(this.rewardBox_);
			this.bpText_.transform.parent.gameObject.SetActive(false);
			this.atkCntText_.transform.parent.gameObject.SetActive(false);
			this.noAttendantDesc_.Text = msgTable_.getMessage("GuildBattleMsg_BattleFinish");
			this.resultBtn_.gameObject.SetActive(true);
			if (gbMain.IsTournament())
			{
				this.resultBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
			hud.setupHeader(headerText, new Action(this.toBack), new Action(this.toHome), new Action(this.setHelpText));
		}
		base.StartCoroutine(this.startGuildEmblemAnim());
		// Ship icon positions from the table, under keys "1", "2" and so on, are written into the
		// loaded prefab itself, so every panel made from it below gets them.
		GameObject shipPanelPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "guildBattleTopShipPanel");
		int tmpLength = shipPanelPrefab.GetComponent<GuildBattleTopShipPanel>().Ships.Length;
		Gvg_iconposTableAccessor iconPosTable = Singleton<Gvg_iconposTableAccessor>.Instance;
		for (int i = 0; i < tmpLength; i++)
		{
			shipPanelPrefab.GetComponent<GuildBattleTopShipPanel>().Ships[i].transform.localPosition = new Vector3(iconPosTable.getIconXPos((i + 1).ToString()), iconPosTable.getIconYpos((i + 1).ToString()), -1f);
		}
		// Full panels are made while more than five ships remain, so 12 members give 5, 5, then a
		// last panel of 2, and exactly 10 give 5 then a last panel of 5; zero members give no
		// panel.
		int tmpShipCnt = GuildBattleTopMain.shipCnt;
		this.shipPanels = new List<GuildBattleTopShipPanel>();
		while (tmpShipCnt > this.shipNumInPanel)
		{
			GameObject panelObj = UnityEngine.Object.Instantiate<GameObject>(shipPanelPrefab);
			GuildBattleTopShipPanel panel = panelObj.GetComponent<GuildBattleTopShipPanel>();
			panel.setup(this.shipNumInPanel, new Action<int, bool, GameObject>(this.shipTapCallback), GuildBattleTopMain.isOwnGuild, new Action(this.miniWindowCloseTapCallback));
			this.slider_.AddItem(panel.gameObject);
			this.shipPanels.Add(panel);
			tmpShipCnt -= this.shipNumInPanel;
		}
		// The last panel gets its ship count set directly and goes through the same setup and list
		// adds as the full ones.
		if (tmpShipCnt > 0)
		{
			GameObject lastPanelObj = UnityEngine.Object.Instantiate<GameObject>(shipPanelPrefab);
			GuildBattleTopShipPanel lastPanel = lastPanelObj.GetComponent<GuildBattleTopShipPanel>();
			lastPanel.ShipNum = tmpShipCnt;
			lastPanel.setup(tmpShipCnt, new Action<int, bool, GameObject>(this.shipTapCallback), GuildBattleTopMain.isOwnGuild, new Action(this.miniWindowCloseTapCallback));
			this.shipPanels.Add(lastPanel);
			this.slider_.AddItem(lastPanel.gameObject);
		}
		// Clouds restart from the left edge; FixedUpdate then advances them.
		this.cloudSlider_.ScrollPosition = 0f;
		this.cloudSlider_.IsScrolling = true;
		this.updateGuildArrow(GuildBattleTopMain.isOwnGuild);
		this.slider_.IsScrolling = true;
		// Each panel gets updateApiDelegate so an action inside a panel can ask for a refresh with
		// the connecting panel shown.
		for (int j = 0; j < this.shipPanels.Count; j++)
		{
			this.shipPanels[j].init(GuildBattleTopMain.isOwnGuild, new Action<Action>(this.updateApiDelegate));
		}
		HudMain.Instance.Generic.setHeaderLayout(true);
		// The one-time guide differs by kind; Open decides itself whether it has already been
		// shown.
		OneTimeGuideManager.Type type = OneTimeGuideManager.Type.GuildBattleStep1;
		if (gbMain.IsTournament())
		{
			type = OneTimeGuideManager.Type.GuildTournamentStep1;
		}
		base.StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(type, null, null));
		// German, French and Spanish texts are longer, so these three captions get smaller scales
		// for those languages and keep their own scale otherwise.
		localizeTextScale.LangScale[] langArray = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.6f),
			new localizeTextScale.LangScale("fr".ToString(), 0.6f),
			new localizeTextScale.LangScale("es".ToString(), 0.6f)
		};
		this.atkCntText_.transform.localScale = localizeTextScale.Instance.getScale(langArray, this.atkCntText_.transform);
		localizeTextScale.LangScale[] langArray2 = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.5f),
			new localizeTextScale.LangScale("fr".ToString(), 0.5f),
			new localizeTextScale.LangScale("es".ToString(), 0.5f)
		};
		this.rewardBtnText_.transform.localScale = localizeTextScale.Instance.getScale(langArray2, this.rewardBtnText_.transform);
		localizeTextScale.LangScale[] langArray3 = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.5f),
			new localizeTextScale.LangScale("fr".ToString(), 0.55f),
			new localizeTextScale.LangScale("es".ToString(), 0.55f)
		};
		this.homeSettingText_.transform.localScale = localizeTextScale.Instance.getScale(langArray3, this.homeSettingText_.transform);
		// The label background grows to fit its text plus 16 units of padding: a width of 150 with
		// text measuring 180 becomes 180, and the text moves right by half the extra, 15.
		float defaultWidth = this.leftUpperBg_.width;
		float width = this.leftUpperText_.TotalWidth * this.leftUpperText_.transform.localScale.x + 16f;
		if (width > defaultWidth)
		{
			this.leftUpperBg_.SetSize(width, this.leftUpperBg_.height);
			float diss = width - defaultWidth;
			this.leftUpperText_.transform.AddLocalPosX(diss / 2f);
		}
		// Set last so that FixedUpdate does not start automatic refreshes on the real interval
		// until the screen is fully built.
		this.timeBetweenUpdate = this.getUpdateInterval();
		yield break;
	}

	/// <summary>
	/// Fixed-step loop for the countdown, periodic refresh, cloud scrolling and header tips; it
	/// does nothing once hasExit is set.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.hasExit)
		{
			return;
		}
		// The countdown runs even before the first load; the checks below only gate the refresh
		// and the animations.
		this.battleLeftTime_.update(Time.fixedDeltaTime);
		if (!this.isFirstLoadFinished)
		{
			return;
		}
		// Logs never change, so only live data is refreshed; apiRefreshLastTime counts seconds
		// against timeBetweenUpdate.
		if (!this.dataHolder_.IsLog)
		{
			this.apiRefreshLastTime += Time.fixedDeltaTime;
			if (this.apiRefreshLastTime > this.timeBetweenUpdate)
			{
				base.StartCoroutine(this.updateApi(false, null));
				this.apiRefreshLastTime = 0f;
			}
		}
		// The clouds move 0.02 of the list per second, so one full pass takes 50 seconds before
		// wrapping to 0.
		this.sliderPosition += Time.fixedDeltaTime * 0.02f;
		if (this.sliderPosition > 1f)
		{
			this.sliderPosition = 0f;
		}
		this.cloudSlider_.ScrollPosition = this.sliderPosition;
		HudMain.Instance.Generic.HeaderTipsList.update(Time.fixedDeltaTime);
	}

	/// <summary>
	/// Binds every button to its action with the same click sound.
	/// </summary>
	private void setButtons()
	{
		HudUtil.setButtonDelegate(this.deckSetting_, "nt_sys_000", new Action(this.deckEdit), false);
		HudUtil.setButtonDelegate(this.rewardBox_, "nt_sys_000", new Action(this.pushGuildBattleRewardWindow), false);
		HudUtil.setButtonDelegate(this.detailed_, "nt_sys_000", new Action(this.pushDetailView), false);
		HudUtil.setButtonDelegate(this.homeSetting_, "nt_sys_000", new Action(this.pushMapLayoutSelectView), false);
		HudUtil.setButtonDelegate(this.arrow, "nt_sys_000", delegate()
		{
			// The arrow flips the shown guild, moves the list and clouds to that side and repaints
			// every panel's background for it.
			GuildBattleTopMain.isOwnGuild = !GuildBattleTopMain.isOwnGuild;
			this.updateGuildArrow(GuildBattleTopMain.isOwnGuild);
			this.slider_.IsScrolling = true;
			for (int i = 0; i < this.shipPanels.Count; i++)
			{
				this.shipPanels[i].replacePanelBg(GuildBattleTopMain.isOwnGuild);
			}
		}, false);
		HudUtil.setButtonDelegate(this.resultBtn_, "nt_sys_000", delegate()
		{
			this.pushGuildBattleResultWindow();
		}, false);
		HudUtil.setButtonDelegate(this.guildHistory_, "nt_sys_000", delegate()
		{
			this.pushPetitionTop();
		}, false);
	}

	/// <summary>
	/// Refresh entry point for panels and returning sub-screens: it re-reads the state and, unless
	/// the data is a log, fetches with the connecting panel shown, passing the callback on to run
	/// after the redraw.
	/// </summary>
	private void updateApiDelegate(Action ApiExitcallBack_ = null)
	{
		GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
		GuildBattleTopMain.state_ = guildBattleMain.State;
		if (!this.dataHolder_.IsLog)
		{
			base.StartCoroutine(this.updateApi(true, ApiExitcallBack_));
		}
	}

	/// <summary>
	/// Fetches the live battle detail (id -1), stores it and redraws; with showConnectingPanel set,
	/// input is locked and the loading panel shown until the reply arrives.
	/// </summary>
	private IEnumerator updateApi(bool showConnectingPanel = false, Action apiExitCallback_ = null)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		if (showConnectingPanel)
		{
			connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			UIManager.instance.LockInput();
		}
		bool isLoad = false;
		// Resetting here also covers manual refreshes, so FixedUpdate's next automatic fetch comes
		// a full interval later.
		this.apiRefreshLastTime = 0f;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildBattleTopGetBattleDetail(-1, delegate(object result)
			{
				if (showConnectingPanel)
				{
					connectingPanel.onDisable();
					UIManager.instance.UnlockInput();
				}
				// Set before the null check so the wait loop below ends whatever the reply; the
				// panel and input were released just above for the same reason.
				isLoad = true;
				if (result == null)
				{
					return;
				}
				this.totalAccessor = new HashAccessor((Hashtable)result);
				int code = this.totalAccessor.getInt("result");
				// An error goes home; the message is skipped when the screen has already exited,
				// so leaving does not end with a stray error window.
				if (code != 0)
				{
					this.toHome();
					if (!this.hasExit)
					{
						this.errorWindow(code);
					}
				}
				else
				{
					switch (Singleton<GuildBattleMain>.Instance.kind_)
					{
					case GuildBattleMain.Kind.Normal:
						// During maintenance for this kind the new data is not stored, but isLoad
						// is already true, so the redraw below runs on the previous data.
						if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildBattle))
						{
							return;
						}
						break;
					case GuildBattleMain.Kind.Tournament:
						if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildTournament))
						{
							return;
						}
						break;
					}
					// Here only the Result state makes the data a log; once IsLog is true
					// FixedUpdate stops refreshing.
					bool isLog = (int)GuildBattleDataHolder.BattleState.Result == GuildBattleTopMain.state_;
					this.dataHolder_.setInfo(this.totalAccessor.Hashtable, isLog);
					if (Singleton<GuildBattleMain>.Instance.IsTournament())
					{
						GuildTournamentDataHolder guildTournamentDataHolder = Singleton<GuildTournamentDataHolder>.Instance;
						guildTournamentDataHolder.UpdateTimeInGuildBattleDataHolderCheckedLatestRound();
					}
				}
			});
		});
		while (!isLoad)
		{
			yield return null;
		}
		// The state is read again after the fetch because setInfo may have moved the battle on,
		// and updateGuildInfo draws from it.
		GuildBattleMain gbmData = Singleton<GuildBattleMain>.Instance;
		GuildBattleTopMain.state_ = gbmData.State;
		this.updateGuildInfo();
		for (int i = 0; i < this.shipPanels.Count; i++)
		{
			this.shipPanels[i].replacePanelBg(GuildBattleTopMain.isOwnGuild);
		}
		base.StartCoroutine(this.startGuildEmblemAnim());
		if (apiExitCallback_ != null)
		{
			apiExitCallback_.Invoke();
		}
		yield break;
	}

	/// <summary>
	/// Moves the ship list to the chosen guild, sets the arrow animation and labels, and
	/// reconfigures the clouds; watchers see the guild name and a switch label instead of the
	/// own/enemy captions.
	/// </summary>
	private void updateGuildArrow(bool isOwnGuildArrow)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		if (isOwnGuildArrow)
		{
			this.slider_.ScrollPosition = 0f;
			this.arrowSprite_.PlayAnim(1);
			if (!this.isTournamentWatcher)
			{
				this.rightUpperText_.Text = instance.getMessage("GuildBattleMsg_EnemyGuildTop");
				this.leftUpperText_.Text = instance.getMessage("GuildBattleMsg_MemberGuildTop");
			}
			else
			{
				// In watching mode the left label's button gets a fixed 200 by 24 size and its
				// text an explicit position, because the text itself is emptied and the guild name
				// is shown elsewhere.
				this.leftUpperText_.transform.parent.gameObject.GetComponent<UIButton>().SetSize(200f, 24f);
				this.leftUpperText_.transform.localPosition = new Vector3(105f, 0f, -3f);
				this.rightUpperText_.Text = instance.getMessage("GuildBattleMsg_TournamentGuildChangeButton");
				this.leftUpperText_.Text = string.Empty;
				this.guildNameWatchTounamentText_.text = this.dataHolder_.OwnGuild.Info.Name;
			}
		}
		else
		{
			this.slider_.ScrollPosition = 1f;
			this.arrowSprite_.PlayAnim(0);
			if (!this.isTournamentWatcher)
			{
				this.rightUpperText_.Text = instance.getMessage("GuildBattleMsg_MemberGuildTop");
				this.leftUpperText_.Text = instance.getMessage("GuildBattleMsg_EnemyGuildTop");
			}
			else
			{
				this.leftUpperText_.transform.parent.gameObject.GetComponent<UIButton>().SetSize(200f, 24f);
				this.leftUpperText_.transform.localPosition = new Vector3(105f, 0f, -3f);
				this.rightUpperText_.Text = instance.getMessage("GuildBattleMsg_TournamentGuildChangeButton");
				this.leftUpperText_.Text = string.Empty;
				this.guildNameWatchTounamentText_.text = this.dataHolder_.EnemyGuild.Info.Name;
			}
		}
		// Every cloud is set up for the chosen side, then the list is repositioned to fit any
		// change in their size.
		int cloudCount = this.clouds_.Length;
		for (int i = 0; i < cloudCount; i++)
		{
			this.clouds_[i].setup(isOwnGuildArrow);
		}
		this.cloudSlider_.RepositionItems();
	}

	/// <summary>
	/// Runs when the countdown reaches zero: it re-reads the state, closes any common window, mini
	/// window or tips window that would sit over the new phase, then continues in the coroutine.
	/// </summary>
	private void updateApiDelegateTimeOver()
	{
		GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
		GuildBattleTopMain.state_ = guildBattleMain.State;
		this.commonWindowKill();
		if (null != this.miniWin_ && GuildBattleTopShip.tapped)
		{
			this.miniWin_.GetComponent<GuildBattleTopMiniWindow>().close();
		}
		if (null != this.guildBattleTipsWnd)
		{
			this.guildBattleTipsWnd.GetComponent<GuildBattleTips>().toBackButton();
			this.guildBattleTipsWnd = null;
		}
		base.StartCoroutine(this.updateApiDelegateTimeOverCoro());
	}

	/// <summary>
	/// Loads the phase that follows the timeout and refreshes the screen, unless a tournament has
	/// ended.
	/// </summary>
	private IEnumerator updateApiDelegateTimeOverCoro()
	{
		GuildBattleMain gbmData = Singleton<GuildBattleMain>.Instance;
		switch (gbmData.kind_)
		{
		case GuildBattleMain.Kind.Normal:
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			// Normal battles reload the light state with input locked and wait for it before
			// reading State again.
			gbmData.loadLightState();
			UIManager.instance.LockInput();
			yield return gbmData.waitEndLoadState();
			connectingPanel.onDisable();
			UIManager.instance.UnlockInput();
			break;
		}
		case GuildBattleMain.Kind.Tournament:
		{
			GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
			// A tournament now waiting for judgement exits home with the finish message instead of
			// refreshing.
			data.UpdateLatestBattleState();
			if (gbmData.State == (int)GuildBattleDataHolder.BattleState.WaitJudge)
			{
				this.hasExit = true;
				this.toHomeAndFinishMessage();
				yield break;
			}
			break;
		}
		}
		GuildBattleTopMain.state_ = gbmData.State;
		if (!this.dataHolder_.IsLog)
		{
			base.StartCoroutine(this.updateApi(true, null));
		}
		yield break;
	}

	/// <summary>
	/// Restarts the countdown for the current phase and, only when the phase changed, rebuilds the
	/// header, tips and button states for it; past battles skip both.
	/// </summary>
	private void updateBattleState()
	{
		this.noDeckLabel_.gameObject.SetActive(false);
		long leftSec = 0L;
		string headerText = string.Empty;
		GuildBattleTopMain.state_ = Singleton<GuildBattleMain>.Instance.State;
		string tipsKey = "Setting";
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.StandBy && GuildBattleTopMain.guildBattleId == -1)
		{
			this.setDeckIcon();
			leftSec = this.dataHolder_.StandByEndAt - ServiceLocator<ClockTimer>.Instance.ServerSec;
			// A deadline already passed gives a negative difference, which is clamped to 1 so the
			// timer still runs one second and then fires updateApiDelegateTimeOver: for example an
			// end of 1000 and a server time of 1005 give -5, then 1.
			if (leftSec < 0L)
			{
				leftSec = 1L;
			}
			this.battleLeftTime_.play((float)leftSec, 0f, new Action(this.updateApiDelegateTimeOver));
		}
		else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle && GuildBattleTopMain.guildBattleId == -1)
		{
			this.setDeckIcon();
			leftSec = this.dataHolder_.EndAt - ServiceLocator<ClockTimer>.Instance.ServerSec;
			if (leftSec < 0L)
			{
				leftSec = 1L;
			}
			this.battleLeftTime_.play((float)leftSec, 0f, new Action(this.updateApiDelegateTimeOver));
		}
		else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Result || GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.WaitJudge)
		{
			this.battleLeftTime_.transform.parent.gameObject.SetActive(false);
			leftSec = 0L;
		}
		// Only a change of phase rebuilds the header, so a refresh that keeps the same phase
		// leaves buttons and open windows alone.
		if (this.lastState_ != GuildBattleTopMain.state_ && GuildBattleTopMain.guildBattleId == -1)
		{
			this.lastState_ = GuildBattleTopMain.state_;
			// Setup phases re-enable home layout editing for members of the own guild.
			if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.EntryYet || GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.EntryNow)
			{
				headerText = this.getHeaderText(GuildBattleTopMain.state_);
				if (this.dataHolder_.OwnGuild.IsOwn)
				{
					this.homeSetting_.controlIsEnabled = true;
					this.homeSetting_.Color = ColorTmp.White;
					this.homeSetting_.transform.FindChild("funcIcon").GetComponent<PackedSprite>().Color = Color.white;
				}
				tipsKey = "Setting";
			}
			else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle)
			{
				// During battle the home layout is locked for own guild members.
				headerText = this.getHeaderText(GuildBattleTopMain.state_);
				if (this.dataHolder_.OwnGuild.IsOwn)
				{
					this.disableBtn(this.homeSetting_);
				}
				tipsKey = "Battle";
			}
			else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.WaitJudge)
			{
				// WaitJudge closes other windows, disables editing and shows the finish notice;
				// its OK button goes home.
				this.commonWindowKill();
				headerText = this.getHeaderText(GuildBattleTopMain.state_);
				this.battleLeftTime_.transform.parent.gameObject.SetActive(false);
				this.disableBtn(this.homeSetting_);
				this.disableBtn(this.deckSetting_);
				if (!this.isTournamentWatcher)
				{
					this.disableBtn(this.rewardBox_);
				}
				tipsKey = "Result";
				string title = instance.getMessage("WindowMsg_393_Title");
				string msg = instance.getMessage("WindowMsg_393_Body");
				string ok = instance.getMessage("SystemMsg_OK");
				commonWindow.pushOneButtonWindow(title, msg, ok, delegate(GameObject obj)
				{
					GuildBattleTopMain.cmnWnd = obj;
				}, delegate(Hashtable hash)
				{
					this.toHome();
				}, 0f, null, true, false);
			}
			else if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Result)
			{
				// Result marks the data a log, which ends the automatic refresh, and closes any
				// open common window before showing results.
				this.dataHolder_.IsLog = true;
				this.commonWindowKill();
				headerText = this.getHeaderText(GuildBattleTopMain.state_);
				this.disableBtn(this.homeSetting_);
				this.disableBtn(this.deckSetting_);
				if (!this.isTournamentWatcher)
				{
					this.resultBtn_.gameObject.SetActive(true);
					switch (Singleton<GuildBattleMain>.Instance.kind_)
					{
					case GuildBattleMain.Kind.Normal:
						// Normal battles open the result window only once per process; tournaments
						// keep the result button disabled.
						if (!GuildBattleTopMain.isResultOpened)
						{
							this.pushGuildBattleResultWindow();
							GuildBattleTopMain.isResultOpened = true;
						}
						break;
					case GuildBattleMain.Kind.Tournament:
						this.resultBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
						break;
					default:
						this.resultBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
						break;
					}
					this.battleLeftTime_.transform.parent.gameObject.SetActive(false);
					this.disableBtn(this.rewardBox_);
				}
				else
				{
					// Watchers see a finish message in the timer slot instead of a result button.
					this.battleLeftTime_.transform.parent.gameObject.SetActive(true);
					this.battleLeftTime_.gameObject.GetComponent<SpriteText>().Text = instance.getMessage("GuildBattleMsg_TournamentBattleFinish");
					this.resultBtn_.gameObject.SetActive(false);
				}
				this.bpText_.transform.parent.gameObject.SetActive(false);
				this.atkCntText_.transform.parent.gameObject.SetActive(false);
				this.noAttendantDesc_.Text = instance.getMessage("GuildBattleMsg_BattleFinish");
				tipsKey = "Result";
			}
			HudGeneric generic = HudMain.Instance.Generic;
			generic.setupHeader(headerText, new Action(this.toBack), new Action(this.toHome), new Action(this.setHelpText));
			generic.HeaderTipsList.setup(GuildBattleMain.getHeaderTipsTexts(tipsKey));
		}
	}

	/// <summary>
	/// Redraws state, the user's battle points, both guilds' scores, medal gauges and attack
	/// counts, then refreshes the reinforcement data for the own guild.
	/// </summary>
	private void updateGuildInfo()
	{
		this.updateBattleState();
		if (this.dataHolder_.OwnGuild.IsOwn)
		{
			UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
			// Points above capacity use the over-capacity message, formatted with value then
			// capacity; otherwise plain "value/capacity", for example "40/50".
			if (battlePoint.Capacity < battlePoint.Value)
			{
				this.bpText_.Color = Color.white;
				this.bpText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BpOver_B"), new object[]
				{
					battlePoint.Value,
					battlePoint.Capacity
				});
			}
			else
			{
				this.bpText_.Text = battlePoint.Value.ToString() + "/" + battlePoint.Capacity.ToString();
			}
		}
		int attackCount = 0;
		int attackMax = 0;
		GuildDataHolder ownGuild = this.dataHolder_.OwnGuild;
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			this.memberGuildScore_.Text = ownGuild.Info.StarCount.ToString();
		}
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			// Both gauges share the same maximum, shipCnt times 3, because it is computed from the
			// own guild's member count.
			this.memberMedalGauge_.Max = GuildBattleTopMain.shipCnt * GuildBattleTopMain.individualMedalCount_g;
			this.enmeyMedalGauge_.Max = GuildBattleTopMain.shipCnt * GuildBattleTopMain.individualMedalCount_g;
			this.memberMedalGauge_.Value = ownGuild.Info.StarCount;
		}
		// Attacks made are wins plus losses against two per member: 3 wins and 2 losses in a 12
		// member guild show "5/24".
		attackCount = ownGuild.Info.AttackInfoWinCount + ownGuild.Info.AttackInfoLoseCount;
		attackMax = ownGuild.MemberInfoDict.Count * 2;
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			this.memberGuildAttackTimes.Text = attackCount + "/" + attackMax;
		}
		GuildDataHolder enemyGuild = this.dataHolder_.EnemyGuild;
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			this.enemyGuildScore_.Text = enemyGuild.Info.StarCount.ToString();
		}
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			this.enmeyMedalGauge_.Value = enemyGuild.Info.StarCount;
		}
		attackCount = enemyGuild.Info.AttackInfoWinCount + enemyGuild.Info.AttackInfoLoseCount;
		attackMax = enemyGuild.MemberInfoDict.Count * 2;
		if (GuildBattleTopMain.state_ != (int)GuildBattleDataHolder.BattleState.StandBy || GuildBattleTopMain.guildBattleId != 1)
		{
			this.enemyGuildAttackTimes.Text = attackCount + "/" + attackMax;
		}
		this.updateReinforce(ownGuild);
	}

	/// <summary>
	/// Back button: stops refresh and scrolling, then deletes this scene, after the mini window's
	/// close has finished if one is open.
	/// </summary>
	private void toBack()
	{
		this.hasExit = true;
		this.slider_.IsScrolling = false;
		if (null != this.miniWin_ && GuildBattleTopShip.tapped)
		{
			// close returns true when a closing has started; the deletion then waits until this
			// scene is in front again.
			if (this.miniWin_.GetComponent<GuildBattleTopMiniWindow>().close())
			{
				base.StartCoroutine(this.waitCloseMiniWin(delegate
				{
					this.onDelete(null);
				}));
			}
		}
		else
		{
			this.onDelete(null);
		}
		// The layout pop and disabling of the back button happen at once, whatever path the
		// deletion takes.
		HudMain.Instance.popLayout(null);
		HudMain.Instance.Generic.BackButtonEnable = false;
	}

	/// <summary>
	/// Leaves only while this scene is in front and not already being deleted, so a second call
	/// during a transition does nothing.
	/// </summary>
	private void toHomeMapEdit()
	{
		if (!this.IsFowardScene || this.isDeleting)
		{
			return;
		}
		this.hasExit = true;
		this.slider_.IsScrolling = false;
		HudMain.Instance.Generic.goHome();
	}

	/// <summary>
	/// In free map mode the screen goes home in place, after closing any mini window; otherwise the
	/// player's map is reloaded in edit mode and the start callback clears scenes, menus, back keys
	/// and layout.
	/// </summary>
	private void toHome()
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		if (PoliticMap.MapMode.Free == instance.Mode)
		{
			if (null != this.miniWin_ && GuildBattleTopShip.tapped)
			{
				if (this.miniWin_.GetComponent<GuildBattleTopMiniWindow>().close())
				{
					base.StartCoroutine(this.waitCloseMiniWin(new Action(this.toHomeMapEdit)));
				}
			}
			else
			{
				this.toHomeMapEdit();
			}
		}
		else
		{
			this.hasExit = true;
			Action startCallback = delegate()
			{
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
				HudMain.Instance.clearLayout();
			};
			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, startCallback, null, PoliticMap.MapMode.Edit, false, -1);
		}
	}

	/// <summary>
	/// Same map reload as toHome's non-free path, but after loading it shows the battle-finished
	/// window, whose handle is kept in cmnWnd.
	/// </summary>
	private void toHomeAndFinishMessage()
	{
		this.hasExit = true;
		Action startCallback = delegate()
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
			HudMain.Instance.clearLayout();
		};
		Action endCallback = delegate()
		{
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			string title = instance.getMessage("WindowMsg_393_Title");
			string msg = instance.getMessage("WindowMsg_393_Body");
			string ok = instance.getMessage("SystemMsg_OK");
			commonWindow.pushOneButtonWindow(title, msg, ok, delegate(GameObject obj)
			{
				GuildBattleTopMain.cmnWnd = obj;
			}, null, 0f, null, true, false);
		};
		ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, startCallback, endCallback, PoliticMap.MapMode.Edit, false, -1);
	}

	/// <summary>
	/// Waits until this scene is the front scene again, for example after the mini window has
	/// closed, then runs the callback.
	/// </summary>
	private IEnumerator waitCloseMiniWin(Action callback)
	{
		while (!this.IsFowardScene)
		{
			yield return null;
		}
		callback();
		yield break;
	}

	/// <summary>
	/// A sub page turning on hides this screen; turning it off shows it again and refreshes,
	/// passing on the callback to run after the redraw.
	/// </summary>
	private void guildSummonRentalPageTurnOnOrOff(bool isOn, Action apiEndCallBack_)
	{
		if (isOn)
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
			this.updateApiDelegate(apiEndCallBack_);
		}
	}

	/// <summary>
	/// While a ship's mini window is open, the arrow, list scrolling and chat back button are
	/// disabled; miniWindowCloseTapCallback turns the back button and arrow on again.
	/// </summary>
	private void shipTapCallback(int index, bool isLeft, GameObject miniWindow)
	{
		this.miniWin_ = miniWindow;
		this.arrowRoot_.SetActive(false);
		this.slider_.IsScrolling = false;
		HudMain.Instance.Politic.ChatViewObj.BackButtonActive = false;
	}

	private void miniWindowCloseTapCallback()
	{
		HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;
		this.arrowRoot_.SetActive(true);
	}

	/// <summary>
	/// Opens deck editing once the layout switch has run, with init values from getInitHash; a
	/// result with "close" goes home, anything else pops the layout and refreshes.
	/// </summary>
	private void deckEdit()
	{
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent evt)
		{
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDeckEdit");
			Hashtable initParam = this.getInitHash();
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, initParam, delegate(GameObject prefabObj)
			{
				UIManager.instance.UnlockInput();
				connectingPanel.onDisable();
			}, delegate(Hashtable hash)
			{
				if (null != hash && hash.Contains("close"))
				{
					this.toHome();
				}
				else
				{
					HudMain.Instance.popLayout(null);
					this.updateApiDelegate(null);
				}
			});
		});
	}

	/// <summary>
	/// Hides this screen while the detail view is open, then restores it and refreshes when the
	/// view ends.
	/// </summary>
	private void pushDetailView()
	{
		HudMain.Instance.pushLayout("none", null);
		GameObject prefab = SceneResources.load<GameObject>("guildBattleDetailView");
		if (base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(false);
		}
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, delegate(Hashtable hash)
		{
			HudMain.Instance.popLayout(null);
			if (!base.gameObject.activeSelf)
			{
				base.gameObject.SetActive(true);
			}
			this.updateApiDelegate(null);
		});
	}

	/// <summary>
	/// Clears every scene, layout and back key action before opening the petition scene, so this
	/// screen is not returned to; sceneManager and hud are captured for the callback.
	/// </summary>
	private void pushPetitionTop()
	{
		SceneManager sceneManager = ServiceLocator<SceneManager>.InstanceOrNull;
		if (null != sceneManager)
		{
			sceneManager.removeAllScene();
		}
		HudMain hud = HudMain.Instance;
		if (null != hud)
		{
			hud.clearLayout();
			hud.clearAndroidBackKeyAction();
		}
		this.slider_.IsScrolling = false;
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent evt)
		{
			// The petition scene is pushed only on the event that marks the end of the layout
			// switch.
			if (!evt.IsEnd)
			{
				return;
			}
			GameObject prefab = SceneResources.load<GameObject>("guildBattlePetitionScene");
			sceneManager.pushScenePrefab_invisiblePrev(prefab, null, null, delegate(Hashtable hash)
			{
				hud.Politic.setPoliticHudLayout();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			});
		});
	}

	/// <summary>
	/// Opens the result window on top, leaving this screen visible underneath.
	/// </summary>
	private void pushGuildBattleResultWindow()
	{
		GameObject prefab = SceneResources.load<GameObject>("guildBattleResultWindow");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, null, null, null);
	}

	/// <summary>
	/// Shows this member's earned rewards; without own member info all amounts are 0.
	/// </summary>
	private void pushGuildBattleRewardWindow()
	{
		GuildMemberInfo selfMemberInfo = this.dataHolder_.OwnGuild.SelfMemberInfo;
		int mana = (selfMemberInfo == null) ? 0 : selfMemberInfo.GetMana;
		int gold = (selfMemberInfo == null) ? 0 : selfMemberInfo.GetGold;
		int gran = (selfMemberInfo == null) ? 0 : selfMemberInfo.GetGran;
		Hashtable rewardHash = new Hashtable();
		rewardHash.Add(commonWindow_ContentGuildBattleGainReward.manaValueKey, mana);
		rewardHash.Add(commonWindow_ContentGuildBattleGainReward.goldValueKey, gold);
		// The gran amount is added only when the user's status says it should be kept, so the
		// window gets either two or three entries.
		bool isSaveGran = UserDataHolder.Own.Status.isSaveGran();
		if (isSaveGran)
		{
			rewardHash.Add(commonWindow_ContentGuildBattleGainReward.gManaValueKey, gran);
		}
		commonWindow.guildBattleGainReward(rewardHash, delegate(GameObject obj)
		{
			GuildBattleTopMain.cmnWnd = obj;
		}, null, 0f, null);
	}

	private void pushMapLayoutSelectView()
	{
		base.StartCoroutine(this.pushMapLayoutSelectViewRoutine());
	}

	/// <summary>
	/// Opens home layout selection; when the map is not in free mode it first loads the player's
	/// map in the background, waits for it and restores this screen's music and header.
	/// </summary>
	private IEnumerator pushMapLayoutSelectViewRoutine()
	{
		PoliticMap map = PoliticMap.Instance;
		map.Edit.unfocus();
		if (null != HudMain.Instance.CallbackHolder.DefaultSceneEndCallback)
		{
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		}
		bool isLoadedMap = false;
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		if (PoliticMap.MapMode.Free != map.Mode)
		{
			isLoadedMap = true;
			bool isWait = true;
			map.isLoadOnBackGround = true;
			loader.loadFromPlayer(UserDataHolder.Own.Status.UserId, null, delegate()
			{
				isWait = false;
			}, PoliticMap.MapMode.Edit, true, -1);
			// Waits for the load callback, because the layout selection below needs the map
			// loaded.
			while (isWait)
			{
				yield return null;
			}
			map.isLoadOnBackGround = false;
			ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(this.guildBattleBGMName_g, 0.25f, -1f, true, null);
			HudMain.Instance.replaceLayout("header", null);
		}
		if (null != HudMain.Instance.CallbackHolder.SceneStartCallback)
		{
			HudMain.Instance.CallbackHolder.SceneStartCallback();
		}
		HudMain.Instance.pushLayout("none", null);
		GameObject prefab = SceneResources.load<GameObject>("PoliticHudLayoutSelect");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, delegate(Hashtable hash)
		{
			HudMain.Instance.popLayout(null);
			this.updateApiDelegate(null);
		});
		// Only after a map load does the cloud cover need fading out; the coroutine waits for that
		// fade to finish.
		if (isLoadedMap)
		{
			bool isWait = true;
			loader.startCloudFadeOut(delegate()
			{
				isWait = false;
			}, true);
			while (isWait)
			{
				yield return null;
			}
		}
		yield break;
	}

	/// <summary>
	/// Closes the tracked common window through its back button, clearing cmnWnd first; with
	/// nothing tracked it removes the front scene named "commonWindow", if any.
	/// </summary>
	private void commonWindowKill()
	{
		if (null != GuildBattleTopMain.cmnWnd)
		{
			commonWindow component = GuildBattleTopMain.cmnWnd.GetComponent<commonWindow>();
			GuildBattleTopMain.cmnWnd = null;
			if (null != component)
			{
				component.onBackButton();
			}
		}
		else
		{
			ServiceLocator<SceneManager>.Instance.removeNowScenePrefab("commonWindow", null);
		}
	}

	/// <summary>
	/// Scales the emblems to show who leads: 1.1 for the leader and 0.9 for the other, 1.0 each at
	/// a draw, and only in Battle, Result or a past battle view.
	/// </summary>
	private IEnumerator startGuildEmblemAnim()
	{
		if (GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Battle || GuildBattleTopMain.state_ == (int)GuildBattleDataHolder.BattleState.Result || GuildBattleTopMain.guildBattleId != -1)
		{
			GuildInfo memberGuild = this.dataHolder_.OwnGuild.Info;
			GuildInfo enemyGuild = this.dataHolder_.EnemyGuild.Info;
			Transform memberGuildScale = this.memberGuildFlag.transform;
			Transform enemyGuildScale = this.enemyGuildFlag.transform;
			float updateSec = 0.5f;
			GuildBattleTopMain.GuildBattleCondition nowCondition;
			if (memberGuild.StarCount == enemyGuild.StarCount)
			{
				nowCondition = GuildBattleTopMain.GuildBattleCondition.Draw;
			}
			else if (memberGuild.StarCount > enemyGuild.StarCount)
			{
				nowCondition = GuildBattleTopMain.GuildBattleCondition.Win;
			}
			else
			{
				nowCondition = GuildBattleTopMain.GuildBattleCondition.Lose;
			}
			// Puts the emblems at the sizes of the previously stored standing before moving from
			// it; a stored Draw leaves the current scales unchanged.
			if (GuildBattleTopMain.battleCondition_ == GuildBattleTopMain.GuildBattleCondition.Win)
			{
				memberGuildScale.localScale = new Vector3(1.1f, 1.1f, 1f);
				enemyGuildScale.localScale = new Vector3(0.9f, 0.9f, 1f);
			}
			else if (GuildBattleTopMain.battleCondition_ == GuildBattleTopMain.GuildBattleCondition.Lose)
			{
				memberGuildScale.localScale = new Vector3(0.9f, 0.9f, 1f);
				enemyGuildScale.localScale = new Vector3(1.1f, 1.1f, 1f);
			}
			// Target scale of the own emblem for the new standing; the enemy's is 2 minus it, so
			// 1.1 pairs with 0.9.
			float threshHolder = 0f;
			if (nowCondition == GuildBattleTopMain.GuildBattleCondition.Win)
			{
				threshHolder = 1.1f;
			}
			else if (nowCondition == GuildBattleTopMain.GuildBattleCondition.Draw)
			{
				threshHolder = 1f;
			}
			else
			{
				threshHolder = 0.9f;
			}
			// An unchanged standing needs no animation.
			if (nowCondition == GuildBattleTopMain.battleCondition_)
			{
				GuildBattleTopMain.battleCondition_ = nowCondition;
			}
			else
			{
				GuildBattleTopMain.GuildEmblemState type;
				// Only Win to Draw and Draw to Lose shrink the own emblem; every other change,
				// including Win to Lose, takes the growing branch.
				if ((GuildBattleTopMain.battleCondition_ == GuildBattleTopMain.GuildBattleCondition.Win && nowCondition == GuildBattleTopMain.GuildBattleCondition.Draw) || (GuildBattleTopMain.battleCondition_ == GuildBattleTopMain.GuildBattleCondition.Draw && nowCondition == GuildBattleTopMain.GuildBattleCondition.Lose))
				{
					type = GuildBattleTopMain.GuildEmblemState.Down;
				}
				else
				{
					type = GuildBattleTopMain.GuildEmblemState.Up;
				}
				Vector3 scale = memberGuildScale.localScale;
				// After a one second pause the new standing is stored, so a refresh starting
				// another run meanwhile still animates from the old one.
				yield return new WaitForSeconds(1f);
				GuildBattleTopMain.battleCondition_ = nowCondition;
				for (;;)
				{
					switch (type)
					{
					case GuildBattleTopMain.GuildEmblemState.Up:
						// Each frame moves the scales by fixedDeltaTime divided by 0.5; with 0.02
						// that is 0.04, so Draw to Win goes 1.0, 1.04, 1.08, 1.12, 1.16 and then
						// snaps to 1.1.
						memberGuildScale.localScale += Vector3.one * Time.fixedDeltaTime / updateSec;
						enemyGuildScale.localScale -= Vector3.one * Time.fixedDeltaTime / updateSec;
						// The check uses the scale from before this frame's step, so the run stops
						// one frame after crossing and then snaps both emblems exactly; from Win
						// to Lose the start of 1.1 is already above 0.9, so it snaps at once.
						if (scale.x > threshHolder)
						{
							memberGuildScale.localScale = new Vector3(threshHolder, threshHolder, 1f);
							enemyGuildScale.localScale = new Vector3(2f - threshHolder, 2f - threshHolder, 1f);
							yield break;
						}
						break;
					case GuildBattleTopMain.GuildEmblemState.Down:
						memberGuildScale.localScale -= Vector3.one * Time.fixedDeltaTime / updateSec;
						enemyGuildScale.localScale += Vector3.one * Time.fixedDeltaTime / updateSec;
						if (scale.x < threshHolder)
						{
							memberGuildScale.localScale = new Vector3(threshHolder, threshHolder, 1f);
							enemyGuildScale.localScale = new Vector3(2f - threshHolder, 2f - threshHolder, 1f);
							yield break;
						}
						break;
					case GuildBattleTopMain.GuildEmblemState.End:
						yield break;
					}
					scale = memberGuildScale.localScale;
					yield return null;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Releases what onStart created: scroll list items, ship panels, clouds and both emblems,
	/// clearing each reference after destroying it.
	/// </summary>
	private void free()
	{
		int count = this.slider_.Count;
		for (int i = 0; i < count; i++)
		{
			this.slider_.RemoveItem(i, false);
		}
		if (this.shipPanels != null)
		{
			count = this.shipPanels.Count;
			for (int j = 0; j < count; j++)
			{
				UnityEngine.Object.Destroy(this.shipPanels[j].gameObject);
				this.shipPanels[j] = null;
			}
		}
		if (this.clouds_ != null)
		{
			count = this.clouds_.Length;
		}
		else
		{
			count = 0;
		}
		this.cloudSlider_.gameObject.SetActive(false);
		for (int k = 0; k < count; k++)
		{
			UnityEngine.Object.Destroy(this.clouds_[k]);
			this.clouds_[k] = null;
		}
		if (this.memberGuildFlag != null)
		{
			UnityEngine.Object.Destroy(this.memberGuildFlag.gameObject);
			this.memberGuildFlag = null;
		}
		if (this.enemyGuildFlag != null)
		{
			UnityEngine.Object.Destroy(this.enemyGuildFlag.gameObject);
			this.enemyGuildFlag = null;
		}
	}

	/// <summary>
	/// Shows a one-button window for a known error code; a code that is not listed, such as -100,
	/// leaves title and body empty.
	/// </summary>
	private void errorWindow(int code)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string title = string.Empty;
		string msg = string.Empty;
		switch (code)
		{
		case -111:
			title = instance.getMessage("WindowMsg_556_Title");
			msg = instance.getMessage("WindowMsg_556_Body");
			break;
		case -110:
			title = instance.getMessage("WindowMsg_555_Title");
			msg = instance.getMessage("WindowMsg_555_Body");
			break;
		case -45:
			title = instance.getMessage("WindowMsg_405_Title");
			msg = instance.getMessage("WindowMsg_405_Body");
			break;
		case GUILD_BATTLE_RESPONSE_CODE.ERROR_BATTLE_NOT_FINISH:
			title = instance.getMessage("WindowMsg_406_Title");
			msg = instance.getMessage("WindowMsg_406_Body");
			break;
		case GUILD_BATTLE_RESPONSE_CODE.NOT_BATTLE_DAY:
			title = instance.getMessage("WindowMsg_393_Title");
			msg = instance.getMessage("WindowMsg_393_Body");
			break;
		case GUILD_BATTLE_RESPONSE_CODE.NOT_BELONG_GUILD:
			title = instance.getMessage("WindowMsg_404_Title");
			msg = instance.getMessage("WindowMsg_404_Body");
			break;
		}
		commonWindow.pushOneButtonWindow(title, msg, instance.getMessage("SystemMsg_Yes"), null, null, 0f, null, true, false);
	}

	/// <summary>
	/// Undoes onStart's HUD changes, restoring the back key and the chat view, and sets hasExit
	/// before freeing the objects so FixedUpdate stops touching them.
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
		HudMain.Instance.Politic.ChatViewObj.Close();
		HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);
		HudMain.Instance.Politic.ChatViewObj.RequestFormActive = true;
		HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;
		this.hasExit = true;
		this.free();
		base.StopCoroutine(this.updateApiDelegateTimeOverCoro());
		base.StopCoroutine(this.updateApi(false, null));
		yield break;
	}

	/// <summary>
	/// Greys out and disables a function button; the button needs a child named "funcIcon" holding
	/// a PackedSprite.
	/// </summary>
	private void disableBtn(UIButton btn)
	{
		btn.controlIsEnabled = false;
		btn.Color = ColorTmp.Gray;
		btn.transform.FindChild("funcIcon").GetComponent<PackedSprite>().Color = Color.gray;
	}

	/// <summary>
	/// Header for a past battle view: the tournament text for tournaments, the normal battle text
	/// otherwise.
	/// </summary>
	private string getHeaderText()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		GuildBattleMain.Kind kind_ = Singleton<GuildBattleMain>.Instance.kind_;
		if (kind_ == GuildBattleMain.Kind.Normal)
		{
			return instance.getMessage("HeaderMsg_087");
		}
		if (kind_ != GuildBattleMain.Kind.Tournament)
		{
			return instance.getMessage("HeaderMsg_087");
		}
		return instance.getMessage("HeaderMsg_104");
	}

	/// <summary>
	/// Normal battles open the tips scene and keep its object so a timeout can close it;
	/// tournaments open a help page for the current phase, falling back to the setup page.
	/// </summary>
	private void setHelpText()
	{
		GuildBattleMain.Kind kind_ = Singleton<GuildBattleMain>.Instance.kind_;
		switch (kind_)
		{
		case GuildBattleMain.Kind.Normal:
		{
			SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
			GameObject prefab = SceneResources.load<GameObject>("guildBattleTips");
			SceneManager.PrefabStartCallback startCallback = delegate(GameObject prefabObj)
			{
				HudMain.Instance.Politic.ChatViewObj.BackButtonActive = false;
				this.guildBattleTipsWnd = prefabObj;
			};
			sceneManager.pushScenePrefab_visiblePrev(prefab, null, startCallback, delegate(Hashtable hashTable)
			{
				HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;
			});
			break;
		}
		case GuildBattleMain.Kind.Tournament:
			switch ((GuildBattleDataHolder.BattleState)GuildBattleTopMain.state_)
			{
			case GuildBattleDataHolder.BattleState.StandBy:
				HudMain.Instance.Generic.openHelpWindow("Html_Guide61");
				break;
			case GuildBattleDataHolder.BattleState.Battle:
			case GuildBattleDataHolder.BattleState.WaitJudge:
				HudMain.Instance.Generic.openHelpWindow("Html_Guide62");
				break;
			case GuildBattleDataHolder.BattleState.Result:
				HudMain.Instance.Generic.openHelpWindow("Html_Guide66");
				break;
			default:
				HudMain.Instance.Generic.openHelpWindow("Html_Guide61");
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Header text by kind and phase, grouping the entry and standby phases together and WaitJudge
	/// with Result; any other phase or kind gives an empty string.
	/// </summary>
	private string getHeaderText(int state)
	{
		string result;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		GuildBattleMain.Kind kind_ = Singleton<GuildBattleMain>.Instance.kind_;
		GuildBattleDataHolder.BattleState battleState = (GuildBattleDataHolder.BattleState)state;
		switch (kind_)
		{
		case GuildBattleMain.Kind.Normal:
			switch (battleState)
			{
			case GuildBattleDataHolder.BattleState.EntryNow:
			case GuildBattleDataHolder.BattleState.EntryYet:
			case GuildBattleDataHolder.BattleState.StandBy:
				result = instance.getMessage("HeaderMsg_082");
				break;
			case GuildBattleDataHolder.BattleState.Battle:
				result = instance.getMessage("HeaderMsg_083");
				break;
			case GuildBattleDataHolder.BattleState.WaitJudge:
			case GuildBattleDataHolder.BattleState.Result:
				result = instance.getMessage("HeaderMsg_087");
				break;
			default:
				result = string.Empty;
				break;
			}
			break;
		case GuildBattleMain.Kind.Tournament:
			switch (battleState)
			{
			case GuildBattleDataHolder.BattleState.EntryNow:
			case GuildBattleDataHolder.BattleState.EntryYet:
			case GuildBattleDataHolder.BattleState.StandBy:
				result = instance.getMessage("HeaderMsg_099");
				break;
			case GuildBattleDataHolder.BattleState.Battle:
				result = instance.getMessage("HeaderMsg_100");
				break;
			case GuildBattleDataHolder.BattleState.WaitJudge:
			case GuildBattleDataHolder.BattleState.Result:
				result = instance.getMessage("HeaderMsg_104");
				break;
			default:
				result = string.Empty;
				break;
			}
			break;
		default:
			result = string.Empty;
			break;
		}
		return result;
	}

	/// <summary>
	/// Loads tournament detail unless the guild is fighting in the watched battle and the detail
	/// was already fetched while getting the state; in both cases the flag is cleared for next
	/// time.
	/// </summary>
	private IEnumerator setHashForTournament()
	{
		GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
		// The fetch path works like onStart's normal fetch and also updates tournament times from
		// the latest checked round; errors go home and leave isFirstLoadFinished false.
		if (!data.WatchingBattle.IsOurFighting() || !data.HasGetDetailInfoInGetState)
		{
			data.HasGetDetailInfoInGetState = false;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				webApiClient.guildBattleTopGetBattleDetail(GuildBattleTopMain.guildBattleId, delegate(object result)
				{
					if (result == null)
					{
						return;
					}
					this.totalAccessor = new HashAccessor((Hashtable)result);
					int code = this.totalAccessor.getInt("result");
					if (code != 0)
					{
						Fader fader = ServiceLocator<Fader>.Instance;
						this.toHome();
						this.errorWindow(code);
						fader.play(0f, 1f, true, null);
						return;
					}
					this.isFirstLoadFinished = true;
					bool isLog = GuildBattleTopMain.guildBattleId != -1 || (int)GuildBattleDataHolder.BattleState.Result == GuildBattleTopMain.state_;
					this.dataHolder_.setInfo((Hashtable)result, isLog);
					data.UpdateTimeInGuildBattleDataHolderCheckedLatestRound();
				});
			});
			while (!this.isFirstLoadFinished)
			{
				yield return null;
			}
		}
		else
		{
			// Data already in the holder is used as it is, with only its times updated.
			data.HasGetDetailInfoInGetState = false;
			this.isFirstLoadFinished = true;
			data.UpdateTimeInGuildBattleDataHolder();
		}
		yield break;
	}

	/// <summary>
	/// Reloads the tournament deck and reinforcement data together and returns when both callbacks
	/// have run.
	/// </summary>
	private IEnumerator getGuildTournamentDeckAndReinforceReload()
	{
		bool finishReinReload = false;
		bool finishDeckReload = false;
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		monsterCache.guildTournamentDeckReload(delegate()
		{
			finishDeckReload = true;
		});
		monsterCache.guildTournamentReinforceReload(delegate()
		{
			finishReinReload = true;
		});
		while (!finishReinReload || !finishDeckReload)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Watching a tournament uses its own refresh interval from the defines table; every other case
	/// uses the guild battle interval.
	/// </summary>
	private float getUpdateInterval()
	{
		GuildBattleMain guildBattle = Singleton<GuildBattleMain>.Instance;
		if (guildBattle.IsTournament())
		{
			GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
			if (data.WatchingBattle.IsWatchingMode())
			{
				return Singleton<DefinesTableAccessor>.Instance.getValue("guildTournamentTopLoadTimeInterval");
			}
		}
		return Singleton<DefinesTableAccessor>.Instance.getValue("guildBattleTopLoadTimeInterval");
	}

	/// <summary>
	/// Hands the own guild's sorted members to the reinforcement cache of the current kind; any
	/// other kind updates nothing.
	/// </summary>
	private void updateReinforce(GuildDataHolder ownGuild)
	{
		switch (Singleton<GuildBattleMain>.Instance.kind_)
		{
		case GuildBattleMain.Kind.Normal:
			ServiceLocator<summonMonsterCache>.Instance.updateGuildBattleReinforce(ownGuild.MemberSortList);
			break;
		case GuildBattleMain.Kind.Tournament:
			ServiceLocator<summonMonsterCache>.Instance.updateGuildTournamentReinforce(ownGuild.MemberSortList);
			break;
		}
	}

	/// <summary>
	/// Init values for the deck editor: deck type, the battle or round id, and the maximum cost for
	/// that kind; any other kind returns null.
	/// </summary>
	private Hashtable getInitHash()
	{
		GuildBattleMain.Kind kind_ = Singleton<GuildBattleMain>.Instance.kind_;
		if (kind_ != GuildBattleMain.Kind.Normal)
		{
			if (kind_ != GuildBattleMain.Kind.Tournament)
			{
				return null;
			}
			GuildTournamentDataHolder instance = Singleton<GuildTournamentDataHolder>.Instance;
			int roundId = instance.WatchingBattle.RoundId;
			int guildTournamentDeckMaxCost = ServiceLocator<summonMonsterCache>.Instance.GuildTournamentDeckMaxCost;
			return new Hashtable
			{
				{
					SummonMonsterDeckEdit.deckTypeKey_g,
					SummonMonsterDeckEdit.DeckType.GuildTournament
				},
				{
					SummonMonsterDeckEdit.guildTournamentIdKey_g,
					roundId
				},
				{
					SummonMonsterDeckEdit.costKey_g,
					guildTournamentDeckMaxCost
				}
			};
		}
		else
		{
			int guildBattleDeckMaxCost = ServiceLocator<summonMonsterCache>.Instance.GuildBattleDeckMaxCost;
			return new Hashtable
			{
				{
					SummonMonsterDeckEdit.deckTypeKey_g,
					SummonMonsterDeckEdit.DeckType.GuildBattle
				},
				{
					SummonMonsterDeckEdit.guildBattleIdKey_g,
					this.dataHolder_.GuildBattleId
				},
				{
					SummonMonsterDeckEdit.costKey_g,
					guildBattleDeckMaxCost
				}
			};
		}
	}

	/// <summary>
	/// Marks the deck button orange with a label when the user has no usable deck: both decks
	/// empty, or one used in this battle or round with the other empty; an unknown kind counts as
	/// no deck.
	/// </summary>
	private void setDeckIcon()
	{
		if (this.dataHolder_.OwnGuild.IsOwn)
		{
			summonMonsterCache instance = ServiceLocator<summonMonsterCache>.Instance;
			bool noDeck;
			switch (Singleton<GuildBattleMain>.Instance.kind_)
			{
			case GuildBattleMain.Kind.Normal:
				noDeck = ((instance.GuildBattleFirstDeck.IsEmpty() && instance.GuildBattleSecondDeck.IsEmpty()) || (instance.GuildBattleFirstDeck.IsUsedDeck(this.dataHolder_.GuildBattleId) && instance.GuildBattleSecondDeck.IsEmpty()) || (instance.GuildBattleSecondDeck.IsUsedDeck(this.dataHolder_.GuildBattleId) && instance.GuildBattleFirstDeck.IsEmpty()));
				break;
			case GuildBattleMain.Kind.Tournament:
			{
				int roundId = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle.RoundId;
				noDeck = ((instance.GuildTournamentFirstDeck.IsEmpty() && instance.GuildTournamentSecondDeck.IsEmpty()) || (instance.GuildTournamentFirstDeck.IsUsedDeck(roundId) && instance.GuildTournamentSecondDeck.IsEmpty()) || (instance.GuildTournamentSecondDeck.IsUsedDeck(roundId) && instance.GuildTournamentFirstDeck.IsEmpty()));
				break;
			}
			default:
				noDeck = true;
				break;
			}
			if (noDeck)
			{
				this.deckSetting_.Color = ColorTmp.Orange_;
				this.noDeckLabel_.gameObject.SetActive(true);
			}
			else
			{
				this.deckSetting_.Color = Color.white;
				this.noDeckLabel_.gameObject.SetActive(false);
			}
		}
	}

	private bool isWatchingModeForTournament()
	{
		GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
		if (guildBattleMain.IsTournament())
		{
			GuildTournamentDataHolder guildTournamentDataHolder = Singleton<GuildTournamentDataHolder>.Instance;
			return guildTournamentDataHolder.WatchingBattle.IsWatchingMode();
		}
		return false;
	}

	/// <summary>
	/// Watchers lose the setting buttons, get a reward button that returns to the petition top and
	/// see the round text; non-members get greyed buttons and a notice; members see remaining
	/// attacks or the finish notice.
	/// </summary>
	private void setSwitchTournamentWatchingMode()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		if (this.isTournamentWatcher)
		{
			this.homeSetting_.gameObject.SetActive(false);
			this.deckSetting_.gameObject.SetActive(false);
			this.guildHistory_.gameObject.SetActive(false);
			this.disableBtn(this.detailed_);
			this.rewardBox_.transform.parent.GetComponent<PoliticHudFuncBtn>().NameMsgId = "GuildBattleMsg_Btn_ReturnTop";
			this.rewardBox_.transform.parent.GetComponent<PoliticHudFuncBtn>().IconAnimName = "guildHistory";
			this.middlePanel_.showPanel(1);
			this.tournamentWatchMidText_.Text = this.getRoundText();
			HudUtil.setButtonDelegate(this.rewardBox_, "nt_sys_000", new Action(this.pushPetitionTop), false);
		}
		else
		{
			this.guildNameWatchTounamentText_.gameObject.SetActive(false);
			if (!this.dataHolder_.OwnGuild.IsOwn)
			{
				this.disableBtn(this.homeSetting_);
				this.disableBtn(this.deckSetting_);
				this.disableBtn(this.rewardBox_);
				this.bpText_.transform.parent.gameObject.SetActive(false);
				this.atkCntText_.transform.parent.gameObject.SetActive(false);
				this.noAttendantDesc_.Text = instance.getMessage("GuildBattleMsg_AtkCntFail");
				if (this.dataHolder_.IsLog)
				{
					this.noAttendantDesc_.Text = instance.getMessage("GuildBattleMsg_BattleFinish");
				}
			}
			else if (this.dataHolder_.IsLog)
			{
				this.noAttendantDesc_.Text = instance.getMessage("GuildBattleMsg_BattleFinish");
			}
			else
			{
				// Remaining attacks are 2 minus the attacks made: AtkCnt 1 shows 1.
				this.atkCntText_.Text = StringUtil.format(instance.getMessage("GuildBattleMsg_AtkCntYet"), new object[]
				{
					2 - this.dataHolder_.OwnGuild.SelfMemberInfo.AtkCnt
				});
			}
		}
	}

	/// <summary>
	/// Rounds one to three show their number in a formatted message, the fourth shows the semifinal
	/// text, and the final round shows the final or third-place text by match id; other values give
	/// an empty string.
	/// </summary>
	private string getRoundText()
	{
		string result = string.Empty;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		GuildTournamentDataHolder tournamentData = Singleton<GuildTournamentDataHolder>.Instance;
		GuildTournamentDataHolder.Round round = (GuildTournamentDataHolder.Round)tournamentData.WatchingBattle.RoundId;
		if (round != GuildTournamentDataHolder.Round.First && round != GuildTournamentDataHolder.Round.Second && round != GuildTournamentDataHolder.Round.Third)
		{
			if (round != GuildTournamentDataHolder.Round.Forth)
			{
				if (round == GuildTournamentDataHolder.Round.Final)
				{
					int matchId = tournamentData.WatchingBattle.MatchId;
					if (matchId == (int)GuildTournamentDataHolder.TableData.Match.Final)
					{
						result = instance.getMessage("GuildBattleMsg_TournamentFinal");
					}
					else
					{
						result = instance.getMessage("GuildBattleMsg_TournamentThirdPlace");
					}
				}
			}
			else
			{
				result = instance.getMessage("GuildBattleMsg_TournamentSemiFinal");
			}
		}
		else
		{
			result = StringUtil.format(instance.getMessage("GuildBattleMsg_TournamentRound"), new object[]
			{
				(int)round
			});
		}
		return result;
	}

	/// <summary>
	/// Opens the result window for normal battles only, and only once per process through the
	/// static isResultOpened flag.
	/// </summary>
	private void openResultWindow()
	{
		if (!Singleton<GuildBattleMain>.Instance.IsTournament())
		{
			if (!GuildBattleTopMain.isResultOpened)
			{
				this.pushGuildBattleResultWindow();
				GuildBattleTopMain.isResultOpened = true;
			}
		}
	}
}
