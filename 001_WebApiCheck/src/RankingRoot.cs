using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RankingRoot : HudScenePrefab {

	/// <summary>
	/// Serializable pair of a sub-ranking button and its labels, configured in the inspector;
	/// texts_ must hold at least two entries because setTexts writes index 0 (title) and 1
	/// (subtitle).
	/// </summary>
	[System.Serializable]
	public class Button {
		[SerializeField] private UIButton panel_;
		public UIButton Btn { get { return panel_; } }

		[SerializeField] private SpriteText[] texts_;
		public void setTexts(string title, string subTitle)
		{
			texts_[0].Text = title;
			texts_[1].Text = subTitle;
		}
		public void setActive(bool isActive)
		{
			// Toggles the button's whole GameObject, so a hidden sub tab also stops receiving
			// input.
			panel_.gameObject.SetActive(isActive);
		}
	}

	[SerializeField] private UIScrollList rankingList_;
	[SerializeField] private UIButton prevButton_;
	[SerializeField] private UIButton nextButton_;
	[SerializeField] private SpriteText rankingInfo_;
	[SerializeField] private SpriteText gvgFooterInfo_;
	[SerializeField] private ScrollListSlider slider_;
	[SerializeField] private UIRadioBtn guildTab_;
	[SerializeField] private UIRadioBtn playerTab_;
	[SerializeField] private UIRadioBtn guildBattleTab_;
	[SerializeField] private UIRadioBtn snsGearTab_;
	[SerializeField] private UIRadioBtn aroundRankingButton_;
	[SerializeField] private UIRadioBtn upperRankingButton_;
	[SerializeField] private RankingMenu menu_;
	[SerializeField] private SpriteText emptyText_;
	[SerializeField] private RankingListItem own_;
	[SerializeField] private Transform gvgRankingBannerPos_;
	[SerializeField] private GameObject[] tabs_;
	/// <summary>
	/// Two entries are used: index 0 is the global ranking button and index 1 the local (country)
	/// ranking button, matching the RankingLocation each one's delegate sends.
	/// </summary>
	[SerializeField] private Button[] subRankings_;
	[SerializeField] private Transform orangeCursor_;
	[SerializeField] private Transform mastersStageRankingBannerPos_;

	[SerializeField] private GameObject facebookRoot_;
	/// <summary>
	/// Both Facebook panels are instantiated in Awake and parented under facebookRoot_, so showing
	/// or hiding facebookRoot_ toggles whichever panel is active inside it.
	/// </summary>
	UIPanelBase facebookGearPanel_;
	UIPanelBase facebookListPanel_;
	FacebookGear fbGear_;
	FacebookFriendList fbList_;

	private GvGRankingBanner gvgRankingBanner_;
	private MastersStageBannerInRanking mastersStageBanner_;
	private MastersStageRankingBanner mastersStageRankingBanner_;
	/// <summary>
	/// Row pool of exactly RankingStateCache.RankingMaxCount_g items, created once in
	/// createRankingListItem and reused on every list refresh.
	/// </summary>
	List<RankingListItem> rankObjList_;
	MessageTableAccessor msgTable_;

	/// <summary>
	/// Page step for the prev/next handlers: changePage receives -1 or +1.
	/// </summary>
	private const int addPageIndex = 1;
	private string infoFormat_ = string.Empty;

	private RankingStateMng stateMng;
	/// <summary>
	/// Message shown in the own-rank row when there is no entry; chosen per category in
	/// changeRankingRoot and overwritten with the closed message in setNoOpen.
	/// </summary>
	string emptyItemString = string.Empty;
	
	//WebView
	[SerializeField]
	Transform top_        = null;
	[SerializeField]
	Transform left_        = null;
	[SerializeField]
	Transform right_      = null;
	[SerializeField]
	Transform bottom_     = null;
	[SerializeField]
	private GameObject gvgRankingNoticeMark_;

	/// <summary>
	/// Saved conditions handed in by onStart; the keys below are shared with getSceneConditions so
	/// the two stay symmetric.
	/// </summary>
	Hashtable conditionsHash_ = null;
	WebViewObject webViewObject_ = null;
	/// <summary>
	/// Tab currently selected; set by every tab value-change delegate and read by
	/// getSceneConditions to store the tab id.
	/// </summary>
	UIRadioBtn curTab_ = null;

	private const string sceneConditions_tabId      = "sceneConditions_tabId";
	private const string sceneConditions_scrollPos  = "sceneConditions_scrollPos";
	private const string sceneConditions_locationType = "sceneConditions_locationType";
	private const string sceneConditions_topRanking = "sceneConditions_topRanking";
	private const string sceneConditions_pageIndex   = "sceneConditions_pageIndex";

	/// <summary>
	/// Scroll position to restore once; setScrollListItem applies it on the next list build and
	/// then resets it to 0 so later refreshes scroll normally.
	/// </summary>
	private float initScrollPos_ = 0.0f;
	
	void Awake()
	{
		// Both Facebook panels are placed at local z -110 under facebookRoot_; the friend list
		// starts hidden and onStart decides which panel is visible based on the login chain state.
		var preFb = SceneResources.load<GameObject>("facebookGear");
		var goFb = GameObject.Instantiate(preFb) as GameObject;
		facebookGearPanel_ = goFb.GetComponent<UIPanel>();
		facebookGearPanel_.gameObject.transform.parent = facebookRoot_.transform;
		facebookGearPanel_.gameObject.transform.localPosition = Vector3.zero;
		facebookGearPanel_.gameObject.transform.SetLocalPosZ(-110f);
		
		var preFbL = SceneResources.load<GameObject>("facebookList");
		var goFbL = GameObject.Instantiate(preFbL) as GameObject;
		facebookListPanel_ = goFbL.GetComponent<UIPanel>();
		facebookListPanel_.gameObject.transform.parent = facebookRoot_.transform;
		facebookListPanel_.gameObject.transform.localPosition = Vector3.zero;
		facebookListPanel_.gameObject.transform.SetLocalPosZ(-110f);
		facebookListPanel_.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Registered with FacebookGear in onStart; when the chain state is Enable it swaps the login
	/// panel for the friend list, and the list is only shown when the Facebook SDK reports it is
	/// initialized.
	/// </summary>
	void facebookLoginCallback()
	{
		if(FacebookGear.chainState == FacebookGear.CHAISTATE.Enable)
		{
			facebookGearPanel_.gameObject.SetActive(false);
			if(Facebook.Unity.FB.IsInitialized)
			{
				facebookListPanel_.gameObject.SetActive(true);
				fbList_.show();
				snsGearTab_.Text = msgTable_.getMessage("SystemMsg_FacebookList");
			}
		}
	}

	/// <summary>
	/// Defaults to the player tab, top ranking, location 0, page 0 and scroll 0 unless saved
	/// conditions override them; the order below matters because stateMng must exist before any
	/// delegate can fire and before the saved state is replayed.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{ 
		RankingStateMng.RankingCategory category = RankingStateMng.RankingCategory.Player;
		curTab_ = playerTab_;

		bool isTopRankingFirst = true;
		int locationType = 0;
		int pageIndex = 0;
		float initScrollPos = 0.0f;

		if(initHash != null && initHash.ContainsKey("sceneConditions"))
		{
			UIManager.instance.UnlockInput();	// ロック解除
			conditionsHash_ = (Hashtable)initHash["sceneConditions"];
			if(conditionsHash_.ContainsKey(sceneConditions_tabId))
			{
				// Tab id indexes the array in the same order getSceneConditions writes (player 0,
				// guild 1, guild battle 2, Facebook 3) and is cast directly to RankingCategory, so
				// only ids 0–3 are valid here.
				int initTabId = (int)conditionsHash_[sceneConditions_tabId];
				if(initTabId != 0)
				{
					UIRadioBtn[] tabs = new UIRadioBtn[]{ playerTab_, guildTab_, guildBattleTab_, snsGearTab_ };
					curTab_ = tabs[initTabId];
					category = (RankingStateMng.RankingCategory)initTabId;
				}

				if(conditionsHash_.ContainsKey(sceneConditions_scrollPos))
				{
					initScrollPos = (float)conditionsHash_[sceneConditions_scrollPos];
				}
				if(conditionsHash_.ContainsKey(sceneConditions_topRanking))
				{
					isTopRankingFirst = (bool)conditionsHash_[sceneConditions_topRanking];
				}
				if(conditionsHash_.ContainsKey(sceneConditions_locationType))
				{
					locationType = (int)conditionsHash_[sceneConditions_locationType];
				}
				if (conditionsHash_.ContainsKey(sceneConditions_pageIndex))
				{
					pageIndex = (int)conditionsHash_[sceneConditions_pageIndex];
				}
			}
		}

		// 文言取得
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		setTexts();

		// コンポーネント生成
		createBanner();
		createRankingListItem();

		// アクティブステータスの設定
		setDefaultActiveSelf();

		// ボタンへのメソッド設定
		setButtonDelegate();
		// For the Facebook category the wait is skipped up front; every other category waits until
		// the lambda passed to RankingStateMng sets isFinish.
		bool isFinish = false;
		if(category == RankingStateMng.RankingCategory.FaceBook)
		{
			// 非同期
			isFinish = true;
		}
		// Created after setButtonDelegate, so the tab and button delegates close over the stateMng
		// field and read it only when they fire.
		stateMng = new RankingStateMng(category, this, () => isFinish = true);

		// 初期設定
		changeRankingRoot(category);

		// Yields one frame before pushing the header layout and the Android back-key action.
		yield return null;

		HudMain.Instance.pushLayout("header", null);

		// ヘッダー
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_048"), toBack, toHome, () => HudMain.Instance.Generic.openHelpWindow("Html_Guide27"));

		// Androidの戻るボタンへの対応
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		fbGear_ = facebookGearPanel_.gameObject.GetComponent<FacebookGear>();
		fbGear_.Setup();
		fbGear_.setLoginCallback(facebookLoginCallback);
		fbList_ = facebookListPanel_.gameObject.GetComponent<FacebookFriendList>();
		
		if(FacebookGear.chainState == FacebookGear.CHAISTATE.Enable)
		{
			facebookGearPanel_.gameObject.SetActive(false);
			if(Facebook.Unity.FB.IsInitialized)
			{
				facebookListPanel_.gameObject.SetActive(true);
				fbList_.show();
				snsGearTab_.Text = msgTable_.getMessage("SystemMsg_FacebookList");
			}
		}
		else
		{
			facebookGearPanel_.gameObject.SetActive(true);
			fbGear_.show();
			facebookListPanel_.gameObject.SetActive(false);
		}
		// The Facebook root is hidden regardless of which panel was chosen; setFaceBookUI shows it
		// when the Facebook tab is entered.
		facebookRoot_.SetActive(false);
		
		// A saved scroll of exactly 0 is treated as "no saved scroll", which matches the default
		// top position.
		if (initScrollPos != 0.0f)
		{
			initScrollPos_ = initScrollPos;
		}

		// Blocks the coroutine until the state manager reports its first load is finished, so the
		// replay below works on loaded state.
		while (isFinish == false)
		{
			yield return null;
		}

		// Selecting the saved tab triggers its value-change delegate; refreshState is then called
		// explicitly.
		if (curTab_ != playerTab_)
		{
			curTab_.Value = true;
			stateMng.refreshState();
		}
		// Location 0 is the default and is not replayed; any other saved value is cast back to
		// RankingLocation.
		if (locationType != 0)
		{
			stateMng.exchangeLocationType((RankingStateCache.RankingLocation)locationType);
		}
		if (isTopRankingFirst == false)
		{
			aroundRankingButton_.Value = true;
		}
		// The saved page index goes through the same changePage call the prev/next buttons use.
		if (pageIndex != 0)
		{
			stateMng.changePage(pageIndex);
		}
	}
	public void hideTabs()
	{
	}
	/// <summary>
	/// Fills every static label; the Facebook tab text depends on whether the chain state is
	/// already Enable.
	/// </summary>
	private void setTexts()
	{
		guildTab_.Text  = msgTable_.getMessage("SystemMsg_GuildRankingTitle");
		playerTab_.Text = msgTable_.getMessage("SystemMsg_PlauerRankingTitle");
		guildBattleTab_.Text = msgTable_.getMessage("SystemMsg_RankingTitle3");

		if(FacebookGear.chainState == FacebookGear.CHAISTATE.Enable)
		{
			snsGearTab_.Text = msgTable_.getMessage("SystemMsg_FacebookList");
		}
		else
		{
			snsGearTab_.Text = msgTable_.getMessage("SystemMsg_FacebookGear");
		}
		
		// フッター
		prevButton_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_PrevRanking"), RankingStateCache.RankingMaxCount_g);
		nextButton_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_NextRanking"), RankingStateCache.RankingMaxCount_g);
		aroundRankingButton_.Text = msgTable_.getMessage("SystemMsg_AroundRanking");
		upperRankingButton_.Text = msgTable_.getMessage("SystemMsg_TopRanking");

		// サブタブ
		subRankings_[0].setTexts(msgTable_.getMessage("SystemMsg_GlobalRanking"), string.Empty);
		// The local sub tab shows the player's own country name as its subtitle; changeRankingRoot
		// and setGuildRankingUI rewrite it per category.
		subRankings_[1].setTexts(msgTable_.getMessage("SystemMsg_LocalRanking"), UserDataHolder.getCountryNameFromTable(UserDataHolder.Own.Status.CountryId));
	}
	/// <summary>
	/// Hides the per-category widgets so each category handler shows only what it needs.
	/// </summary>
	private void setDefaultActiveSelf() 
	{ 
		gvgRankingNoticeMark_.SetActive(false);
		rankingInfo_.gameObject.SetActive(false);
		nextButton_.gameObject.SetActive(false);
		prevButton_.gameObject.SetActive(false);
		own_.gameObject.SetActive(false);
		setSubRankingsActive(false);
	}
	private void setButtonDelegate()
	{
		// 「一覧へ」
		aroundRankingButton_.SetValueChangedDelegate((IUIObject obj) => { if (aroundRankingButton_.Value) { ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000"); stopScrollList(); stateMng.exchangeStateCacheMyRank(true); } });

		// 「トップrankingボタン」
		upperRankingButton_.SetValueChangedDelegate((IUIObject obj) => { if(upperRankingButton_.Value) { ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000"); stopScrollList(); stateMng.exchangeStateCacheMyRank(false); } });

		// タブの設定達
		UIRadioBtn[] tabs = new UIRadioBtn[]{ playerTab_, guildTab_, guildBattleTab_, snsGearTab_};
		// The tab at position i is bound to RankingCategory i, so the array order must match the
		// enum order and the ids used in getSceneConditions.
		for(int i = 0, max = tabs.Length; i < max; i++)
		{
			setChangeValueDelegateToTab(tabs[i], (RankingStateMng.RankingCategory)i);
		}
		SetupTabs();

		// サブのランキングタブ
		HudUtil.setButtonDelegate(subRankings_[0].Btn, "nt_sys_000", () => stateMng.exchangeLocationType(RankingStateCache.RankingLocation.Global), false);
		HudUtil.setButtonDelegate(subRankings_[1].Btn, "nt_sys_000", () => stateMng.exchangeLocationType(RankingStateCache.RankingLocation.Local), false);
	}

	private void setChangeValueDelegateToTab(UIRadioBtn tab, RankingStateMng.RankingCategory rankingType)
	{
		// curTab_ is assigned on every value change of the tab, while the category switch and
		// sound happen only when the tab is selected.
		tab.SetValueChangedDelegate((IUIObject obj) => { if (tab.Value) { ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000"); stateMng.exchangeState(rankingType); } curTab_ = tab; });
	}
	private void setChangeValueDelegateToRankingBtn(UIRadioBtn tab, RankingStateCache.RankingLocation rankingType)
	{
		tab.SetValueChangedDelegate((IUIObject obj) => { if (tab.Value) { ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000"); stateMng.exchangeLocationType(rankingType); } });
	}
	/// <summary>
	/// Ignores the back request unless this scene is in front and not already deleting, so a
	/// repeated tap cannot run onDelete twice.
	/// </summary>
	private void toBack()
	{
		if (IsFowardScene == false || isDeleting == true)
		{
			return;
		}
		
		releaseWebView();
		onDelete(null);
	}

	/// <summary>
	/// Same teardown as toBack but passes toMap = true in the delete arguments, without the
	/// front-scene check.
	/// </summary>
	private void toHome()
	{
		releaseWebView();
		Hashtable toMapArgs = new Hashtable();
		toMapArgs.Add("toMap", true);
		onDelete(toMapArgs);
	}

	// Deleteの補助
	protected override IEnumerator onClose()
	{
		// Undoes the header layout and back-key action pushed in onStart.
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		
		// ListItemの親子関係をデストローイしないように解除しておく.
		rankingList_.ClearList(true);
		// The web view is a separate GameObject not parented here, so it is destroyed explicitly.
		releaseWebView();
		return base.onClose();
	}

	// コンポーネント作成
	private void createRankingListItem()
	{
		// リスト生成
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingObject");

		rankObjList_ = new List<RankingListItem>();
		// Rows are instantiated once and parented to this object; the list only borrows them while
		// they are shown.
		for(int i = 0; i < RankingStateCache.RankingMaxCount_g; ++i)
		{
			GameObject rankObj = GameObject.Instantiate(prefab) as GameObject;
			RankingListItem rankItem = rankObj.GetComponent<RankingListItem>();
			rankItem.name = "rankingItem_" + i;
			rankObjList_.Add(rankItem);
			rankItem.transform.parent = this.transform;
		}
	}

	/// <summary>
	/// Every non-own row opens the ranking menu with that entry's name, id, guild id and the
	/// current category.
	/// </summary>
	public void setScrollRankingData(List<RankingListData> rankers, int rankersCnt, RankingStateMng.RankingCategory type, bool isTopRanking, RankingStateCache.RankingLocation location)
	{
		setRanking(rankers, rankersCnt, isTopRanking, (item, obj) =>
		                       {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, type);
		}, type, location);
	}
	private void setRanking(List<RankingListData> rankers, int rankersCnt, bool isTopRanking, System.Action<RankingListItem, RankingListData> callback, RankingStateMng.RankingCategory type, RankingStateCache.RankingLocation location = RankingStateCache.RankingLocation.Local)
	{
		// Each refresh clears the info text, the empty message and the scroll list before
		// rebuilding it from the pool.
		rankingInfo_.gameObject.SetActive(false);
		emptyText_.Text = string.Empty;
		rankingList_.ClearList(false);
		if(mastersStageBanner_ != null){
			// The masters-stage banner is moved back under this object and hidden;
			// setupMasterStageBannerInList re-adds it only when its conditions hold.
			mastersStageBanner_.gameObject.transform.parent = this.transform;
			mastersStageBanner_.gameObject.SetActive(false);
		}
		nextButton_.transform.parent = base.transform;
		prevButton_.transform.parent = base.transform;

		// The pool is empty only when RankingMaxCount_g is 0 or less, in which case the no-entry
		// message replaces the list.
		if (rankObjList_.Count == 0)
		{
			emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_NoEntry_Ranking" );
			return;
		}

		// The id compared with each entry's Id depends on the category: the user id (parsed from
		// string, so it must be numeric) for players, the guild id for all guild and Facebook
		// categories, and -1 otherwise so no row matches.
		int ownIndex = -1;
		switch (type)
		{
			case RankingStateMng.RankingCategory.Player:
				ownIndex = int.Parse(UserDataHolder.Own.Status.UserId); break;
			case RankingStateMng.RankingCategory.Guild:
			case RankingStateMng.RankingCategory.GuildBattle:
			case RankingStateMng.RankingCategory.FaceBook:
			case RankingStateMng.RankingCategory.GuildBattleLast:
				ownIndex = UserDataHolder.Own.Status.GuildId; break;
			default:
				ownIndex = -1; break;
		}
		setScrollListItem(ownIndex, rankers, rankersCnt, isTopRanking, callback, type, location);
	}

	/// <summary>
	/// userId is the own id chosen in setRanking; a null rankers list (as setNoOpen passes) leaves
	/// the already cleared list empty, and a non-null list must hold at least one entry because
	/// rankers[0].Rank is read.
	/// </summary>
	private void setScrollListItem(int userId, List<RankingListData> rankers, int rankersCnt, bool isTopRanking, System.Action<RankingListItem, RankingListData> callback, RankingStateMng.RankingCategory type, RankingStateCache.RankingLocation location)
	{
		if (rankers == null)
		{
			return;
		}

		int ownIndex = -1;
		setupMasterStageBannerInList(isTopRanking, type, location, rankers[0].Rank);

		// Pooled rows below rankersCnt are shown and added in order; the rest are parked. Example:
		// pool 100, rankersCnt 37 → rows 0–36 listed, rows 37–99 moved back under this object at z
		// -100000.
		for (int i = 0; i < rankObjList_.Count; i++)
		{
			if (i < rankersCnt)
			{
				rankObjList_[i].gameObject.SetActive(true);
				// The own entry gets the own colours and a null callback, so tapping it opens no
				// menu; ownIndex records its row for scrolling.
				if (userId == rankers[i].Id)
				{
					rankObjList_[i].setColorsForOwn();
					rankObjList_[i].setup(rankers[i], null,  type);
					ownIndex = i;
				}
				else
				{
					rankObjList_[i].setColorsNormally();
					rankObjList_[i].setup(rankers[i], callback,  type);
				}
				rankingList_.AddItem(rankObjList_[i].GetComponent<UIListItemContainer>());
			}
			else if (rankObjList_[i].transform.parent != this.transform)
			{
				rankObjList_[i].transform.parent = this.transform;
				rankObjList_[i].transform.localPosition = Vector3.back * 100000;
			}
		}

		// A pending restored scroll position wins over auto-scrolling to the own row and is
		// consumed here.
		if (initScrollPos_ != 0.0f)
		{
			rankingList_.ScrollListTo(initScrollPos_);
			initScrollPos_ = 0.0f;
		}
		else if (isTopRanking == false && ownIndex >= 0)
		{
			// In around mode the list jumps to the own row, and the position is clamped to the 0–1
			// range in case ScrollToItem moved it outside.
			rankingList_.ScrollToItem(ownIndex);
			if (rankingList_.ScrollPosition < 0)
			{
				rankingList_.ScrollListTo(0);
			}
			if (rankingList_.ScrollPosition > 1)
			{
				rankingList_.ScrollListTo(1);
			}
		}
		// Recomputes the slider after the item count changed.
		slider_.calcSize();
	}

	private void setupMasterStageBannerInList(bool isTopRanking, RankingStateMng.RankingCategory type, RankingStateCache.RankingLocation location, int topPlaryerRank)
	{
		// On the first list build the banner is created, added to the list and filled with
		// masters-stage data regardless of category; on later builds it is re-added only for the
		// player tab, global location, top view, outside the last-masters mode and when the first
		// entry has rank 1.
		if(mastersStageBanner_ == null)
		{
			var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mastersStageBannerInRanking");
			var go = GameObject.Instantiate(prefab) as GameObject;
			go.transform.parent = this.transform;
			go.transform.localPosition = Vector3.zero;
			mastersStageBanner_ = go.GetComponent<MastersStageBannerInRanking>();
			rankingList_.AddItem(go.GetComponent<UIListItemContainer>());
			setMastersStageRankingBanner(stateMng.getMastersStageData(), stateMng.changeLastMastersStageRanking);
		}
		else if(type == RankingStateMng.RankingCategory.Player)
		{
			if(isTopRanking == true &&
			   location == RankingStateCache.RankingLocation.Global &&
			   stateMng.IsLastMastersStageRanking() == false &&
			   topPlaryerRank == 1)
			{
				mastersStageBanner_.gameObject.SetActive(true);
				rankingList_.AddItem(mastersStageBanner_.gameObject.GetComponent<UIListItemContainer>());
			}
		}
	}

	public void moveOrangeCursorPos(RankingStateCache.RankingLocation location)
	{
		if (location == RankingStateCache.RankingLocation.Global)
		{
			// The cursor is reparented to the selected sub tab and set to local z -1 so it stays
			// in front of that button.
			orangeCursor_.parent = subRankings_[0].Btn.transform;
		}
		else
		{
			orangeCursor_.parent = subRankings_[1].Btn.transform;
		}
		orangeCursor_.localPosition = Vector3.back;
	}

	// RankingのRoot以下の変更メソッド
	public void changeRankingRoot(RankingStateMng.RankingCategory type)
	{
		setGvgRankingBannerActive(false);
		setActiveMastersStageRankingBanner(false);

		hideGuildBattleRankingNotice();
		own_.gameObject.SetActive(false);

		string countryStr = string.Empty;
		switch (type)
		{
			case RankingStateMng.RankingCategory.Guild:
			case RankingStateMng.RankingCategory.GuildBattle:
			case RankingStateMng.RankingCategory.GuildBattleLast:
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingGuild");
				break;
			case RankingStateMng.RankingCategory.Player:
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingPlayer");
				// Only the player category shows the country name in the local sub tab subtitle;
				// other categories clear it.
				countryStr = UserDataHolder.getCountryNameFromTable(UserDataHolder.Own.Status.CountryId);
				break;
			default:
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingPlayer");
				break;
		}

		// 地域ランキングボタンの内容も変更する
		subRankings_[1].setTexts(msgTable_.getMessage("SystemMsg_LocalRanking"), countryStr);

		aroundRankingButton_.Value = false;
		upperRankingButton_.Value = true;

		infoFormat_ = string.Empty;
		gvgFooterInfo_.Text = string.Empty;

		stopScrollList();
	}

	/// <summary>
	/// Resets around/top selection and stops scrolling when only the sub ranking (location)
	/// changes.
	/// </summary>
	public void changeSubRankingRoot()
	{
		aroundRankingButton_.Value = false;
		upperRankingButton_.Value = true;

		stopScrollList();
	}

	public void setGuildBattleRankingUI()
	{
		setSubRankingsActive(false);
	}

	/// <summary>
	/// The Facebook tab hides the list, footer buttons and banners and shows only facebookRoot_.
	/// </summary>
	public void setFaceBookUI()
	{
		setDefaultActiveSelf();
		setRankingListActive(false);
		aroundRankingButton_.gameObject.SetActive(false);
		upperRankingButton_.gameObject.SetActive(false);
		setGvgRankingBannerActive(false);
		facebookRoot_.gameObject.SetActive(true);
	}
	
	public void setFacebookActive(bool isActive)
	{
		facebookRoot_.SetActive(isActive);
	}

	public void setRankingListActive(bool isActive)
	{
		rankingList_.gameObject.SetActive(isActive);
		// The list's slider object is toggled separately.
		rankingList_.slider.gameObject.SetActive(isActive);
	}


	private void setSubRankingsActive(bool isActive)
	{
		subRankings_[0].setActive(isActive);
		subRankings_[1].setActive(isActive);
	}

	/// <summary>
	/// Around is disabled when myRankIndex is 0 or less; the footer message is set only for Open or
	/// Result states with NotJoin or NotRankIn, and every other combination clears it.
	/// </summary>
	private void setFooter(RankingStateMng.GuildBattleRankingState state, RankingStateMng.GuildBattleRankingCondition condition, int myRankIndex, bool isShowButton)
	{
		if(isShowButton)
		{
			aroundRankingButton_.gameObject.SetActive(true);
			upperRankingButton_.gameObject.SetActive(true);
			
			if (myRankIndex <= 0)
			{
				aroundRankingButton_.controlIsEnabled = false;
			}
			else
			{
				aroundRankingButton_.controlIsEnabled = true;
			}
		}
		else
		{
			aroundRankingButton_.gameObject.SetActive(false);
			upperRankingButton_.gameObject.SetActive(false);
		}
		
		string text = string.Empty;
		if (state == RankingStateMng.GuildBattleRankingState.Open || state == RankingStateMng.GuildBattleRankingState.Result)
		{
			switch (condition)
			{
			case RankingStateMng.GuildBattleRankingCondition.NotJoin:
				text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentFootNoGuild");
				break;
			case RankingStateMng.GuildBattleRankingCondition.NotRankIn:
				text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentFootNoEntry");
				break;
			}
		}
		gvgFooterInfo_.Text = text;
		rankingInfo_.Text = string.Empty;
	}
	/// <summary>
	/// The web view is created once and kept for later visits to this notice, only toggled visible;
	/// it is framed by the four anchor transforms and loads the "Html_Guide59" page key.
	/// </summary>
	private void setGuildBattleRankingWebView()
	{
		if (webViewObject_ == null)
		{
			webViewObject_ = new GameObject().AddComponent<WebViewObject>();
			HudUtil.initWebView(webViewObject_, new Transform[]{top_, bottom_, right_, left_}, "Html_Guide59");
		}
		webViewObject_.SetVisibility(true);
		emptyText_.Text = string.Empty;
	}

	/// <summary>
	/// Only hides the web view; releaseWebView is what destroys it.
	/// </summary>
	private void hideGuildBattleRankingNotice()
	{
		if(webViewObject_ != null)
		{
			webViewObject_.SetVisibility(false);
		}
	}
	public void changeGuildBattleRankingNoticeMark(RankingStateMng.GuildBattleRankingState state)
	{
		// The notice mark is shown only while the guild battle ranking state is Open.
		if(state == RankingStateMng.GuildBattleRankingState.Open)
		{
			gvgRankingNoticeMark_.SetActive(true);
		}
		else
		{
			gvgRankingNoticeMark_.SetActive(false);
		}
	}
	/// <summary>
	/// Passing null rankers clears the list without filling it, then a category-specific message is
	/// shown: guild battle not open, Facebook or last guild battle empty log, and for other
	/// categories a closed message in the own row with the sub tabs hidden.
	/// </summary>
	public void setNoOpen(bool isTopRanking, RankingStateMng.RankingCategory type)
	{
		setRanking(null, 0, isTopRanking, (item, obj) =>
		{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, type);
			}, type);
		
		switch (type)
		{
		case RankingStateMng.RankingCategory.GuildBattle:
			emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentNoOpen"); break;
		case RankingStateMng.RankingCategory.FaceBook:
		case RankingStateMng.RankingCategory.GuildBattleLast:
			emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentEmptyLog"); break;
		default:
			emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking_close");
			own_.setupEmpty(emptyItemString);
			setSubRankingsActive(false);
			subRankings_[0].setActive(false);
			break;
		}
		
		// A closed ranking has no footer toggles or banners in any category.
		aroundRankingButton_.gameObject.SetActive(false);
		upperRankingButton_.gameObject.SetActive(false);
		setGvgRankingBannerActive(false);
		setActiveMastersStageRankingBanner(false);
	}

	/// <summary>
	/// Hides then destroys the web view GameObject and nulls the field so
	/// setGuildBattleRankingWebView creates a new one next time.
	/// </summary>
	private void releaseWebView()
	{
		//いままでクローズしていたので、WKがやたらと残るのがうざいので。
		if(webViewObject_ != null)
		{
			webViewObject_.SetVisibility(false);
			GameObject.Destroy(webViewObject_.gameObject);
			webViewObject_ = null;
		}
	}

	#region ui input callbacks
	// 短縮ボタン
	private void toPrevRank()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		stopScrollList();
		// Moves one page back; scrolling is stopped first so the list does not keep moving while
		// its contents change.
		stateMng.changePage(-addPageIndex);
	}
	private void toNextRank()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		stopScrollList();
		stateMng.changePage(addPageIndex);
	}

	/// <summary>
	/// Loads the given player's map in view mode; when that load ends, all scenes are removed and
	/// the default scene-end callback runs.
	/// </summary>
	private void toVisitPlayer(int playerId)
	{
		System.Action endCB = () =>
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback.Invoke();
			HudMain.Instance.BldgEventMenu.clearButtons();
		};
		var polLoader = ServiceLocator<PoliticMapLoader>.Instance;
		polLoader.loadFromPlayer(playerId.ToString(), endCB, null, PoliticMap.MapMode.View, false);
	}
	#endregion ui input callbacks

	private void SetupTabs()
	{
		StartCoroutine(TabUtil.InitTabs(tabs_));
	}
	
	/// <summary>
	/// The guild battle banner is created once and lives under gvgRankingBannerPos_, so toggling
	/// that anchor shows or hides it.
	/// </summary>
	private void createBanner()
	{
		GameObject prefab = SceneResources.load<GameObject>("gvgRankingBanner");
		GameObject objectBanner = GameObject.Instantiate(prefab) as GameObject;
		objectBanner.transform.parent = gvgRankingBannerPos_;
		objectBanner.transform.localPosition = Vector3.zero;
		objectBanner.transform.localScale    = Vector3.one;
		gvgRankingBanner_ = objectBanner.gameObject.GetComponent<GvGRankingBanner>();
	}

	// ギルドランキング専用set
	public void setGuildRankingUI(bool isOpen, bool hasScore, bool isShowAroundButton, RankingListData myData, int countryId)
	{
		setSubRankingsActive(true);
		if (!isOpen)
		{
			setNoOpen(true, RankingStateMng.RankingCategory.Guild);
		}
		else
		{
			if (!hasScore)
			{
				own_.setupEmpty(emptyItemString);
				setSubRankingsActive(false);
			}
			aroundRankingButton_.gameObject.SetActive(true);
			upperRankingButton_.gameObject.SetActive(true);

			if (!isShowAroundButton)
			{
				aroundRankingButton_.controlIsEnabled = false;
			}
			else
			{
				aroundRankingButton_.controlIsEnabled = true;
			}
		}
		subRankings_[1].setTexts(msgTable_.getMessage("SystemMsg_LocalRanking"), GuildInfo.getCountryName(countryId));
		rankingInfo_.Text = infoFormat_;
	}
	/// <summary>
	/// Unlike the guild version this returns right after setNoOpen when closed; in masters-stage
	/// mode the own row is not filled with the empty message because the banner takes its place.
	/// </summary>
	public void setPlayerRankingUI(bool isOpen, bool isShowOwn, bool isShowAroundButton, bool isTopRanking, RankingListData myData, bool isMastersStageRanking)
	{
		setSubRankingsActive(true);
		setupMastersStageRankingBanner(isMastersStageRanking);
		if (!isOpen)
		{
			setNoOpen(isTopRanking, RankingStateMng.RankingCategory.Player);
			return;
		}
		if (!isShowOwn)
		{
			if(isMastersStageRanking == false)
			{
				own_.setupEmpty(emptyItemString);
			}

			setSubRankingsActive(false);
		}
		
		aroundRankingButton_.gameObject.SetActive(true);
		upperRankingButton_.gameObject.SetActive(true);
		
		if (!isShowAroundButton)
		{
			aroundRankingButton_.controlIsEnabled = false;
		}
		else
		{
			aroundRankingButton_.controlIsEnabled = true;
		}
	}

	/// <summary>
	/// Entering masters-stage mode hides the own row and sub tabs; the banner is created only once,
	/// so the year, month and back callback passed to Setup come from the state manager at first
	/// creation.
	/// </summary>
	private void setupMastersStageRankingBanner(bool active)
	{
		if(active == false)
		{
			setActiveMastersStageRankingBanner(false);
			return;
		}
		own_.gameObject.SetActive(false);
		setSubRankingsActive(false);
		setActiveMastersStageRankingBanner(true);
		if(mastersStageRankingBanner_ == null)
		{
			var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mastersStageRankingBanner");
			var go = GameObject.Instantiate(prefab) as GameObject;
			go.transform.parent = mastersStageRankingBannerPos_;
			go.transform.localPosition = Vector3.zero;
			mastersStageRankingBanner_ = go.GetComponent<MastersStageRankingBanner>();
			mastersStageRankingBanner_.Setup(stateMng.LastMastersStageRankingYear(), stateMng.LastMastersStageRankingMonth(), stateMng.backFromLastMastersStageRanking);
		}
	}


	// ギルドバトルランキング専用set
	public void setGuildBattleRankingNotice(bool isTopRanking, RankingStateMng.RankingCategory type)
	{
		setNoOpen(isTopRanking, type);
		setGuildBattleRankingWebView();
	}

	public void setGuildbattleRankingNoOpen(bool isTopRanking, RankingStateMng.RankingCategory type)
	{
		setNoOpen(isTopRanking, type);
	}

	/// <summary>
	/// The footer message is set in every case, but the status text is written to emptyText_ only
	/// when there is no rank data: "aggregating" while calculating, otherwise the empty-tournament
	/// message.
	/// </summary>
	public void setGuildBattleRankingOpenUI(RankingStateCache.GuildBattleRankingScheduleData scheduleData, RankingStateMng.GuildBattleRankingCondition condition, bool isCalc, bool isNoRankData, int myRankIndex, bool isShowFootButton)
	{
		gvgRankingBannerPos_.gameObject.SetActive(true);
		gvgRankingBanner_.setup(scheduleData.TournamentId, scheduleData.PreStartAt, scheduleData.PreEndAt, scheduleData.State, GvGRankingBanner.BannerBg.SemiFinal);
		
		// コメント
		string info = string.Empty;
		if (isCalc == false)
		{
			if (isNoRankData)
			{
				info = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentEmpty");
			}
		}
		else
		{
			// 集計中
			info = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_TournamentAggregate");
		}
		
		if (isNoRankData)
		{
			emptyText_.gameObject.SetActive(true);
			emptyText_.Text = info;
		}

		setFooter(scheduleData.State, condition, myRankIndex, isShowFootButton);
	}

	public void setGvgRankingBannerActive(bool isShow)
	{
		gvgRankingBannerPos_.gameObject.SetActive(isShow);
	}

	public void setActiveMastersStageRankingBanner(bool isShow)
	{
		mastersStageRankingBannerPos_.gameObject.SetActive(isShow);
	}

	public void setPreButtonActive(bool isShow)
	{
		prevButton_.gameObject.SetActive(isShow);
	}

	public void setNextButtonActive(bool isShow)
	{
		nextButton_.gameObject.SetActive(isShow);
	}

	/// <summary>
	/// Halts any inertial scroll before the list is rebuilt or the state changes.
	/// </summary>
	void stopScrollList()
	{
		rankingList_.IsScrolling = false;
	}

	/// <summary>
	/// Expects mastersStageBanner_ to exist; setupMasterStageBannerInList calls this right after
	/// creating it.
	/// </summary>
	public void setMastersStageRankingBanner(RankingStateCache.MastersStageData MastersStageData, System.Action callback)
	{
		mastersStageBanner_.Setup(MastersStageData, callback);
	}

	/// <summary>
	/// Writes the keys onStart reads; if curTab_ matches none of the four tabs the tab id is left
	/// out and onStart falls back to the player tab.
	/// </summary>
	public override Hashtable getSceneConditions()
	{
		Hashtable ret = new Hashtable();

		if(curTab_ == playerTab_)
		{
			ret[sceneConditions_tabId] = 0;
		}
		else if(curTab_ == guildTab_)
		{
			ret[sceneConditions_tabId] = 1;
		}
		else if(curTab_ == guildBattleTab_)
		{
			ret[sceneConditions_tabId] = 2;
		}
		else if(curTab_ == snsGearTab_)
		{
			ret[sceneConditions_tabId] = 3;
		}

		ret[sceneConditions_scrollPos] = rankingList_.ScrollPosition;
		ret[sceneConditions_locationType] = (int)stateMng.LocationType;
		ret[sceneConditions_topRanking] = stateMng.IsTopRanking;
		ret[sceneConditions_pageIndex]  = stateMng.CurPageIndex;

		return ret;
	}
}
