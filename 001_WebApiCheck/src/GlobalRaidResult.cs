/*
 * Shows the result screen of a global raid: a reward page with the dropped items, then a page with
 * the ranking, filled from the hashtable passed to onStart. startBattleResult fills every label,
 * the guild emblem, the ranking rows and the score scroll list, then starts a small state machine
 * that Update advances once per frame. Each state handler returns the next State, and runState
 * swaps the handler when that value changes; the usual path is Drop and DropEffect in turn until
 * all items are open, then ChangePage, End and finally None. A full-screen panel is shown in every
 * state but None, and tapping it sets isStateForceQuit_, which the drop states read to skip the
 * item movies. onClose pops the back-key action, stops sound and destroys the ranking rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlobalRaidResult : HudScenePrefab
{
	[SerializeField]
	private GameObject rewardPage_;
	[SerializeField]
	private GameObject rankPage_;
	[SerializeField]
	private SpriteText resultIcon_;
	[SerializeField]
	private GameObject totalDamageObj_;
	[SerializeField]
	private SpriteText resultText_;
	[SerializeField]
	private UIButton totalDamageBg_;
	[SerializeField]
	private SpriteText totalDamageNum_;
	[SerializeField]
	private SpriteText totalDamageText_;
	[SerializeField]
	private UIScrollList scoreScroll_;
	[SerializeField]
	private BTButton cantGetMask_;
	[SerializeField]
	private GameObject labelObj_;
	[SerializeField]
	private GameObject midTextsObj_;
	[SerializeField]
	private GameObject botTextsObj_;
	[SerializeField]
	private UIButton okButton_;
	[SerializeField]
	private UIButton bgButton_;
	private RentalUserInfo rentalInfo_;
	[SerializeField]
	private raidBattleResultDropList dropItem_;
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
	private SpriteText personDamageText_;
	[SerializeField]
	private SpriteText personDamageTitle_;
	[SerializeField]
	private SpriteText joinText_;
	[SerializeField]
	private SpriteText joinTitle_;
	[SerializeField]
	private SpriteText dateText_;
	[SerializeField]
	private SpriteText dateTitle_;
	[SerializeField]
	private SpriteText rankLabelText_;
	[SerializeField]
	private RaidResultSubMenu subMenu_;
	/// <summary>
	/// Receives a continuation to run once the caller has finished its own back handling; goHome
	/// passes the scene-reset step as that continuation.
	/// </summary>
	private Action<Action> onBack_;
	private Action<Action> onNext_;
	public Action<raidResultMain> onChangeBattleScene;
	private Hashtable raidRank;
	private bool isRaidHistory;
	private int Damage;
	private HashAccessor resultAccessor;
	private Hashtable resultHash;
	private int guildId;
	private string bossMasterId;
	private BossTableAccessor raidBossParamsTable_;
	private UIButton raidButton_;
	private string raidHistoryFriendId;
	private MessageTableAccessor msgTA;
	private SoundPlayer soundPlayer;
	private ChrGetMovie chrGetMovie_;
	private int backKeyId_;
	private bool isSkipAnimation;
	/// <summary>
	/// Handler for the current state, rebuilt by setupStateAction whenever state_ changes.
	/// </summary>
	private Func<State> stateAction_;
	private State state_;
	private State prevState_;
	/// <summary>
	/// Set by a tap on panel_; cleared again by setupStateAction and by the handlers once they have
	/// acted on it.
	/// </summary>
	private bool isStateForceQuit_;
	/// <summary>
	/// True on the first frame after a state change, so each handler can run its setup once.
	/// </summary>
	private bool isFirstRun_;
	/// <summary>
	/// Once a tap turns this on, it stays on for the rest of the drop sequence, so every remaining
	/// item opens without its movie.
	/// </summary>
	private bool noEffect;
	private int dropId_;
	private float time_;
	private bool isEffStart_;
	private bool isFriendRequestEnd_;
	private bool isButtonExist;
	/// <summary>
	/// A "result" value equal to this code makes the drop sequence open all items at once.
	/// </summary>
	private const int hasAlreadyRecivedRewards = 26036;
	/// <summary>
	/// Seconds stateDrop waits before each item is opened.
	/// </summary>
	private const float openWait_ = 0.7f;
	private readonly float bgmStopInterval_ = 0.5f;
	private List<GameObject> rankingItemList_ = new List<GameObject>();
	/// <summary>
	/// Makes sure the reward page is destroyed only once, on the first frame stateChangePage sees
	/// the rank page active.
	/// </summary>
	private bool isChangePageFirst = true;
	
	public GlobalRaidResult()
	{
	}

	/// <summary>
	/// All setup runs at once in startBattleResult, so the coroutine ends in its first step.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		this.msgTA = Singleton<MessageTableAccessor>.Instance;
		HashAccessor resultAccessor = new HashAccessor(initHash);

		this.chrGetMovie_ = new ChrGetMovie();
		this.chrGetMovie_.setup();
		// The returned id is kept so that onClose can remove this back-key action again.
		this.backKeyId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
			{
				this.onDelete(null);
			});
		this.soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		this.onBack_ = ((!resultAccessor.hasKey("OnBack")) ? null : resultAccessor.get<Action<Action>>("OnBack"));
		Action<Action> action = this.onBack_;
		// Combining with an empty delegate means onBack_ is not null even when no "OnBack" entry
		// was passed, so goHome can invoke it without a check.
		this.onBack_ = (Action<Action>)Delegate.Combine(action, new Action<Action>(delegate (Action callback_) {}));
		this.startBattleResult(resultAccessor);
		yield break;
	}

	/// <summary>
	/// Reads the result hashtable into the labels, the ranking rows and the drop list, wires the
	/// buttons, and finally enters State.Drop.
	/// </summary>
	private void startBattleResult(HashAccessor resultAccessor)
	{
		base.transform.localPosition = Vector3.forward * 50f;
		this.bossMasterId = resultAccessor.getString("bossMasterId");
		this.isRaidHistory = true;
		this.raidHistoryFriendId = resultAccessor.getString("last_assistant_owner_id");
		// setResultIcon has to come first, because it sets raidButton_, whose text is written on
		// the next lines.
		this.setResultIcon();
		this.homeButton_.Text = this.msgTA.getMessage("SystemMsg_Btn_03_020");
		this.raidButton_.Text = this.msgTA.getMessage("SystemMsg_RaidMenuBack");
		this.headingText_.Text = this.msgTA.getMessage("SystemMsg_RewardView");
		this.rankLabelText_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text2");
		// These buttons stay hidden until the reward OK tap or stateEnd shows them.
		this.homeButton_.gameObject.SetActive(false);
		this.raidButton_.gameObject.SetActive(false);
		this.rewardPageOkButton_.gameObject.SetActive(false);
		this.okButton_.gameObject.SetActive(false);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("guildLevelEmblem"));
		gameObject.transform.parent = this.guild_;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		// A player with no guild flag gets the "flag100_000" emblem at level 0.
		if (string.IsNullOrEmpty(UserDataHolder.Own.Status.GuildFlagId))
		{
			gameObject.GetComponent<GuildLevelEmblem>().setup("flag100_000", 0, false);
		}
		else
		{
			gameObject.GetComponent<GuildLevelEmblem>().setup(UserDataHolder.Own.Status.GuildFlagId, UserDataHolder.Own.Status.GuildLevel, false);
		}
		// When raid maintenance is on, the restart notice is shown instead of leaving; otherwise
		// the menu opens only if onLeaveBattle returns false.
		HudUtil.setButtonDelegate(this.raidButton_, "nt_sys_000", delegate
			{
				if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
				{
					ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
				}
				else if (!HudMain.Instance.onLeaveBattle())
				{
					this.gotoRaidMenu();
				}
			}, false);
		HudUtil.setButtonDelegate(this.homeButton_, "nt_sys_000", delegate
			{
				if (!HudMain.Instance.onLeaveBattle())
				{
					this.gotoHome();
				}
			}, false);
		// Switches to the rank page; stateChangePage watches rankPage_.activeSelf to learn that
		// this has happened.
		HudUtil.setButtonDelegate(this.rewardPageOkButton_, "nt_sys_000", delegate
			{
				this.totalDamageObj_.gameObject.SetActive(false);
				this.rankPage_.gameObject.SetActive(true);
				this.selfBg_.gameObject.SetActive(true);
			}, false);
		this.selfBg_.gameObject.SetActive(false);
		this.rankPage_.gameObject.SetActive(false);
		HudRoot instance = ServiceLocator<HudRoot>.Instance;
		// Ratio of the real screen to the base layout. For example, a half width of 640 over a
		// base width of 960 gives 640 / 480 = 1.33, so x positions are scaled by 1.33.
		float widthScale = instance.ScreenWidthHalf / (Configs.baseScreenWidth_g * 0.5f);
		float heightScale = instance.ScreenHeightHalf / (Configs.baseScreenHeight_g * 0.5f);
		HudRoot instance2 = ServiceLocator<HudRoot>.Instance;
		this.bgButton_.SetSize(instance2.ScreenWidthHalf * 2f, instance2.ScreenHeightHalf * 2f);
		this.bgButton_.CalcSize();
		Vector3 localPosition = this.bgButton_.transform.localPosition;
		this.bgButton_.transform.localPosition = new Vector3(localPosition.x * widthScale, localPosition.y * heightScale, localPosition.z);
		Vector3 localPosition2 = this.panel_.transform.localPosition;
		this.panel_.SetSize(instance2.ScreenWidthHalf * 2f, instance2.ScreenHeightHalf * 2f);
		this.panel_.CalcSize();
		this.panel_.transform.localPosition = new Vector3(localPosition2.x * widthScale, localPosition2.y * heightScale, localPosition2.z);
		// Full-screen tap catcher used to skip effects; setupStateAction shows it again for every
		// state except None.
		HudUtil.setButtonDelegate(this.panel_, null, delegate
			{
				this.isStateForceQuit_ = true;
				this.panel_.gameObject.SetActive(false);
			}, false);
		// Hashtable's indexer gives null for a missing key, and stateFriendRequest copes with a
		// null rentalInfo_.
		this.rentalInfo_ = (RentalUserInfo)resultAccessor.Hashtable["RentalUserInfo"];
		this.damageText_.Text = StringUtil.format(this.msgTA.getMessage("SystemMsg_RaidUserDamage"), new object[0]);
		HashAccessor hashAccessor = resultAccessor.getHashAccessor("ranking");
		int ownRank = 0;
		this.userDamage_.Text = StringUtil.ToSeparatorString(resultAccessor.getInt("high_damage"));
		if (hashAccessor != null)
		{
			// Finds the player's own rank by matching viewer_id; if several rows match, the last
			// one wins, and no match leaves ownRank at 0, which shows a blank rank.
			foreach (string key in hashAccessor.Keys)
			{
				HashAccessor rankingEntry = hashAccessor.getHashAccessor(key);
				if (rankingEntry != null && rankingEntry.getInt("viewer_id") == int.Parse(UserDataHolder.Own.UserId))
				{
					ownRank = rankingEntry.getInt("rank");
				}
			}
		}
		if (ownRank == 0)
		{
			this.userRank_.Text = string.Empty;
		}
		else
		{
			this.userRank_.Text = StringUtil.LocalOrdinalNumString(ownRank, "SystemMsg_Rank", string.Empty);
		}
		HashAccessor profileHash = resultAccessor.getHashAccessor("profile");
		// Only positive values replace the cached level, exp and battle points, so a missing or
		// zero field keeps the local value.
		if (profileHash != null)
		{
			int profileLevel = profileHash.getInt("level");
			if (0 < profileLevel)
			{
				UserDataHolder.Own.Status.Level = profileLevel;
			}
			int profileExp = profileHash.getInt("exp");
			if (0 < profileExp)
			{
				UserDataHolder.Own.Status.Exp = profileExp;
			}
			int profileBattlePoint = profileHash.getInt("bp");
			if (0 < profileBattlePoint)
			{
				UserDataHolder.Own.Status.BattlePoint.Value = profileBattlePoint;
			}
		}
		long clearAt = (long)resultAccessor.getInt("clear_at");
		BossTableAccessor instance3 = Singleton<BossTableAccessor>.Instance;
		// The boss row must be added before getHpL can read its HP.
		instance3.addBossRow(this.bossMasterId);
		long hpL = instance3.getHpL(this.bossMasterId);
		long totalDamage = resultAccessor.getLong("total_damage");
		// Reaching the boss HP counts as a win: with HP 1,000,000 and a total of exactly 1,000,000
		// the text1 message is shown, and text23 otherwise.
		if (totalDamage >= hpL)
		{
			this.resultText_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text1");
		}
		else
		{
			this.resultText_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text23");
		}
		this.totalDamageNum_.Text = StringUtil.ToSeparatorString(totalDamage);
		this.totalDamageText_.Text = this.msgTA.getMessage("SystemMsg_RaidUserDamage");
		// The length includes the separators. "1,234,567,890" has 13 characters, so the background
		// is widened to 300 and moved 40 units left to fit it.
		if (this.totalDamageNum_.Text.Length > 11)
		{
			this.totalDamageBg_.SetSize(300f, 32f);
			this.totalDamageBg_.CalcSize();
			this.totalDamageBg_.transform.Translate(-40f, 0f, 0f);
		}
		this.userName_.text = UserDataHolder.Own.Status.Name;
		// Runs after the profile update above, so it shows the level the server just sent when
		// that level was positive.
		this.userLv_.Text = StringUtil.format(this.msgTA.getMessage("SystemMsg_LevelValue"), new object[]
			{
				UserDataHolder.Own.Status.Level
			});
		this.callRankings(hashAccessor);
		// With rewards the mask stays hidden. Without rewards an empty drop list is built, and the
		// mask text is moved onto it at z -15 so that it covers the list.
		if (resultAccessor.hasKey("reward"))
		{
			HashAccessor rewardHash = resultAccessor.getHashAccessor("reward");
			this.isSkipAnimation = (resultAccessor.getInt("result") == hasAlreadyRecivedRewards);
			this.dropItem_.create(rewardHash, 10f, this.dropItem_.gameObject);
			this.cantGetMask_.gameObject.SetActive(false);
		}
		else
		{
			HashAccessor rewards = new HashAccessor(new Hashtable());
			this.dropItem_.create(rewards, 10f, this.dropItem_.gameObject);
			this.cantGetMask_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text24");
			this.cantGetMask_.transform.parent = this.dropItem_.transform;
			this.cantGetMask_.transform.localPosition = new Vector3(0f, 0f, -15f);
		}
		this.personDamageTitle_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text3");
		this.joinTitle_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text4");
		this.dateTitle_.Text = this.msgTA.getMessage("SystemMsg_gRaid_TotalResult_text5");
		this.personDamageText_.Text = StringUtil.ToSeparatorString(resultAccessor.getLong("my_total_damage"));
		this.joinText_.Text = StringUtil.ToSeparatorString(resultAccessor.getInt("user_count"));
		TimeFormatter instance4 = Singleton<TimeFormatter>.Instance;
		// A clear time of zero or less shows an empty date.
		if (clearAt > 0L)
		{
			DateTime dateTimeByUnixTime = ClockTimer.getDateTimeByUnixTime(clearAt);
			string text = instance4.formatDateTime_YMD_diagonal(dateTimeByUnixTime);
			this.dateText_.Text = text;
		}
		else
		{
			this.dateText_.Text = string.Empty;
		}
		GlobalRaidResultScoreTexts component = this.botTextsObj_.GetComponent<GlobalRaidResultScoreTexts>();
		component.setup(resultAccessor);
		// The order sets the scroll layout: label, drops, middle texts, bottom texts. calcSize
		// runs after all four are added, and dragging stays off until the drop sequence ends.
		this.scoreScroll_.AddItem(this.labelObj_);
		this.scoreScroll_.AddItem(this.dropItem_.gameObject);
		this.dropItem_.gameObject.transform.localPosition = new Vector3(0f, 80f, 0f);
		this.scoreScroll_.AddItem(this.midTextsObj_);
		this.midTextsObj_.transform.localPosition = new Vector3(0f, 0f, 0f);
		this.scoreScroll_.AddItem(this.botTextsObj_);
		this.botTextsObj_.transform.localPosition -= new Vector3(0f, 20f, 0f);
		this.scoreScroll_.slider.GetComponent<ScrollListSlider>().calcSize();
		this.scoreScroll_.slider.IsDragging = false;
		this.setupStateAction(State.Drop);
	}

	/// <summary>
	/// Sets the result heading and its orange color, starts the result BGM chosen from the first
	/// six characters of bossMasterId, and makes the yellow raid button the one the rest of the
	/// class uses.
	/// </summary>
	private void setResultIcon()
	{
		this.resultIcon_.Text = this.msgTA.getMessage("SystemMsg_gRaid_Result_text1");
		this.resultIcon_.Color = new Color(1f, 0.59f, 0.06f, 1f);
		BattleResultBgmPlay.Instance.ResultBgmPlay(true, this.bossMasterId.Substring(0, 6), string.Empty, string.Empty);
		this.raidButtonOrange_.gameObject.SetActive(false);
		this.raidButtonYellow_.gameObject.SetActive(true);
		this.raidButton_ = this.raidButtonYellow_;
	}

	/// <summary>
	/// Undoes the setup: removes the back-key action, fades out the BGM, stops all sound effects,
	/// clears the drop list and ranking rows, then starts the settings BGM.
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(this.backKeyId_);
		this.soundPlayer.bgmStopWWW(this.bgmStopInterval_);
		this.soundPlayer.seStopAll();
		this.dropItem_.clear();
		if (this.slider_ != null)
		{
			this.slider_.IsScrolling = false;
			// Items are removed from the last index down, so the indexes still to be removed do
			// not shift.
			for (int i = this.slider_.Count - 1; i >= 0; i--)
			{
				this.slider_.RemoveItem(i, false);
			}
		}
		if (this.rankingItemList_ != null)
		{
			foreach (GameObject gameObject in this.rankingItemList_)
			{
				UnityEngine.Object.Destroy(gameObject.gameObject);
			}
		}
		ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1f, true);
		yield break;
	}

	private void gotoHome()
	{
		this.goHome();
	}

	private void gotoRaidMenu()
	{
		this.onDelete(null);
	}

	/// <summary>
	/// Clears the quest settings, then hands onBack_ the step that removes all scenes and runs the
	/// default end callback. It also adds that default callback to this prefab's own end callback.
	/// </summary>
	private void goHome()
	{
		Singleton<PoliticQuestSettings>.Instance.clear();
		this.onBack_(delegate
			{
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			});
		this.callback_ = (SceneManager.PrefabEndCallback)Delegate.Combine(this.callback_, new SceneManager.PrefabEndCallback(delegate (Hashtable nash)
			{
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			}));
	}

	/// <summary>
	/// Opens the sub menu for a tapped ranking row, but never for the player's own row and only
	/// when GuildView.canInvite allows it.
	/// </summary>
	private void rankingItemCallback(GameObject targetObj, string name, int userId)
	{
		int ownUserId = int.Parse(UserDataHolder.Own.Status.UserId);
		if (ownUserId != userId && GuildView.canInvite())
		{
			this.subMenu_.openMenu(targetObj, name, userId);
		}
	}

	/// <summary>
	/// Reads the ranking entries under the keys "0" up to Count-1 and stacks one row per entry, 60
	/// units apart: the entry at index 2 sits at y -120. Each row is also kept in rankingItemList_
	/// so that onClose can destroy it.
	/// </summary>
	private void callRankings(HashAccessor hashAccessor)
	{
		if (hashAccessor == null)
		{
			return;
		}
		int rowY = 0;
		int rowIndex = 0;
		raidResultRank raidResultRank = null;
		for (int i = 0; i < hashAccessor.Count; i++)
		{
			HashAccessor rankingEntry = hashAccessor.getHashAccessor(i.ToString());
			raidResultRank = raidResultRank.create(rankingEntry, new Action<GameObject, string, int>(this.rankingItemCallback), true);
			rowY = 60 * rowIndex;
			rowIndex++;
			raidResultRank.transform.localPosition = new Vector3(-8f, (float)(-(float)rowY), 10f);
			this.slider_.AddItem(raidResultRank.gameObject);
			this.rankingItemList_.Add(raidResultRank.gameObject);
		}
		if (this.slider_ != null)
		{
			this.slider_.slider.GetComponent<ScrollListSlider>().calcSize();
		}
	}

	private void Update()
	{
		this.runState();
	}

	/// <summary>
	/// Does nothing once the state is None. Otherwise it calls the handler and switches state only
	/// when the returned value differs, so a handler that returns its own state simply runs again
	/// next frame.
	/// </summary>
	private void runState()
	{
		if (this.state_ == State.None)
		{
			return;
		}
		State state = this.stateAction_();
		if (this.state_ != state)
		{
			this.setupStateAction(state);
		}
	}

	/// <summary>
	/// Keeps the old state in prevState_ (stateDrop reads it), clears the tap flag, marks the first
	/// run, and shows the tap panel for every state but None.
	/// </summary>
	private void setupStateAction(State state)
	{
		this.prevState_ = this.state_;
		this.state_ = state;
		this.stateAction_ = this.getStateAction(this.state_);
		this.isStateForceQuit_ = false;
		this.isFirstRun_ = true;
		if (state != State.None)
		{
			this.panel_.gameObject.SetActive(true);
		}
		else
		{
			this.panel_.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// None has no handler and maps to null; runState returns before calling it.
	/// </summary>
	private Func<State> getStateAction(State state)
	{
		Func<State> result = null;
		switch (state)
		{
		case State.Drop:
			result = new Func<State>(this.stateDrop);
			break;
		case State.DropEffect:
			result = new Func<State>(this.stateDropEffect);
			break;
		case State.ChangePage:
			result = new Func<State>(this.stateChangePage);
			break;
		case State.FriendRequest:
			result = new Func<State>(this.stateFriendRequest);
			break;
		case State.End:
			result = new Func<State>(this.stateEnd);
			break;
		}
		return result;
	}

	/// <summary>
	/// Opens the drop items in index order. Normally each item waits openWait_ (0.7 s) and then
	/// goes through DropEffect, which opens the item and returns here. dropId_ is reset only when
	/// the previous state was not DropEffect, so the count continues across that round trip. After
	/// a tap, noEffect skips the wait and the movie, and the remaining items open one per frame.
	/// The state moves to ChangePage when no item has the current id.
	/// </summary>
	private State stateDrop()
	{
		if (this.isFirstRun_)
		{
			this.time_ = 0f;
			if (this.prevState_ != State.DropEffect)
			{
				this.dropId_ = 0;
			}
			this.bgButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.isFirstRun_ = false;
		}
		// The already-received case opens every item in one frame and ends the sequence at once.
		if (this.isSkipAnimation)
		{
			while (this.dropItem_.hasId(this.dropId_))
			{
				this.dropItem_.open(this.dropId_, true);
				this.dropId_++;
			}
			this.isStateForceQuit_ = false;
			this.scoreScroll_.slider.IsDragging = true;
			return State.ChangePage;
		}
		this.time_ += Time.deltaTime;
		if (!this.noEffect)
		{
			this.noEffect = this.isStateForceQuit_;
			if (this.noEffect)
			{
				this.soundPlayer.sePlay("nt_sys_000");
			}
		}
		if (this.time_ >= openWait_ || this.noEffect)
		{
			if (!this.dropItem_.hasId(this.dropId_))
			{
				this.scoreScroll_.slider.IsDragging = true;
				return State.ChangePage;
			}
			this.time_ = 0f;
			if (!this.noEffect)
			{
				return State.DropEffect;
			}
			this.dropItem_.open(this.dropId_, true);
			this.dropId_++;
			this.isStateForceQuit_ = false;
		}
		return State.Drop;
	}

	/// <summary>
	/// Starts the item movie once, on the first frame. The second callback opens the current item,
	/// moves dropId_ on and sets isEffStart_, which sends control back to Drop; until then the
	/// state keeps polling.
	/// </summary>
	private State stateDropEffect()
	{
		if (this.isFirstRun_)
		{
			this.isEffStart_ = false;
			this.isFirstRun_ = false;
			base.StartCoroutine(this.chrGetMovie_.chrGetMovie(this.dropItem_.getParameterId(this.dropId_), this.dropItem_.getCrystalId(this.dropId_), base.transform, this.dropItem_.getIsNew(this.dropId_), delegate
				{
					this.isStateForceQuit_ = false;
					this.panel_.gameObject.SetActive(false);
				}, delegate
				{
					this.isEffStart_ = true;
					this.dropItem_.open(this.dropId_, false);
					this.dropId_++;
					this.isStateForceQuit_ = false;
					this.panel_.gameObject.SetActive(true);
				}, false, 3));
		}
		if (this.isEffStart_)
		{
			return State.Drop;
		}
		return State.DropEffect;
	}

	private void returnFriend()
	{
	}

	/// <summary>
	/// Shows the reward page parts, then sends a friend request to the last helper when that id is
	/// not "0", or else to the rental user when that user allows it. It waits for the reply
	/// callback before going to ChangePage, and goes straight on when no request is sent.
	/// </summary>
	private State stateFriendRequest()
	{
		if (this.isFirstRun_)
		{
			this.backGround_.gameObject.SetActive(true);
			this.headingText_.transform.parent.gameObject.SetActive(true);
			this.selfBg_.gameObject.SetActive(true);
			this.rewardPage_.gameObject.SetActive(true);
			this.isFriendRequestEnd_ = true;
			if (this.isRaidHistory && this.raidHistoryFriendId != "0")
			{
				this.isFriendRequestEnd_ = false;
				FriendListRoot.sendFriendRequest(int.Parse(this.raidHistoryFriendId), delegate(int arg1, PlayerInfo arg2)
					{
						this.isFriendRequestEnd_ = true;
					});
			}
			else if (this.rentalInfo_ != null && this.rentalInfo_.CanSendFriendRequest())
			{
				this.isFriendRequestEnd_ = false;
				FriendListRoot.sendFriendRequest(int.Parse(this.rentalInfo_.Info.UserId), delegate(int arg1, PlayerInfo arg2)
					{
						this.isFriendRequestEnd_ = true;
					});
			}
			else
			{
				this.isFriendRequestEnd_ = true;
			}
			this.isFirstRun_ = false;
		}
		if (this.isFriendRequestEnd_)
		{
			return State.ChangePage;
		}
		return State.FriendRequest;
	}

	/// <summary>
	/// Shrinks the rank page by a factor of 1.5, then scales it back to 1 over 0.1 s, with input
	/// locked for the length of the tween.
	/// </summary>
	private IEnumerator changePage()
	{
		UIManager.instance.LockInput();
		this.rankPage_.transform.localScale = new Vector3(this.rankPage_.transform.localScale.x / 1.5f, this.rankPage_.transform.localScale.y / 1.5f, this.rankPage_.transform.localScale.z);
		iTween.ScaleTo(this.rankPage_.gameObject, iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.linear
			}));
		yield return new WaitForSeconds(0.1f);
		UIManager.instance.UnlockInput();
		yield break;
	}

	/// <summary>
	/// Delays by type: type 1 shows the reward OK button after 1 s, type 2 only waits 1 s, and type
	/// 3 sets isButtonExist after 0.15 s.
	/// </summary>
	private IEnumerator wait(int type)
	{
		switch (type)
		{
		case 1:
			yield return new WaitForSeconds(1f);
			this.rewardPageOkButton_.gameObject.SetActive(true);
			break;
		case 2:
			yield return new WaitForSeconds(1f);
			break;
		case 3:
			yield return new WaitForSeconds(0.15f);
			this.isButtonExist = true;
			break;
		}
		yield break;
	}

	/// <summary>
	/// Shows the reward OK button and waits until its tap makes the rank page active. On the first
	/// such frame it frees the drop objects and destroys the reward page, then moves to End.
	/// </summary>
	private State stateChangePage()
	{
		if (this.isFirstRun_)
		{
			this.rewardPageOkButton_.gameObject.SetActive(true);
			this.isFirstRun_ = false;
		}
		if (this.rankPage_.gameObject.activeSelf)
		{
			if (this.isChangePageFirst)
			{
				this.isStateForceQuit_ = false;
				this.isChangePageFirst = false;
				this.dropItem_.freeObject();
				this.rewardPage_.transform.parent = null;
				UnityEngine.Object.Destroy(this.rewardPage_.gameObject);
				this.rewardPage_ = null;
			}
			return State.End;
		}
		return State.ChangePage;
	}

	/// <summary>
	/// On each frame before isButtonExist is set, starts a wait(3) coroutine and stays in End; the
	/// first one to finish, after 0.15 s, sets the flag.
	/// </summary>
	private State stateEnd()
	{
		if (!this.isButtonExist)
		{
			base.StartCoroutine(this.wait(3));
			return State.End;
		}
		// Moves the heading and the buttons along -z before showing the home and raid buttons.
		// Returning None hides the tap panel and stops the state machine.
		this.resultIcon_.transform.position -= Vector3.forward * 2f;
		this.okButton_.transform.position -= Vector3.forward * 20f;
		this.homeButton_.transform.position -= Vector3.forward * 20f;
		this.raidButton_.transform.position -= Vector3.forward * 20f;
		this.homeButton_.gameObject.SetActive(true);
		this.raidButton_.gameObject.SetActive(true);
		return State.None;
	}
	
	/// <summary>
	/// States of the result sequence; None means the sequence has stopped.
	/// </summary>
	private enum State
	{
		None,
		Drop,
		DropEffect,
		ChangePage,
		FriendRequest,
		End
	}
}
