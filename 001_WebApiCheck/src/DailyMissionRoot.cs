/*
 * Builds the scrolling list of daily missions from the server and reacts to presses on its rows.
 * init stores the host's add-row, resize and clear callbacks and must run first. builtScrollList
 * either reuses the held list or runs the startApi coroutine, which requests the list, drops
 * repeats, sorts, and creates one DailyMissionUI row per mission. Each row calls back into
 * changeCondition, which clears every row, sends a cancel, order or reward request where needed,
 * and then rebuilds the rows or reloads from scratch when the server reports a newer list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DailyMissionRoot : MissionRootBase
{
	// What nowCondition_ tells the town's info window: a mission to notice, or one cleared.
	public enum Condition
	{
		NoticeHudInfoWindow,
		ClearHudInfoWindow
	}

	/// <summary>
	/// State of the day's list as a whole, taken from its active mission. changeCondition also
	/// receives one as the action a row asks for: Normal cancels, Ordered orders, Success shows
	/// success, and Finished claims the reward.
	/// </summary>
	public enum rootCondition
	{
		None,
		Normal,
		Ordered,
		Success,
		Finished
	}

	[SerializeField]
	private SpriteText bottomText_;

	[SerializeField]
	private SpriteText emptyText_;

	/// <summary>
	/// Host callbacks set by init: add a row object, recompute the list size after rows are added,
	/// and remove all rows.
	/// </summary>
	private Action<GameObject> addItem_;

	private Action calSize_;

	private Action<bool> clearList_;

	/// <summary>
	/// State of the last mission in a reply that was Ordered, Success or Finished, or None when
	/// there was none. setNowCondition treats None like Success.
	/// </summary>
	private rootCondition lastCondition_;

	/// <summary>
	/// What the town's info window tells of the day's missions (a Condition; -1: nothing), as the last list read
	/// shows them (setNowCondition).
	/// </summary>
	public int nowCondition_ = -1;

	/// <summary>
	/// Row prefab, loaded once in init and instantiated for each row.
	/// </summary>
	private GameObject dailyMissionItem_;

	/// <summary>
	/// First mission seen per eventId_ (as a string) in the current reply, used only to drop
	/// repeats that share the same start_at_.
	/// </summary>
	private Dictionary<string, GameDailyMission> dailyMissionDic_;

	private List<GameDailyMission> dailyMissionList_;

	private DailyMissionUI dailyMissionUI_;

	private List<DailyMissionUI> dailyMissionUIList_;

	/// <summary>
	/// Number of rows to build. After a reply it is the entry count minus the skipped null and
	/// repeated entries, which equals dailyMissionList_.Count.
	/// </summary>
	private int missionCnt;

	/// <summary>
	/// Clears left, from the reply's rest_clear_count; stays -1 until a reply carries it. It fills
	/// the empty-list text.
	/// </summary>
	private int restClearCout_ = -1;

	/// <summary>
	/// Extra reward table, from the list reply or from a reward reply's reward_list.extra;
	/// getRewards shows it after the normal reward window.
	/// </summary>
	private Hashtable sevenRewardHash;

	/// <summary>
	/// The list reply's last_create_at. A later cancel or reward reply with a larger value means
	/// the server made a new list, so the list is fetched again.
	/// </summary>
	private long lastCreatTime;

	private void Start()
	{
	}

	/// <summary>
	/// Must run before builtScrollList or startApi, which need the collections and prefab it
	/// creates. Calling it again starts with empty collections and lastCondition_ set to None.
	/// </summary>
	public void init(Action<GameObject> addItem, Action calSize, Action<bool> clearList)
	{
		bottomText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DailyMissionBottomText");
		addItem_ = addItem;
		calSize_ = calSize;
		clearList_ = clearList;
		if (dailyMissionUIList_ != null)
		{
			dailyMissionUIList_.Clear();
		}
		dailyMissionUIList_ = new List<DailyMissionUI>();
		dailyMissionItem_ = SceneResources.load<GameObject>("globalAssets.unity3d", "dailyMissionItem");
		dailyMissionDic_ = new Dictionary<string, GameDailyMission>();
		dailyMissionList_ = new List<GameDailyMission>();
		lastCondition_ = rootCondition.None;
	}

	/// <summary>
	/// Coroutine: blocks input behind the connecting panel, queues getDailyMissionList and yields
	/// each frame until a reply with result 0 arrives. A null reply or a non-zero result leaves
	/// startFlag false, so the loop keeps waiting; the non-zero case also goes to startErrorWindow.
	/// A reply without mission_list builds no rows.
	/// </summary>
	private IEnumerator startApi()
	{
		dailyMissionDic_.Clear();
		dailyMissionList_.Clear();
		HashAccessor totalAccessor = null;
		bool startFlag = false;
		ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.BlockOnly);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient obj = (WebApiClient)sender;
			UIManager.instance.LockInput();
			obj.getDailyMissionList(delegate(object result)
			{
				UIManager.instance.UnlockInput();
				ServiceLocator<ConnectingPanel>.Instance.onDisable();
				if (result != null)
				{
					totalAccessor = new HashAccessor((Hashtable)result);
					int @int = totalAccessor.getInt("result");
					if (@int != 0)
					{
						startErrorWindow(@int);
					}
					else
					{
						startFlag = true;
					}
				}
			});
		});
		while (!startFlag)
		{
			yield return null;
		}
		// Optional top-level keys keep their earlier values when absent from the reply.
		if (totalAccessor.hasKey("extra_reward"))
		{
			sevenRewardHash = totalAccessor.getHash("extra_reward");
		}
		if (totalAccessor.hasKey("rest_clear_count"))
		{
			restClearCout_ = totalAccessor.getInt("rest_clear_count");
		}
		if (totalAccessor.hasKey("last_create_at"))
		{
			lastCreatTime = totalAccessor.getLong("last_create_at");
		}
		if (totalAccessor.hasKey("mission_list"))
		{
			HashAccessor missionAccessor = totalAccessor.getHashAccessor("mission_list");
			missionCnt = missionAccessor.Count;
			lastCondition_ = rootCondition.None;
			int repeatTime = 0;
			for (int i = 0; i < missionCnt; i++)
			{
				// Entries are read under the keys "0" to Count-1. A null entry is skipped and
				// counted in repeatTime.
				Hashtable hash = missionAccessor[i.ToString()].Hashtable;
				if (hash == null)
				{
					repeatTime++;
					continue;
				}
				GameDailyMission gameDailyMission = new GameDailyMission(hash);
				// sort_ 10000 marks a mission that is ordered, succeeded or finished so it sorts
				// first. The last such mission in the reply decides lastCondition_.
				switch (gameDailyMission.condition_)
				{
				case GameDailyMission.missionCondition.Ordered:
					gameDailyMission.sort_ = 10000;
					lastCondition_ = rootCondition.Ordered;
					break;
				case GameDailyMission.missionCondition.Success:
					gameDailyMission.sort_ = 10000;
					lastCondition_ = rootCondition.Success;
					break;
				case GameDailyMission.missionCondition.Finished:
					// The empty-list text joins each extra reward as item name, " x " and amount,
					// with nothing between rewards.
					if (sevenRewardHash != null)
					{
						HashAccessor tmpAccessor = new HashAccessor(sevenRewardHash);
						string emptyText = string.Empty;
						foreach (string key in tmpAccessor.Keys)
						{
							emptyText = emptyText + Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(Singleton<ItemTableAccessor>.Instance.getNameId(tmpAccessor[key].getString("itemId")), 1) + " x " + tmpAccessor[key].getInt("amount");
						}
						emptyText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DailyMissionEmptyText"), restClearCout_, emptyText);
					}
					gameDailyMission.sort_ = 10000;
					lastCondition_ = rootCondition.Finished;
					break;
				}
				string text = gameDailyMission.eventId_.ToString();
				// A mission with the same eventId_ and start_at_ as the first one kept is a repeat
				// and is skipped. The same eventId_ with a different start_at_ still joins the
				// list, though the dictionary keeps the first.
				if (dailyMissionDic_.ContainsKey(text) && gameDailyMission.start_at_ == dailyMissionDic_[text].start_at_)
				{
					repeatTime++;
					continue;
				}
				if (!dailyMissionDic_.ContainsKey(text))
				{
					dailyMissionDic_.Add(text, gameDailyMission);
				}
				dailyMissionList_.Add(gameDailyMission);
			}
			missionCnt -= repeatTime;
			// With a mission under way, succeeded or finished, every other mission becomes
			// NotOrdered. The list is still in reply order here, and its length equals missionCnt.
			if (lastCondition_ == rootCondition.Ordered || lastCondition_ == rootCondition.Success || lastCondition_ == rootCondition.Finished)
			{
				for (int i = 0; i < missionCnt; i++)
				{
					if (dailyMissionList_[i].sort_ != 10000)
					{
						dailyMissionList_[i].condition_ = GameDailyMission.missionCondition.NotOrdered;
					}
				}
			}
			// Higher sort_ comes first, with ties in ascending eventId_. For sort_ 10000 against
			// 50 the comparer returns 50 - 10000 < 0, so the 10000 mission leads.
			dailyMissionList_.Sort(delegate(GameDailyMission x, GameDailyMission y)
			{
				int sort_ = x.sort_;
				int sort_2 = y.sort_;
				if (sort_ == sort_2)
				{
					int eventId_ = x.eventId_;
					int eventId_2 = y.eventId_;
					return eventId_ - eventId_2;
				}
				return sort_2 - sort_;
			});
			setNowCondition();
			// id_ is reassigned after sorting so changeCondition can index dailyMissionList_ with
			// the value a row hands back.
			for (int i = 0; i < missionCnt; i++)
			{
				dailyMissionList_[i].id_ = i;
				GameObject go = UnityEngine.Object.Instantiate(dailyMissionItem_);
				dailyMissionUI_ = go.GetComponent<DailyMissionUI>();
				dailyMissionUI_.setup(dailyMissionList_[i], changeCondition);
				addItem_(go);
			}
			calSize_();
			yield return null;
		}
	}

	/// <summary>
	/// Tells the town's info window, which reads the service's instance (ServiceLocator), of the day's missions: one
	/// to take or a reward to take (NoticeHudInfoWindow, with its button to the missions), or the day's done
	/// (ClearHudInfoWindow); nothing while one is under way.
	/// </summary>
	private void setNowCondition()
	{
		nowCondition_ = -1;
		if (lastCondition_ == rootCondition.None || lastCondition_ == rootCondition.Success)
		{
			nowCondition_ = (int)Condition.NoticeHudInfoWindow;
		}
		else if (lastCondition_ == rootCondition.Finished)
		{
			nowCondition_ = (int)Condition.ClearHudInfoWindow;
		}
		ServiceLocator<DailyMissionRoot>.Instance.nowCondition_ = nowCondition_;
	}

	/// <summary>
	/// Rebuilds from the held list when it has missions; an empty or missing list always leads to a
	/// server request.
	/// </summary>
	public void builtScrollList()
	{
		if (dailyMissionList_ != null && dailyMissionList_.Count > 0)
		{
			rebuiltScrollList();
		}
		else
		{
			callApiAndBuiltScrollList();
		}
	}

	public void callApiAndBuiltScrollList()
	{
		StartCoroutine(startApi());
	}

	/// <summary>
	/// Creates one row per held mission with its stored condition, without calling the server or
	/// changing the order.
	/// </summary>
	public void rebuiltScrollList()
	{
		missionCnt = dailyMissionList_.Count;
		for (int i = 0; i < missionCnt; i++)
		{
			GameDailyMission dailyMission = dailyMissionList_[i];
			GameObject go = UnityEngine.Object.Instantiate(dailyMissionItem_);
			dailyMissionUI_ = go.GetComponent<DailyMissionUI>();
			dailyMissionUI_.setup(dailyMission, changeCondition);
			addItem_(go);
		}
		calSize_();
	}

	/// <summary>
	/// Row callback: Id is the row's id_, its index in dailyMissionList_, and condition is the
	/// action asked for. All rows are removed first, so every successful branch then adds rows back
	/// or reloads the list.
	/// </summary>
	private void changeCondition(int Id, rootCondition condition)
	{
		GameDailyMission tmpDailyMission = dailyMissionList_[Id];
		missionCnt = dailyMissionList_.Count;
		clearList_(true);
		ConnectingPanel instance = ServiceLocator<ConnectingPanel>.Instance;
		switch (condition)
		{
		// Cancels the active mission. On result 0, a newer last_create_at reloads the whole list.
		// Otherwise a mission started before that time is dropped, while a newer one gets its
		// original sort back and nowNum_ -1, and every remaining row is rebuilt as Normal.
		case rootCondition.Normal:
			instance.onEnable(ConnectingPanel.PanelType.Loading);
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient cancelClient = (WebApiClient)sender;
				UIManager.instance.LockInput();
				cancelClient.cancelDailyMission(delegate(object result)
				{
					UIManager.instance.UnlockInput();
					instance.onDisable();
					if (result != null)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
						int @int = hashAccessor.getInt("result");
						if (@int == 0)
						{
							long @long = hashAccessor.getLong("last_create_at");
							if (@long - lastCreatTime > 0)
							{
								StartCoroutine(startApi());
							}
							else
							{
								if (tmpDailyMission.start_at_ < @long)
								{
									dailyMissionList_.Remove(tmpDailyMission);
								}
								else
								{
									tmpDailyMission.nowNum_ = -1;
									tmpDailyMission.sort_ = tmpDailyMission.originalSort_;
									dailyMissionList_[tmpDailyMission.id_].sort_ = tmpDailyMission.sort_;
									dailyMissionList_.Sort(delegate(GameDailyMission x, GameDailyMission y)
									{
										int sort_2 = x.sort_;
										int sort_3 = y.sort_;
										if (sort_2 == sort_3)
										{
											int eventId_ = x.eventId_;
											int eventId_2 = y.eventId_;
											return eventId_ - eventId_2;
										}
										return sort_3 - sort_2;
									});
								}
								missionCnt = dailyMissionList_.Count;
								for (int i = 0; i < missionCnt; i++)
								{
									dailyMissionList_[i].id_ = i;
									GameDailyMission listedMission = dailyMissionList_[i];
									listedMission.condition_ = GameDailyMission.missionCondition.Normal;
									GameObject go = UnityEngine.Object.Instantiate(dailyMissionItem_);
									dailyMissionUI_ = go.GetComponent<DailyMissionUI>();
									dailyMissionUI_.setup(listedMission, changeCondition);
									addItem_(go);
								}
								calSize_();
							}
						}
						else
						{
							startErrorWindow(@int);
						}
					}
				});
			});
			break;
		// Orders this mission. On 0 it gets sort_ 10000, moves to the top and shows as Ordered,
		// while every other row shows NotOrdered. On -1 the list is fetched again, and on any
		// other code startErrorWindow runs.
		case rootCondition.Ordered:
			instance.onEnable(ConnectingPanel.PanelType.Loading);
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient orderClient = (WebApiClient)sender;
				UIManager.instance.LockInput();
				orderClient.orderDailyMission(tmpDailyMission.orderId_, delegate(object result)
				{
					UIManager.instance.UnlockInput();
					instance.onDisable();
					if (result != null)
					{
						HashAccessor orderReply = new HashAccessor((Hashtable)result);
						int orderResult = orderReply.getInt("result");
						if (orderResult == 0)
						{
							lastCondition_ = rootCondition.Ordered;
							setNowCondition();
							tmpDailyMission.sort_ = 10000;
							dailyMissionList_[tmpDailyMission.id_].sort_ = 10000;
							dailyMissionList_.Sort(delegate(GameDailyMission x, GameDailyMission y)
							{
								int sort_ = x.sort_;
								int sort_2 = y.sort_;
								if (sort_ == sort_2)
								{
									int eventId_ = x.eventId_;
									int eventId_2 = y.eventId_;
									return eventId_ - eventId_2;
								}
								return sort_2 - sort_;
							});
							missionCnt = dailyMissionList_.Count;
							for (int j = 0; j < missionCnt; j++)
							{
								dailyMissionList_[j].id_ = j;
								GameDailyMission reorderedMission = dailyMissionList_[j];
								if (reorderedMission.sort_ == 10000)
								{
									reorderedMission.condition_ = GameDailyMission.missionCondition.Ordered;
								}
								else
								{
									reorderedMission.condition_ = GameDailyMission.missionCondition.NotOrdered;
								}
								GameObject go2 = UnityEngine.Object.Instantiate(dailyMissionItem_);
								dailyMissionUI_ = go2.GetComponent<DailyMissionUI>();
								dailyMissionUI_.setup(reorderedMission, changeCondition);
								addItem_(go2);
							}
							calSize_();
						}
						else if (orderResult == -1)
						{
							StartCoroutine(startApi());
						}
						else
						{
							startErrorWindow(orderResult);
						}
					}
				});
			});
			break;
		case rootCondition.Success:
			// Success sends no request, so the rows cleared above are rebuilt from the held list,
			// with the mission shown as succeeded (an Ordered row would fire its full gauge again).
			tmpDailyMission.condition_ = GameDailyMission.missionCondition.Success;
			rebuiltScrollList();
			break;
		// Claims the reward and shows it through getRewards before the list is redrawn. The
		// reply's reward_list replaces the extra table (null when it has no extra) and, when it
		// has normal, this mission's reward table.
		case rootCondition.Finished:
			instance.onEnable(ConnectingPanel.PanelType.Loading);
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient rewardClient = (WebApiClient)sender;
				UIManager.instance.LockInput();
				rewardClient.getDailyMissionReward(delegate(object result)
				{
					UIManager.instance.UnlockInput();
					instance.onDisable();
					if (result != null)
					{
						HashAccessor rewardReply = new HashAccessor((Hashtable)result);
						int rewardResult = rewardReply.getInt("result");
						if (rewardResult == 0)
						{
							lastCondition_ = rootCondition.Finished;
							setNowCondition();
							long lastCreateAt = rewardReply.getLong("last_create_at");
							if (rewardReply.hasKey("rest_clear_count"))
							{
								restClearCout_ = rewardReply.getInt("rest_clear_count");
							}
							string emptyText = string.Empty;
							if (rewardReply.hasKey("extra_reward"))
							{
								HashAccessor tmpAccessor = rewardReply.getHashAccessor("extra_reward");
								foreach (string key in tmpAccessor.Keys)
								{
									emptyText = emptyText + Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(Singleton<ItemTableAccessor>.Instance.getNameId(tmpAccessor[key].getString("itemId")), 1) + " x " + tmpAccessor[key].getInt("amount");
								}
							}
							if (rewardReply.hasKey("reward_list"))
							{
								if (rewardReply.getHashAccessor("reward_list").hasKey("extra"))
								{
									sevenRewardHash = rewardReply.getHashAccessor("reward_list").getHashAccessor("extra").Hashtable;
								}
								else
								{
									sevenRewardHash = null;
								}
								if (rewardReply.getHashAccessor("reward_list").hasKey("normal"))
								{
									dailyMissionList_[Id].rewardHash = rewardReply.getHashAccessor("reward_list").getHashAccessor("normal").Hashtable;
								}
							}
							getRewards(dailyMissionList_[Id].rewardHash, sevenRewardHash);
							// A newer last_create_at reloads the list. Otherwise a mission started
							// before it is dropped and the rest are shown as Normal. A current one
							// stays as the only row, as Finished, with the empty-list text naming
							// the extra rewards.
							if (lastCreateAt - lastCreatTime > 0)
							{
								StartCoroutine(startApi());
							}
							else
							{
								if (tmpDailyMission.start_at_ < lastCreateAt)
								{
									dailyMissionList_.Remove(tmpDailyMission);
									missionCnt = dailyMissionList_.Count;
									for (int i = 0; i < missionCnt; i++)
									{
										dailyMissionList_[i].id_ = i;
										GameDailyMission gameDailyMission = dailyMissionList_[i];
										gameDailyMission.condition_ = GameDailyMission.missionCondition.Normal;
										GameObject go = UnityEngine.Object.Instantiate(dailyMissionItem_);
										dailyMissionUI_ = go.GetComponent<DailyMissionUI>();
										dailyMissionUI_.setup(gameDailyMission, changeCondition);
										addItem_(go);
									}
								}
								else
								{
									emptyText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DailyMissionEmptyText"), restClearCout_, emptyText);
									dailyMissionList_[Id].condition_ = GameDailyMission.missionCondition.Finished;
									GameObject go2 = UnityEngine.Object.Instantiate(dailyMissionItem_);
									dailyMissionUI_ = go2.GetComponent<DailyMissionUI>();
									dailyMissionUI_.setup(dailyMissionList_[Id], changeCondition);
									addItem_(go2);
									// From here the held list contains only the finished mission,
									// so a later builtScrollList rebuilds just that row.
									dailyMissionList_ = new List<GameDailyMission>
									{
										dailyMissionList_[Id]
									};
								}
								calSize_();
							}
						}
						else
						{
							startErrorWindow(rewardResult);
						}
					}
				});
			});
			break;
		}
	}

	/// <summary>
	/// Shows the normal reward window. The seven-day window opens only from the delegate passed to
	/// that window, so with a null or empty normal table neither window is shown.
	/// </summary>
	private void getRewards(Hashtable table, Hashtable sevenDayTable = null)
	{
		if (table != null && table.Count > 0)
		{
			commonWindow.pushEventClearWindow(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DailyMissionReward"), Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_225_Body"), table, null, delegate
			{
				if (sevenDayTable != null && sevenDayTable.Count > 0)
				{
					commonWindow.pushEventClearWindow(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_SevenDailyMissionReward"), Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_225_Body"), sevenDayTable, null, delegate
					{
					}, commonWindow_ContentEventClear.eventType.dailyMissionReward);
				}
			}, commonWindow_ContentEventClear.eventType.dailyMissionReward);
		}
	}

	/// <summary>
	/// Drops the held missions, so the next builtScrollList fetches again, and sends the player
	/// home.
	/// </summary>
	private void startErrorWindow(int errorCode)
	{
		dailyMissionList_.Clear();
		HudMain.Instance.Generic.goHome();
	}

	/// <summary>
	/// The collections stay null if init never ran, hence the checks.
	/// </summary>
	private void OnDestroy()
	{
		if (dailyMissionDic_ != null)
		{
			dailyMissionDic_.Clear();
		}
		if (dailyMissionList_ != null)
		{
			dailyMissionList_.Clear();
		}
	}

	/// <summary>
	/// Forwards to the host's clear callback with true; does nothing before init has stored it.
	/// </summary>
	public override void clearList()
	{
		if (clearList_ != null)
		{
			clearList_(true);
		}
	}
}
