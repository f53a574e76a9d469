/*
 * Shows the outcome of a raid boss battle and walks the player through its rewards. onStart checks
 * the server response and hands it to startBattleResult. That method works out the outcome, fills
 * in rank, damage and both reward lists, then enters State.Drop. From then on Update calls
 * runState every frame, and each state function returns the state for the next frame: drops,
 * first-win reward, level-up window, friend request, ranking page, optional recording post, then
 * the exit buttons. The exit buttons go through gotoHome or gotoRaidMenu, which either leave at
 * once or open a restart window whose close code picks going home, the raid menu or a raid restart
 * over NestPhotonManager.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class raidResultMain : HudScenePrefab {
	/// <summary>
	/// Raid outcome; setResultIcon treats only values at or above Win as a victory, so Win must
	/// stay the last and highest member.
	/// </summary>
	public enum ClearCondition
	{
		Lose,
		LoseRetreat,
		Retreat,
		Win
	}

	/// <summary>
	/// Button identifiers passed to commonWindowOpen: RIGHT comes from the raid button, LEFT from
	/// the home button, and 0 from a raid-history loss.
	/// </summary>
	private const int RIGHT = 1;
	private const int LEFT = 2;
	private const int findeType = 3;
	/// <summary>
	/// List type passed to raidBattleResultDropList.create: nodeType for the node drop list,
	/// rankType for the rank reward list.
	/// </summary>
	private const int nodeType = 2;
	private const int rankType = 1;
	private const float openWait_ = 0.7f;
	private const float windowWait_ = 5f;
	private const float windowChange_ = 3f;

	[SerializeField]
	private GameObject rewardPage_;
	[SerializeField]
	private GameObject rankPage_;
	[SerializeField]
	private SpriteText resultIcon_;
	[SerializeField]
	private UIButton okButton_;
	[SerializeField]
	private UIButton bgButton_;
	/// <summary>
	/// Read from the init hash; when present and CanSendFriendRequest allows it, stateFriendRequest
	/// sends a friend request to this user.
	/// </summary>
	private RentalUserInfo rentalInfo_;
	[SerializeField]
	private raidBattleResultDropList dropItem_;
	[SerializeField]
	private raidBattleResultDropList nodeItem_;
	[SerializeField]
	private SpriteText withdraw_;
	[SerializeField]
	private SpriteText userRank_;
	[SerializeField]
	private SpriteText userLv_;
	[SerializeField]
	private SpriteText userDamage_;
	[SerializeField]
	private TextMesh userName_;
	[SerializeField]
	private SpriteText damageText_;
	[SerializeField]
	private Transform guild_;
	[SerializeField]
	private UIButton homeButton_;
	[SerializeField]
	private UIButton raidButtonYellow_;
	[SerializeField]
	private UIButton raidButtonOrange_;
	[SerializeField]
	private UIButton rewardPageOkButton_;
	[SerializeField]
	private UIButton sellButton_;
	[SerializeField]
	private BTButton backGround_;
	[SerializeField]
	private UIScrollList slider_;
	[SerializeField]
	private UIButton panel_;
	[SerializeField]
	private UIButton selfBg_;

	[SerializeField]
	private SpriteText headingText_;
	[SerializeField]
	private SpriteText rankLabelText_;
	[SerializeField]
	private SpriteText nodeLabelText_;

	[SerializeField]
	private UIButton selectAllButton_;
	[SerializeField]
	private UIButton unselectAllButton_;
	[SerializeField]
	private RaidResultSubMenu subMenu_;

	/// <summary>
	/// Handler from the OnBack init key. goHome invokes it with a continuation that removes all
	/// scenes. Combining null with a delegate gives that delegate, so after onStart appends the BGM
	/// stop there is always something to invoke, even with no OnBack key.
	/// </summary>
	private Action<Action> onBack_;
	private Action<Action> onNext_;

	public Action<raidResultMain> onChangeBattleScene;

	private Hashtable raidRank;
	/// <summary>
	/// Set from the raidfinishboss_id flag. It changes where bossMasterId comes from, how the
	/// outcome is judged, what the raid button does, and it skips the recording step.
	/// </summary>
	private bool isRaidHistory;

	private int Damage;
	/// <summary>
	/// Fade interval passed to bgmStopWWW both in onClose and in the handler appended to onBack_.
	/// </summary>
	private readonly float bgmStopInterval_ = 0.5f;
	private HashAccessor resultAccessor;
	private Hashtable resultHash;
	private ClearCondition clearCondition;
	private int bossId;
	private int localRoomId;
	private int bossLv;
	private int guildId;
	private string bossMasterId;
	private Raidboss_win_reward_gradeTableAccessor raidBossBonusTable_;
	private BossTableAccessor raidBossParamsTable_;

	private bool next_ = false;
	/// <summary>
	/// Points at either raidButtonYellow_ or raidButtonOrange_, chosen by setResultIcon; it is null
	/// until then.
	/// </summary>
	private UIButton raidButton_;
	/// <summary>
	/// The user_dragons table, passed as the init hash of the level-up window; null or empty skips
	/// that window.
	/// </summary>
	private Hashtable animaTable;
	/// <summary>
	/// Id sent a friend request in raid-history mode unless it equals "0".
	/// </summary>
	private string raidHistoryFriendId;

	private MessageTableAccessor msgTA;
	private SoundPlayer soundPlayer;

	/// <summary>
	/// first_win_reward table shown by stateClearReward; null or empty skips the window.
	/// </summary>
	private Hashtable reward_;
	/// <summary>
	/// Makes stateChangePage free the drop lists and destroy the reward page only the first time
	/// the rank page is seen active.
	/// </summary>
	bool isChangePageFirst = true;

	private ChrGetMovie chrGetMovie_;

	/// <summary>
	/// Ranking panel objects created by callRankings and destroyed in onClose.
	/// </summary>
	List<UnityEngine.GameObject> ItemList_;

	/// <summary>
	/// Response gate. The init hash must hold result, user_dragons and results, and result must be
	/// zero. Otherwise a one-button error window is pushed whose button goes home, and the
	/// coroutine ends without building the screen.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		msgTA = Singleton<MessageTableAccessor>.Instance;
		HashAccessor resultAccessor = new HashAccessor(initHash);
		soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		chrGetMovie_ = new ChrGetMovie();
		chrGetMovie_.setup();

		// A missing OnBack key leaves null here; the += below still works on null.
		onBack_ = resultAccessor.hasKey("OnBack") ? resultAccessor.get<Action<Action>>("OnBack") : null;
		onBack_ += (Action callback_) => {
			soundPlayer.bgmStopWWW(bgmStopInterval_);
		};

		string title = string.Empty;
		string body = string.Empty;

		string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

		if (initHash.Contains ("result") && initHash.Contains ("user_dragons") && initHash.Contains ("results")) 
		{
			// Numbers in the parsed response are boxed doubles, so the value is unboxed as double
			// and then cast; unboxing a boxed double straight to int would throw.
			if((int)(double)initHash["result"] != 0)
			{
				int errorCode = (int)(double)initHash["result"];

				switch(errorCode)
				{
				// Only the already-received reward code gets its own message; every other non-zero
				// code shares the generic message also used when keys are missing.
				case (int)RESULT_CODE.NINJA_RAID_RESULT_CLEAR_REWARD_ALREADY_RECEIVED:
						title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_320_Title);
						body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_320_Body);
						break;
				default:
						title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_321_Title);
						body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_321_Body);
						break;
				}

				commonWindow.pushOneButtonWindow(
					title, 
					body, 
					buttonText,
					null,
					(hash) => {
						goHome();
					});

				yield break;
			}
		} 
		else 
		{
			title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_321_Title);
			body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_321_Body);

			commonWindow.pushOneButtonWindow(
				title, 
				body, 
				buttonText,
				null,
				(hash) => {
					goHome();
				});

			yield break;
		}

		// Runs synchronously, so the whole screen is built and the state machine started before
		// onStart finishes.
		startBattleResult (resultAccessor);
	}

	/// <summary>
	/// Builds the result screen from the response and ends by entering State.Drop. Order matters:
	/// setResultIcon assigns raidButton_ before its text is set, and the drop lists must exist
	/// before existSelectableItem and the state machine read them.
	/// </summary>
	private void startBattleResult(HashAccessor resultAccessor)
	{
		// Sets the base z of the screen; stateAnimaLvUp and stateEnd later shift the icon and
		// buttons along z relative to it.
		this.transform.localPosition = Vector3.forward * 50;

		bossId = resultAccessor.getInt("bossId");
		// -1 when absent; joinRaidBoss receives this value on a raid restart.
		localRoomId = resultAccessor.getInt("localRoomId", -1);
		bossMasterId = resultAccessor.getString("bossMasterId");		
        if (resultAccessor.hasKey("raidfinishboss_id"))
        {
            isRaidHistory = resultAccessor.getBool("raidfinishboss_id");
        }
        else
        {
            isRaidHistory = false;
        }

        if (isRaidHistory) {
            //引数から受け取るとbossMasterIdが最新になっていないので。
            bossMasterId = resultAccessor.getString ("boss_param_id");
            raidHistoryFriendId = resultAccessor.getString("last_assistant_owner_id");
        }

		// Used only in the recording post tag; 0 when the key is missing.
		bossLv = resultAccessor.hasKey("bossLv") ? resultAccessor.getInt("bossLv") : 0;

		if (resultAccessor.hasKey("user_dragons"))
		{
			animaTable = resultAccessor.getHashAccessor ("user_dragons").Hashtable;
		}
		else
		{
			goHome ();
		}
				
		int residualBossHp = resultAccessor.getInt ("hp");
		// With a status code: 0 means Retreat, or LoseRetreat once RaidIsOverTime is set; 1 means
		// Win; 2, 3 and any other value mean Lose. Without status, history results are Win only
		// when hp is 0 or less, else Lose. Live results are Win at hp 0 or less, else Lose when
		// over time and Retreat otherwise.
		if (resultAccessor.hasKey ("status")) {
			switch (resultAccessor.getInt ("status")) {
			case 0:
				if (Singleton<PoliticQuestSettings>.Instance.RaidIsOverTime) {
					clearCondition = ClearCondition.LoseRetreat;
				} else {
					clearCondition = ClearCondition.Retreat;
				}
				break;
			case 1:
				clearCondition = ClearCondition.Win;
				break;
			case 2:
				clearCondition = ClearCondition.Lose;
				break;
			case 3://リタイアタイムオーバー
				clearCondition = ClearCondition.Lose;
				break;
			default:
				clearCondition = ClearCondition.Lose;
				break;
			}
		} else if (isRaidHistory) {
			residualBossHp = resultAccessor.getInt ("hp");

			if (residualBossHp <= 0) {
				clearCondition = ClearCondition.Win;
			} else {
				clearCondition = ClearCondition.Lose;
			}
		}
		else {
			if(residualBossHp <= 0)
			{
				clearCondition = ClearCondition.Win;
			}
			else
			{
				if(Singleton<PoliticQuestSettings>.Instance.RaidIsOverTime)
				{
					clearCondition = ClearCondition.Lose;
				}
				else
				{
					clearCondition = ClearCondition.Retreat;
				}
			}
		}

		// Must precede the texts below because it assigns raidButton_, which is null until this
		// call.
		setResultIcon (clearCondition);

		homeButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Btn_03_020);
		raidButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidMenuBack);

		headingText_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RewardView);
		sellButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Sell);
		selectAllButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Btn_03_015);
		unselectAllButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_SellRemove);
		rankLabelText_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidRewardRankLabel);
		nodeLabelText_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidRewardPartLabel);

		// On Retreat the home and raid buttons are relabelled as back and restart, and the
		// withdraw message is shown.
		if (clearCondition == ClearCondition.Retreat) {

			withdraw_.Text = StringUtil.format (msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidRewardWithdrawMsg));
			withdraw_.gameObject.SetActive (true);
			homeButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_back);
			raidButton_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Restart);
		}

		// Every action button starts hidden. stateChangePage reveals the page buttons and stateEnd
		// reveals home and raid, so none can be pressed while rewards are still being shown.
		homeButton_.gameObject.SetActive (false);
		raidButton_.gameObject.SetActive (false);
		rewardPageOkButton_.gameObject.SetActive(false);
		HudUtil.setButtonControlState (sellButton_, false);
		sellButton_.gameObject.SetActive (false);
		selectAllButton_.gameObject.SetActive (false);
		unselectAllButton_.gameObject.SetActive (false);
		okButton_.gameObject.SetActive (false);
		
		var gl = UnityEngine.GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("guildLevelEmblem"));
		gl.transform.parent = guild_;
		gl.transform.localPosition = Vector3.zero;
		gl.transform.localScale = Vector3.one;

		// Without a guild flag, a fixed default flag id at level 0 is shown.
		if(string.IsNullOrEmpty(UserDataHolder.Own.Status.GuildFlagId)) {
			gl.GetComponent<GuildLevelEmblem>().setup("flag100_000",0,false);
		}
		else {
			gl.GetComponent<GuildLevelEmblem>().setup(UserDataHolder.Own.Status.GuildFlagId,UserDataHolder.Own.Status.GuildLevel,false);
		}

		// During raid maintenance the restarter is notified instead of leaving. Otherwise,
		// onLeaveBattle returning true cancels the move.
		HudUtil.setButtonDelegate(raidButton_, "nt_sys_000", () => {
            if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
            {
                ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
            }
            else
            {
                if (HudMain.Instance.onLeaveBattle())
                {
                    return;
                }

                gotoRaidMenu();
                
            }
        });

		HudUtil.setButtonDelegate(homeButton_, "nt_sys_000", () => {
            if (HudMain.Instance.onLeaveBattle())
            {
                return;
            }

            gotoHome(); 
		});

        // Activating rankPage_ is what stateChangePage waits for before moving on.
        HudUtil.setButtonDelegate(rewardPageOkButton_, "nt_sys_000", () => {
			rankPage_.gameObject.SetActive(true);
		});

        HudUtil.setButtonDelegate(sellButton_, "nt_sys_000", sellMonsters);
        HudUtil.setButtonDelegate(selectAllButton_, "nt_sys_000", selectAllMonsters);
        HudUtil.setButtonDelegate(unselectAllButton_, "nt_sys_000", unselectAllMonsters);

		rankPage_.gameObject.SetActive (false);

		//画面サイズ対応
		var hudRoot = ServiceLocator<HudRoot>.Instance;
		// Ratio of the actual half-screen size to half the base design size. For example, a half
		// width of 640 against a base width of 1136 gives 640 / 568 ≈ 1.13; the background and
		// panel positions are scaled by it.
		float widthScale = hudRoot.ScreenWidthHalf / (Configs.baseScreenWidth_g * 0.5f);
		float heightScale = hudRoot.ScreenHeightHalf / (Configs.baseScreenHeight_g * 0.5f);
		
		//背景
		var bgHudRoot = ServiceLocator<HudRoot>.Instance;
		// The background is stretched to cover the whole screen.
		bgButton_.SetSize(bgHudRoot.ScreenWidthHalf * 2, bgHudRoot.ScreenHeightHalf * 2);
		bgButton_.CalcSize();
		
		//座標
		var backPos = bgButton_.transform.localPosition;
		bgButton_.transform.localPosition = new Vector3(backPos.x * widthScale, backPos.y * heightScale, backPos.z);

		var panelPos = panel_.transform.localPosition;

		// panel_ also covers the whole screen; setupStateAction shows it for every state except
		// None.
		panel_.SetSize(bgHudRoot.ScreenWidthHalf * 2, bgHudRoot.ScreenHeightHalf * 2);
		panel_.CalcSize();

		panel_.transform.localPosition = new Vector3(panelPos.x * widthScale, panelPos.y * heightScale, panelPos.z);

		// A tap on the panel sets isStateForceQuit_, which stateAnimaLvUp treats as a skip. It
		// also hides the panel until the next state change shows it again.
		HudUtil.setButtonDelegate (panel_, null, () => {
			isStateForceQuit_ = true;
			panel_.gameObject.SetActive(false);
		});

		// Indexing a Hashtable with a missing key yields null, and the cast keeps null, which
		// turns off the rental friend request.
		rentalInfo_ = (RentalUserInfo)resultAccessor.Hashtable["RentalUserInfo"];

		damageText_.Text = StringUtil.format (msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidUserDamage));

		int rank = 0;
		int gold = 0;
		int silver = 0;
		int bronze = 0;
		int treasurebox = 0;

		raidBossBonusTable_ = Singleton<Raidboss_win_reward_gradeTableAccessor>.Instance;
		// Reward counts per rank, keyed by the rank as a string plus a "default" row, each holding
		// gold, silver, bronze and treasurebox.
		Dictionary< string, Dictionary<string , double > > getKey = raidBossBonusTable_.getKeyListFromPeriod();

		HashAccessor results = resultAccessor.getHashAccessor ("rankings");
		Hashtable userRawdata = null;
		// Finds the player's own entry by comparing viewer_id with the own user id; if several
		// match, the last one wins.
		foreach(string resutlt in results.Keys) {
			HashAccessor results_hash = results.getHashAccessor(resutlt);
			if(results_hash.getInt("viewer_id") == int.Parse(UserDataHolder.Own.UserId))  {
				userRawdata = results.getHash(resutlt);
			}
		}
		rank = (int)(double)userRawdata["ranking"];
		userRank_.Text = StringUtil.LocalOrdinalNumString(rank, "SystemMsg_Rank", "");
		userDamage_.Text = StringUtil.format("{0:#,0}", (int)(double)userRawdata["total_damage"]);
		// Count includes the default row. With keys "1", "2", "3" and "default" (Count 4), ranks 1
		// to 3 use their own rows and rank 4 or worse uses default.
		if(rank < getKey.Count) {
			gold = (int)getKey[rank.ToString()]["gold"];
			silver = (int)getKey[rank.ToString()]["silver"];
			bronze = (int)getKey[rank.ToString()]["bronze"];
			treasurebox = (int)getKey[rank.ToString()]["treasurebox"];
		} else {
			gold = (int)getKey["default"]["gold"];
			silver = (int)getKey["default"]["silver"];
			bronze = (int)getKey["default"]["bronze"];
			treasurebox = (int)getKey["default"]["treasurebox"];
		}
		// Order gold, silver, bronze, treasurebox, as dropItem_.create receives it.
		int[] getValue = new int[]{gold,silver,bronze,treasurebox};

		HashAccessor profile = resultAccessor.getHashAccessor ("profile");

		// Only positive values overwrite the local status, so zero or negative fields keep the
		// current level, exp and battle points.
		if(profile != null) {
			int own_level = profile.getInt("level");
			if (0 < own_level) {
				UserDataHolder.Own.Status.Level = own_level;
			}
			int own_exp = profile.getInt("exp");
			if (0 < own_exp) {
				UserDataHolder.Own.Status.Exp = own_exp;
			}
			int own_bp = profile.getInt("bp");
			if (0 < own_bp) {
				UserDataHolder.Own.Status.BattlePoint.Value = own_bp;
			}

		}

		userName_.text = UserDataHolder.Own.Status.Name;
		userLv_.Text = StringUtil.format(msgTA.getMessage(MessageTable.messageKey_.SystemMsg_LevelValue), UserDataHolder.Own.Status.Level);

		// Fills slider_ with one panel per ranking entry.
		callRankings (results);

		if(resultAccessor.hasKey("results"))
		{
			var result = resultAccessor.getHashAccessor("results");
			HashAccessor rewards = result.getHashAccessor("rewards");
			// Rank reward list, built from the per-rank counts and the rewards hash.
			dropItem_.create(getValue, rewards, clearCondition, rankType);
			dropItem_.setSelectCallback(monsterSelect);
		} else {
			goHome ();
		}

		// Counts per crystal colour, in the order red, blue, green, yellow, for codes 1 to 4;
		// other codes are ignored. For example, the list [1, 1, 3, 9] gives {2, 0, 1, 0}. It stays
		// all zero unless the player retreated and a crystal core exists.
		int[] cristalCount = new int[]{0,0,0,0};

		List<int> cristalList = null;

		//撤退した場合はクリスタルチェック
		if(clearCondition == ClearCondition.Retreat || clearCondition == ClearCondition.LoseRetreat)
		{
			var manager = PoliticMap.Instance.MonsterManager;

			BossBase crystalCore = manager.raidCrystalCore_;
			if(crystalCore != null)
			{
				int red = 0;
				int blue = 0;
				int green = 0;
				int yellow = 0;

				cristalList = crystalCore.getResultCrystalList();

				foreach(int crystal in cristalList)
				{
					switch(crystal)
					{
					case 1:
						red++;
						break;
					case 2:
						blue++;
						break;
					case 3:
						green++;
						break;
					case 4:
						yellow++;
						break;
					default:
						break;
					}
				}

				cristalCount[0] = red;
				cristalCount[1] = blue;
				cristalCount[2] = green;
				cristalCount[3] = yellow;
			}
		}

		if(resultAccessor.hasKey("results"))
		{
			var result = resultAccessor.getHashAccessor("results");
			HashAccessor nodedrops = result.getHashAccessor("node_drop_rewards");
			// Node drop list; cristalList stays null unless the crystal core was read above.
			nodeItem_.create(cristalCount, nodedrops, clearCondition, nodeType, cristalList);
			nodeItem_.setSelectCallback(monsterSelect);

			if(result.getHashAccessor("first_win_reward") != null) {
				reward_ = result.getHashAccessor("first_win_reward").Hashtable;
			}
		}

		// With nothing selectable in either list, the select-all and unselect-all buttons are
		// disabled from the start.
		if (!existSelectableItem ()) {
			HudUtil.setButtonControlState (selectAllButton_, false);
			HudUtil.setButtonControlState (unselectAllButton_, false);
		}

		// From here Update drives the screen through runState.
		setupStateAction (State.Drop);
	}

	/// <summary>
	/// Plays the result BGM for the boss, keyed by the first six characters of bossMasterId, so
	/// that id needs at least six characters or Substring throws. Then sets the icon text and
	/// colour and picks the raid button: orange for Retreat, yellow for every other outcome.
	/// </summary>
	void setResultIcon(ClearCondition clearRank)
    {
        bool IsRaidBossWin = ((int)clearRank >= (int)ClearCondition.Win);

        BattleResultBgmPlay.Instance.ResultBgmPlay(IsRaidBossWin, bossMasterId.Substring(0, 6),
            string.Empty, string.Empty);

			switch(clearRank)
			{
			case ClearCondition.Lose:
			case ClearCondition.LoseRetreat:
					resultIcon_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Lose);
					resultIcon_.Color = new Color(0.18f , 0.64f , 1 , 1);
					raidButtonOrange_.gameObject.SetActive(false);
					raidButtonYellow_.gameObject.SetActive(true);
					raidButton_ = raidButtonYellow_;
					break;
			case ClearCondition.Retreat:
					resultIcon_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_RaidWithdraw);
					resultIcon_.Color = new Color(1.0f , 0.22f , 0.22f ,1);
					raidButtonOrange_.gameObject.SetActive(true);
					raidButtonYellow_.gameObject.SetActive(false);
					raidButton_ = raidButtonOrange_;
					break;
			case ClearCondition.Win:
					resultIcon_.Text = msgTA.getMessage (MessageTable.messageKey_.SystemMsg_Win);
					resultIcon_.Color = new Color(1.0f , 0.59f , 0.06f , 1);
					raidButtonOrange_.gameObject.SetActive(false);
					raidButtonYellow_.gameObject.SetActive(true);
					raidButton_ = raidButtonYellow_;
					break;
			}
	}

	/// <summary>
	/// Stops BGM and sound effects, clears both drop lists, empties the scroll list and destroys
	/// the ranking panels.
	/// </summary>
	protected override IEnumerator onClose()
	{
		soundPlayer.bgmStopWWW (bgmStopInterval_);
		soundPlayer.seStopAll ();

		dropItem_.clear ();
		nodeItem_.clear ();

		if (slider_ != null) {
			slider_.IsScrolling = false;

			// Removes from the last index down so the remaining indices stay valid while items are
			// removed.
			for (int i = slider_.Count - 1; i >= 0; i--) {
				slider_.RemoveItem (i, false);
			}
		}

		if (ItemList_ != null) {
			foreach (var item in ItemList_) {
				Destroy (item.gameObject);
			}
		}

		yield break;
	}

	public void setup() {
	}

	/// <summary>
	/// Set by a tap on panel_; cleared by setupStateAction and by the callbacks of the character
	/// movie.
	/// </summary>
	private bool isStateForceQuit_ = false;

	/// <summary>
	/// A Win leaves for home at once; every other outcome first opens the restart window with LEFT.
	/// </summary>
	private void gotoHome()
	{
		switch (clearCondition) {
		case ClearCondition.Win:
			goHome ();
			break;
		default:
				commonWindowOpen (LEFT);
				break;
		}
	}

	/// <summary>
	/// History loss opens the window with type 0. History win closes this screen with onDelete and
	/// restores the setting BGM. Live Win goes straight to raid quest selection. Live Lose,
	/// LoseRetreat and Retreat open the window with RIGHT.
	/// </summary>
	private void gotoRaidMenu()
	{
        if(isRaidHistory && clearCondition != ClearCondition.Win)
        {
            commonWindowOpen(0);
        }
        else if(isRaidHistory && clearCondition == ClearCondition.Win)
        {
            onDelete(null);
            ServiceLocator<Configs>.Instance.playSettingBgm();
        }
        else
        {
            switch (clearCondition)
            {
                case ClearCondition.Lose:
                case ClearCondition.LoseRetreat:
                case ClearCondition.Retreat:
                    commonWindowOpen(RIGHT);
                    break;
                case ClearCondition.Win:
                    goRaid();
                    break;
            }
        }
	}

	/// <summary>
	/// Clears battle chat, detaches and disconnects the network manager when one exists, and clears
	/// the quest settings. It then calls onBack_ with a continuation that removes every scene and
	/// runs the default scene end callback.
	/// </summary>
	private void goHome()
	{
		BattleChatMain.battleChatLogsClear();

		var nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (nestPhotonManager != null) {
			nestPhotonManager.clearDelegate ();
			nestPhotonManager.disconnect ();
		}

		Singleton<PoliticQuestSettings>.Instance.clear();

		onBack_.Invoke(() => {
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		});

		callback_ += (nash) => {
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		};
	}

	/// <summary>
	/// Leaves the same way as goHome for chat and network, hides this object, and replaces the
	/// scene with quest selection opened on the raid tab with a fade. Once that scene is loaded,
	/// the start callback runs and the setting BGM plays.
	/// </summary>
	private void goRaid()
	{
		BattleChatMain.battleChatLogsClear();

		var nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (nestPhotonManager != null) {
			nestPhotonManager.clearDelegate ();
			nestPhotonManager.disconnect ();
		}

		this.gameObject.SetActive(false);

		
		var prefab = QuestSelectView.loadPrefab();
		var questOpenHash = new Hashtable ();
		questOpenHash.Add ("type", QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid);
		questOpenHash.Add ("onFade", true);

		callback_ += (nash) => {
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		};

		replaceScenePrefab(prefab, questOpenHash, (obj) => {
			HudMain.Instance.CallbackHolder.SceneStartCallback();
			ServiceLocator<Configs>.Instance.playSettingBgm();
		});

	}

	/// <summary>
	/// Opens the restart window with a random hint taken from the boss's help messages. addHash
	/// carries isLose for losses, withdraw true or false on Retreat for RIGHT or LEFT, and hintMsg
	/// in every case.
	/// </summary>
	private void commonWindowOpen(int buttonType = 0)
	{
		var prefab = raidResultRestartWindow.createPrefab();
		prefab.transform.localPosition = Vector3.back * 30f;

		raidBossParamsTable_ = Singleton<BossTableAccessor>.Instance;
		ParameterTable.Array hint_array = raidBossParamsTable_.getHelpmessage (bossMasterId);

		List<string> keyList = new List<string> ();

		foreach (ParameterTable.Value raw in hint_array) {
			keyList.Add ((string)raw);
		}

		// Range with int arguments excludes the upper bound, so with three hints the index is 0, 1
		// or 2.
		int randindex = UnityEngine.Random.Range (0, keyList.Count);
		string hintKey = keyList [randindex];
		string hintMsg = msgTA.getMessage (hintKey);

		Hashtable addHash = new Hashtable ();

		if (clearCondition == ClearCondition.Lose || clearCondition == ClearCondition.LoseRetreat) {
			addHash = new Hashtable ();
			addHash.Add ("isLose", true);
		}

		if (clearCondition == ClearCondition.Retreat) {
			if (buttonType == RIGHT) {
				addHash = new Hashtable ();
				addHash.Add ("withdraw", true);
			} else if (buttonType == LEFT) {
				addHash = new Hashtable ();
				addHash.Add ("withdraw", false);
			}
		}

		addHash.Add ("hintMsg", hintMsg);

		// On close, a null hash or a hash without callType_l does nothing. Code 0 goes to the raid
		// menu for RIGHT or home for LEFT. Code 1 restarts the raid. Code 2 leaves according to
		// buttonType, with 0 closing this screen. Code 3 goes to the raid menu and code 4 goes
		// home. Codes 0, 2, 3 and 4 also clear the quest settings.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, addHash: addHash,
			onClosed: (Hashtable hash) => {
				if(hash == null)
				{
					return;
				}

				if (!hash.ContainsKey(raidResultRestartWindow.callType_l)) {
					return;
				}
					
				var accessor = new HashAccessor(hash);

				int callType_ = accessor.getInt(raidResultRestartWindow.callType_l);

				if(callType_ == 0)
				{
					if(buttonType == RIGHT)
					{
						goRaid();
					}
					else if (buttonType == LEFT)
					{
						goHome();
					}

					Singleton<PoliticQuestSettings>.Instance.clear();

					return;
				}
				else if(callType_ == 1)
				{
					restartRaid();
					return;
				}
				else if(callType_ == 2)
				{
					if(buttonType == 0)
					{
						onDelete(null);
						ServiceLocator<Configs>.Instance.playSettingBgm();

						Singleton<PoliticQuestSettings>.Instance.clear();
					}
					else if(buttonType == LEFT)
					{
						goHome();

						Singleton<PoliticQuestSettings>.Instance.clear();
					}
					else if(buttonType == RIGHT)
					{
						goRaid();

						Singleton<PoliticQuestSettings>.Instance.clear();
					}

					return;
				}
				else if(callType_ == 3)
				{
					goRaid();

					Singleton<PoliticQuestSettings>.Instance.clear();
					return;
				}
				else if(callType_ == 4)
				{
					goHome();

					Singleton<PoliticQuestSettings>.Instance.clear();
					return;
				}

				return;
			});
	}

	/// <summary>
	/// Opens the player sub menu for any ranking entry other than the player's own, and only when
	/// GuildView.canInvite allows it.
	/// </summary>
	private void rankingItemCallback(GameObject targetObj,string name,int userId) 
	{
		int mydata = int.Parse(UserDataHolder.Own.Status.UserId);
		if(mydata != userId && GuildView.canInvite()) {
			subMenu_.openMenu(targetObj,name,userId);
		}
	}

	/// <summary>
	/// Looks up entries by the keys "1" to Count, so the ranking hash must use consecutive rank
	/// numbers from 1. Each panel sits 60 units below the previous one: rank 1 at y 0, rank 3 at y
	/// -120.
	/// </summary>
	private void callRankings(HashAccessor hashAccessor)
	{
		ItemList_ = new List<GameObject> ();
		int PanelNum = 0;
		int listposition = 0;

		raidResultRank panel = null;
		for (int rank = 1; rank <= hashAccessor.Count; rank++) {

			HashAccessor moveon = hashAccessor.getHashAccessor (rank.ToString ());

			panel = null;
			panel = raidResultRank.create (moveon,rankingItemCallback,false);

			PanelNum = (60 * listposition);
			listposition++;

			panel.transform.localPosition = new Vector3 (-8f, -PanelNum, 10f);
			slider_.AddItem (panel.gameObject);

			ItemList_.Add (panel.gameObject);
		}

		if (slider_ != null) {
			//start時に立ち上がっていないので
			slider_.slider.GetComponent<ScrollListSlider>().calcSize();
		}
	}

	/// <summary>
	/// Advances the state machine once per frame.
	/// </summary>
	void Update()
	{
		runState();
	}

	/// <summary>
	/// Does nothing in None. Otherwise it runs the current state; a different return value switches
	/// state through setupStateAction. The same value keeps the state without resetting
	/// isFirstRun_.
	/// </summary>
	private void runState()
	{
		if (state_ == State.None) {
			return;
		}

		var nextState = stateAction_ ();

		if (state_ != nextState) {
			setupStateAction (nextState);
		}
	}

	private State state_ = State.None;
	private State prevState_ = State.None;

	/// <summary>
	/// Records the previous state, looks up the state function, clears the skip flag and marks the
	/// first run. It shows panel_ for every state except None, so reaching None at the end hides
	/// it.
	/// </summary>
	private void setupStateAction(State state)
	{
		prevState_ = state_;
		state_ = state;

		stateAction_ = getStateAction (state_);
		isStateForceQuit_ = false;
		isFirstRun_ = true;

		if (state != State.None) {
			panel_.gameObject.SetActive (true);
		} else {
			panel_.gameObject.SetActive (false);
		}
	}

	private enum State
	{
		None,
		Drop,
		DropEffect,
		ClearReward,
		ChangePage,
		AnimaLvUp,
		FriendRequest,
		LobiRec,
		End,
	}

	private Func<State> stateAction_;
	private bool isFirstRun_ = false;

	/// <summary>
	/// Index of the next item to open in the list being revealed; it is reset when switching from
	/// dropItem_ to nodeItem_.
	/// </summary>
	private int dropId_ = 0;
	private float time_ = 0;

	Func<State> getStateAction(State state)
	{
		Func<State> result = null;

		switch(state)
		{
		case State.Drop:
			result = stateDrop;
			break;
		case State.DropEffect:
			result = stateDropEffect;
			break;
		case State.ChangePage:
			result = stateChangePage;
			break;
		case State.ClearReward:
			result = stateClearReward;
			break;
		case State.AnimaLvUp:
			result = stateAnimaLvUp;
			break;
		case State.FriendRequest:
			result = stateFriendRequest;
			break;
		case State.LobiRec:
			result = stateLobiRec;
			break;
		case State.End:
			result = stateEnd;
			break;
		default:
			break;
		}

		return result;
	}

	private bool isNodeItemDrop = false;
	private raidBattleResultDropList tmpList;

	/// <summary>
	/// Retreat skips the drop reveal entirely. For other outcomes, the loop opens every rank drop
	/// and then every node drop within one frame, then moves to ClearReward. For example, with 2
	/// rank drops and 1 node drop it opens rank 0 and 1, switches lists with dropId_ set to 0,
	/// opens node 0, and leaves when node 1 is missing.
	/// </summary>
	private State stateDrop()
	{
		if (isFirstRun_) {
			time_ = 0;
			// dropId_ is kept only when coming back from DropEffect, so the reveal resumes after
			// the item that played its effect.
			if (prevState_ != State.DropEffect) {
				dropId_ = 0;
			}
			bgButton_.SetControlState ( UIButton.CONTROL_STATE.NORMAL );
			isFirstRun_ = false;
		}

		if (clearCondition == ClearCondition.Retreat) {
			return State.AnimaLvUp;
		}

		time_ += Time.deltaTime;

		if(clearCondition == ClearCondition.Win || clearCondition == ClearCondition.Lose || clearCondition == ClearCondition.LoseRetreat)
		{
			while(true)
			{
				if(!isNodeItemDrop && !dropItem_.hasId(dropId_))
				{
					isNodeItemDrop = true;
					dropId_ = 0;
				}

				if(isNodeItemDrop && !nodeItem_.hasId(dropId_))
				{
					tmpList = null;
					return State.ClearReward;
				}

				if(isNodeItemDrop)
				{
					tmpList = nodeItem_;
				}
				else
				{
					tmpList = dropItem_;
				}

				tmpList.open(dropId_ , true);
				dropId_++;
			}
		}

		return State.Drop;
	}

	private bool isClearRewardEnd = false;

	/// <summary>
	/// Shows the first-win reward window when reward_ has entries and waits for it to close. With
	/// no reward it moves on at once.
	/// </summary>
	private State stateClearReward()
	{
		if (isFirstRun_) {
			if(reward_ != null)
			{
				if(reward_.Count > 0)
				{
					commonWindow.pushEventClearWindow(msgTA.getMessage(MessageTable.messageKey_.WindowMsg_295_Title),
						msgTA.getMessage(MessageTable.messageKey_.SystemMsg_totalReward),
						reward_,null,(hash) => {isClearRewardEnd = true;} ,commonWindow_ContentEventClear.eventType.fullClearReward);
				}
				else
				{
					isClearRewardEnd = true;
				}
			}
			else
			{
				isClearRewardEnd = true;
			}

			isFirstRun_ = false;
		}

		if(isClearRewardEnd)
		{
			return State.AnimaLvUp;
		}

		return State.ClearReward;
	}

	private bool isEffStart_ = false;

	/// <summary>
	/// Plays the character movie for the current item in whichever list is being revealed. The
	/// second callback opens that item, advances dropId_ and shows the panel again, which sends the
	/// machine back to Drop.
	/// </summary>
	private State stateDropEffect()
	{
		if (isFirstRun_) {
			isEffStart_ = false;
			isFirstRun_ = false;

			var itemList = !isNodeItemDrop ? dropItem_ : nodeItem_;

			StartCoroutine (chrGetMovie_.chrGetMovie(itemList.getParameterId(dropId_), itemList.getCrystalId(dropId_), this.transform,itemList.getIsNew(dropId_),
				() => {
					isStateForceQuit_ = false;
					panel_.gameObject.SetActive (false);
				},
				() => {
					isEffStart_ = true;
					itemList.open(dropId_, false);
					dropId_++;
					isStateForceQuit_ = false;
					panel_.gameObject.SetActive (true);
				}, false, 3));
		}

		if (isEffStart_) {
			return State.Drop;
		}
		return State.DropEffect;
	}

	private bool isSkipToAnima = false;

	/// <summary>
	/// With no dragon data the level-up window is skipped. Otherwise, while neither isSkipToAnima
	/// nor isStateForceQuit_ is set, the state stays AnimaLvUp with isFirstRun_ still true, so this
	/// block runs again on the next frame. That goes on until wait(2) sets the flag about a second
	/// later or the panel is tapped.
	/// </summary>
	private State stateAnimaLvUp()
	{
		if (isFirstRun_) {
			if(animaTable == null || animaTable.Count == 0)
			{//みんな限界突破してる場合はアニマ画面はスキップ
				// Moves the result icon 2 units along z; stateEnd moves it back by the same
				// amount.
				resultIcon_.transform.position += Vector3.forward * 2;
				return State.FriendRequest;
			}

			StartCoroutine (wait (2));

			if (!isSkipToAnima && !isStateForceQuit_) {
				return State.AnimaLvUp;
			}

			if (isStateForceQuit_) {
				soundPlayer.sePlay ("nt_sys_000");
			}
			resultIcon_.transform.position += Vector3.forward * 2;
			GameObject animaWindow = null;
			animaWindow = BattleResultAnimaLvUpWindowNew.createPrefab ();
			animaWindow.transform.localPosition = Vector3.forward * -30f;

			// Hides the result page while the level-up window is open; stateFriendRequest shows it
			// again.
			backGround_.gameObject.SetActive (false);
			headingText_.transform.parent.gameObject.SetActive (false);
			selfBg_.gameObject.SetActive (false);
			rewardPage_.gameObject.SetActive (false);

			// Closing the level-up window calls returnFriend, which sets next_ and lets the state
			// move to FriendRequest.
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev (animaWindow,
				addHash: animaTable,
				onClosed: (Hashtable hash) => {
					returnFriend ();
					animaWindow = null;
				});

			isFirstRun_ = false;
		}

		if (next_) {
			return State.FriendRequest;
		}

		return State.AnimaLvUp;
	}

	private void returnFriend()
	{
		next_ = true;
	}

	private bool isFriendRequestEnd_ = true;

	/// <summary>
	/// Sends at most one friend request: to the history assistant when the id is not "0", otherwise
	/// to the rental user when allowed. The state waits for the request callback before moving to
	/// ChangePage.
	/// </summary>
	private State stateFriendRequest()
	{
		if (isFirstRun_) {
			backGround_.gameObject.SetActive (true);
			headingText_.transform.parent.gameObject.SetActive (true);
			selfBg_.gameObject.SetActive (true);
			rewardPage_.gameObject.SetActive (true);

			isFriendRequestEnd_ = true;

			if (isRaidHistory && raidHistoryFriendId != "0") {
				isFriendRequestEnd_ = false;
				FriendListRoot.sendFriendRequest(int.Parse(raidHistoryFriendId), (int arg1, PlayerInfo arg2) => {
					isFriendRequestEnd_ = true;
				});
			} else if (rentalInfo_ != null && rentalInfo_.CanSendFriendRequest()) {
				//救援レイド、ゲスト（主）におくられてくる、フレ申請する
				isFriendRequestEnd_ = false;
				FriendListRoot.sendFriendRequest(int.Parse(rentalInfo_.Info.UserId),
					(int arg1, PlayerInfo arg2) => {
						isFriendRequestEnd_ = true;
					});
			}else {
				isFriendRequestEnd_ = true;
			}

			isFirstRun_ = false;
		}

		if (isFriendRequestEnd_) {
			return  State.ChangePage;
		}

		return State.FriendRequest;
	}

	IEnumerator changePage()
	{
		UIManager.instance.LockInput ();

		rankPage_.transform.localScale = new Vector3 (rankPage_.transform.localScale.x / 1.5f, rankPage_.transform.localScale.y / 1.5f, rankPage_.transform.localScale.z);
		
		iTween.ScaleTo (rankPage_.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.1f);

		UIManager.instance.UnlockInput ();

		yield break;
	}

	/// <summary>
	/// Delayed flag setter: type 1 reveals the page buttons after one second, type 2 sets
	/// isSkipToAnima after one second, and type 3 sets isButtonExist after 0.15 seconds.
	/// </summary>
	IEnumerator wait(int type)
	{
		switch(type)
		{
		case 1:
			yield return new WaitForSeconds(1);
			rewardPageOkButton_.gameObject.SetActive(true);
			sellButton_.gameObject.SetActive (true);
			selectAllButton_.gameObject.SetActive (true);
			unselectAllButton_.gameObject.SetActive (true);
			break;
		case 2:
			yield return new WaitForSeconds (1);
			isSkipToAnima = true;
			break;
		case 3:
			yield return new WaitForSeconds (0.15f);
			isButtonExist = true;
			break;
		}
	}

	/// <summary>
	/// Shows the page buttons, then waits until the OK button activates rankPage_. Live results
	/// with recording in use go to LobiRec once a screenshot exists; every other case goes to End.
	/// </summary>
	private State stateChangePage()
	{
		if (isFirstRun_) {
			rewardPageOkButton_.gameObject.SetActive(true);
			sellButton_.gameObject.SetActive (true);
			selectAllButton_.gameObject.SetActive (true);
			unselectAllButton_.gameObject.SetActive (true);
			isFirstRun_ = false;
		}

		if (rankPage_.gameObject.activeSelf) {
			if(isChangePageFirst)
			{//結果画面破棄
				isStateForceQuit_ = false;
				isChangePageFirst = false;
				dropItem_.freeObject();
				nodeItem_.freeObject();
				// Detaching first takes the page out of the hierarchy at once, because Destroy
				// only takes effect at the end of the frame.
				rewardPage_.transform.parent = null;
				UnityEngine.GameObject.Destroy(rewardPage_.gameObject);
				rewardPage_ = null;
			}

			if (!isRaidHistory) {
                if (ServiceLocator<RecordManager>.Instance.IsUseRecord && ServiceLocator<RecordManager>.Instance.IsPlay)
                {
                    // snap is called again on every frame until the screenshot file exists.
                    ServiceLocator<RecordManager>.Instance.snap();
                    //撮影されているかチェック
                    if (!System.IO.File.Exists(ServiceLocator<RecordManager>.Instance.screenShotPath()))
                    {//撮影されていなかったら再度チェックする。
                        return State.ChangePage;
                    }

                    return State.LobiRec;
                }
                else
                {
                    return State.End;
                }
			} else {
				return State.End;
			}
		}

		return State.ChangePage;
	}


    private bool isRecFinish = false;
    /// <summary>
    /// Stops capturing, switches the record indicators and asks whether to post. On yes, it tags
    /// the recording with the boss name, a level label and bossLv, then posts it; any other answer
    /// or a null hash clears the recording. In both cases the screenshot is deleted and the state
    /// moves to End.
    /// </summary>
    private State stateLobiRec()
    {
        string title;
        string msg;
        string okbtn;
        string cnbtn;
        if (isFirstRun_)
        {
            if (!ServiceLocator<RecordManager>.Instance.IsPlay)
            {
                return State.End;
            }

            title = msgTA.getMessage(MessageTable.messageKey_.WindowMsg_248_Title);
            msg = msgTA.getMessage(MessageTable.messageKey_.WindowMsg_248_Body);
            okbtn = msgTA.getMessage(MessageTable.messageKey_.SystemMsg_RecPost);
            cnbtn = msgTA.getMessage(MessageTable.messageKey_.SystemMsg_RecNoPost);

            var record = ServiceLocator<RecordManager>.Instance;
            HudMain.Instance.Generic.LobiRecStart.gameObject.SetActive(true);
            HudMain.Instance.Generic.LobiRecStop.gameObject.SetActive(false);

            record.StopCapturing();
            commonWindow.pushLobiRecResult(title, msg, null, (hash) =>
            {
                if (hash != null)
                {
                    HashAccessor accessor = new HashAccessor(hash);
                    if (accessor.getString("ans") == "yes")
                    {
                        //動画投稿
                        var maketagetable = new Dictionary<string, string>();
                        record.TagType = RecordManager.State.Raid;

                        BossTableAccessor bossTable = Singleton<BossTableAccessor>.Instance;
                        string bossNameKey = bossTable.getName(bossMasterId);
                        maketagetable.Add(RecordManager.bossName, msgTA.getMessage(bossNameKey) + msgTA.getMessage(MessageTable.messageKey_.SystemMsg_Level) + bossLv.ToString());
                        record.StartCoroutine(record.presentLobiMovie(maketagetable));
                    }
                    else
                    {
                        ServiceLocator<RecordManager>.Instance.clear();
                    }
                }
                else
                {
                    ServiceLocator<RecordManager>.Instance.clear();
                }

                System.IO.File.Delete(record.screenShotPath());
                isRecFinish = true;
            }, okbtn, cnbtn);

            isFirstRun_ = false;
        }

        if (isRecFinish)
        {
            return State.End;
        }
        return State.LobiRec;
    }
    private bool isButtonExist = false;

	/// <summary>
	/// Until wait(3) sets isButtonExist, the state keeps returning End. It then undoes the icon's
	/// 2-unit z shift, moves the buttons 20 units along z, shows home and raid, and returns None to
	/// stop the machine.
	/// </summary>
	private State stateEnd()
	{
		if (!isButtonExist) {
			StartCoroutine (wait (3));
			return State.End;
		} else {
			resultIcon_.transform.position -= Vector3.forward * 2;
			okButton_.transform.position -= Vector3.forward * 20;

			homeButton_.transform.position -= Vector3.forward * 20;
			raidButton_.transform.position -= Vector3.forward * 20;
			homeButton_.gameObject.SetActive (true);
			raidButton_.gameObject.SetActive (true);
		}
		return State.None;
	}

	/// <summary>
	/// Refuses a restart with a message and a return home when the local room's boss HP is 0 or the
	/// escape time has passed. Otherwise it checks the decks and starts retrySequence.
	/// </summary>
	private void restartRaid()
	{
		// Seconds left before the boss escapes. For example, an escape time of 1000 with a server
		// time of 1060 gives -60, which takes the expired branch.
		float escapeTime = Singleton<PoliticQuestSettings>.Instance.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;

		string title = null;
		string msg = null;
		string buttonText = null;

		if (photonManager != null && photonManager.LocalRoomData != null && photonManager.LocalRoomData.BossHpL == 0) {
			title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_196_Title);
			msg = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_196_Body);
			buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);
		} else if (escapeTime < 0){
			title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_169_Title);
			msg = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_169_Body);
			buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);
		} else {
			bool canUsedDeck = false;

			QuestSelectSafeChecker.checkCanUsedDeckAnyOne (() => {
				canUsedDeck = true;
			});

			// canUsedDeck is true only if checkCanUsedDeckAnyOne runs its callback before
			// returning; otherwise nothing further happens here.
			if(!canUsedDeck) {
				return;
			}

			retrySequence();
			return;
		}

		commonWindow.pushOneButtonWindow(
		title, 
		msg, 
		buttonText,
		null,
		(hash) => {
			goHome();
		});
	}

	/// <summary>
	/// If the battle points fall short of the cost, it offers a full recovery purchase, and only a
	/// successful purchase continues. Continuing disables the raid and home buttons so they cannot
	/// be pressed twice, then runs connect.
	/// </summary>
	void retrySequence()
	{
		var battlePoint = UserDataHolder.Own.Status.BattlePoint;
		if (battlePoint.Total < UserDataHolder.Own.Status.BattlePoint.Use) {
			string body = StringUtil.format (msgTA.getMessage (MessageTable.messageKey_.WindowMsg_136_Body), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
			Func<IEnumerator> coroutine = () => {
				return UserBattlePoint.waitBuyFullBpFlow (msgTA.getMessage (MessageTable.messageKey_.WindowMsg_136_Title), body,
					(bool result) =>  {
						if (!result) {
							return;
						}
						else
						{
							raidButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
							homeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

							Func<IEnumerator> coroutine_ = () => {
								return connect();
							};

							OneTimeCoroutineCaller.call(coroutine_);
						}
					});
			};
			OneTimeCoroutineCaller.call (coroutine);
		} else {
			raidButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			homeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

			Func<IEnumerator> coroutine = () => {
				return connect();
			};
			OneTimeCoroutineCaller.call (coroutine);
		}

	}

	/// <summary>
	/// Registers delJoinRoomSuccess as the join handler. When already connected, it disconnects and
	/// reconnects, waiting at most 5 seconds of frame time for each step, then joins the boss room.
	/// Otherwise it polls the connection each frame, connecting or joining as needed. Every failure
	/// or timeout shows an error window whose button goes home.
	/// </summary>
	private IEnumerator connect()
	{
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		photonManager.ResJoinRaidBossDel_ = delJoinRoomSuccess;
		float time = 0;

		if (photonManager.ConnectState == NestPhotonPeerListener.State.Connected) {
			
			photonManager.disconnect ();

			// time adds each frame's deltaTime; at 60 frames per second the 5-second limit is
			// about 300 frames.
			while (photonManager.ConnectState != NestPhotonPeerListener.State.Disconnected) {
				time += Time.deltaTime;

				if (time >= 5.0f) {
					string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Title);
					string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Body);
					string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

					commonWindow.pushOneButtonWindow (
						title,
						body,
						buttonText,
						null,
						(hash) => {
							goHome ();
						}
					);
					yield break;
				}

				yield return 0;
			}

			photonManager.connect ();

			time = 0;

			while (photonManager.ConnectState != NestPhotonPeerListener.State.Connected) {
				time += Time.deltaTime;

				if (time >= 5.0f) {
					string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Title);
					string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Body);
					string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

					commonWindow.pushOneButtonWindow (
						title,
						body,
						buttonText,
						null,
						(hash) => {
							goHome ();
						}
					);
					yield break;
				}

				yield return 0;
			}

			photonManager.joinRaidBoss (bossId, localRoomId);

		}
		else {
			// Loop exit is signalled through isForceBreak, set on a connect failure, on a timeout,
			// or once the room is joined.
			bool isForceBreak = false;

			while (true) {
				yield return 0;

				switch (photonManager.ConnectState) {
				case NestPhotonPeerListener.State.Disconnected:
					{
						if (!photonManager.connect ()) {
							string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Title);
							string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Body);
							string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

							isForceBreak = true;
							commonWindow.pushOneButtonWindow (
								title,
								body,
								buttonText,
								null,
								(hash) => {
									goHome ();
								}
							);
						}
					}
					break;
				case NestPhotonPeerListener.State.Connecting:
				case NestPhotonPeerListener.State.Disconnecting:
					{
						time += Time.deltaTime;

						if (time > 5) {
							string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Title);
							string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_410_Body);
							string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

							isForceBreak = true;
							commonWindow.pushOneButtonWindow (
								title,
								body,
								buttonText,
								null,
								(hash) => {
									goHome ();
								}
							);
						}
					}
					break;
				case NestPhotonPeerListener.State.Connected:
					{
						// Once joined, the defeated-boss and escape checks from restartRaid run
						// again, because the room state may have changed while connecting.
						if (photonManager.JoinState == NestPhotonPeerListener.JState.Joined) {
							isForceBreak = true;

							float escapeTime = Singleton<PoliticQuestSettings>.Instance.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;

							if (photonManager != null && photonManager.LocalRoomData != null && photonManager.LocalRoomData.BossHpL == 0) {
								string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_196_Title);
								string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_196_Body);
								string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

								commonWindow.pushOneButtonWindow (
									title,
									body,
									buttonText,
									null,
									(hash) => {
										goHome ();
									}
								);
							} else if (escapeTime < 0) {
								string title = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_169_Title);
								string body = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_169_Body);
								string buttonText = msgTA.getMessage (MessageTable.messageKey_.WindowMsg_OK);

								commonWindow.pushOneButtonWindow (
									title,
									body,
									buttonText,
									null,
									(hash) => {
										goHome ();
									}
								);
							}
							else {
								photonManager.ResJoinRaidBossDel_ = delJoinRoomSuccess;
							}
						}
						else if (photonManager.JoinState == NestPhotonPeerListener.JState.None) {
							photonManager.joinRaidBoss (bossId, localRoomId);
						}
					}
					break;
				default:
					break;
				}

				if (isForceBreak) {
					yield break;
				}
			}
		}		
	}

	/// <summary>
	/// The join parameters are ignored; any successful join restarts the raid.
	/// </summary>
	private void delJoinRoomSuccess(long hpL, Dictionary<int, string> userdata, byte[] weakPointNodeIds, int brokenPartsCount)
	{
		restartRaidSuccesee();
	}

	/// <summary>
	/// Detaches the network handlers and reloads the map from the current quest settings. When
	/// loading finishes, it removes every scene and returns through the battle menu end callback.
	/// </summary>
	private void restartRaidSuccesee()
	{
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null) {
			photonManager.clearDelegate ();
		}

		var quest = Singleton<PoliticQuestSettings> .Instance;

		var mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		mapLoader.loadFromPresetMap (quest,
			() => {
				ServiceLocator<SceneManager>.Instance.removeAll ();
				HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
				HudMain.Instance.BldgEventMenu.clearButtons ();

			});
	}

    /// <summary>
    /// Enables the sell button whenever either list has at least one selected item.
    /// </summary>
    private void monsterSelect()
    {
        int selectedCount = dropItem_.getSelectedItem().Count + nodeItem_.getSelectedItem().Count;
        HudUtil.setButtonControlState(sellButton_, selectedCount > 0);
    }

	/// <summary>
	/// Gathers the selected items from both lists, but only items with a non-empty inbox id go into
	/// the sell request. On success, every gathered item is marked sold and the sell button is
	/// disabled. The select buttons are also disabled once neither list has a selectable item left.
	/// </summary>
	private void sellMonsters()
	{
		List<raidBattleResultDropCharacter> selectItems = new List<raidBattleResultDropCharacter>();
        List<InboxModules.SellInboxItemData> sellInboxItemDataList = new List<InboxModules.SellInboxItemData>();

        List<raidBattleResultDropCharacter> tempSelectItems = dropItem_.getSelectedItem();
        tempSelectItems.AddRange(nodeItem_.getSelectedItem());

        // The items are copied before the asynchronous sell, so the success callback marks exactly
        // what was selected when the sell began.
        selectItems.AddRange(tempSelectItems);
        for (int i = 0; i < tempSelectItems.Count; i++)
        {
            string inboxId = tempSelectItems[i].getInboxId();
            int amount = tempSelectItems[i].getAmount();
            if (string.Empty != inboxId)
            {
                InboxModules.SellInboxItemData data;
                data.inboxId = inboxId;
                data.itemId = tempSelectItems[i].getParameterId();
                data.amount = amount;
                sellInboxItemDataList.Add(data);
            }
        }

        StartCoroutine(InboxModules.SellInboxItem.sellInboxItemFlow(sellInboxItemDataList, (bool res) =>
		{
			if (res) {
				for (int i = 0; i < selectItems.Count; ++i) {
					selectItems [i].setSold ();
				}
				HudUtil.setButtonControlState (sellButton_, false);
				if (!dropItem_.existSelectableItem () && !nodeItem_.existSelectableItem ()) {
					HudUtil.setButtonControlState (selectAllButton_, false);
					HudUtil.setButtonControlState (unselectAllButton_, false);
				}
			}
		}));
	}

	private bool existSelectableItem()
	{
		return dropItem_.existSelectableItem () || nodeItem_.existSelectableItem ();
	}

	private int getSelectItemCount()
	{
		return dropItem_.getSelectedItem ().Count + nodeItem_.getSelectedItem ().Count;
	}

	/// <summary>
	/// The sell button is enabled only if selecting actually selected something; for example, when
	/// every item is already sold it stays disabled.
	/// </summary>
	private void selectAllMonsters()
	{
		dropItem_.setSelectiveStateAll (true);
		nodeItem_.setSelectiveStateAll (true);	
        if (getSelectItemCount() > 0)
        {
            HudUtil.setButtonControlState(sellButton_, true);
        }
	}

	/// <summary>
	/// Clears every selection and disables selling, since nothing is left selected.
	/// </summary>
	private void unselectAllMonsters()
	{
		dropItem_.setSelectiveStateAll (false);	
		nodeItem_.setSelectiveStateAll (false);
        HudUtil.setButtonControlState(sellButton_, false);
	}
}
