/*
 * Shows an end-of-battle result screen. It reads an init Hashtable: its "result_data" entry holds
 * stars, destruction ratio, earned mana/gold/gran and optional crown bonuses, and its "mapMode"
 * entry picks which buttons, labels and player plates are set up. After setup, Update drives a
 * small state machine in which each state method runs once per frame and returns the next State,
 * in the order DestroyRatio, Resource, MedalIcon, ResultIcon, Wait. A full-screen panel sets a
 * flag when tapped so the running state jumps to its end, and every state change clears that flag
 * and shows the panel again. Navigation goes out through Action<Action> callbacks from the init
 * hash, each handed a continuation that deletes this screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class ReplayResultMain : HudScenePrefab
{
	[SerializeField]
	private SpriteText			result_ = null;				// 「戦果」ラベル
	[SerializeField]
	private SpriteText			destroyRatioTitleText_ = null;	// 「破壊率」
	[SerializeField]
	private SpriteText			ratioText_ = null;			// 破壊率テキスト
	[SerializeField]
	private SpriteText			reward_ = null;				// 「獲得報酬」テキスト
	[SerializeField]
	private SpriteText			itemLabel_ = null;			// 「アイテム」テキスト
	[SerializeField]
	private UIButton[]			bgButtons_ = null;
	[SerializeField]
	private ReplayPlayerPlate	offensePlayerPlate_ = null;
	[SerializeField]
	private ReplayPlayerPlate	defensePlayerPlate_ = null;
	[SerializeField]
	private UIButton			replayButton_ = null;
	[SerializeField]
	private UIButton			homeButton_ = null;
	[SerializeField]
	private UIButton			toGuildBattleButton_ = null;
	[SerializeField]
	private GaugeController		manaGauge_ = null;				// マナ
	[SerializeField]
	private GaugeController		goldGauge_ = null;				// ゴールド
	[SerializeField]
	private GaugeController		granGauge_ = null;				// グラン
	[SerializeField]
	private PackedSprite loseMedalIcon_ = null; // 負けた時に表示するメダルアイコン

	[SerializeField]
	private GaugeController		manaBonus_ = null;				// マナボーナス
	[SerializeField]
	private GaugeController		goldBonus_ = null;				// ゴールドボーナス
	[SerializeField]
	private GaugeController		granBonus_ = null;				// グラン

	[SerializeField]
	private UIButton			panel_ = null;
	[SerializeField]
	private SpriteText			bottomText_ = null;
	[SerializeField]
	private SpriteText			getItemText_ = null;

	 /// <summary>
	 /// Keys into the init hash: offense and defense player data go to the two plates, and the
	 /// result entry is kept as resultDataHA_ and read by the setup methods and the states.
	 /// </summary>
	 public static readonly string offenseDataKey = "offense_data";
	 public static readonly string defenseDataKey = "defense_data";
	 public static readonly string resultDataKey  = "result_data";

	/// <summary>
	/// Navigation callbacks read from the init hash. Each receives an Action to run when it
	/// finishes; the buttons pass one that calls onDelete, or null.
	/// </summary>
	private Action<Action>	onBack_				= null;
	private Action<Action>	toGuildBattle_		= null;
	private Action<Action>	toLeagueTop_		= null;
	private Action<Action>	toChampLog_			= null;
	/// <summary>
	/// Earned mana, gold and gran at indices 0, 1 and 2, without bonuses; stateResource adds the
	/// bonus fields to these.
	/// </summary>
	private int[]			reaveValues_		= new int[ 3 ];
	private float			baseVolum_			= 0f;
	/// <summary>
	/// Crown bonuses. They stay 0 unless result data has a "crownReward" entry, and are clamped to
	/// 0 or more in setResultResource before the states read them.
	/// </summary>
	private int				bonusMana			= 0;
	private int				bonusGold			= 0;
	private int				bonusGran			= 0;

	//---------------------------------------------------
	private static readonly  string changedBattleScoreKey = "changed_battle_score";
	private static readonly  string getGoldKey    = "get_gold";
	private static readonly  string getManaKey    = "get_mana";
	private static readonly  string getGranKey    = "get_gran";
	private static readonly  string starsKey      = "stars";
	private static readonly  string resultRatioKey = "result_ratio";
	private static readonly  string getBonusGold = "gold";
	private static readonly  string getBonusMana = "mana";
	private static readonly  string getBonusGran = "gran";

	private MessageTableAccessor	msgTA_ = null;
	private SoundPlayer				soundPlayer_ = null;
	private HashAccessor			resultDataHA_ = null;
	/// <summary>
	/// Star count from result data. 0 is a loss; setResultIcon handles 1 to 3, and stateMedalIcon
	/// turns it into a medal index.
	/// </summary>
	private int						result = 0;
	/// <summary>
	/// Buttons kept hidden until the Wait state turns them on. The mode setup method fills this
	/// list.
	/// </summary>
	private List<UIButton>			showButtons = new List<UIButton>();
	private PoliticMap.MapMode		mapMode_ = PoliticMap.MapMode.None;
	/// <summary>
	/// Seconds before the LiveViewPvp result returns home on its own.
	/// </summary>
	private static readonly float	autoNextTimeLiveViewPvp = 15f;
	private float					autoNextTimer_ = 0f;
	private Action					autoNextFunc_ = null;

	//---------------------------------------------------
	private Func<State>		stateAction_ = null;
	private State			state_ = State.None;
	/// <summary>
	/// Set by the panel tap handler, and cleared each time the state changes, so one tap only cuts
	/// short the state that was running.
	/// </summary>
	private bool			isStateForceQuit_ = false;
	/// <summary>
	/// True on the first frame of a state, so each state's one-time setup block runs once before
	/// its per-frame logic.
	/// </summary>
	private bool			isFirstRun_ = false;
	private float			drawValue_ = 0f;
	private float			ratioUpdateValue_ = 0f;
	private BattleMedalAnimation medalInst = null;
	private float			alphaValue_ = 0f;
	private float			alphaUpdateValue_ = 0f;
	/// <summary>
	/// Value stateWait returns when the panel flag is set during Wait.
	/// </summary>
	private State			nextStateFromWaitState_ = State.None;

	/// <summary>
	/// DestroyRatio is the first state, set from setResultResource. None stops runState, and End
	/// hands control back through onBack_.
	/// </summary>
	private enum State
	{
		None,
		Resource,
		DestroyRatio,
		MedalIcon,
		ResultIcon,
		Wait,
		End,
	}
	//---------------------------------------------------

	/// <summary>
	/// 開始
	/// </summary>
	/// <returns></returns>
	protected override IEnumerator onStart( Hashtable initHash)
	{
		// Registers a do-nothing handler so the Android back key has no effect while this screen
		// is open. onClose pops it with the same id.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( delegate() { } );

		startBattleResult( initHash);
		
		return null;
	}

	/// <summary>
	/// リザルト開始
	/// </summary>
	private void startBattleResult( Hashtable initHash)
	{
		// Cached for the setup methods and every state. They must be set before any of those run.
		msgTA_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		autoNextTimer_ = 0f;
		autoNextFunc_ = null;

		destroyRatioTitleText_.Text	= this.msgTA_.getMessage( "SystemMsg_DestroyRatio");
		getItemText_.Text			= this.msgTA_.getMessage( "SystemMsg_BattleResultGetItem");
		bottomText_.Text			= this.msgTA_.getMessage( "SystemMsg_BattleResultRewardDesc1");

		// setCommonResult runs before resultDataHA_ is read. The mode methods after it call getInt
		// on resultDataHA_, so that assignment must stay above the switch.
		var initHashAccessor		= new HashAccessor( initHash);
		this.setCommonResult( initHashAccessor);

		this.resultDataHA_			= initHashAccessor.getHashAccessor( resultDataKey);
		this.mapMode_				= (PoliticMap.MapMode)initHashAccessor.getInt( "mapMode");

		bool isShowResources		= true;
		this.showButtons.Clear();
		// Only the default branch, which covers GuildPvpView, MiniRanking battle/view,
		// RevengeBattle and any other mode, leaves resource gauges visible. Every replay or
		// live-view mode hides them.
		switch( this.mapMode_)
		{
			case PoliticMap.MapMode.GuildPvpReplay:
				this.setGuildPvpReplayResult( initHashAccessor);
				isShowResources = false;
				break;
			case PoliticMap.MapMode.LiveViewObserver:
			case PoliticMap.MapMode.LiveViewPvp:
				this.setLiveViewResult( initHashAccessor);
				isShowResources = false;
				break;
			case PoliticMap.MapMode.MiniRankingPvpReplay:
				this.setMiniRankingReplayResult( initHashAccessor);
				isShowResources = false;
				break;
			case PoliticMap.MapMode.ChampLeaguePvpReplay:
				this.setMiniRankingReplayResult( initHashAccessor, true);
				isShowResources = false;
				break;
			case PoliticMap.MapMode.GuildPvpView:
			case PoliticMap.MapMode.MiniRankingPvpBattle:
			case PoliticMap.MapMode.MiniRankingView:
			case PoliticMap.MapMode.RevengeBattle:
			default:
				this.setReplayResult( initHashAccessor);
				break;
		}

		this.setResultResource( initHashAccessor, isShowResources);
		return;
	}

	private void setCommonResult( HashAccessor initHashAccessor)
	{
		// Moves the screen to z = -150 so it sits 150 units nearer the camera than its parent.
		this.transform.localPosition	= Vector3.forward * 150f * -1f;
		var hudRoot						= ServiceLocator<HudRoot>.Instance;
		this.setBgSize( hudRoot.ScreenWidthHalf, hudRoot.ScreenHeightHalf);
		this.panel_.SetSize( hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
		this.panel_.CalcSize();
		// The panel covers the screen. A tap sets the skip flag and hides the panel until
		// setupStateAction shows it again on the next state change.
		HudUtil.setButtonDelegate( this.panel_, null, ()=>
			{
				this.isStateForceQuit_		= true;
				this.panel_.gameObject.SetActive( false);
			},
			false);

		// onBack_ stays null when "OnBack" is missing. Home, stateEnd and the live-view timer all
		// call it.
		this.onBack_					= ( initHashAccessor.hasKey( "OnBack"))	? initHashAccessor.get<Action<Action>>( "OnBack")
															: null;
		return;
	}

	private void setLiveViewResult( HashAccessor initHashAccessor)
	{
		// Both player plates move down 48 units in live-view modes.
		float shiftPosY	= -48f;
		// Holds the GvG-top button's old position, not the home button's. LiveViewPvp later moves
		// the home button there.
		var prevHomeBtnPos						= this.toGuildBattleButton_.transform.localPosition;
		this.homeButton_.Text					= this.msgTA_.getMessage( "GuildBattleMsg_Btn_Home");
		HudUtil.setButtonDelegate( this.homeButton_, "nt_sys_001", ()=>
			{
				this.onBack_( ()=> this.onDelete( null));
			},
			false);
		this.toGuildBattle_						= ( initHashAccessor.hasKey( "ToGuildBattle"))
													? initHashAccessor.get<Action<Action>>( "ToGuildBattle")
													: null;
		// The GvG-top button takes the slot of the replay button, which is hidden just below,
		// because a live view has nothing to replay.
		this.toGuildBattleButton_.transform.localPosition	= this.replayButton_.transform.localPosition;
		this.toGuildBattleButton_.Text			= this.msgTA_.getMessage( "GuildBattleMsg_Btn_GvgTop");
		HudUtil.setButtonDelegate( this.toGuildBattleButton_, "nt_sys_001", ()=>
			{
				this.toGuildBattle_( null);
			},
			false);

		this.replayButton_.gameObject.SetActive( false);

		// Live views pass 0 as the score change for both plates, and false as the last argument.
		this.offensePlayerPlate_.setupResult( initHashAccessor.getHash( offenseDataKey), ReplayPlayerPlate.Side.Offense, 0, false);

		this.defensePlayerPlate_.setupResult( initHashAccessor.getHash( defenseDataKey), ReplayPlayerPlate.Side.Defense, 0, false);

		var transPos											= this.offensePlayerPlate_.transform.localPosition;
		transPos.y												+= shiftPosY;
		this.offensePlayerPlate_.transform.localPosition		= transPos;
		transPos												= this.defensePlayerPlate_.transform.localPosition;
		transPos.y												+= shiftPosY;
		this.defensePlayerPlate_.transform.localPosition		= transPos;

		// LiveViewObserver shows home and GvG-top. LiveViewPvp shows only home, in the GvG-top
		// button's old slot, and arms a 15-second timer that stateWait uses to leave on its own.
		switch( this.mapMode_)
		{
			case PoliticMap.MapMode.LiveViewObserver:
				this.showButtons.Add( this.homeButton_);
				this.showButtons.Add( this.toGuildBattleButton_);
				this.itemLabel_.Text					= this.msgTA_.getMessage("GuildBattleMsg_LiveViewResult");
				this.reward_.Text						= this.msgTA_.getMessage("GuildBattleMsg_LiveViewResult2");
				break;
			case PoliticMap.MapMode.LiveViewPvp:
				this.homeButton_.transform.localPosition	= prevHomeBtnPos;
				this.showButtons.Add( this.homeButton_);
				this.toGuildBattleButton_.gameObject.SetActive( false);
				this.itemLabel_.Text					= this.msgTA_.getMessage("GuildBattleMsg_LiveViewResult");
				this.reward_.Text						= this.msgTA_.getMessage("GuildBattleMsg_LiveViewResult2");
				this.autoNextTimer_						= ReplayResultMain.autoNextTimeLiveViewPvp;
				this.autoNextFunc_						= ()=>
															{	// autoNextTimer_ < 0 で一回タップ
																this.onBack_( ()=> this.onDelete( null));
															};
				break;
		}
		return;
	}

	private void setReplayResult( HashAccessor initHashAccessor)
	{
		this.homeButton_.Text					= this.msgTA_.getMessage( "SystemMsg_BackHome");
		HudUtil.setButtonDelegate( this.homeButton_, "nt_sys_001", ()=>
			{
				this.onBack_( ()=> this.onDelete( null));
			},
			false);

		this.replayButton_.Text					= this.msgTA_.getMessage( "SystemMsg_WatchOnceAgain");
		HudUtil.setButtonDelegate( this.replayButton_, "nt_sys_001", () =>
			{
				ServiceLocator<PoliticMapLoader>.Instance.loadFromLastReplayMap( ()=> this.onDelete( null), null);
			},
			false);

		this.toGuildBattleButton_.gameObject.SetActive( false);

		// The same score change from result data goes to both plates. Here and in guild replay the
		// last argument is true; the mini-ranking path passes false.
		int changedBattlePointValue				= this.resultDataHA_.getInt( ReplayResultMain.changedBattleScoreKey);

		this.offensePlayerPlate_.setupResult( initHashAccessor.getHash( offenseDataKey), ReplayPlayerPlate.Side.Offense, changedBattlePointValue, true);
		this.defensePlayerPlate_.setupResult( initHashAccessor.getHash( defenseDataKey), ReplayPlayerPlate.Side.Defense, changedBattlePointValue, true);

		this.showButtons.Add( this.homeButton_);
		this.showButtons.Add( this.replayButton_);
		// Plain replays show a "no rewards" text in place of the reward label.
		this.reward_.Text						= this.msgTA_.getMessage("SystemMsg_NoneRewards");
		return;
	}

	private void setGuildPvpReplayResult( HashAccessor initHashAccessor)
	{
		// Home moves to x = -250 and replay to x = +250, both on home's original y and z. The
		// GvG-top button keeps its prefab position between them.
		var	addBtnPos								= 250f;
		var prevHomeBtnPos							= this.homeButton_.transform.localPosition;
		this.homeButton_.Text						= this.msgTA_.getMessage( "GuildBattleMsg_Btn_Home");
		this.homeButton_.transform.localPosition	= new Vector3( -1f * addBtnPos, prevHomeBtnPos.y, prevHomeBtnPos.z);
		HudUtil.setButtonDelegate( this.homeButton_, "nt_sys_001", ()=>
			{
				this.onBack_( ()=> this.onDelete( null));
			},
			false);
		this.toGuildBattle_							= ( initHashAccessor.hasKey( "ToGuildBattle"))
														? initHashAccessor.get<Action<Action>>( "ToGuildBattle")
														: null;
		this.toGuildBattleButton_.Text				= this.msgTA_.getMessage( "GuildBattleMsg_Btn_GvgTop");
		HudUtil.setButtonDelegate( this.toGuildBattleButton_, "nt_sys_001", ()=>
			{
				this.toGuildBattle_( null);
			},
			false);
		this.replayButton_.Text						= this.msgTA_.getMessage( "GuildBattleMsg_Btn_ReplayAgain");
		HudUtil.setButtonDelegate( this.replayButton_, "nt_sys_001", () =>
			{
				ServiceLocator<PoliticMapLoader>.Instance.loadFromLastReplayMap( ()=> this.onDelete( null), null);
			},
			false);
		this.replayButton_.transform.localPosition	= new Vector3( addBtnPos, prevHomeBtnPos.y, prevHomeBtnPos.z);

		int changedBattlePointValue							= this.resultDataHA_.getInt( ReplayResultMain.changedBattleScoreKey);

		this.offensePlayerPlate_.setupResult( initHashAccessor.getHash( offenseDataKey), ReplayPlayerPlate.Side.Offense, changedBattlePointValue, true);
		this.defensePlayerPlate_.setupResult( initHashAccessor.getHash( defenseDataKey), ReplayPlayerPlate.Side.Defense, changedBattlePointValue, true);

		this.showButtons.Add( this.homeButton_);
		this.showButtons.Add( this.toGuildBattleButton_);
		this.showButtons.Add( this.replayButton_);
		this.itemLabel_.Text								= this.msgTA_.getMessage( "GuildBattleMsg_ReplayResult");
		this.reward_.Text									= this.msgTA_.getMessage( "GuildBattleMsg_ReplayResult2");
		return;
	}

	/// <summary>
	/// Uses the same three-button layout as guild replay. isChampLeague only chooses whether the
	/// middle button calls ToChampLog or ToLeagueTop, and its label.
	/// </summary>
	private void setMiniRankingReplayResult( HashAccessor initHashAccessor, bool isChampLeague = false)
	{
		var	addBtnPos								= 250f;
		var prevHomeBtnPos							= this.homeButton_.transform.localPosition;
		this.homeButton_.Text						= this.msgTA_.getMessage( "SystemMsg_BackHome");
		this.homeButton_.transform.localPosition	= new Vector3( -1f * addBtnPos, prevHomeBtnPos.y, prevHomeBtnPos.z);
		HudUtil.setButtonDelegate( this.homeButton_, "nt_sys_001", ()=>
			{
				this.onBack_( ()=> this.onDelete( null));
			},
			false);

		if( isChampLeague)
		{
			this.toChampLog_						= ( initHashAccessor.hasKey( "ToChampLog"))
														? initHashAccessor.get<Action<Action>>( "ToChampLog")
														: null;
			this.toGuildBattleButton_.Text			= this.msgTA_.getMessage( "SystemMsg_ChampionLeague_Back_ReplayBtn");
			HudUtil.setButtonDelegate( this.toGuildBattleButton_, "nt_sys_001", ()=>
				{
					this.toChampLog_( null);
				},
				false);
		}
		else
		{
			this.toLeagueTop_						= ( initHashAccessor.hasKey( "ToLeagueTop"))
														? initHashAccessor.get<Action<Action>>( "ToLeagueTop")
														: null;
			this.toGuildBattleButton_.Text			= this.msgTA_.getMessage( "MiniRankingMsg_Btn_Top");
			HudUtil.setButtonDelegate( this.toGuildBattleButton_, "nt_sys_001", ()=>
				{
					this.toLeagueTop_( null);
				},
				false);
		}

		this.replayButton_.Text						= this.msgTA_.getMessage( "SystemMsg_WatchOnceAgain");
		HudUtil.setButtonDelegate( this.replayButton_, "nt_sys_001", () =>
			{
				ServiceLocator<PoliticMapLoader>.Instance.loadFromLastReplayMap( ()=> this.onDelete( null), null);
			},
			false);
		this.replayButton_.transform.localPosition	= new Vector3( addBtnPos, prevHomeBtnPos.y, prevHomeBtnPos.z);

		int changedBattlePointValue		= this.resultDataHA_.getInt( ReplayResultMain.changedBattleScoreKey);

		this.offensePlayerPlate_.setupResult( initHashAccessor.getHash( offenseDataKey), ReplayPlayerPlate.Side.Offense, changedBattlePointValue, false);
		this.defensePlayerPlate_.setupResult( initHashAccessor.getHash( defenseDataKey), ReplayPlayerPlate.Side.Defense, changedBattlePointValue, false);

		this.showButtons.Add( this.homeButton_);
		this.showButtons.Add( this.toGuildBattleButton_);
		this.showButtons.Add( this.replayButton_);
		this.itemLabel_.Text							= this.msgTA_.getMessage( "MiniRankingMsg_ReplayResult");
		this.reward_.Text								= this.msgTA_.getMessage( "MiniRankingMsg_ReplayResult2");
		return;
	}

	private void setResultResource( HashAccessor initHashAccessor, bool isShowResources)
	{
		// The star count sets the result label color and text now; stateMedalIcon uses it later.
		this.result							= this.resultDataHA_.getInt( ReplayResultMain.starsKey);
		this.setResultIcon( result);
		// The lose medal starts hidden. stateMedalIcon shows it only when result is 0.
		this.loseMedalIcon_.gameObject.SetActive( false);

		UserDataHolder userData				= UserDataHolder.Own;

		// With resources hidden, the state machine still runs DestroyRatio and then Resource, but
		// on hidden gauges, and ratioText_ is first written by stateDestroyRatio.
		if( !isShowResources)
		{
			this.hideResources();
			this.setupStateAction( State.DestroyRatio);
			this.soundPlayer_.bgmStopWWW( 0.5f);
			return;
		}

		this.itemLabel_.gameObject.SetActive( false);

		// UpdateSec is 0 for all six gauges during setup. stateResource sets it to 1 on its first
		// frame, when the gauges are given their target values.
		this.manaGauge_.UpdateSec					= 0;
		this.goldGauge_.UpdateSec					= 0;
		this.granGauge_.UpdateSec					= 0;
		this.manaBonus_.UpdateSec					= 0;
		this.goldBonus_.UpdateSec					= 0;
		this.granBonus_.UpdateSec					= 0;
		
		// When gran is not saved, its gauge is hidden and mana and gold are placed symmetrically
		// at x = -112 and x = +112, on the gold gauge's y and z.
		if ( !userData.Status.isSaveGran() )
		{
			this.granGauge_.gameObject.SetActive( false);

			Vector3 pos								= this.goldGauge_.transform.localPosition;
			this.goldGauge_.transform.localPosition	= new Vector3( 112, pos.y, pos.z);
			this.manaGauge_.transform.localPosition	= new Vector3( -112, pos.y, pos.z);
		}

		// Each gauge starts drawn at the earned amount.
		this.manaGauge_.DrawValue			= this.resultDataHA_.getInt( ReplayResultMain.getManaKey);
		this.goldGauge_.DrawValue			= this.resultDataHA_.getInt( ReplayResultMain.getGoldKey);
		this.granGauge_.DrawValue			= this.resultDataHA_.getInt( ReplayResultMain.getGranKey);

		// Bonuses stay 0 when there is no "crownReward" entry. A negative bonus counts as 0 for the
		// gauge maximum, matching the clamp below.
		if ( this.resultDataHA_.hasKey( "crownReward"))
		{
			var	crownReward						= this.resultDataHA_.getHashAccessor( "crownReward");
			this.bonusGold						= crownReward.getInt( ReplayResultMain.getBonusGold);
			this.bonusMana						= crownReward.getInt( ReplayResultMain.getBonusMana);
			this.bonusGran						= crownReward.getInt( ReplayResultMain.getBonusGran);
		}
		
		// Example: 300 mana earned with a 50 bonus gives DrawValue 300 and Max 350. stateResource
		// then sets Value to 350, so the gauge fills by the bonus.
		this.manaGauge_.Max					= this.resultDataHA_.getInt( ReplayResultMain.getManaKey) + Mathf.Max( 0, this.bonusMana);
		this.goldGauge_.Max					= this.resultDataHA_.getInt( ReplayResultMain.getGoldKey) + Mathf.Max( 0, this.bonusGold);
		this.granGauge_.Max					= this.resultDataHA_.getInt( ReplayResultMain.getGranKey) + Mathf.Max( 0, this.bonusGran);

		// Kept so stateResource can compute each target, earned plus bonus, without reading result
		// data again.
		this.reaveValues_[0]					= this.resultDataHA_.getInt( ReplayResultMain.getManaKey);
		this.reaveValues_[1]					= this.resultDataHA_.getInt( ReplayResultMain.getGoldKey);
		this.reaveValues_[2]					= this.resultDataHA_.getInt( ReplayResultMain.getGranKey);

		this.setupStateAction( State.DestroyRatio);
		this.soundPlayer_.bgmStopWWW( 0.5f);
		// Starts the ratio label at 0 before the DestroyRatio state counts it up.
		this.ratioText_.Text					 = StringUtil.format( this.msgTA_.getMessage( "SystemMsg_DestructionRatio"), new object[] { "0"});

		// Each bonus gauge is full at its own bonus, with DrawValue and Max both equal to it.
		// stateResource sets ValueMinus to 0 on its first frame.
		if( this.bonusMana < 0)
		{
			this.bonusMana = 0;
		}
		this.manaBonus_.DrawValue	= this.bonusMana;
		this.manaBonus_.Max			= this.bonusMana;
		this.manaBonus_.Min			= 0;
		this.manaBonus_.ChangeableText = msgTA_.getMessage( "SystemMsg_PvPBonus");

		if( this.bonusGold < 0)
		{
			this.bonusGold = 0;
		}
		this.goldBonus_.DrawValue	= this.bonusGold;
		this.goldBonus_.Max			= this.bonusGold;
		this.goldBonus_.Min			= 0;
		this.goldBonus_.ChangeableText = msgTA_.getMessage( "SystemMsg_PvPBonus");

		if( this.bonusGran < 0)
		{
			this.bonusGran = 0;
		}
		this.granBonus_.DrawValue	= this.bonusGran;
		this.granBonus_.Max			= this.bonusGran;
		this.granBonus_.Min			= 0;
		this.granBonus_.ChangeableText = msgTA_.getMessage( "SystemMsg_PvPBonus");
		return;
	}

	private void hideResources()
	{
		this.manaGauge_.gameObject.SetActive( false);
		this.goldGauge_.gameObject.SetActive( false);
		this.granGauge_.gameObject.SetActive( false);
		return;
	}

	/// <summary>
	/// Update
	/// </summary>
	private void Update()
	{
		this.runState();
	}

	/// <summary>
	/// Does nothing once the state is None, either before setup or after stateEnd. A state change
	/// rebuilds the action and resets the per-state flags.
	/// </summary>
	private void runState()
	{
		if( this.state_ == State.None)
		{
			return;
		}

		var prevState							= this.state_;
		var nextState							= this.stateAction_();

		if( prevState != nextState)
		{
			this.setupStateAction( nextState);
		}

		return;
	}

	/// <summary>
	/// Resets isFirstRun_ so the new state's setup block runs on its next frame, and clears the
	/// skip flag. It shows the panel again because the tap handler hides it.
	/// </summary>
	private void setupStateAction( State state)
	{
		this.state_								= state;
		this.stateAction_						= this.getStateAction( this.state_);
		this.isStateForceQuit_					= false;
		this.isFirstRun_						= true;
		this.panel_.gameObject.SetActive( true);
		return;
	}

	/// <summary>
	/// Maps a State to its per-frame method. None maps to a lambda that keeps returning None.
	/// </summary>
	private Func<State> getStateAction( State state)
	{
		Func<State>		action			= null;
		switch( state)
		{
			case State.None:
				action					= ()=>
											{
												return State.None;
											};
				break;
			case State.Resource:
				action					= this.stateResource;
				break;
			case State.DestroyRatio:
				action					= this.stateDestroyRatio;
				break;
			case State.MedalIcon:
				action					= this.stateMedalIcon;
				break;
			case State.ResultIcon:
				action					= this.stateResultIcon;
				break;
			case State.Wait:
				action					= this.stateWait;
				break;
			case State.End:
				action					= this.stateEnd;
				break;
		}
		return action;
	}

	/// <summary>
	/// Resource gauge fill. Only the mana gauge decides when it ends: once mana's DrawValue equals
	/// earned mana plus bonus, the bonus gauges are hidden and MedalIcon follows. A tick sound
	/// plays while mana's DrawValue is below that target.
	/// </summary>
	private State stateResource()
	{
		if( this.isFirstRun_)
		{
			this.manaGauge_.UpdateSec		= 1;
			this.manaGauge_.Value			= this.reaveValues_[0] + this.bonusMana;
			this.goldGauge_.UpdateSec		= 1;
			this.goldGauge_.Value			= this.reaveValues_[1] + this.bonusGold;
			this.granGauge_.UpdateSec		= 1;
			this.granGauge_.Value			= this.reaveValues_[2] + this.bonusGran;

			this.manaBonus_.UpdateSec		= 1;
			this.manaBonus_.ValueMinus		= 0;
			this.goldBonus_.UpdateSec		= 1;
			this.goldBonus_.ValueMinus		= 0;
			this.granBonus_.UpdateSec		= 1;
			this.granBonus_.ValueMinus		= 0;
			this.isFirstRun_				= false;
		}

		// A tap sets each gauge's DrawValue to one under its target and moves straight on to
		// MedalIcon.
		if( this.isStateForceQuit_)
		{
			this.soundPlayer_.sePlay( "nt_sys_001");
			this.manaGauge_.DrawValue		= ( this.reaveValues_[0] + bonusMana) - 1;
			this.goldGauge_.DrawValue		= ( this.reaveValues_[1] + bonusGold) - 1;
			this.granGauge_.DrawValue		= ( this.reaveValues_[2] + bonusGran) - 1;

			this.isStateForceQuit_			= false;
			this.manaBonus_.gameObject.SetActive( false);
			this.goldBonus_.gameObject.SetActive( false);
			this.granBonus_.gameObject.SetActive( false);
			return State.MedalIcon;
		}

		if( this.manaGauge_.DrawValue < ( this.reaveValues_[0] + bonusMana))
		{
			this.soundPlayer_.sePlaySolo( "nt_sys_003");
		}

		if( this.manaGauge_.DrawValue == ( this.reaveValues_[0] + bonusMana))
		{
			this.manaBonus_.gameObject.SetActive( false);
			this.goldBonus_.gameObject.SetActive( false);
			this.granBonus_.gameObject.SetActive( false);
			return State.MedalIcon;
		}

		return State.Resource;
	}

	/// <summary>
	/// Counts the destruction ratio up from 0. The speed per second equals the ratio, so the count
	/// takes about one second whatever the ratio is. Example: a ratio of 80 at 60 fps adds about
	/// 1.33 a frame and reaches 80 after about 60 frames. A ratio of 0 goes to Resource on the
	/// first frame.
	/// </summary>
	private State stateDestroyRatio()
	{
		if( this.isFirstRun_)
		{
			this.drawValue_					= 0f;
			this.ratioUpdateValue_			= ( float)this.resultDataHA_.getInt( ReplayResultMain.resultRatioKey) / 1f;
			this.isFirstRun_				= false;
		}

		float preDrawValue					= this.drawValue_;
		// The Min clamp keeps the count from passing the stored ratio, so the end test below holds
		// exactly.
		this.drawValue_						= Mathf.Min( ( float)this.resultDataHA_.getInt( ReplayResultMain.resultRatioKey), this.drawValue_ + ( this.ratioUpdateValue_ * Time.deltaTime));

		if( this.isStateForceQuit_)
		{
			this.soundPlayer_.sePlay( "nt_sys_001");
			this.drawValue_					= ( float)this.resultDataHA_.getInt( ReplayResultMain.resultRatioKey);
		}

		// At 100 or more the label turns red, and it stays red for the rest of this screen.
		if( this.drawValue_ >= 100)
		{
			this.ratioText_.Color			= ColorTmp.Red_;
		}

		this.ratioText_.Text				= StringUtil.format( msgTA_.getMessage( "SystemMsg_DestructionRatio"), new object[] { Mathf.FloorToInt( this.drawValue_)});

		// The tick sound plays only when the whole-number part shown on the label goes up.
		if( Mathf.Floor( preDrawValue) < Mathf.Floor( this.drawValue_))
		{
			this.soundPlayer_.sePlaySolo( "nt_sys_003");
		}

		if( this.drawValue_ >= ( float)resultDataHA_.getInt( ReplayResultMain.resultRatioKey))
		{
			return State.Resource;
		}

		return State.DestroyRatio;
	}

	/// <summary>
	/// A win (result &gt; 0) makes a medal with index result - 1, parented to this screen at z =
	/// -7. The state waits until its MedalFinish is true. A loss shows the static lose icon and
	/// moves on to ResultIcon on the next frame.
	/// </summary>
	private State stateMedalIcon()
	{
		if( this.isFirstRun_)
		{
			var won							= ( result > 0);
			BattleResultBgmPlay.Instance.ResultBgmPlay( won, String.Empty, String.Empty, String.Empty);
			if( won)
			{
				this.medalInst					= BattleMedalAnimation.create( result - 1);
				this.medalInst.transform.parent	= this.transform;
				this.medalInst.transform.localPosition = Vector3.back * 7f;
			}
			else
			{
				this.loseMedalIcon_.gameObject.SetActive( true);
			}

			this.isFirstRun_					= false;
		}

		// A tap only sets the medal's Animator "touch_flag" when a medal exists. On a loss, the
		// flag is left for the next state change to clear.
		if( this.isStateForceQuit_)
		{
			if( this.medalInst != null)
			{
				medalInst.GetComponent<Animator>().SetBool( "touch_flag", true);
				this.soundPlayer_.sePlay( "nt_sys_001");
				this.isStateForceQuit_			= false;
			}
		}

		if( ( this.medalInst != null)
			&& ( this.medalInst.MedalFinish == false))
		{
			return State.MedalIcon;
		}

		return State.ResultIcon;
	}

	/// <summary>
	/// alphaValue_ starts at 1 and falls by 1 per second, so Wait follows after about half a
	/// second. A tap sets it to 0.5 and moves on at once.
	/// </summary>
	private State stateResultIcon()
	{
		if( this.isFirstRun_)
		{
			this.alphaUpdateValue_				= 1.0f;
			this.alphaValue_					= 1f;
			this.isFirstRun_					= false;
		}

		this.alphaValue_						= Mathf.Min( 1f, this.alphaValue_ - ( this.alphaUpdateValue_ * Time.deltaTime));
		if( this.isStateForceQuit_)
		{
			this.alphaValue_					= 0.5f;
		}

		if( this.alphaValue_	<= 0.5f)
		{
			return State.Wait;
		}

		return State.ResultIcon;
	}

	/// <summary>
	/// On its first frame, turns on every button in showButtons and hides the panel. The panel
	/// stays hidden while in Wait, because only a state change shows it again.
	/// </summary>
	private State stateWait()
	{
		if( this.isFirstRun_)
		{
			int	i							= 0;
			for( int _max = this.showButtons.Count; i < _max; i++)
			{
				this.showButtons[ i].gameObject.SetActive( true);
			}

			this.panel_.gameObject.SetActive( false);
			this.isFirstRun_					= false;
		}

		if( this.isStateForceQuit_)
		{
			return this.nextStateFromWaitState_;
		}

		// Counts down only when a mode has armed the timer. When it reaches 0 the timer is clamped
		// to 0 and autoNextFunc_ runs once; the > 0 check then keeps it from firing again.
		// Example: LiveViewPvp's 15 seconds.
		if( this.autoNextTimer_	> 0f)
		{
			this.autoNextTimer_					-= Time.deltaTime;
			if( this.autoNextTimer_	<= 0f)
			{
				this.autoNextTimer_				= 0f;
				this.autoNextFunc_();
			}
		}

		return State.Wait;
	}

	/// <summary>
	/// Hands control to the caller through onBack_ and returns None, which stops runState on the
	/// next frame.
	/// </summary>
	private State stateEnd()
	{
		this.panel_.gameObject.SetActive( false);
		this.onBack_( ()=> this.onDelete( null));
		return State.None;
	}

	/// <summary>
	/// Formats a window body with the user's battle point Use and Total values, in that order.
	/// </summary>
	private string getNestBattleWndText()
	{
		var battlePoint			= UserDataHolder.Own.Status.BattlePoint;
		return StringUtil.format( this.msgTA_.getMessage( "WindowMsg_129_Body"), new object[]{battlePoint.Use, battlePoint.Total});
	}

	/// <summary>
	/// 0 is a loss, 1 or 2 a win, 3 perfect, each with its own label text and color. Any other
	/// value leaves the label as it was.
	/// </summary>
	private void setResultIcon( int clearRank)
	{
		switch( clearRank)
		{
			case 0:
				this.result_.Text			= this.msgTA_.getMessage("SystemMsg_BattleResultLose");
				this.result_.Color			= new Color( 0.19f, 0.72f, 1, 1);
				break;
			case 1:
			case 2:
				this.result_.Text			= this.msgTA_.getMessage("SystemMsg_BattleResultWin");
				this.result_.Color			= new Color( 1f, 0.73f, 0.15f, 1);
				break;
			case 3:
				this.result_.Text			= this.msgTA_.getMessage("SystemMsg_BattleResultPerfect");
				this.result_.Color			= new Color( 0.9f, 0.41f, 0.47f, 1);
				break;
		}
		return;
	}

	/// <summary>
	/// 終了
	/// </summary>
	/// <returns></returns>
	protected override IEnumerator onClose()
	{
		// Pops the back-key handler that onStart pushed, using the id it saved.
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );

		soundPlayer_.seStopAll();
		ServiceLocator<monsterObjectUvCache>.clear();

		// Destroys the win medal only when stateMedalIcon created one.
		if ( this.medalInst != null )
			BattleMedalAnimation.destroy( medalInst );

		yield return null;
	}

	/// <summary>
	/// Sizes each background button to half-screen plus one unit in each direction.
	/// </summary>
	private void setBgSize( float widthHalf, float heightHalf)
	{
		for( int bgButtonsLoopCounter = 0; bgButtonsLoopCounter < this.bgButtons_.Length; bgButtonsLoopCounter++)
		{
			var bgButton			= this.bgButtons_[ bgButtonsLoopCounter];
			bgButton.SetSize( widthHalf + 1f, heightHalf + 1f);
			bgButton.CalcSize();
		}

		return;
	}
}
