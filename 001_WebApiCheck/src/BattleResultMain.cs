/*
 * Drives the battle result screen as a per-frame state machine. `startBattleResult` reads the
 * scene's init hashtable into `ResultDataHolder` and the gauges, labels and buttons, then enters
 * `DestroyRatio`. After that, each `Update` calls the current state handler, and the `State` it
 * returns picks the next handler. The usual path is `DestroyRatio`, `Resource`, `MedalIcon`,
 * `ResultIcon`, `Drop` alternating with `DropEffect`, `MissionReward`, `AnimaLvUp`,
 * `RankingChange`, `FriendRequest`, an optional `LobiRec`, `Wait`, then `NextActionSelect`. The
 * home, quest and retry button delegates set `nextState`, leading to `End`, to a scene change, or
 * through the deck, BP and gold checks to `NextBattle`. A full-screen `panel_` tap raises
 * `isStateForceQuit_`, which handlers read to skip their animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class BattleResultMain : HudScenePrefab
{
    /// <summary>
    /// Handler order is decided by the `State` each handler returns, not by the order of these
    /// values. `None` stops `runState` from doing anything.
    /// </summary>
    private enum State
    {
        None = 0,				//無し
        Resource,				//リソース演出
		DestroyRatio,			//撃破率演出
        MedalIcon,				//メダルアイコン演出
        ResultIcon,				//リザルトアイコン演出
        Drop,					//ドロップ演出
        DropEffect,				//ドロップエフェクト
        MissionReward,          //ミションの達成報酬演出
        AnimaLvUp,              //あにまレベルアップ情報演出
		RankingChange,			//ランキング変動演出
		FriendRequest,			//フレンド申請演出
		LobiRec,				//録画投稿演出
        NextActionSelect,		//ボタンタップ待機
        CanUsedDeckAnyOne,      // デッキチェック(ストーリー・イベントのみ)
        BattlePointCheck,       // BPチェック
        GoldCheck,              // 所持金チェック
		NextBattle,				//次のバトルへ
		Wait,					//イベント強制待機
		End,					//次のステートへ
    }

	/// <summary>
	/// Seconds `stateDrop` waits before opening each drop, unless the skip flag `noEffect` is set.
	/// </summary>
	private const float openWait_		= 0.7f;
	private const float windowWait_ = 10f;

	private const string answerIdHome	= "home";
	private const string answerIdArea	= "area";
	private const string answerIdStage	= "stage";
	private const string answerIdOneMore	= "oneMore";

	/// <summary>
	/// Fade-out interval passed to every `bgmStopWWW` call on this screen.
	/// </summary>
	private readonly float bgmStopInterval_ = 0.5f;

	/// <summary>
	/// Drops are addressed by a running index, `dropId_`, starting at 0. `stateDrop` stops when
	/// `hasId` reports no entry for the current index.
	/// </summary>
	[SerializeField] BattleResultDropList dropList_;
	/// <summary>
	/// Background buttons resized to cover the HUD. Their control state and colliders are switched
	/// as the result flow advances.
	/// </summary>
	[SerializeField] UIButton[] bgButtons_;
	[SerializeField] PackedSprite loseMedalIcon_;

	[SerializeField] GaugeController manaNum_;
	[SerializeField] GaugeController goldNum_;
	[SerializeField] GaugeController granNum_;
	[SerializeField] GaugeController battleScore_;

	[SerializeField] UIButton homeButton_;
	[SerializeField] UIButton questButton_;
	[SerializeField] UIButton retryButton_;

	[SerializeField] SpriteText result_;
	/// <summary>
	/// Full-screen button whose tap only raises `isStateForceQuit_`. It is re-activated on each
	/// state change and hidden while a drop movie plays.
	/// </summary>
	[SerializeField] UIButton panel_;
	[SerializeField] SpriteText noReward_;
	[SerializeField] SpriteText guildBattleNoReward_;
	[SerializeField] GaugeController manaBonus_;
	[SerializeField] GaugeController goldBonus_;
	[SerializeField] GaugeController granBonus_;
	[SerializeField] GaugeController scoreBonus_;
	[SerializeField] GameObject guildBattleReward_;
	[SerializeField] GaugeController guildManaNum_;
	[SerializeField] GaugeController guildGoldNum_;
	[SerializeField] GaugeController guildGranNum_;

	[SerializeField] SpriteText bottomText_;
	[SerializeField] SpriteText getItemText_;

	/// <summary>
	/// Callbacks taken from the init hash. Each receives an action to run when the caller is done.
	/// `onBack_` and `toGuildBattle_` also get a BGM-stop handler appended in `startBattleResult`.
	/// </summary>
	private Action<Action> onBack_;
	private Action<Action> toGuildBattle_;
	private Action<Action> retry_;

	private float baseVolum_;

	/// <summary>
	/// Colored win, lose or perfect label built by `setResultIcon`. It is inserted into the
	/// destruction title text on every ratio frame.
	/// </summary>
	private string resultText_ = string.Empty;
	private ResultDataHolder dataHolder_;
	private RentalUserInfo rentalInfo_;

	private MessageTableAccessor msgTA_;

	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Set only when the init hash has `user_dragons`. When it is null or empty, `stateAnimaLvUp`
	/// skips the level-up window.
	/// </summary>
	private Hashtable animaTable;
	/// <summary>
	/// Raised by `returnFriend` when the level-up window closes, which lets `stateAnimaLvUp` move
	/// on.
	/// </summary>
	private bool next_;
	/// <summary>
	/// Opponent crown count. `stateLobiRec` adds it as a tag on PvP-type posts only when it is 1000
	/// or more.
	/// </summary>
	private int enemyCrown;

	/// <summary>
	/// Null when the init hash has no `isContinue` entry. An empty table marks a run without
	/// continues for the recording tags.
	/// </summary>
	private Hashtable isCountinue_;

	private ChrGetMovie chrGetMovie_;

	/// <summary>
	/// Handler for `state_`, swapped only by `setupStateAction`. `runState` calls it once per
	/// frame.
	/// </summary>
	private Func<State> stateAction_;
	private State state_;
	private State prevState_;
	/// <summary>
	/// Skip request from the panel or the buttons. `setupStateAction` clears it on every state
	/// change, so a tap only affects the state that is current when it happens.
	/// </summary>
	private bool isStateForceQuit_;
	/// <summary>
	/// True only on the first frame a state runs. Handlers use it to do their one-time setup.
	/// </summary>
	private bool isFirstRun_;

	/// <summary>
	/// Final gauge targets chosen in `stateResource`. Guild battles use the guild totals; other PvP
	/// modes use the normal totals.
	/// </summary>
	private float maxMana;
	private float maxGold;
	private float maxGran;

	// 演出用
	// RESOURCE
	private float drawValue_;
	// DESTROY_RATIO
	private float ratioUpdateValue_;
	// MEDAL_ICON
	private BattleMedalAnimation medalInst;
	private Vector3[] position;

	// RESULT_ICON
	private float alphaValue_;
	private float alphaUpdateValue_;

	// DROP
	private int dropId_;
	private float time_;

	/// <summary>
	/// Once a tap is seen during `stateDrop`, this stays true for the rest of the screen. It is
	/// only ever set here, so every remaining drop then opens at once with no movie.
	/// </summary>
	private bool noEffect;

	// DROP_EFFECT
	private bool isEffStart_;
	// MISSION_REWARD
	private bool isClearRewardEnd;
	// PVP_RANKING_CHANGE
	private bool isRankingChangeEnd;
	// FRIEND_REQUEST
	private bool isFriendRequestEnd_;
	// lobi_rec
	private bool isRecFinish;
	// NEXT_ACTION_SELECT
	private bool isNextActionSelectWndEnd_;
	/// <summary>
	/// Target state written by the button delegates. `stateNextActionSelect` returns it once
	/// `isNextActionSelectWndEnd_` is true.
	/// </summary>
	private State nextState;
	// WAIT
	private bool isBPCheck;
	private bool isRecoverSuccess;
	/// <summary>
	/// State that `stateWait` hands over to. `stateDrop` and `stateFriendRequest` set it to
	/// `NextActionSelect` before entering `Wait`. The quest button sets it to `None`, which stops
	/// the machine.
	/// </summary>
	private State nextStateFromWaitState_;


//*** monoBehaivior
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// Setup runs synchronously. Returning null means `onStart` yields no coroutine work.
		startBattleResult(initHash);
		chrGetMovie_ = new ChrGetMovie();
		chrGetMovie_.setup();
		return null;
	}

	/// <summary>
	/// Reads the init hash, lays out gauges and buttons for the current map mode, applies gained
	/// monsters and item amounts to local user data, and starts the state machine at
	/// `DestroyRatio`.
	/// </summary>
	private void startBattleResult(Hashtable initHash)
	{
		msgTA_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		HashAccessor ha = new HashAccessor(initHash);
		// Adding to a null delegate yields just the added handler, so `onBack_` and
		// `toGuildBattle_` are never null after this. The appended handler ignores its callback
		// argument and only fades the BGM.
		onBack_ = ha.hasKey("OnBack") ? ha.get<Action<Action>>("OnBack") : null;
		onBack_ += delegate(Action callback_) {
			soundPlayer_.bgmStopWWW(bgmStopInterval_);
		};
		toGuildBattle_ = ha.hasKey("ToGuildBattle") ? ha.get<Action<Action>>("ToGuildBattle") : null;
		toGuildBattle_ += delegate(Action callback_) {
			soundPlayer_.bgmStopWWW(bgmStopInterval_);
		};
		
		enemyCrown = ha.getInt("enemyCrown");

		// Keeps null when the key is missing, which lets `stateLobiRec` tell "no data" apart from
		// "empty table".
		isCountinue_ = ha.hasKey("isContinue") == true ? ha.getHashAccessor("isContinue").Hashtable : null;

		if(ha.hasKey("user_dragons"))
		{
			animaTable = ha.getHashAccessor("user_dragons").Hashtable;
		}

		// Pushes the whole result root 50 units along the forward axis. Medal and drop objects
		// parented here are positioned relative to it.
		base.transform.localPosition = Vector3.forward * 50f;
		
		// hud
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		setBgSize(root.ScreenWidthHalf, root.ScreenHeightHalf);
		panel_.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
		panel_.CalcSize();
		// The panel covers the whole screen, so any tap during an animation reaches this delegate
		// and requests a skip.
		HudUtil.setButtonDelegate(panel_, null, delegate
		{
			isStateForceQuit_ = true;
		},false);

		retry_ = ha.hasKey("Retry") ? ha.get<Action<Action>>("Retry") : null;

		// Read by direct cast, so a missing key leaves `rentalInfo_` null. `stateFriendRequest`
		// then sends no request.
		rentalInfo_ = (RentalUserInfo)initHash["RentalUserInfo"];

		// The holder wraps the same hash accessor. Every reward, rank and drop value used later
		// comes from it.
		dataHolder_ = new ResultDataHolder(ha);

		if( ha.hasKey("present_inbox") )
		{
			Singleton<HudNewMarkerManager>.Instance.setDataValue( HudNewMarkerManager.NewsId.Inbox, 
															ha.getInt("present_inbox") );
		}	

		//!< 無限ループ防止
		retryButton_.gameObject.SetActive( false );

		// modeが決定するので、マップ切替より先に処理
		setResultIcon(dataHolder_.ClearRank);
        // Must run after `retryButton_` is hidden: layout state 2 re-enables the retry button,
        // while states 0 and 1 leave it hidden.
        setupButtonLayout(dataHolder_.ClearRank, dataHolder_.LimitTryCount);

		loseMedalIcon_.gameObject.SetActive(false);
		noReward_.gameObject.SetActive(false);

		homeButton_.spriteText.Text = msgTA_.getMessage("SystemMsg_BackHome");
		questButton_.spriteText.Text = msgTA_.getMessage("SystemMsg_QuestResultButton");
		retryButton_.spriteText.Text = msgTA_.getMessage("SystemMsg_Restart");
		
		
		// The mode is read once here for layout. Later states read `PoliticMap.Mode` again each
		// time they need it.
		PoliticMap.MapMode modeNow = ServiceLocator<PoliticMap>.Instance.Mode;

		var userData = UserDataHolder.Own;

		//マウスダウンで一気に量を出すためUpdateVolumをゼロに
		manaNum_.UpdateSec = 0;
		goldNum_.UpdateSec = 0;
		granNum_.UpdateSec = 0;
		manaBonus_.UpdateSec = 0;
		goldBonus_.UpdateSec = 0;
		granBonus_.UpdateSec = 0;
		scoreBonus_.UpdateSec = 0;
		scoreBonus_.gameObject.SetActive(false);
		
		// Gauges start at the pre-battle amounts. `stateResource` later sets `Value` so they count
		// up toward the totals.
		manaNum_.DrawValue = dataHolder_.ReaveMana;
		goldNum_.DrawValue = dataHolder_.ReaveGold;
		granNum_.DrawValue = dataHolder_.ReaveGran;
		// Guild battles get their maxima from the guild totals further down, so only the other
		// modes use `TotalGet*` here.
		if (modeNow != PoliticMap.MapMode.GuildPvpBattle)
		{
			manaNum_.Max = dataHolder_.TotalGetMana;
			goldNum_.Max = dataHolder_.TotalGetGold;
			granNum_.Max = dataHolder_.TotalGetGran;
		}
		getItemText_.Text = msgTA_.getMessage ("SystemMsg_BattleResultGetItem");
		if (modeNow == PoliticMap.MapMode.PvpBattle || modeNow == PoliticMap.MapMode.RevengeBattle)
		{
			// Negative bonuses are clamped to 0, so a bonus gauge never shows below zero. For
			// example, -120 is drawn as 0 with max 0.
			Int32 rewardBonusMana = dataHolder_.TotalGetBonusMana;
			if (rewardBonusMana < 0)
			{
				rewardBonusMana = 0;
			}
			manaBonus_.DrawValue = rewardBonusMana;
			manaBonus_.Max = rewardBonusMana;
			manaBonus_.Min = 0;
			manaBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGold = dataHolder_.TotalGetBonusGold;
			if (rewardBonusGold < 0)
			{
				rewardBonusGold = 0;
			}
			goldBonus_.DrawValue = rewardBonusGold;
			goldBonus_.Max = rewardBonusGold;
			goldBonus_.Min = 0;
			goldBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGran = dataHolder_.TotalGetBonusGran;
			if (rewardBonusGran < 0)
			{
				rewardBonusGran = 0;
			}
			granBonus_.DrawValue = rewardBonusGran;
			granBonus_.Max = rewardBonusGran;
			granBonus_.Min = 0;
			granBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			battleScore_.Max = dataHolder_.BattleScoreGet;
			battleScore_.DrawValue = dataHolder_.BattleScoreGet;
			if(modeNow == PoliticMap.MapMode.RevengeBattle)
			{
				questButton_.Text = msgTA_.getMessage("SystemMsg_LogMenuBtn");
			}
		}
		else if (modeNow == PoliticMap.MapMode.GuildPvpBattle)
		{
			
			// Same gauge setup as PvP, but filled from the guild reward fields. Resource maxima
			// switch to the guild totals at the end of this branch.
			Int32 rewardBonusMana = dataHolder_.GuildRewardMana;
			if (rewardBonusMana < 0)
			{
				rewardBonusMana = 0;
			}
			manaBonus_.DrawValue = rewardBonusMana;
			manaBonus_.Max = rewardBonusMana;
			manaBonus_.Min = 0;
			manaBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGold = dataHolder_.GuildRewardGold;
			if (rewardBonusGold < 0)
			{
				rewardBonusGold = 0;
			}
			goldBonus_.DrawValue = rewardBonusGold;
			goldBonus_.Max = rewardBonusGold;
			goldBonus_.Min = 0;
			goldBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGran = dataHolder_.GuildRewardGran;
			if (rewardBonusGran < 0)
			{
				rewardBonusGran = 0;
			}
			granBonus_.DrawValue = rewardBonusGran;
			granBonus_.Max = rewardBonusGran;
			granBonus_.Min = 0;
			granBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			manaNum_.Max = dataHolder_.TotalGuildGetMana;
			goldNum_.Max = dataHolder_.TotalGuildGetGold;
			granNum_.Max = dataHolder_.TotalGuildGetGran;	
		}
		//!< ミニランキングのバトル受け取りの表示内容より
		else if (modeNow == PoliticMap.MapMode.MiniRankingPvpBattle)
		{
			// Mini-ranking uses the crown rewards for the bonus gauges. The battle score gauge max
			// also includes any score bonus.
			Int32 rewardBonusMana = dataHolder_.CrownRewardMana;
			if (rewardBonusMana < 0)
			{
				rewardBonusMana = 0;
			}
			manaBonus_.DrawValue = rewardBonusMana;
			manaBonus_.Max = rewardBonusMana;
			manaBonus_.Min = 0;
			manaBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGold = dataHolder_.CrownRewardGold;
			if (rewardBonusGold < 0)
			{
				rewardBonusGold = 0;
			}
			goldBonus_.DrawValue = rewardBonusGold;
			goldBonus_.Max = rewardBonusGold;
			goldBonus_.Min = 0;
			goldBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			
			Int32 rewardBonusGran = dataHolder_.CrownRewardGran;
			if (rewardBonusGran < 0)
			{
				rewardBonusGran = 0;
			}
			granBonus_.DrawValue = rewardBonusGran;
			granBonus_.Max = rewardBonusGran;
			granBonus_.Min = 0;
			granBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");

			//!< ミニランキング終了ボーナス中だけスコアボーナスを表示
			if(dataHolder_.BattleScoreBonus != 0)
			{
				scoreBonus_.gameObject.SetActive(true);
				scoreBonus_.DrawValue = dataHolder_.BattleScoreBonus;
				scoreBonus_.Max = dataHolder_.BattleScoreBonus;
				scoreBonus_.Min = 0;
				scoreBonus_.ChangeableText = msgTA_.getMessage("SystemMsg_PvPBonus");
			}
			
			// The score gauge starts at the base score and may rise to base plus bonus. For
			// example, 300 + 50 gives a max of 350, drawn from 300 until `stateResource` sets
			// `Value` to `Max`.
			battleScore_.Max = dataHolder_.BattleScoreGet + dataHolder_.BattleScoreBonus;
			battleScore_.DrawValue = dataHolder_.BattleScoreGet;
			battleScore_.setIconAnim("icon_point_001");
            questButton_.Text = msgTA_.getMessage("MiniRankingMsg_Btn_Top");
		}
		else
		{
			// Modes without PvP rewards hide all bonus gauges and the score gauge. `stateResource`
			// then returns `MedalIcon` straight away for them.
			battleScore_.Max = 0;
			battleScore_.gameObject.SetActive(false);
			manaBonus_.gameObject.SetActive(false);
			goldBonus_.gameObject.SetActive(false);
			granBonus_.gameObject.SetActive(false);
			scoreBonus_.gameObject.SetActive(false);
		}

		// ギルドバトルかどうか
		if (modeNow != PoliticMap.MapMode.GuildPvpBattle)
		{
			// Outside guild battles, the guild reward block is hidden and crystal drops fill
			// `dropList_`. With no crystals, a "no rewards" label is shown instead.
			guildBattleReward_.SetActive(false);
			bottomText_.Text = msgTA_.getMessage ("SystemMsg_BattleResultRewardDesc1");
			guildManaNum_.gameObject.SetActive(false);
			guildGoldNum_.gameObject.SetActive(false);
			guildGranNum_.gameObject.SetActive(false);

			// ドロップの初期
			if (0 < dataHolder_.Crystals.Count)
			{
				// Only called when crystals exist, so `dropList_` may hold no entries. `stateDrop`
				// then finds no id 0 and moves on to `MissionReward`.
				dropList_.create(dataHolder_.Crystals);
			}
			else
			{
				noReward_.gameObject.SetActive(true);
				noReward_.Text = msgTA_.getMessage ("SystemMsg_NoneRewards");
			}
		}
		//!< ギルドバトルのとき
		else
		{
			guildBattleNoReward_.Text = msgTA_.getMessage ("SystemMsg_BattleResultRewardDesc3");
			questButton_.Text = msgTA_.getMessage ("GuildBattleMsg_Btn_GvgTop");
			bottomText_.Text = msgTA_.getMessage ("SystemMsg_BattleResultRewardDesc2");
			battleScore_.gameObject.SetActive(false);
			guildManaNum_.UpdateSec = 0;
			guildGoldNum_.UpdateSec = 0;
			guildGranNum_.UpdateSec = 0;
			guildManaNum_.DrawValue = dataHolder_.guildBattleReward.Mana;
			guildManaNum_.Max = dataHolder_.guildBattleReward.Mana;
			guildGranNum_.DrawValue = dataHolder_.guildBattleReward.Gran;
			guildGranNum_.Max = dataHolder_.guildBattleReward.Gran;
			guildGoldNum_.DrawValue = dataHolder_.guildBattleReward.Gold;
			guildGoldNum_.Max = dataHolder_.guildBattleReward.Gold;
		}

		// When the user does not keep gran, the gran gauges are hidden. Gold and mana are then
		// re-centred at x = +112 and -112, keeping each gauge's current y and z.
		if (userData.Status.isSaveGran() == false)
		{
			granNum_.gameObject.SetActive(false);
			Vector3 offset = goldNum_.transform.localPosition;
			goldNum_.transform.localPosition = new Vector3(112.0f, offset.y, offset.z);
			manaNum_.transform.localPosition = new Vector3(-112.0f, offset.y, offset.z);

			guildGranNum_.gameObject.SetActive(false);
			offset = guildGoldNum_.transform.localPosition;
			guildGoldNum_.transform.localPosition = new Vector3(112.0f, offset.y, offset.z);
			guildManaNum_.transform.localPosition = new Vector3(-112.0f, offset.y, offset.z);
		}

		// The monster count rises by the number of entries, and each one is added to the monster
		// cache. `stateNextActionSelect` compares this count against capacity.
		if (null != dataHolder_.Monsters)
		{
			UserDataHolder.Own.Status.MonsterCount += dataHolder_.Monsters.Values.Count;
			foreach (DictionaryEntry monster in dataHolder_.Monsters)
			{
				summonMonsterStatus mon = new summonMonsterStatus((Hashtable) monster.Value);
				ServiceLocator<summonMonsterCache>.Instance.addMonster(new summonMonsterStatus[] { mon });
			}
		}
		// Each item amount is overwritten with the parsed value, not added to it. A value that is
		// not an integer string makes `int.Parse` throw.
		if (null!= dataHolder_.Items)
			{
				foreach (DictionaryEntry item in dataHolder_.Items)
				{
					UserItem userItem = UserDataHolder.Own.ItemBag.getForUpdate((string)item.Key);
					userItem.Amount = int.Parse(item.Value.ToString());
				}
			}
		// リザルト
		setupStateAction(State.DestroyRatio);

		// Fades any BGM still playing from the battle. `stateMedalIcon` starts the result BGM
		// later.
		soundPlayer_.bgmStopWWW(bgmStopInterval_);


		// Shows the title with a ratio of 0 until `stateDestroyRatio` starts counting.
		result_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_Destruction_Title"), resultText_, 0);
	}

	private void startReplay(Hashtable initHash)
	{

	}


	//*** Update
	private void Update()
	{
		// Each frame advances the result flow by one handler call.
		runState();
	}

	/// <summary>
	/// Calls the current handler once per frame. A different returned state switches handlers. The
	/// same state clears `isFirstRun_`, so setup code runs only on that state's first frame.
	/// </summary>
	private void runState()
	{
		if (state_ == State.None || stateAction_ == null)
		{
			return;
		}
		// A handler that returns a new state on its first call is replaced straight away. The new
		// handler's first run happens on the next frame.
		var nextState = stateAction_();
		if (state_ != nextState)
		{
			setupStateAction(nextState);
		}
		else
		{
			// Only reached when the state stays the same, so every state sees `isFirstRun_` true
			// for exactly one call.
			isFirstRun_ = false;
		}
	}

	/// <summary>
	/// Records the previous state and resets the per-state flags. `stateDrop` uses `prevState_` to
	/// decide whether to keep its drop index.
	/// </summary>
	private void setupStateAction(State state)
	{
		prevState_ = state_;
		state_ = state;
		stateAction_ = getStateAction(state_);
		isStateForceQuit_ = false;
		isFirstRun_ = true;

		// Turns the tap panel back on for every new state. `stateDropEffect` is the only place
		// that hides it.
		panel_.gameObject.SetActive(true);
	}

	/// <summary>
	/// Maps each `State` to its handler. A state with no case would leave `stateAction_` null, and
	/// `runState` would then stop.
	/// </summary>
	private Func<State> getStateAction(State state)
	{
		Func<State> ret = null;

		switch (state)
		{
		case State.None:
			// `None` loops on itself. `runState` already returns early for `None`, so this lambda
			// only matters if it is called directly.
			ret = () => { return State.None; };
			 break;
		case State.Resource:
			ret = stateResource;
			break;
		case State.DestroyRatio:
			ret = stateDestroyRatio;
			break;
		case State.MedalIcon:
			ret = stateMedalIcon;
			break;
		case State.ResultIcon:
			ret = stateResultIcon;
			break;
		case State.Drop:
			ret = stateDrop;
			break;
		case State.DropEffect:
			ret = stateDropEffect;
			break;
		case State.MissionReward:
			ret = stateMissionReward;
			break;
		case State.AnimaLvUp:
			ret = stateAnimaLvUp;
			break;
		case State.RankingChange:
			ret = stateRankingChange;
			break;
		case State.FriendRequest:
			ret = stateFriendRequest;
			break;
		case State.LobiRec:
			ret = stateLobiRec;
			break;
		case State.NextActionSelect:
			ret = stateNextActionSelect;
			break;
		case State.CanUsedDeckAnyOne:
			ret = stateCanUsedDeckAnyOne;
			break;
		case State.BattlePointCheck:
			ret = stateBattlePointCheck;
			break;
		case State.GoldCheck:
			ret = StateGoldCheck;
			break;
		case State.NextBattle:
			ret = stateNextBattle;
			break;
		case State.Wait:
			ret = stateWait;
			break;
		case State.End:
			ret = stateEnd;
			break;
		}

		return ret;
	}
	
	//-------
	// State
	//-------
	private State stateResource()
	{
		// The first frame decides whether gauges animate. Only the four PvP-type modes continue;
		// every other mode jumps to `MedalIcon`.
		if (isFirstRun_)
		{
			switch (ServiceLocator<PoliticMap>.Instance.Mode)
			{
			case PoliticMap.MapMode.PvpBattle:
			case PoliticMap.MapMode.GuildPvpBattle:
			case PoliticMap.MapMode.MiniRankingPvpBattle:
			case PoliticMap.MapMode.RevengeBattle:
				break;
			default:
				return State.MedalIcon;
			}
			// Targets match the maxima set up in `startBattleResult` for the same mode, so each
			// gauge counts up to its max.
			if (ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.GuildPvpBattle)
			{
				maxMana = dataHolder_.TotalGuildGetMana;
				maxGold = dataHolder_.TotalGuildGetGold;
				maxGran = dataHolder_.TotalGuildGetGran;
			}
			else
			{
				maxMana = dataHolder_.TotalGetMana;
				maxGold = dataHolder_.TotalGetGold;
				maxGran = dataHolder_.TotalGetGran;
			}
			// Switching `UpdateSec` to 1 makes the gauges animate toward the new `Value`. The
			// bonus gauges count down to 0 through `ValueMinus` as the main gauges rise.
			manaNum_.UpdateSec = 1.0f;
			manaNum_.Value = maxMana;
			goldNum_.UpdateSec = 1.0f;
			goldNum_.Value = maxGold;
			granNum_.UpdateSec = 1.0f;
			granNum_.Value = maxGran;
			manaBonus_.UpdateSec = 1.0f;
			manaBonus_.ValueMinus = 0;
			goldBonus_.UpdateSec = 1.0f;
			goldBonus_.ValueMinus = 0;
			granBonus_.UpdateSec = 1.0f;
			granBonus_.ValueMinus = 0;
			scoreBonus_.UpdateSec = 1.0f;
			scoreBonus_.ValueMinus = 0;
			battleScore_.Value = battleScore_.Max;
		}
		// 強制停止処理
		if (isStateForceQuit_)
		{
			// 演出スキップ
			soundPlayer_.sePlay("nt_sys_000");
			// On skip, the draw values are set one below each target and the flow leaves straight
			// for `MedalIcon`, hiding the bonus gauges. For example, a target of 500 draws 499.
			manaNum_.DrawValue = maxMana - 1;
			goldNum_.DrawValue = maxGold - 1;
			granNum_.DrawValue = maxGran - 1;
			isStateForceQuit_ = false;

			manaBonus_.gameObject.SetActive(false);
			goldBonus_.gameObject.SetActive(false);
			granBonus_.gameObject.SetActive(false);
			scoreBonus_.gameObject.SetActive(false);

			return State.MedalIcon;
		}
		// 同じSEが重複する対策
		if (manaNum_.DrawValue < maxMana)
		{
			soundPlayer_.sePlaySolo("nt_sys_003");
		}

		// Only the mana gauge is checked to finish the step. When it reaches `maxMana`, bonus
		// gauges are hidden and the medal step starts, whatever the gold and gran gauges show.
		if (manaNum_.DrawValue == maxMana)
		{
			manaBonus_.gameObject.SetActive(false);
			goldBonus_.gameObject.SetActive(false);
			granBonus_.gameObject.SetActive(false);
			scoreBonus_.gameObject.SetActive(false);
			return State.MedalIcon;
		}
		return State.Resource;
	}

	/// <summary>
	/// Counts the destruction percentage up from 0 to the battle's ratio in about one second,
	/// rewriting the title each frame. It then hands over to `Resource`.
	/// </summary>
	private State stateDestroyRatio()
	{
		if (isFirstRun_)
		{
			drawValue_ = 0f;
			// The per-second speed equals the ratio itself, so any ratio takes about one second.
			// For example, 80 moves about 1.33 per frame at 60 fps.
			ratioUpdateValue_ = dataHolder_.DestroyRatio / 1f;
		}

		var oldValue = drawValue_;
		// `Mathf.Min` stops the counter exactly at the target, so the end check below becomes true
		// on the frame the target is reached.
		drawValue_ = Mathf.Min(dataHolder_.DestroyRatio, drawValue_ + ratioUpdateValue_ * Time.deltaTime);

		// 強制停止処理
		if (isStateForceQuit_)
		{
			// 演出スキップ
			soundPlayer_.sePlay("nt_sys_000");
			drawValue_ = dataHolder_.DestroyRatio;
		}

		var draw = Mathf.FloorToInt(drawValue_).ToString();
		// Values of 100 or more get a red color tag in front of the number.
		if (100f <= drawValue_)
		{
			draw = StringUtil.getColorTag(ColorTmp.Red_) + draw;
		}
		result_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_Destruction_Title"), resultText_, draw);

		// 同じSEが重複する対策
		if (Mathf.Floor(oldValue) < Mathf.Floor(drawValue_))
		{
			soundPlayer_.sePlaySolo("nt_sys_003");
		}

		// A ratio of 0 reaches its target on the first frame and moves on after one call.
		if (drawValue_ >= dataHolder_.DestroyRatio)
		{
			return State.Resource;
		}
		return State.DestroyRatio;
	}

	/// <summary>
	/// Starts the result BGM and jingle. On a win it spawns the medal animation and waits for it;
	/// on a loss it shows the lose medal and may play a voice line.
	/// </summary>
	private State stateMedalIcon()
	{
		if (isFirstRun_)
		{
			// A positive `ClearRank` counts as a win, so rank 0 and negative ranks take the lose
			// branch.
			var isWin = 0 < dataHolder_.ClearRank;

			//リザルトBGM再生　戦いに勝利したか、中のバトルか次のバトルか
			BattleResultBgmPlay.Instance.ResultBgmPlay(isWin, Singleton<PoliticQuestSettings>.Instance.StageId, string.Empty, string.Empty);

			if (isWin)
			{
				// Ranks 1 to 3 map to medal indexes 0 to 2. The medal sits 7 units toward the
				// camera under this object.
				medalInst = BattleMedalAnimation.create(dataHolder_.ClearRank - 1);
				medalInst.transform.parent = base.transform;
				medalInst.transform.localPosition = Vector3.back * 7f;

			}
			else
			{
				loseMedalIcon_.gameObject.SetActive(true);

				int r;

				// Unity's float `Random.Range` can return its upper bound. Flooring a result of
				// exactly 3 (or 4 in the other branch) matches no case, so no voice plays.
				if (dataHolder_.DestroyRatio >= 40)
				{
					// 40%以上の場合
					r = Mathf.FloorToInt(UnityEngine.Random.Range(1f,3f));
					switch (r)
					{
					case 1:
						soundPlayer_.voicePlayWithStream("VOICE_result_0007");
						break;
					case 2:
						soundPlayer_.voicePlayWithStream("VOICE_result_0010");
						break;
					}
				}
				else 
				{
					// 40%未満の場合
					r = Mathf.FloorToInt(UnityEngine.Random.Range(1f,4f));
					switch (r)
					{
					case 1:
						soundPlayer_.voicePlayWithStream("VOICE_result_0006");
						break;
					case 2:
						soundPlayer_.voicePlayWithStream("VOICE_result_0008");
						break;
					case 3:
						soundPlayer_.voicePlayWithStream("VOICE_result_0009");
						break;
					}
				}
			}
			var hudMain = Singleton<InsertEventUIManager>.Instance;
			hudMain.call("battleResultJingPlay");
			// The first frame always stays in `MedalIcon`, so the finish check below starts on the
			// next frame.
			return State.MedalIcon;
		}

		// Skipping sets the animator's `touch_flag`. The medal still has to report `MedalFinish`
		// before the flow moves on.
		if (isStateForceQuit_ && medalInst != null)
		{
			// メダルのタッチフラグによる演出スキップ
			medalInst.GetComponent<Animator>().SetBool("touch_flag", true);
			soundPlayer_.sePlay("nt_sys_000");
			isStateForceQuit_ = false;
		}
		// On a loss `medalInst` stays null, so the flow goes to `ResultIcon` on the second frame.
		if (medalInst != null && !medalInst.MedalFinish)
		{
			return State.MedalIcon;
		}

		return State.ResultIcon;
	}

	/// <summary>
	/// Plays a voice for clear ranks 1 to 3, then waits about half a second before moving to drops,
	/// or to `AnimaLvUp` in tutorial mode.
	/// </summary>
	private State stateResultIcon()
	{
		if (isFirstRun_)
		{
			switch (dataHolder_.ClearRank)
			{
			case 1:
				soundPlayer_.voicePlay("VOICE_result_0001");
				break;
			case 2:
				soundPlayer_.voicePlay("VOICE_result_0002");
				break;
			case 3:
				soundPlayer_.voicePlay("VOICE_result_0005");
				break;
			default:
				break;
			}
			alphaValue_ = 1f;
			alphaUpdateValue_ = 1f;
		}

		// Starting from 1 and falling at 1 per second, the value reaches 0.5 after about 0.5 s.
		// Min(1, …) never lowers the value further, and the value is only compared, never drawn.
		alphaValue_ = Mathf.Min(1f, alphaValue_ - alphaUpdateValue_ * Time.deltaTime);
		
		// 強制停止処理
		if (isStateForceQuit_)
		{
			// 演出スキップ
			soundPlayer_.sePlay("nt_sys_000");
			alphaValue_ = 0.5f;
		}

		// Skipping forces the value to 0.5, so the exit happens on the same frame.
		if (alphaValue_ <= 0.5f)
		{
			var sceneRoot = Singleton<InsertEventParameter>.Instance;
			// Tutorial mode skips the drop and mission reward steps.
			if (sceneRoot.isTutorialMode)
			{
				return State.AnimaLvUp;
			}
			return State.Drop;
		}
		
		return State.ResultIcon;
	}
	
	/// <summary>
	/// Opens the crystal drops one by one, every `openWait_` seconds. Each new drop plays its movie
	/// in `DropEffect`, which returns here. Once the index has no drop, the flow goes to
	/// `MissionReward`.
	/// </summary>
	private State stateDrop()
	{
		// A negative clear rank skips all rewards and goes to `Wait`, which then leads to
		// `NextActionSelect`.
		if (dataHolder_.ClearRank < 0)
		{
			nextStateFromWaitState_ = State.NextActionSelect;
			return State.Wait;
		}

		if (isFirstRun_)
		{
			time_ = 0f;
			// Coming back from `DropEffect` keeps the index that its callback already advanced.
			// Any other entry starts again from drop 0.
			if (prevState_ != State.DropEffect)
			{
				dropId_ = 0;
			}
			setBgControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		time_ += Time.deltaTime;

		// The skip is latched into `noEffect`. Later returns from `DropEffect` reset
		// `isStateForceQuit_` but cannot undo the skip.
		if (!noEffect)
		{
			noEffect = isStateForceQuit_;
			if (noEffect)
			{
				soundPlayer_.sePlay("nt_sys_000");
			}
		}
		// With `noEffect`, every frame opens one drop without waiting. For example, 5 drops finish
		// in 5 frames.
		if (time_ >= openWait_ || noEffect)
		{
			// This check runs before any drop is opened, so an empty list reaches `MissionReward`
			// on the first eligible frame.
			if (!dropList_.hasId(dropId_))
			{
				return State.MissionReward;
			}
			time_ = 0f;
			if (!noEffect)
			{
				return State.DropEffect;
			}
			// Opens the drop directly, without its movie, and advances the index here, since
			// `DropEffect` is not entered.
			dropList_.open(dropId_, true);
			dropId_++;
			isStateForceQuit_ = false;	// HACK 続くstateMissionRewardで参照したいのでstateDropEffectを遷移させずに更新することを強制
		}
		return State.Drop;
	}

    /// <summary>
    /// Plays the get movie for the current drop in a coroutine and stays here until the movie's
    /// second callback marks the drop as opened.
    /// </summary>
    private State stateDropEffect()
	{
		if (isFirstRun_)
		{
			isEffStart_ = false;
			ChrGetMovie chrGetMovie = new ChrGetMovie();
			// The ids and the new flag come from the drop at `dropId_`, which `stateDrop` has
			// already checked exists.
			StartCoroutine(chrGetMovie.chrGetMovie(
				dropList_.getParameterId(dropId_),
				dropList_.getCrystalId(dropId_),
				transform,
				dropList_.getIsNew(dropId_),
				delegate()
				{
					// The first callback hides the tap panel, so taps during the movie do not
					// reach `isStateForceQuit_`.
					isStateForceQuit_ = false;
					panel_.gameObject.SetActive(false);
				},
				delegate()
				{
					// The second callback opens the drop, advances the index and restores the
					// panel. `stateDrop` then continues from the next drop.
					isEffStart_ = true;
					dropList_.open(dropId_, false);
					dropId_++;
					isStateForceQuit_ = false;
					panel_.gameObject.SetActive(true);
				},
				false,
				3
			));
		}
		// Until the coroutine calls back, this state returns itself every frame.
		if (isEffStart_)
		{
			return State.Drop;
		}
		return State.DropEffect;
	}

	/// <summary>
	/// Collects up to three mission rewards (full clear, cost limit, time limit) into one dialog
	/// and waits for it to close. With none, it moves straight on.
	/// </summary>
	private State stateMissionReward()
	{
		if (isFirstRun_)
		{
			var msgTable = Singleton<MessageTableAccessor>.Instance;

			isClearRewardEnd = false;
			var rewardHashList = new List<DialogContentRewardItemIcons.Data>();

			if (dataHolder_.CompleteReward != null && dataHolder_.CompleteReward.Count > 0)
			{
				// Only the entry keyed "0" of each reward table is read, so each table adds at
				// most one icon.
				var race = new HashAccessor((Hashtable)dataHolder_.CompleteReward["0"]);
				var r = new RewardItem(race.getString("itemId"), race.getInt("amount"), -1);
				var rewardHash = new DialogContentRewardItemIcons.Data();
				rewardHash.Reward = r;
				rewardHash.Option = DialogContentRewardItemIcons.OptionType.Ribbon;
				rewardHash.OptionMsg = msgTable.getMessage("SystemMsg_100PercentRewardHead");
				rewardHash.ShowAmountText = true;
				rewardHashList.Add(rewardHash);
			}

			if (dataHolder_.CostReward != null && dataHolder_.CostReward.Count > 0)
			{
				var race = new HashAccessor((Hashtable)dataHolder_.CostReward["0"]);
				var r = new RewardItem(race.getString("itemId"), race.getInt("amount"), -1);
				var rewardHash = new DialogContentRewardItemIcons.Data();
				rewardHash.Reward = r;
				rewardHash.Option = DialogContentRewardItemIcons.OptionType.Ribbon;
				rewardHash.OptionMsg = msgTable.getMessage("SystemMsg_CostLimitRewardHead");
				rewardHash.ShowAmountText = true;
				rewardHashList.Add(rewardHash);
			}

			if (dataHolder_.TimeReward != null && dataHolder_.TimeReward.Count > 0)
			{
				var race = new HashAccessor((Hashtable)dataHolder_.TimeReward["0"]);
				var r = new RewardItem(race.getString("itemId"), race.getInt("amount"), -1);
				var rewardHash = new DialogContentRewardItemIcons.Data();
				rewardHash.Reward = r;
				rewardHash.Option = DialogContentRewardItemIcons.OptionType.Ribbon;
				rewardHash.OptionMsg = msgTable.getMessage("SystemMsg_TimeLimitRewardHead");
				rewardHash.ShowAmountText = true;
				rewardHashList.Add(rewardHash);
			}

			// `isClearRewardEnd` is set only by the dialog callback, or directly when there is
			// nothing to show.
			if (rewardHashList.Count > 0)
			{
				var dialog = new QuestMissionRewardDialog();
				dialog.setParam(rewardHashList, delegate(Hashtable hash) {
					isClearRewardEnd = true;
				});
			}
			else
			{
				isClearRewardEnd = true;
			}
		}

		if (isClearRewardEnd)
		{
			return State.AnimaLvUp;
		}

		return State.MissionReward;
	}

	/// <summary>
	/// Shows the anima level-up window when `user_dragons` data exists and a current dragon is set,
	/// and waits for it to close.
	/// </summary>
	private State stateAnimaLvUp()
	{
		if (isFirstRun_)
		{
			var ddc = Singleton<DragonDataContainer>.Instance;
			
			DragonDataContainer.Data dragonData = ddc.getCurrentData();
			// Any missing input skips the window. The skip return happens on the first frame,
			// before `next_` is ever checked.
			if (animaTable == null || dragonData == null || animaTable.Keys.Count == 0) {
				return State.RankingChange;
			}
			GameObject animaWindow = null;
			animaWindow = BattleResultAnimaLvUpWindowNew.createPrefab();
			animaWindow.transform.localPosition = Vector3.forward * -30f;
			// `visiblePrev` keeps the result screen drawn under the window. Its close callback
			// raises `next_` through `returnFriend`.
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(animaWindow, animaTable, null, delegate(Hashtable hash) {
				returnFriend();
				animaWindow = null;
			});
		}
		
		
		


		if (next_)
		{
			return State.RankingChange;
		}

		return State.AnimaLvUp;
	}
	/// <summary>
	/// Only called from the level-up window's close callback.
	/// </summary>
	private void returnFriend()
	{
		next_ = true;
	}

	/// <summary>
	/// In PvP and revenge battles, plays the class change page when the PvP class did not stay the
	/// same, then waits for it. All other cases go on to `FriendRequest`.
	/// </summary>
	private State stateRankingChange()
	{
		if (isFirstRun_)
		{
			var mapMode = ServiceLocator<PoliticMap>.Instance.Mode;
			if (mapMode == PoliticMap.MapMode.PvpBattle || mapMode == PoliticMap.MapMode.RevengeBattle)
			{
				// `Remain` means no class change, so only class-up or class-down results create
				// the page.
				if (dataHolder_.pvpClass.getClassEvent() != PvPClassData.ClassEvent.Remain)
				{
					// クラスアップ演出
					PvPClassChangePage.createPrefab(dataHolder_.pvpClass, Vector3.back, () => {
						isRankingChangeEnd = true;
					});
					return State.RankingChange;
				}
			}
			return State.FriendRequest;
		}
		else if (isRankingChangeEnd)
		{
			// `isRankingChangeEnd` is raised only by the class change page's callback, so this
			// branch is reached only after that page was shown.
			return State.FriendRequest;
		}
		return State.RankingChange;		
	}

	/// <summary>
	/// Sends a friend request to the rental user if one is allowed. It then takes a screenshot when
	/// recording is active and chooses between `LobiRec` and `Wait`. Guild battles and coop quests
	/// skip the request.
	/// </summary>
	private State stateFriendRequest()
	{
		// The skip check runs on every frame, not only the first, so guild and coop results never
		// reach the request code.
		var isSkip = false;
		switch (ServiceLocator<PoliticMap>.Instance.Mode)
		{
		case PoliticMap.MapMode.GuildPvpBattle:
			isSkip = true;
			break;
		default:
			var qType = Singleton<PoliticQuestSettings>.Instance.QType;
			if (qType == PoliticQuestSettings.QuestType.Coop)
			{
				isSkip = true;
			}
			break;
		}
		if (isSkip)
		{
			nextStateFromWaitState_ = State.NextActionSelect;
			// Both flags must be true to offer a recording post. Otherwise the flow goes to
			// `Wait`, and from there to `NextActionSelect`.
			if (ServiceLocator<RecordManager>.Instance.IsUseRecord && ServiceLocator<RecordManager>.Instance.IsPlay)
			{
				// スクリーンショットの撮影
				ServiceLocator<RecordManager>.Instance.snap();

				// スクショファイルが存在しているか（アルバムの容量超えも含む）
				if (!File.Exists(ServiceLocator<RecordManager>.Instance.screenShotPath()))
				{
					// A missing screenshot keeps the state here. The next frame takes a new snap
					// and checks again.
					return State.FriendRequest;
				}
				return State.LobiRec;
			}
			return State.Wait;
		}
		// `isFriendRequestEnd_` defaults to true. It is cleared only while a request is in flight,
		// and its callback sets it back regardless of the result.
		if (isFirstRun_)
		{
			isFriendRequestEnd_ = true;
			// The user id string is parsed with `int.Parse`, so a non-numeric id throws here.
			if (rentalInfo_ != null && rentalInfo_.CanSendFriendRequest())
			{
				isFriendRequestEnd_ = false;
				FriendListRoot.sendFriendRequest(int.Parse(rentalInfo_.Info.UserId), (a, b) =>
				{
					isFriendRequestEnd_ = true;
				});
			}
		}

		if (isFriendRequestEnd_)
		{
			nextStateFromWaitState_ = State.NextActionSelect;
			if (ServiceLocator<RecordManager>.Instance.IsUseRecord && ServiceLocator<RecordManager>.Instance.IsPlay)
			{
				// スクリーンショットの撮影
				ServiceLocator<RecordManager>.Instance.snap();

				// スクショファイルが存在しているか（アルバムの容量超えも含む）
				if (!File.Exists(ServiceLocator<RecordManager>.Instance.screenShotPath()))
				{
					return State.FriendRequest;
				}
				return State.LobiRec;
			}
			return State.Wait;
		}

		return State.FriendRequest;
	}

	/// <summary>
	/// Stops capture and asks whether to post the recording, with tags built from the battle type.
	/// It deletes the screenshot and goes to `Wait` once the window answers.
	/// </summary>
	private State stateLobiRec()
	{
		if (isFirstRun_)
		{
			// If recording is no longer playing, no window is shown and the flow goes straight to
			// `Wait`.
			if (!ServiceLocator<RecordManager>.Instance.IsPlay)
			{ // lobi_rec
				return State.Wait;
			}
			
			var title = msgTA_.getMessage("WindowMsg_248_Title");
			var text = msgTA_.getMessage("WindowMsg_248_Body");
			var btnText = msgTA_.getMessage("SystemMsg_RecPost");
			var cancelBtnText = msgTA_.getMessage("SystemMsg_RecNoPost");



			var record_n = ServiceLocator<RecordManager>.Instance;

			// ミドルウェアの停止処理
			record_n.StopCapturing();

			// The answer callback runs later. `isRecFinish` is set after the screenshot is
			// deleted, on every answer path.
			commonWindow.pushLobiRecResult(title, text, null, hash =>
			{
				// A null hash means the window closed without an answer, and the recording is
				// cleared as on "no".
				if(hash == null)
				{
					ServiceLocator<RecordManager>.Instance.clear();
				}
				else
				{
					HashAccessor p = new HashAccessor(hash);
					if (p.getString("ans") == "yes")
					{
						Dictionary<string, string> tagDic = new Dictionary<string, string>();
						switch (ServiceLocator<PoliticMap>.Instance.Mode)
						{
						case PoliticMap.MapMode.PvpBattle:
						case PoliticMap.MapMode.GuildPvpBattle:
						case PoliticMap.MapMode.MiniRankingPvpBattle:
						case PoliticMap.MapMode.RevengeBattle:
							record_n.TagType = RecordManager.State.Pvp;
							// Crown counts below 1000 add no crown tag to PvP posts.
							if (enemyCrown >= 1000)
							{
								tagDic.Add(RecordManager.crownNum, enemyCrown.ToString());
							}
							break;
						default:
							if (ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.MockBattleVsSelf)
							{
								record_n.TagType = RecordManager.State.SelfBattle;
							}
							else if (ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.MockBattleVsOther)
							{
								record_n.TagType = RecordManager.State.VsOthersBattle;
							}
							else			
							{
								switch (Singleton<PoliticQuestSettings>.Instance.QType)
								{
								case PoliticQuestSettings.QuestType.Story:
									record_n.TagType = RecordManager.State.Quest;
									tagDic.Add(RecordManager.stageId, Singleton<PoliticQuestSettings>.Instance.StageId);
									break;
								case PoliticQuestSettings.QuestType.Event:
									record_n.TagType = RecordManager.State.Event;
									break;
								case PoliticQuestSettings.QuestType.Coop:
									record_n.TagType = RecordManager.State.Coop;
									break;
								}
								tagDic.Add(RecordManager.stageName, Singleton<PoliticQuestSettings>.Instance.StageName);
								// The no-continue tag is added only when continue data existed and
								// was empty. A missing `isContinue` key adds nothing.
								if (isCountinue_ != null && isCountinue_.Count == 0) {
									tagDic.Add(RecordManager.isContinue, msgTA_.getMessage("SystemMsg_NoContinue"));
								}
								// Rank 3 adds the perfect tag with the fixed text "100%".
								if (dataHolder_.ClearRank == 3)
								{
									tagDic.Add(RecordManager.isPerfect, "100%");
								}
							}
							break;
						}

                        record_n.StartCoroutine(record_n.presentLobiMovie(tagDic));
					}
					else
					{
						ServiceLocator<RecordManager>.Instance.clear();
					}
				}
				// スクショの削除
				File.Delete(record_n.screenShotPath());

				isRecFinish = true;
			},
			btnText, cancelBtnText);
		}

		if (isRecFinish)
		{ // lobi_rec完了時
			return State.Wait;
		}
		else
		{ // lobi_rec未完了時
			return State.LobiRec;
		}
	}

	/// <summary>
	/// Binds the quest, retry and home buttons on the first frame and plays any stage-end episode
	/// on a win. It then waits until a button delegate sets `isNextActionSelectWndEnd_` and returns
	/// the chosen `nextState`.
	/// </summary>
	private State stateNextActionSelect()
	{
		if (isFirstRun_)
		{
			// The episode plays only for clear ranks of 1 or more with a positive episode id.
			if (dataHolder_.ClearRank >= 1)
			{
				if (Singleton<PoliticQuestSettings>.Instance.StageEndEpisodeId > 0)
				{
					var insertEvent = ServiceLocator<InsertEventManager>.Instance;
					insertEvent.play(InsertEventManager.EventType.Quest, Singleton<PoliticQuestSettings>.Instance.StageEndEpisodeId, () => {}, true);
				}
			}
			
			isNextActionSelectWndEnd_ = false;

			var qType = Singleton<PoliticQuestSettings>.Instance.QType;
			// The delegates are bound again each time this state is entered, for example after a
			// failed BP check returns here.
			HudUtil.setButtonDelegate(questButton_, "nt_sys_000", delegate
			{
				// When `onLeaveBattle` returns true, the tap is ignored and the state keeps
				// waiting.
				if (HudMain.Instance.onLeaveBattle())
				{
					return;
				}
				//リザルトBGM中断処理
				soundPlayer_.bgmStopWWW(bgmStopInterval_);

				// A full monster box blocks leaving to the quest scene, except in guild battles.
				// The user is then sent home through `End`.
				var isStorageMax = UserDataHolder.Own.Status.MonsterCount >= UserDataHolder.Own.Status.MonsterCapacity;

				var mapMode = ServiceLocator<PoliticMap>.Instance.Mode;
				if (mapMode == PoliticMap.MapMode.GuildPvpBattle)
				{
					isStorageMax = false;
				}

				if (isStorageMax)
				{
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_025_Title"),
						msgTA_.getMessage("WindowMsg_025_Body"),
						msgTA_.getMessage("WindowMsg_End"),
						null,
						delegate (Hashtable obj)
						{
							// Sets `isStateForceQuit_` and ends the wait, so the next frame moves
							// to `End` and runs `onBack_`.
							nextState = State.End;
							isStateForceQuit_ = true;
							isNextActionSelectWndEnd_ = true;
							var hudMain = Singleton<InsertEventUIManager>.Instance;
							hudMain.call(homeButton_.gameObject.name);
						},
						offsetZ: -150,
						parent: transform,
						checkHudMouseLayout: true
					);
				}
				else
				{
					// `None` stops the state machine. The scene change below replaces this screen
					// instead of going through `End`.
					nextStateFromWaitState_ = State.None;
					nextState = State.None;
					isNextActionSelectWndEnd_ = true;
					// Guild, mini-ranking and revenge return early, so they skip the
					// `InsertEventUIManager` call made for the quest-type destinations.
					if (mapMode == PoliticMap.MapMode.GuildPvpBattle)
					{
						//移動先が未確定のため
						toGuildBattle_(null);
						return;
					}
					else if (mapMode == PoliticMap.MapMode.MiniRankingPvpBattle)
					{
						pushMiniRankingScene();
						return;
					}
					else if (mapMode == PoliticMap.MapMode.RevengeBattle)
					{
						pushLogScene();
						return;
					}
					else if (qType == PoliticQuestSettings.QuestType.Story)
					{
						pushQuestScene(answerIdArea);
					}
					else if (qType == PoliticQuestSettings.QuestType.Event)
					{
						pushQuestScene(answerIdStage);
					}
					else if (qType == PoliticQuestSettings.QuestType.Coop)
					{
						pushCoopScene();
					}
					else
					{
						pushQuestScene(answerIdArea);
					}
					// Notifies the UI event manager with the button's object name.
					var hudMain = Singleton<InsertEventUIManager>.Instance;
					hudMain.call(questButton_.gameObject.name);
				}
			});

			// Retry first checks the inbox. The answer decides between going home, showing the
			// storage warning, or starting the deck check.
			HudUtil.setButtonDelegate(retryButton_, "nt_sys_000", delegate
			{
				if (HudMain.Instance.onLeaveBattle())
				{
					return;
				}
				// The inbox check runs as a coroutine. A null answer (neither yes nor no) leaves
				// the state waiting with the buttons still bound.
				StartCoroutine(inboxCheck((isInboxMove)=> {
					if(isInboxMove == true)
					{
						QuestSelectSceneChanger.toHome();
					}
					else if(isInboxMove == false)
					{
						var isStorageMax = UserDataHolder.Own.Status.MonsterCount >= UserDataHolder.Own.Status.MonsterCapacity;
						if (isStorageMax)
						{
							commonWindow.pushOneButtonWindow(
								msgTA_.getMessage("WindowMsg_025_Title"),
								msgTA_.getMessage("WindowMsg_025_Body"),
								msgTA_.getMessage("WindowMsg_End"),
								null,
								delegate (Hashtable obj)
								{
									nextState = State.End;
									isStateForceQuit_ = true;
									isNextActionSelectWndEnd_ = true;
									var hudMain = Singleton<InsertEventUIManager>.Instance;
									hudMain.call(homeButton_.gameObject.name);
								},
								offsetZ: -150,
								parent: transform,
								checkHudMouseLayout: true
							);
						}
						else
						{
							nextState = State.CanUsedDeckAnyOne;
							isStateForceQuit_ = true;
							isNextActionSelectWndEnd_ = true;
							var hudMain = Singleton<InsertEventUIManager>.Instance;
							hudMain.call(retryButton_.gameObject.name);
						}
					}
				}));
			});


			// Home always leads to `End` and clears the HUD layout and Android back-key action
			// first.
			HudUtil.setButtonDelegate(homeButton_, "nt_sys_000", delegate
			{
				if (HudMain.Instance.onLeaveBattle())
				{
					return;
				}
				nextState = State.End;
				isStateForceQuit_ = true;
				isNextActionSelectWndEnd_ = true;
				HudMain.Instance.clearLayout();
				HudMain.Instance.clearAndroidBackKeyAction();
				var hudMain = Singleton<InsertEventUIManager>.Instance;
				hudMain.call(homeButton_.gameObject.name);
			});
		}

		// Until a button delegate finishes, this state returns itself each frame.
		if (isNextActionSelectWndEnd_)
		{
			return nextState;
		}

		return State.NextActionSelect;
	}

	/// <summary>
	/// Warns when the inbox count has reached the alert threshold from the defines table. It
	/// reports true for yes, false for no, and null for any other close. It waits until the window
	/// answers.
	/// </summary>
	private IEnumerator inboxCheck(Action<bool?> callback)
	{
		int alertValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue( "inboxAlertNum" );
		//!<! save_amtではサーバー上限が取得できないためdefineから
		int maxValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue( "inboxMax" );
		int inboxCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
		// The alert fires at the threshold itself. For example, with an alert value of 80, a count
		// of 80 warns and 79 calls back false at once.
		bool isAlert = (alertValue <= inboxCount) ? true : false;

		if(isAlert)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			
			bool isFinish = false;
			commonWindow.pushYesNoWindow(
					StringUtil.format(msgTable.getMessage("WindowMsg_289_Title"), inboxCount, maxValue),
					msgTable.getMessage("WindowMsg_289_Body"),
					//!< ボタンアニメーションを止める
					(prefabObj) => {prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;},
					(hashTable) => {
						// The callback runs before `isFinish` is set, so the caller acts on the
						// answer while the coroutine is still waiting.
						if(commonWindow_ContentYesNo.isResultYes(hashTable))
						{
							callback(true);
						}
						else if(commonWindow_ContentYesNo.isResultNo(hashTable))
						{
							callback(false);
						}
						else
						{
							callback(null);
						}
						isFinish = true;
					},
					buttonText1: msgTable.getMessage("WindowMsg_End"),
					contentBodyText : msgTable.getMessage("SystemMsg_InboxLater"));
			// Yields one frame at a time until the window callback has run.
			while(!isFinish)
				yield return null;
		}
		else
		{
			callback(false);
		}
		yield break;
	}
	
	/// <summary>
	/// For story and event quests, checks that at least one deck can be used before a retry. Other
	/// quest types go straight to the BP check.
	/// </summary>
	private State stateCanUsedDeckAnyOne()
	{
		var qType = Singleton<PoliticQuestSettings>.Instance.QType;
		// ネットクエストの場合、 デッキが組めない状態の場合
		if (qType == PoliticQuestSettings.QuestType.Story
			|| qType == PoliticQuestSettings.QuestType.Event
		)
		{
			var canUsedDeck = false;
			// `canUsedDeck` is read right after this call returns, so only a callback that runs
			// during the call counts as success.
			QuestSelectSafeChecker.checkCanUsedDeckAnyOne(() =>
			{
				canUsedDeck = true;
			});
			if (!canUsedDeck)
			{
				return State.NextActionSelect;
			}
		}
		return State.BattlePointCheck;
	}

	/// <summary>
	/// Checks the battle points needed for a retry. It refuses when the cost is above capacity and
	/// offers a full recovery when it is only above the current total.
	/// </summary>
	private State stateBattlePointCheck()
	{
		if(isFirstRun_)
		{
			//BP
			isBPCheck = false;
			isRecoverSuccess = false;

			UserBattlePoint userBP = UserDataHolder.Own.Status.BattlePoint;
			// Cost up to the current total passes straight to `GoldCheck`. For example, with `Use`
			// 20 and `Total` 25 no window opens.
			if(userBP.Use > userBP.Total)
			{
				// Above capacity even a full recovery cannot cover the cost. For example, `Use` 60
				// with `Capacity` 50 shows a notice and returns to the button wait.
				if(userBP.Use > userBP.Capacity)
				{
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_327_Title"),
						msgTA_.getMessage("WindowMsg_327_Body"),
						msgTA_.getMessage("WindowMsg_OK"),
						null,
						delegate(Hashtable r){},
						checkHudMouseLayout: true);
					return State.NextActionSelect;
				}

				// サマリでのBP不足確認
				string bodyText = StringUtil.format(msgTA_.getMessage("WindowMsg_136_Body"),
				                                        UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);

				// The purchase flow reports success through `isRecoverSuccess`. `isBPCheck` marks
				// that it finished, and until then this state keeps returning itself.
				StartCoroutine(
				UserBattlePoint.waitBuyFullBpFlow(
				                                          msgTA_.getMessage("WindowMsg_136_Title"),
				                                          bodyText,
				                                          delegate(bool result)
				                                          {
					isRecoverSuccess = result;
					isBPCheck = true;
				}));
			}
			else
			{
				return State.GoldCheck;
			}
		}

		// On later frames, a completed recovery continues to `GoldCheck`, and a declined or failed
		// one returns to `NextActionSelect`.
		if(isBPCheck)
		{
			if(isRecoverSuccess)
			{
				return State.GoldCheck;
			}
			else
			{
				return State.NextActionSelect;
			}
		}
		else
		{
			return State.BattlePointCheck;
		}
	}

	/// <summary>
	/// Reads the map mode without using it and always moves on to `NextBattle`.
	/// </summary>
	private State StateGoldCheck()
	{
		var mapMode = ServiceLocator<PoliticMap>.Instance.Mode;

		return State.NextBattle;
	}

	/// <summary>
	/// Starts the retry for the current mode, then returns `None` to stop the result state machine.
	/// </summary>
	private State stateNextBattle()
	{
		var mapMode = ServiceLocator<PoliticMap>.Instance.Mode;
		switch (mapMode)
		{
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
			// PvP and revenge retries go through the `Retry` callback from the init hash. This
			// result scene is deleted when that callback runs the given action.
			retry_(() =>
			       {
				onDelete(null);
			});
			break;
		case PoliticMap.MapMode.QuestBattle:
			var loader = ServiceLocator<PoliticMapLoader>.Instance;
			var quest = Singleton<PoliticQuestSettings>.Instance;
			quest.IsNew = false;
			// Quest battles reload the same preset map, marked as not new. When loading finishes,
			// all scenes are removed and the default scene-end callback runs.
			loader.loadFromPresetMap(quest,
				() => {
					ServiceLocator<SceneManager>.Instance.removeAll();
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				},
				null);
			break;
		}
		// Other modes start nothing here but still stop the machine.
		return State.None;
	}

	/// <summary>
	/// On the first frame, shows the buttons chosen by the same mode and retry-limit rules as
	/// `setupButtonLayout`, moved 19 units toward the camera. It then disables the background
	/// colliders and returns the stored follow-up state.
	/// </summary>
	private State stateWait()
	{
		if (isFirstRun_)
		{
			var modeNow = ServiceLocator<PoliticMap>.Instance.Mode;
			var buttonState = 0;
			switch (modeNow)
			{
			// 自分と他人
			case PoliticMap.MapMode.MockBattleVsSelf:
			case PoliticMap.MapMode.MockBattleVsOther:
			// ログ
			case PoliticMap.MapMode.DebugLogBattle:
				{
					buttonState = 0;
					break;
				}
			// ギルド
			case PoliticMap.MapMode.GuildPvpBattle:
			// ミニランキング
			case PoliticMap.MapMode.MiniRankingPvpBattle:
			// PvP
			case PoliticMap.MapMode.PvpBattle:
			case PoliticMap.MapMode.RevengeBattle:
				{
					buttonState = 1;
					break;
				}
			default:
				{
					if (Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Coop
						|| dataHolder_.LimitTryCount == 0)
					{
						buttonState = 1;
					}
					else
					{
						buttonState = 2;
					}
					break;
				}
			}
			
			// Layout 0 only brings the home button forward. Layouts 1 and 2 also activate and
			// bring forward the quest button, and layout 2 the retry button.
			switch (buttonState)
			{
			case 0:	//!< リトライ無し時のホームボタン配置
				{
					// These moves use world `position`, while `setupButtonLayout` shifts
					// `localPosition`.
					homeButton_.transform.position += Vector3.back * 19f;
					homeButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					break;
				}
			case 1: //!< リトライなしコンティニュー回数制限なしの時
				{
					homeButton_.transform.position += Vector3.back * 19f;
					homeButton_.gameObject.SetActive(true);
					homeButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					
					questButton_.transform.position += Vector3.back * 19f;
					questButton_.gameObject.SetActive(true);
					questButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					break;
				}
			default: //!< ストーリークエスト・イベントクエストでかつリトライ回数制限あり
				{
					homeButton_.transform.position += Vector3.back * 19f;
					homeButton_.gameObject.SetActive(true);
					homeButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					
					questButton_.transform.position += Vector3.back * 19f;
					questButton_.gameObject.SetActive(true);
					questButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					
					retryButton_.transform.position += Vector3.back * 19f;
					retryButton_.gameObject.SetActive(true);
					retryButton_.SetColor(new Color(1.0f, 1.0f, 1.0f, 1.0f));
					break;
				}
			}

			//結果出力イベント
			setBgColliderEnable(false);
			// Tells the UI event manager that the result screen has reached its waiting point.
			var hudMain = Singleton<InsertEventUIManager>.Instance;
			hudMain.call("battleResultStateWait");
		}
		// Returning the stored state on the first frame moves on at once, for example to
		// `NextActionSelect`. A stored `None` stops the machine.
		return nextStateFromWaitState_;
	}

	/// <summary>
	/// Runs the back callback, which includes the BGM fade added at setup, and deletes this scene
	/// when the callback runs the given action.
	/// </summary>
	private State stateEnd()
	{
		onBack_(()=>
		        {
			onDelete(null);
		});
		return State.None;
	}

	/// <summary>
	/// Formats the next-battle window text with the BP cost, and the sub text below with the
	/// current BP total.
	/// </summary>
	private string getNestBattleWndText()
	{
		var userBattlePoint = UserDataHolder.Own.Status.BattlePoint;
		return StringUtil.format(msgTA_.getMessage ("WindowMsg_129_Body"), userBattlePoint.Use);
	}
	
	private string getNestBattleWndSubText()
	{
		var userBattlePoint = UserDataHolder.Own.Status.BattlePoint;
		return StringUtil.format(msgTA_.getMessage ("WindowMsg_129_Body2"), userBattlePoint.Total);
	}
	
	//***SET
	private void setResultIcon(int clearRank)
	{
		// Ranks 1 and 2 share the win label, and rank 3 shows the perfect label. Any other value
		// leaves `resultText_` empty, so the destruction title shows no result word.
		var textWhite = StringUtil.getColorTag(ColorTmp.White);
		switch (clearRank)
		{
		case 0:
			// 負けた場合
			resultText_ = StringUtil.getColorTag(new Color(48f/255f, 184f/255f, 1f, 1f)) + msgTA_.getMessage ("SystemMsg_BattleResultLose") + textWhite;
			break;
		case 1:
		case 2:
			// 勝った場合
			resultText_ = StringUtil.getColorTag(new Color(1f, 186f/255f, 39f/255f, 1f)) + msgTA_.getMessage ("SystemMsg_BattleResultWin") + textWhite;
			break;
		case 3:
			// ノーダメージで勝った場合
			resultText_ = StringUtil.getColorTag(new Color(230f/255f, 105f/255f, 120f/255f, 1f)) + msgTA_.getMessage ("SystemMsg_BattleResultPerfect") + textWhite;
			break;
		}
	}

    /// <summary>
    /// Chooses one of three button layouts from the map mode and retry limit. Mock and log battles
    /// get a centred home button only, PvP-type modes and coop or unlimited quests keep the prefab
    /// layout, and limited quests add the retry button.
    /// </summary>
    private void setupButtonLayout(int clearRank, int tryLimitCount)
    {
        var modeNow = ServiceLocator<PoliticMap>.Instance.Mode;
        var buttonState = 0;
        switch (modeNow)
        {
        // 自分と他人
        case PoliticMap.MapMode.MockBattleVsSelf:
        case PoliticMap.MapMode.MockBattleVsOther:
        // ログ
        case PoliticMap.MapMode.DebugLogBattle:
            {
                buttonState = 0;
                break;
            }
        // ギルド
        case PoliticMap.MapMode.GuildPvpBattle:
        // ミニランキング
        case PoliticMap.MapMode.MiniRankingPvpBattle:
        // PvP
        case PoliticMap.MapMode.PvpBattle:
        case PoliticMap.MapMode.RevengeBattle:
            {
                buttonState = 1;
                break;
            }
        default:
            {
                if (Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Coop
                    || tryLimitCount == 0)
                {
                    buttonState = 1;
                }
                else
                {
                    buttonState = 2;
                }
                break;
            }
        }

        switch (buttonState)
        {
	        case 0:	//!< リトライ無し時のホームボタン配置
	        {
				// Home is centred at local x = 0 and the other buttons are hidden.
				homeButton_.transform.SetLocalPosX(0f);
	            questButton_.gameObject.SetActive(false);
	            retryButton_.gameObject.SetActive(false);
	            break;
	        }
	        case 1:
	        {
	            // do nothing
	            break;
	        }
	        default:
	        {
	            // Home moves 100 left and quest 150 left to make room for the retry button.
	            homeButton_.transform.localPosition += Vector3.left * 100f;
	            questButton_.transform.localPosition += Vector3.left * 150f;
	            retryButton_.gameObject.SetActive(true);
	            break;
	        }
        }
		
	}
	
	//***is
	private bool isFirstAllStageClear()
	{
		// Reports whether this clear is the first time every stage in the list has stars.
		var info = Singleton<PoliticQuestSettings>.Instance;
		
		// More listed stages than stored stage entries means some stage has never been played, so
		// the answer is false.
		if (info.StageListTable.Count > info.StageInfomation.Count)
		{
			return false;
		}
		
		if (0 >= dataHolder_.ClearRank)
		{
			return false;
		}
		// The previous `max_star` is read before the shared stage table is overwritten with this
		// clear's rank. The write happens even when a later check returns false.
		var beforeInfo = new HashAccessor((Hashtable)info.StageInfomation[info.StageId]);
		
		var maxStar = beforeInfo.getInt("max_star");
		
		// 変更を適用しておく
		((Hashtable)info.StageInfomation[info.StageId])["max_star"] = dataHolder_.ClearRank;
		
		// HACK 次のステージが保持していないくらい前提で調べている
		foreach (Hashtable stageInfo in info.StageInfomation.Values)
		{
			var stage = new HashAccessor(stageInfo);
			if (0 >= stage.getInt("max_star"))
			{
				return false;
			}
		}
		
		// True only if this stage had no stars before and all stages now have at least one. For
		// example, a previous 0, a new rank of 2, and every other stage at 1 or more gives true.
		if (0 < maxStar)	// 初めてじゃなくなった
		{
			return false;
		}
		return true;
	}
	
	//***push
	private void pushQuestScene(string answerId)
	{
		// Opens quest selection with fade, using a tab chosen by quest type. Its scene-start
		// callback picks the area BGM.
		var info = Singleton<PoliticQuestSettings>.Instance;
		
		var hash = new Hashtable();
		hash.Add("onFade", true);
		var selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None; 
		switch (info.QType)
		{
		case PoliticQuestSettings.QuestType.Story:
			selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story;
			break;
		case PoliticQuestSettings.QuestType.Event:
			selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event;
			break;
		default:
			selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None;
			break;
		}
		
		hash.Add("type",selectType);
		// `&&` binds before `||`, so this reads "story and not first full clear, or event".
		// `isFirstAllStageClear` and its table write therefore run only for story quests.
		if (info.QType == PoliticQuestSettings.QuestType.Story && !isFirstAllStageClear()
			|| info.QType == PoliticQuestSettings.QuestType.Event)
		{
			hash.Add("areaId", info.AreaId);
		}
		
		var loadObj = QuestSelectView.loadPrefab();
		
		// Chains `DefaultSceneEndCallback` onto `callback_` for when the quest scene ends.
		callback_ += delegate(Hashtable h)
		         {
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		};
		
		replaceScenePrefab(loadObj, hash, delegate(GameObject obj)
		                   {
			HudMain.Instance.CallbackHolder.SceneStartCallback();
			var playBgmId    = Singleton<PoliticQuestSettings>.Instance.AreaId;
			var playBgm      = Singleton<Bgm_custom_areaTableAccessor>.Instance.getBgm_id( playBgmId );
			SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
			// An area BGM is started only when the table gives a non-empty id that is not already
			// playing. Otherwise the configured setting BGM is played.
			if(playBgm != string.Empty && sp.BgmId != playBgm)
			{
				sp.bgmPlayWithPointLoop( playBgm, 0f );
			}
			else
			{
				ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1, true);
			}
		});
	}

	/// <summary>
	/// Opens quest selection on the coop tab with fade and plays the setting BGM. Unlike the other
	/// push methods, it does not call `SceneStartCallback`.
	/// </summary>
	private void pushCoopScene()
	{
		var hash = new Hashtable();
		hash.Add("type", QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop);
		hash.Add("onFade", true);

		var loadObj = QuestSelectView.loadPrefab();
		replaceScenePrefab(loadObj, hash, (obj) =>
		{
			ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1, true);
		});
	}

	// ミニランキング画面へ遷移
	private void pushMiniRankingScene()
	{
		// Opens quest selection on the mini-ranking tab and, once it starts, runs the scene-start
		// callback and setting BGM.
		var hash = new Hashtable();
		hash.Add("type", QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking);
		hash.Add("onFade", true);
		
		var loadObj = QuestSelectView.loadPrefab();
		replaceScenePrefab(loadObj, hash, (obj) =>
		{
			HudMain.Instance.CallbackHolder.SceneStartCallback();
			ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1, true);
		});
	}

	// ログ画面へ遷移
	private void pushLogScene()
	{
		// Loads the log HUD scene from the global asset bundle and opens it on its battle log
		// type.
		var hash = new Hashtable {
			{ LogHudScene.hashKeyType_g, LogHudScene.eType.BATTLE }
		};
		
		var loadObj = SceneResources.load<GameObject>("globalAssets.unity3d", "logHudScene");
		
		replaceScenePrefab(loadObj, hash, (obj) =>
		{
			HudMain.Instance.CallbackHolder.SceneStartCallback();
			ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1, true);
		});
	}
	
	/// <summary>
	/// Restores the current dragon and resets the result data. It also clears the chat log, stops
	/// all sound effects, and destroys the drop list and any medal animation created by this
	/// screen.
	/// </summary>
	protected override IEnumerator onClose()
	{
		var ddc = Singleton<DragonDataContainer>.Instance;
		ddc.resumeNowDragon();

		dataHolder_.init();

		//チャットログ終了処理
		BattleChatMain.battleChatLogsClear();

		soundPlayer_.seStopAll();

		dropList_.clear();
		if (medalInst != null)
		{
			BattleMedalAnimation.destroy(medalInst);
		}
		yield break;
	}

	// 背景
	private void setBgSize(float widthHalf, float heightHalf)
	{
		// Each background button gets the HUD half-size plus 1.
		for (int i = 0; i < bgButtons_.Length; i++)
		{
			var bgButton = bgButtons_[i];	
			bgButton.SetSize(widthHalf + 1f, heightHalf + 1f); // Hudぴったりだとカメラを回転させたときに隙間が出来る
			bgButton.CalcSize();
		}
	}

	// 背景On/Off
	private void setBgControlState(UIButton.CONTROL_STATE state)
	{
		// `stateDrop` sets all background buttons to `NORMAL` on its first frame.
		for (int i = 0; i < bgButtons_.Length; i++)
		{
			var bgButton = bgButtons_[i];	
			bgButton.SetControlState(state);
		}
	}

	// 背景Off
	private void setBgColliderEnable(bool enable)
	{
		// `stateWait` turns these colliders off, so the background stops taking taps once the
		// buttons are shown. Each background button must have a `Collider`.
		for (int i = 0; i < bgButtons_.Length; i++)
		{
			var bgButton = bgButtons_[i];	
			bgButton.gameObject.GetComponent<Collider>().enabled = enable;
		}
	}

}
