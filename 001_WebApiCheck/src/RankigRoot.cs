/*
 * Shows a player, guild or mini ranking in a scroll list, one page at a time. onStart creates the
 * pooled list items, wires the tabs and buttons, and opens the Player ranking. changeRanking,
 * changeUpperRank, changeAroundRank and changePage set type_, isTopRanking_ and nowPageIndex_,
 * then call getRanking. getRanking shows the loading panel and hands off to the fetcher for the
 * current type, which queues a server request on RpcQueue. Each response fills rankers_,
 * rankingEntry_, myRankIndex_ and the own-entry row, then setRanking or setMiniRanking moves
 * pooled items into the list. Those renderers read fields that the fetch sets just before them, so
 * that order has to stay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankigRoot : HudScenePrefab
{
	/// <summary>
	/// None is the default value of type_, so the first changeRanking(Player) call in onStart
	/// counts as a change and loads data.
	/// </summary>
	public enum RankingType
	{
		None,
		Player,
		Guild,
		RaidBoss,
		MiniRanking
	}

	/// <summary>
	/// The page size appears here only in the prev/next labels; the paging math and the item pool
	/// use the literal 50.
	/// </summary>
	private const int RankingMaxCount_g = 50;

	[SerializeField]
	private UIScrollList rankingList_;

	[SerializeField]
	private UIButton prevButton_;

	[SerializeField]
	private UIButton nextButton_;

	[SerializeField]
	private SpriteText rankingInfo_;

	[SerializeField]
	private ScrollListSlider slider_;

	[SerializeField]
	private UIRadioBtn guildTab_;

	[SerializeField]
	private UIRadioBtn playerTab_;

	[SerializeField]
	private UIRadioBtn raidTab_;

	[SerializeField]
	private UIRadioBtn miniRankTab_;

	[SerializeField]
	private UIRadioBtn aroundRankingButton_;

	[SerializeField]
	private UIRadioBtn upperRankingButton_;

	[SerializeField]
	private UIButton checkRewardButton_;

	[SerializeField]
	private RankingMenu menu_;

	[SerializeField]
	private SpriteText termInfo_;

	[SerializeField]
	private SpriteText emptyText_;

	[SerializeField]
	private GameObject termObj_;

	[SerializeField]
	private RankingListItem own_;

	[SerializeField]
	private MiniRankingListItem ownMini_;

	[SerializeField]
	private GameObject[] tabs_;

	/// <summary>
	/// Rebuilt from scratch on every successful response; an empty list makes setRanking show the
	/// no-entry message.
	/// </summary>
	private List<RankingListData> rankers_;

	/// <summary>
	/// Pool of 50 items created once in createRankingListItem, one per ranker on a page; unused
	/// items are moved out of the list rather than destroyed.
	/// </summary>
	private List<RankingListItem> rankObjList_;

	/// <summary>
	/// Pool of 20 items, so setMiniRanking shows at most 20 rankers even though 50 are requested.
	/// </summary>
	private List<MiniRankingListItem> miniRankObjList_;

	/// <summary>
	/// Zero-based page in top mode; changeAroundRank sets it to -1, which makes setRanking hide
	/// both the prev and next buttons.
	/// </summary>
	private int nowPageIndex_;

	/// <summary>
	/// Own zero-based rank from the last response's "myRank.index"; the around-rank request is
	/// centred on it.
	/// </summary>
	private int myRankIndex_ = -1;

	private RankingType type_;

	/// <summary>
	/// True means paging from the top, false means the window around the player's own rank.
	/// changeRanking resets it to false so that changeUpperRank, which acts only when it is false,
	/// always runs.
	/// </summary>
	private bool isTopRanking_;

	private string infoFormat_;

	/// <summary>
	/// Text shown in the own-entry row when there is no score or no guild; the closed-period
	/// branches overwrite it until the next changeRanking.
	/// </summary>
	private string emptyItemString = string.Empty;

	/// <summary>
	/// Read from function setting slot 1; when false, getMiniRanking sends no request and shows the
	/// closed message.
	/// </summary>
	private bool openMiniRanking_ = true;

	private MessageTableAccessor msgTable_;

	/// <summary>
	/// Total number of ranked entries from the response's "entries" field; setRanking uses it to
	/// find the last page.
	/// </summary>
	private int rankingEntry_;

	/// <summary>
	/// Target page that changePageButton moves by ±1 and changePage copies into nowPageIndex_.
	/// </summary>
	private int buttonStartIndex_;

	/// <summary>
	/// Coroutine entry. The item pools are created before changeRanking because setRanking loops
	/// over them. changeRanking sets the radio button values before any handler is registered here,
	/// so at that point the assignments cannot reach changeAroundRank or changeUpperRank through
	/// these delegates.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		// The raid tab is hidden and the mini tab is greyed out and disabled from the start.
		raidTab_.gameObject.SetActive(false);
		miniRankTab_.controlIsEnabled = false;
		miniRankTab_.Color = Color.gray;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		guildTab_.Text = msgTable_.getMessage("SystemMsg_GuildRankingTitle");
		playerTab_.Text = msgTable_.getMessage("SystemMsg_PlauerRankingTitle");
		miniRankTab_.Text = msgTable_.getMessage("SystemMsg_MiniRankingTitle");
		checkRewardButton_.Text = msgTable_.getMessage("SystemMsg_RewardView");
		// Both labels are formatted with the page size as argument {0}.
		prevButton_.Text = string.Format(msgTable_.getMessage("SystemMsg_PrevRanking"), RankingMaxCount_g);
		nextButton_.Text = string.Format(msgTable_.getMessage("SystemMsg_NextRanking"), RankingMaxCount_g);
		// Must be read before changeRanking, because getMiniRanking checks this flag.
		openMiniRanking_ = UserDataHolder.Own.Setting.functionSettings_[1];
		createRankingListItem();
		// Widgets that only the mini ranking shows start hidden; setMiniRanking turns them on.
		checkRewardButton_.gameObject.SetActive(false);
		termInfo_.gameObject.SetActive(false);
		rankingInfo_.gameObject.SetActive(false);
		termObj_.SetActive(false);
		nextButton_.gameObject.SetActive(false);
		prevButton_.gameObject.SetActive(false);
		// Starts the first request through changeRanking, then changeUpperRank, then getRanking.
		changeRanking(RankingType.Player);
		menu_.setToVisitCallback(toVisitPlayer);
		yield return null;
		// Radio handlers fire for the button losing selection as well, so each acts only when its
		// own Value is true.
		aroundRankingButton_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (aroundRankingButton_.Value)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				changeAroundRank();
			}
		});
		upperRankingButton_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (upperRankingButton_.Value)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				changeUpperRank();
			}
		});
		playerTab_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (playerTab_.Value)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				changeRanking(RankingType.Player);
			}
		});
		guildTab_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (guildTab_.Value)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				changeRanking(RankingType.Guild);
			}
		});
		miniRankTab_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (miniRankTab_.Value)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				changeRanking(RankingType.MiniRanking);
			}
		});
		// Opens the reward window and passes the current type_ under the key "type".
		checkRewardButton_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			SceneManager instance = ServiceLocator<SceneManager>.Instance;
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingRewardWindow");
			Hashtable hashtable = new Hashtable();
			hashtable.Add("type", type_);
			instance.pushScenePrefab_visiblePrev(prefab, hashtable, null, null);
		});
		// The header and Android back key both lead to toBack. The action id is kept so that
		// onClose can pop the same entry.
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_048"), toBack, toHome, null);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		termInfo_.transform.parent.GetComponent<UIButton>().Text = msgTable_.getMessage("SystemMsg_TermTime");
		aroundRankingButton_.Text = msgTable_.getMessage("SystemMsg_AroundRanking");
		upperRankingButton_.Text = msgTable_.getMessage("SystemMsg_TopRanking");
		SetupTabs();
	}

	/// <summary>
	/// Only the foremost scene that is not already being deleted closes, so repeated back presses
	/// do nothing once deletion has begun.
	/// </summary>
	private void toBack()
	{
		if (IsFowardScene && !isDeleting)
		{
			onDelete(null);
			return;
		}
	}

	/// <summary>
	/// Closes like toBack but passes "toMap" = true to onDelete.
	/// </summary>
	private void toHome()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("toMap", true);
		onDelete(hashtable);
	}

	/// <summary>
	/// Undoes the layout push and back-key registration from onStart, then empties the scroll list
	/// before the base close runs.
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		rankingList_.ClearList(true);
		return base.onClose();
	}

	/// <summary>
	/// Builds both item pools under this object's transform; setRanking and setMiniRanking later
	/// move them into and out of the scroll list.
	/// </summary>
	private void createRankingListItem()
	{
		GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingObject");
		rankObjList_ = new List<RankingListItem>();
		for (int i = 0; i < 50; i++)
		{
			GameObject obj = UnityEngine.Object.Instantiate(original) as GameObject;
			RankingListItem component = obj.GetComponent<RankingListItem>();
			component.name = "rankingItem_" + i;
			rankObjList_.Add(component);
			component.transform.parent = base.transform;
		}
		GameObject original2 = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingObject");
		miniRankObjList_ = new List<MiniRankingListItem>();
		for (int j = 0; j < 20; j++)
		{
			GameObject obj2 = UnityEngine.Object.Instantiate(original2) as GameObject;
			MiniRankingListItem component2 = obj2.GetComponent<MiniRankingListItem>();
			component2.name = "miniRankingItem_" + j;
			miniRankObjList_.Add(component2);
			component2.transform.parent = base.transform;
		}
	}

	/// <summary>
	/// Renders one page of player or guild rankers. It hides the mini-only widgets, moves the mini
	/// items out of view, and sets up the paging buttons before filling the list.
	/// </summary>
	private void setRanking(List<RankingListData> rankers, Action<RankingListItem, RankingListData> callback)
	{
		checkRewardButton_.gameObject.SetActive(false);
		termInfo_.gameObject.SetActive(false);
		rankingInfo_.gameObject.SetActive(false);
		termObj_.SetActive(false);
		ownMini_.gameObject.SetActive(false);
		own_.gameObject.SetActive(true);
		emptyText_.Text = string.Empty;
		rankingList_.ClearList(false);
		for (int i = 0; i < miniRankObjList_.Count; i++)
		{
			// Each mini item goes back under this transform at local (0, 0, -100000), which
			// removes it from the list view without destroying it.
			miniRankObjList_[i].transform.parent = base.transform;
			miniRankObjList_[i].transform.localPosition = Vector3.back * 100000f;
		}
		// Row identity: the parsed user id for Player, the guild id for other types. int.Parse
		// throws if UserId is not numeric.
		int num = -1;
		if (type_ == RankingType.Player)
		{
			num = int.Parse(UserDataHolder.Own.Status.UserId);
		}
		else
		{
			num = UserDataHolder.Own.Status.GuildId;
		}
		// Index of the last page. For example, 120 entries give 2 (pages 0–2), 100 entries give 1,
		// and 0 entries give -1, which keeps next hidden.
		int num2 = rankingEntry_ / 50;
		if (rankingEntry_ % 50 == 0)
		{
			num2--;
		}
		// Prev appears only after page 0. Next appears only in top mode (nowPageIndex_ ≥ 0) while
		// pages remain.
		if (nowPageIndex_ > 0)
		{
			prevButton_.gameObject.SetActive(true);
		}
		else
		{
			prevButton_.gameObject.SetActive(false);
		}
		if (nowPageIndex_ >= 0 && num2 > nowPageIndex_)
		{
			nextButton_.gameObject.SetActive(true);
		}
		else
		{
			nextButton_.gameObject.SetActive(false);
		}
		// Returns before calcSize; the list was already cleared above, so only the no-entry
		// message is shown.
		if (rankers.Count == 0)
		{
			emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_Ranking");
			return;
		}
		for (int j = 0; j < rankObjList_.Count; j++)
		{
			if (j < rankers.Count)
			{
				rankObjList_[j].gameObject.SetActive(true);
				// The player's own row is highlighted and set up with no callback, so tapping it
				// does not open the menu.
				if (num == rankers[j].Id)
				{
					rankObjList_[j].setColorsForOwn();
					rankObjList_[j].setup(rankers[j], null, type_);
				}
				else
				{
					rankObjList_[j].setColorsNormally();
					rankObjList_[j].setup(rankers[j], callback, type_);
				}
				rankingList_.AddItem(rankObjList_[j].GetComponent<UIListItemContainer>());
			}
			else if (rankObjList_[j].transform.parent != base.transform)
			{
				rankObjList_[j].transform.parent = base.transform;
				rankObjList_[j].transform.localPosition = Vector3.back * 100000f;
			}
		}
		// Recomputes the slider once all items are added.
		slider_.calcSize();
	}

	/// <summary>
	/// Mini counterpart of setRanking. It shows the term, info and reward widgets, hides paging,
	/// and moves the regular ranking items out of view. The own row is matched by user id only.
	/// </summary>
	private void setMiniRanking(List<RankingListData> rankers, Action<GameObject, RankingListData> callback)
	{
		checkRewardButton_.gameObject.SetActive(true);
		termInfo_.gameObject.SetActive(true);
		rankingInfo_.gameObject.SetActive(true);
		termObj_.SetActive(true);
		prevButton_.gameObject.SetActive(false);
		nextButton_.gameObject.SetActive(false);
		ownMini_.gameObject.SetActive(true);
		own_.gameObject.SetActive(false);
		emptyText_.Text = string.Empty;
		rankingList_.ClearList(false);
		for (int i = 0; i < rankObjList_.Count; i++)
		{
			rankObjList_[i].transform.parent = base.transform;
			rankObjList_[i].transform.localPosition = Vector3.back * 100000f;
		}
		int num = int.Parse(UserDataHolder.Own.Status.UserId);
		for (int j = 0; j < miniRankObjList_.Count; j++)
		{
			if (j < rankers.Count)
			{
				miniRankObjList_[j].gameObject.SetActive(true);
				if (num == rankers[j].Id)
				{
					// An own entry with a score of 0 or less is skipped: it is activated but never
					// added to the list.
					if (rankers[j].Score <= 0)
					{
						continue;
					}
					miniRankObjList_[j].setup(rankers[j], null);
				}
				else
				{
					miniRankObjList_[j].setup(rankers[j], callback);
				}
				rankingList_.AddItem(miniRankObjList_[j].GetComponent<UIListItemContainer>());
			}
			else if (miniRankObjList_[j].transform.parent != base.transform)
			{
				miniRankObjList_[j].transform.parent = base.transform;
				miniRankObjList_[j].transform.localPosition = Vector3.back * 100000f;
			}
		}
		slider_.calcSize();
	}

	/// <summary>
	/// Does nothing when the type is unchanged. Otherwise it sets the empty-row text for the new
	/// type, selects the top button, and loads page 0 through changeUpperRank.
	/// </summary>
	private void changeRanking(RankingType type)
	{
		if (type != type_)
		{
			type_ = type;
			isTopRanking_ = false;
			if (type == RankingType.Guild)
			{
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingGuild");
			}
			else if (type == RankingType.Player)
			{
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingPlayer");
			}
			else
			{
				emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NoEntry_RankingMini");
			}
			aroundRankingButton_.Value = false;
			upperRankingButton_.Value = true;
			if (type != RankingType.MiniRanking)
			{
				ownMini_.gameObject.SetActive(false);
			}
			changeUpperRank();
		}
	}

	/// <summary>
	/// Shows the loading panel and starts the fetch for type_. Delegate.Combine runs the caller's
	/// callback first and then hides the panel; with a null callback, only the hide action runs.
	/// infoFormat_ is set before the fetch because the response writes it into rankingInfo_.
	/// </summary>
	private void getRanking(Action callback)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		Action action = delegate
		{
			panel.onDisable();
		};
		switch (type_)
		{
		case RankingType.Player:
			infoFormat_ = string.Empty;
			getPlayerRanking(isTopRanking_, (Action)System.Delegate.Combine(callback, action));
			break;
		case RankingType.Guild:
			infoFormat_ = string.Empty;
			getGuildRanking(isTopRanking_, (Action)System.Delegate.Combine(callback, action));
			break;
		case RankingType.MiniRanking:
			infoFormat_ = msgTable_.getMessage("SystemMsg_MiniRankingInfo");
			getMiniRanking(isTopRanking_, (Action)System.Delegate.Combine(callback, action));
			break;
		}
	}

	/// <summary>
	/// In top mode, startIndex is page × 50, so page 2 starts at 100. Around mode starts at
	/// myRankIndex_ − 26, clamped at 0: rank index 100 asks for 74–123, and 10 asks for 0–49.
	/// </summary>
	private void getPlayerRanking(bool topRanker, Action callback)
	{
		int startIndex = 0;
		if (topRanker)
		{
			startIndex = Mathf.Max(0, nowPageIndex_ * 50);
		}
		else
		{
			startIndex = Mathf.Max(0, myRankIndex_ - 25 - 1);
		}
		int count = 50;
		// The request runs through RpcQueue.sequential with a WebApiClient sender. A null result
		// updates nothing and skips the callback.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			(sender as WebApiClient).getPlayerScoreRanking(startIndex, count, delegate(object result)
			{
				if (result != null)
				{
					HashAccessor hashAccessor2 = new HashAccessor((Hashtable)result);
					rankers_ = new List<RankingListData>();
					rankingEntry_ = hashAccessor2.getInt("entries");
					HashAccessor hashAccessor3 = hashAccessor2["rankers"];
					HashAccessor data2 = hashAccessor2["myRank"];
					HashAccessor hashAccessor4 = hashAccessor2["span"];
					rankingInfo_.Text = infoFormat_;
					termInfo_.Text = string.Empty;
					long num2 = hashAccessor4.getLong("startDate");
					long num3 = hashAccessor4.getLong("endDate");
					// The rows are filled only while the server time lies inside the span's start
					// and end dates. Otherwise the closed message is shown with an empty list, and
					// the around and top buttons are hidden.
					long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;
					if (serverSec >= num2 && serverSec <= num3)
					{
						RankingListData rankingListData2 = new RankingListData();
						rankingListData2.setOwnPlayerRankData(data2);
						// Stored for the next around-mode request and for enabling the around
						// button below.
						myRankIndex_ = data2.getInt("index");
						if (rankingListData2.Score == 0)
						{
							own_.setupEmpty(emptyItemString, false);
						}
						else
						{
							own_.setup(rankingListData2, null, RankingType.Player);
							own_.setColorsForOwn();
						}
						for (int l = 0; l < hashAccessor3.Count; l++)
						{
							// Rankers are keyed by their index as a string: "0", "1" and so on up
							// to Count − 1.
							HashAccessor data3 = hashAccessor3[l.ToString()];
							RankingListData rankingListData3 = new RankingListData();
							rankingListData3.setPlayerRankData(data3);
							rankers_.Add(rankingListData3);
						}
						setRanking(rankers_, delegate(RankingListItem item, RankingListData obj)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
							menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, RankingType.Player);
						});
						aroundRankingButton_.gameObject.SetActive(true);
						upperRankingButton_.gameObject.SetActive(true);
						// The around button is disabled when the own index is 0 or less, meaning
						// the player is at the top or has no rank index.
						if (myRankIndex_ <= 0)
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
						emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking_close");
						own_.setupEmpty(emptyItemString, false);
						setRanking(rankers_, delegate(RankingListItem item, RankingListData obj)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
							menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, RankingType.Player);
						});
						aroundRankingButton_.gameObject.SetActive(false);
						upperRankingButton_.gameObject.SetActive(false);
					}
					if (callback != null)
					{
						callback();
					}
				}
			});
		});
	}

	/// <summary>
	/// Same flow as getPlayerRanking, with the guild endpoint and guild parsers. The own row is
	/// empty when the player has no guild (GuildId 0) rather than when the score is 0.
	/// </summary>
	private void getGuildRanking(bool topRanker, Action callback)
	{
		int startIndex = 0;
		if (topRanker)
		{
			startIndex = Mathf.Max(0, nowPageIndex_ * 50);
		}
		else
		{
			startIndex = Mathf.Max(0, myRankIndex_ - 25 - 1);
		}
		int count = 50;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			(sender as WebApiClient).getGuildScoreRanking(startIndex, count, delegate(object result)
			{
				if (result != null)
				{
					HashAccessor hashAccessor2 = new HashAccessor((Hashtable)result);
					rankers_ = new List<RankingListData>();
					rankingEntry_ = hashAccessor2.getInt("entries");
					HashAccessor hashAccessor3 = hashAccessor2["rankers"];
					HashAccessor data2 = hashAccessor2["myRank"];
					HashAccessor hashAccessor4 = hashAccessor2["span"];
					long num2 = hashAccessor4.getLong("startDate");
					long num3 = hashAccessor4.getLong("endDate");
					long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;
					if (serverSec >= num2 && serverSec <= num3)
					{
						RankingListData rankingListData2 = new RankingListData();
						rankingListData2.setOwnGuildRankData(data2);
						myRankIndex_ = data2.getInt("index");
						if (UserDataHolder.Own.Status.GuildId == 0)
						{
							own_.setupEmpty(emptyItemString, false);
						}
						else
						{
							own_.setup(rankingListData2, null, RankingType.Guild);
							own_.setColorsForOwn();
						}
						for (int l = 0; l < hashAccessor3.Count; l++)
						{
							HashAccessor data3 = hashAccessor3[l.ToString()];
							RankingListData rankingListData3 = new RankingListData();
							rankingListData3.setGuildRankData(data3);
							rankers_.Add(rankingListData3);
						}
						setRanking(rankers_, delegate(RankingListItem item, RankingListData obj)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
							menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, RankingType.Guild);
						});
						aroundRankingButton_.gameObject.SetActive(true);
						upperRankingButton_.gameObject.SetActive(true);
						if (myRankIndex_ <= 0)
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
						emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking_close");
						own_.setupEmpty(emptyItemString, false);
						setRanking(rankers_, delegate(RankingListItem item, RankingListData obj)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
							menu_.openMenu(item.gameObject, obj.Name, obj.Id, obj.GuildId, RankingType.Player);
						});
						aroundRankingButton_.gameObject.SetActive(false);
						upperRankingButton_.gameObject.SetActive(false);
					}
					// The info and term texts are set after rendering here, whereas
					// getPlayerRanking sets them before.
					rankingInfo_.Text = infoFormat_;
					termInfo_.Text = string.Empty;
					if (callback != null)
					{
						callback();
					}
				}
			});
		});
	}

	/// <summary>
	/// Mini ranking has no paging or around mode. It shows its period dates and always hides the
	/// around and top buttons.
	/// </summary>
	private void getMiniRanking(bool topRanker, Action callback)
	{
		int startIndex = 0;
		if (topRanker)
		{
			startIndex = Mathf.Max(0, nowPageIndex_ * 50);
		}
		else
		{
			startIndex = Mathf.Max(0, myRankIndex_ - 25 - 1);
		}
		int count = 50;
		// With mini ranking turned off in settings, no request is sent. An empty list is rendered,
		// the mini widgets that setMiniRanking turned on are hidden again, and the callback runs
		// at once, which also hides the loading panel.
		if (!openMiniRanking_)
		{
			emptyItemString = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking_close");
			ownMini_.setupEmpty(emptyItemString);
			termInfo_.Text = string.Empty;
			rankingInfo_.Text = string.Empty;
			rankers_ = new List<RankingListData>();
			rankingEntry_ = 0;
			setMiniRanking(rankers_, delegate(GameObject item, RankingListData obj)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				menu_.openMenu(item, obj.Name, obj.Id, obj.GuildId, RankingType.MiniRanking);
			});
			termObj_.SetActive(false);
			checkRewardButton_.gameObject.SetActive(false);
			aroundRankingButton_.gameObject.SetActive(false);
			upperRankingButton_.gameObject.SetActive(false);
			if (callback != null)
			{
				callback();
			}
		}
		else
		{
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				(sender as WebApiClient).getMiniRanking(startIndex, count, delegate(object result)
				{
					if (result != null)
					{
						HashAccessor hashAccessor2 = new HashAccessor((Hashtable)result);
						rankers_ = new List<RankingListData>();
						rankingEntry_ = hashAccessor2.getInt("entries");
						HashAccessor hashAccessor3 = hashAccessor2["rankers"];
						HashAccessor data2 = hashAccessor2["myRank"];
						HashAccessor hashAccessor4 = hashAccessor2["span"];
						long num2 = hashAccessor4.getLong("startDate");
						long num3 = hashAccessor4.getLong("endDate");
						TimeFormatter instance = Singleton<TimeFormatter>.Instance;
						// Span values are seconds added to ClockTimer.unixEpoch_g to build the
						// dates for the term text.
						DateTime time = ClockTimer.unixEpoch_g.AddSeconds(num2);
						DateTime time2 = ClockTimer.unixEpoch_g.AddSeconds(num3);
						// An empty "myRank" means the player has no entry, so the own row shows
						// the empty text instead of data.
						if (!data2.IsEmpty)
						{
							RankingListData rankingListData2 = new RankingListData();
							rankingListData2.setMiniRankData(data2);
							myRankIndex_ = data2.getInt("index");
							if (rankingListData2.Score == 0)
							{
								ownMini_.setupEmpty(emptyItemString);
							}
							else
							{
								ownMini_.setup(rankingListData2, null);
							}
						}
						else
						{
							ownMini_.setupEmpty(emptyItemString);
						}
						for (int l = 0; l < hashAccessor3.Count; l++)
						{
							HashAccessor data3 = hashAccessor3[l.ToString()];
							RankingListData rankingListData3 = new RankingListData();
							rankingListData3.setMiniRankData(data3);
							rankers_.Add(rankingListData3);
						}
						setMiniRanking(rankers_, delegate(GameObject item, RankingListData obj)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
							menu_.openMenu(item, obj.Name, obj.Id, obj.GuildId, RankingType.MiniRanking);
						});
						rankingInfo_.Text = infoFormat_;
						termInfo_.Text = string.Format(msgTable_.getMessage("SystemMsg_RankingTermInfo"), instance.formatDateTime_YMD(time), instance.formatDateTime_YMD(time2));
						aroundRankingButton_.gameObject.SetActive(false);
						upperRankingButton_.gameObject.SetActive(false);
						if (callback != null)
						{
							callback();
						}
					}
				});
			});
		}
	}

	/// <summary>
	/// Acts only when leaving top mode. Page -1 hides paging, and the request is centred on
	/// myRankIndex_.
	/// </summary>
	private void changeAroundRank()
	{
		if (isTopRanking_)
		{
			nowPageIndex_ = -1;
			isTopRanking_ = false;
			getRanking(setButton);
		}
	}

	/// <summary>
	/// Acts only when not already in top mode. It resets both page counters to 0 before fetching
	/// the first page.
	/// </summary>
	private void changeUpperRank()
	{
		if (!isTopRanking_)
		{
			nowPageIndex_ = 0;
			buttonStartIndex_ = 0;
			isTopRanking_ = true;
			getRanking(setButton);
		}
	}

	private void setButton()
	{
	}

	/// <summary>
	/// Fetches the page in buttonStartIndex_ without changing the mode. In this class it is reached
	/// only through changePageButton, whose callers run the prev and next paging.
	/// </summary>
	private void changePage()
	{
		nowPageIndex_ = buttonStartIndex_;
		getRanking(null);
	}

	/// <summary>
	/// There is no bounds check here. The range is kept only by setRanking hiding prev on page 0
	/// and next on the last page.
	/// </summary>
	private void changePageButton(int addIndex)
	{
		buttonStartIndex_ += addIndex;
		changePage();
	}

	private void toPrevRank()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		changePageButton(-1);
	}

	private void toNextRank()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		changePageButton(1);
	}

	/// <summary>
	/// Loads the given player's map in View mode. On success it clears every scene and resets the
	/// HUD callbacks and building menu buttons.
	/// </summary>
	private void toVisitPlayer(int playerId)
	{
		Action onSuccess = delegate
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			HudMain.Instance.BldgEventMenu.clearButtons();
		};
		PoliticMapLoader instance = ServiceLocator<PoliticMapLoader>.Instance;
		instance.loadFromPlayer(playerId.ToString(), onSuccess, null, PoliticMap.MapMode.View);
	}

	/// <summary>
	/// Runs the tab initialisation as a coroutine on this object.
	/// </summary>
	private void SetupTabs()
	{
		StartCoroutine(TabUtil.InitTabs(tabs_));
	}
}
