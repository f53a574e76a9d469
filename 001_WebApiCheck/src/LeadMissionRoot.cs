/*
 * Drives the lead mission tab. The first setup asks the server for mission status; later setups
 * rebuild the list from the cached data in LeadMissionManager. Rows and their reward objects come
 * from two pools and are tracked in active lists, so freeAll can return them all before each
 * rebuild. Pressing a row's report button records it as the chosen item and starts a coroutine
 * that requests the reward, shows the reward dialog and any hint notice in order, reloads mission
 * data from the response and rebuilds the list. The init callbacks let the host scroll list add
 * rows, resize and clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LeadMissionRoot : MissionRootBase
{
	private const int itemPoolMaxCapacity_g = 1024;
	private const int rewardAmountObjPoolMaxCapacity_g = 1024;

	[SerializeField]
	SpriteText descText_;
	[SerializeField]
	Transform poolRoot_;
	[SerializeField]
	SpriteText newsNumText_;
	[SerializeField]
	GameObject newsIconObj_;
	[SerializeField]
	SpriteText emptyText_;

	Action<GameObject> addItem_;
	Action calcSize_;
	Action<bool> clearList_;
	Action<int> addedHintEvent_;
	/// <summary>
	/// True until the first mission check completes; setup uses it to choose between calling the
	/// API and rebuilding from cache.
	/// </summary>
	bool isCallApi_;
	
	LeadMissionManager leadMissionMng_;
	
	FlexibleGameObjectPool<LeadMissionItem> itemPool_;
	FlexibleGameObjectPool<RewardItemAmountObj> rewardObjPool_;
	List<LeadMissionItem> activeItemList_;
	/// <summary>
	/// Reward objects handed out through allocRewardItemAmountObj while rows are set up; they are
	/// kept apart from the rows so each can go back to its own pool.
	/// </summary>
	List<RewardItemAmountObj> activeRewardAmountObjList_;

	LeadMissionItem choiceItem_ = null;

	GameObject resourceIconPrefabCache_ = null;
	GameObject dropIconPrefabCache_ = null;
	

	/// <summary>
	/// Must run before setup. It stores the host list callbacks, builds both pools under poolRoot_
	/// with 1 and the capacity constants, and caches the icon prefabs passed to every row.
	/// </summary>
	public void init(Action<GameObject> addItem, Action calcSize, Action<bool> clearList, Action<int> addedHintEvent)
	{
		addItem_ = addItem;
		calcSize_ = calcSize;
		clearList_ = clearList;
		addedHintEvent_ = addedHintEvent;
		isCallApi_ = true;
		
		leadMissionMng_ = Singleton<LeadMissionManager>.Instance;
		
		GameObject targetPrefab = null;
		targetPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "leadMissionItem");
		itemPool_ = new FlexibleGameObjectPool<LeadMissionItem>();
		itemPool_.setup(1, itemPoolMaxCapacity_g, targetPrefab, poolRoot_);
		
		targetPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "rewardItemAmountObj");
		rewardObjPool_ = new FlexibleGameObjectPool<RewardItemAmountObj>();
		rewardObjPool_.setup(1, rewardAmountObjPoolMaxCapacity_g, targetPrefab, poolRoot_);

		activeItemList_ = new List<LeadMissionItem>();
		activeRewardAmountObjList_ = new List<RewardItemAmountObj>();

		resourceIconPrefabCache_ = SceneResources.load<GameObject>("globalAssets.unity3d", "utilitySprite");
		dropIconPrefabCache_ = SceneResources.load<GameObject>("globalAssets.unity3d", "dropIcon");

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		descText_.Text = msgTa.getMessage("MissionMsg_Footer");
		emptyText_.Text = msgTa.getMessage("MissionMsg_EmptyMission");

		setEmptyTextActive(false);
		setNewMark();
	}

	public void setup()
	{
		if (isCallApi_) {
			callApi();
		} else {
			createList();
		}
	}



	/// <summary>
	/// Rows go back to itemPool_ and reward objects to rewardObjPool_; choiceItem_ is dropped
	/// because its row is no longer shown.
	/// </summary>
	private void freeAll()
	{
		// 空のリストにすぐする（リストボタンを押せなくする）
		if (clearList_ != null) {
			clearList_(false);
		}

		for(int i = 0; i < activeItemList_.Count; i++)
		{
			LeadMissionItem item = activeItemList_[i];
			itemPool_.free(item);
		}
		activeItemList_.Clear();

		for(int i = 0; i < activeRewardAmountObjList_.Count; i++)
		{
			RewardItemAmountObj item = activeRewardAmountObjList_[i];
			rewardObjPool_.free(item);
		}
		activeRewardAmountObjList_.Clear();

		choiceItem_ = null;
	}

	/// <summary>
	/// A null or empty data list shows the empty text instead of rows, and calcSize_ runs in both
	/// cases. Each row gets its reward factory before setup, because setup allocates the reward
	/// objects.
	/// </summary>
	private void createList()
	{
		freeAll();
	
		List<LeadMissionData> dataList = leadMissionMng_.DataHolder.DataList;
		
		if (dataList != null && 0 < dataList.Count) {

			setEmptyTextActive(false);

			for(int i = 0; i < dataList.Count; i++)
			{
				LeadMissionData data = dataList[i];

				LeadMissionItem item = itemPool_.alloc();
				item.setallocRewardAmountObjFunc(allocRewardItemAmountObj);
				item.setButtonCallback(setChoiceItem);
				item.setup(data, resourceIconPrefabCache_, dropIconPrefabCache_);

				addItem_(item.gameObject);

				activeItemList_.Add(item);
			}

		} else {
			setEmptyTextActive(true);
		}

		if (calcSize_ != null) {
			calcSize_();
		}

	}

	private RewardItemAmountObj allocRewardItemAmountObj()
	{
		RewardItemAmountObj item = rewardObjPool_.alloc();
		activeRewardAmountObjList_.Add(item);

		return item;
	}

	private void setChoiceItem(LeadMissionItem item)
	{
		choiceItem_ = item;

		callGetRewardApi();
	}
	
	private void callGetRewardApi()
	{
		StartCoroutine(callGetRewardRoutine());
	}
	
	/// <summary>
	/// choiceItem_ is read when the queued request runs and again after the dialogs, so it must
	/// still be the pressed row. Input stays locked behind the loading panel until the response
	/// arrives. A null result or a negative "result" ends the routine without touching the list.
	/// isWait is reused for each dialog: it is set again before the dialog shows, and
	/// dialogCloseCallback clears it.
	/// </summary>
	private IEnumerator callGetRewardRoutine()
	{
		bool isWait = true;
		HashAccessor resultHa = null;
		ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			
			api.missionCollectReward(choiceItem_.Data.Id, (result) => {
				if (result != null) {
					resultHa = new HashAccessor((Hashtable)result);
				}
				isWait = false;
			});
		});
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		while (isWait)
		{
			yield return null;
		}
		
		UIManager.instance.UnlockInput();
		connectingPanel.onDisable();

		if( resultHa == null || resultHa.getInt("result") < 0 )
		{
			yield break;
		}
		
		// リワード
		Action<Hashtable> dialogCloseCallback = (Hashtable hash) => {
			isWait = false;
		};
		
		List<RewardItem> rewardList = resultHashToRewardList(resultHa);
		if (0 < rewardList.Count) {
			isWait = true;
			
			LeadMissionRewardDialog dialog = new LeadMissionRewardDialog();
			dialog.setParam(rewardList, dialogCloseCallback);
			
			while (isWait)
			{
				yield return null;
			}
		}

		// 開放ヒント
		if(0 < choiceItem_.Data.OpenHintIdList.Count) {
			// Reports how many hints were unlocked, so the hint tab can raise its badge and
			// refetch.
			addedHintEvent_(choiceItem_.Data.OpenHintIdList.Count);
			isWait = true;

			MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
			string title = msgTa.getMessage("MissionMsg_OpenTips_Title");
			string body = msgTa.getMessage("MissionMsg_OpenTips_Body");
			string btnText = msgTa.getMessage("WindowMsg_OK");
		
			commonWindow.pushOneButtonWindow(
				title, body, btnText, null,
				(hash) => dialogCloseCallback(hash));

			while (isWait)
			{
				yield return null;
			}
		}
		
		// ミッションを取得状態にしておく
		// clearを取りのぞく
		leadMissionMng_.loadDataAndNewCheck(resultHa.Hashtable);
		setNewMark();
		createList();
	}

	private void callApi()
	{
		StartCoroutine(callApiRoutine());
	}
	
	private IEnumerator callApiRoutine()
	{
		bool isWait = true;
		System.Action finishApiCallback = () => {
			isWait = false;
		};
		
		leadMissionMng_.callCheckApi(finishApiCallback);
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		while (isWait)
		{
			yield return null;
		}
		
		UIManager.instance.UnlockInput();
		connectingPanel.onDisable();
		
		isCallApi_ = false;
		setNewMark();
		createList();
	}

	/// <summary>
	/// reward_list is a table keyed by the index strings "0", "1", and so on; each entry gives an
	/// item_id and an amount. A missing reward_list yields an empty list, and then no dialog is
	/// shown.
	/// </summary>
	private List<RewardItem> resultHashToRewardList(HashAccessor resultHa)
	{
		List<RewardItem> rewardList = new List<RewardItem>();
		
		HashAccessor rewardListHa = resultHa.getHashAccessor("reward_list");
		if (rewardListHa == null) {
			return rewardList;
		}
		
		for (int i = 0; i < rewardListHa.Count; i++) {
			string key = i.ToString();
			HashAccessor rewardHa = rewardListHa.getHashAccessor(key);
			
			RewardItem rewardItem = new RewardItem(rewardHa.getString("item_id"), rewardHa.getInt("amount"));
			rewardList.Add(rewardItem);
		}
		
		return rewardList;
	}

	/// <summary>
	/// The badge shows the holder's cleared count and is hidden when that count is zero.
	/// </summary>
	private void setNewMark()
	{
		int count = Singleton<LeadMissionManager>.Instance.DataHolder.getClearedCount();
		if(0 < count) {
			newsIconObj_.SetActive(true);
			newsNumText_.Text = count.ToString();
		} else {
			newsIconObj_.SetActive(false);
		}
	}

	private void setEmptyTextActive(bool active)
	{
		emptyText_.gameObject.SetActive(active);
	}
	

	public override void clearList()
	{
		freeAll();
	}

}
