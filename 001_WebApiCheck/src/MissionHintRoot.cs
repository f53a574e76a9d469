/*
 * Drives the hint tab. setup fetches the hint list on first use or after a hint-unlock event;
 * otherwise it rebuilds rows from the cached MissionHintData list. Rows come from a pool, are
 * handed to the host list through addItem_ and are returned by freeAll. Opening a hint marks it
 * read, opens its web page, repaints the row and updates the unread badge. initRoutine runs the
 * same fetch without building rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MissionHintRoot : MissionRootBase
{
	private const int itemPoolMaxCapacity_g = 1024;
	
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
	bool isCallApi_;
	
	LeadMissionManager leadMissionMng_;
	
	FlexibleGameObjectPool<MissionHintItem> itemPool_;
	List<MissionHintItem> activeItemList_;


	public void init(Action<GameObject> addItem, Action calcSize, Action<bool> clearList)
	{
		addItem_ = addItem;
		calcSize_ = calcSize;
		clearList_ = clearList;
		isCallApi_ = true;
		
		leadMissionMng_ = Singleton<LeadMissionManager>.Instance;
		
		GameObject targetPrefab = null;
		targetPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "missionHintItem");
		itemPool_ = new FlexibleGameObjectPool<MissionHintItem>();
		itemPool_.setup(1, itemPoolMaxCapacity_g, targetPrefab, poolRoot_);

		activeItemList_ = new List<MissionHintItem>();

		// Clears hints counted by earlier unlock events before this tab starts counting.
		leadMissionMng_.HintDataHolder.resetAddedHintCount();

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		emptyText_.Text = msgTa.getMessage("MissionMsg_EmptyHint");

		setEmptyTextActive(false);
		newsIconObj_.SetActive(false);
	}

	public void setup()
	{
		if (isCallApi_) {
			callApi();
		} else {
			createList();
		}
	}

	private void freeAll()
	{
		// 空のリストにすぐする（リストボタンを押せなくする）
		if (clearList_ != null) {
			clearList_(false);
		}
		
		for(int i = 0; i < activeItemList_.Count; i++)
		{
			MissionHintItem item = activeItemList_[i];
			itemPool_.free(item);
		}
		activeItemList_.Clear();
	}

	private void createList()
	{
		freeAll();
	
		List<MissionHintData> dataList = leadMissionMng_.HintDataHolder.HintDataList;
		
		if (dataList != null && 0 < dataList.Count) {

			setEmptyTextActive(false);

			for(int i = 0; i < dataList.Count; i++)
			{
				MissionHintData data = dataList[i];

				MissionHintItem item = itemPool_.alloc();
				item.setButtonCallback(choiceItem);
				item.setup(data);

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

	/// <summary>
	/// The read flag is set before the page opens and the badge is recounted afterward, so the
	/// opened hint no longer counts as new.
	/// </summary>
	private void choiceItem(MissionHintItem item)
	{
		MissionHintData data = item.Data;
		data.onReadFlg();
		openHintWindow(data);

		item.setBgPanelColor(true);

		setNewMark();
	}

	private void openHintWindow(MissionHintData data)
	{
		commonWindow.pushWebviewContents(data.HtmlPlace, data.TitleMsg, false);
	}
	


	private void callApi()
	{
		StartCoroutine(setupRoutine());
	}
	
	private IEnumerator callApiRoutine()
	{
		bool isWait = true;
		System.Action finishApiCallback = () => {
			isWait = false;
		};
		
		leadMissionMng_.callHintListApi(finishApiCallback);
		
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
	}

	/// <summary>
	/// Steps callApiRoutine by hand, one frame per step, so the list is built only after the hint
	/// data has loaded. The added count is then cleared, so getNewCount relies on the loaded list.
	/// </summary>
	private IEnumerator setupRoutine()
	{
		IEnumerator e = callApiRoutine();
		while (e.MoveNext()) {
			yield return null;
		}

		leadMissionMng_.HintDataHolder.resetAddedHintCount();
		setNewMark();
		createList();
	}

	/// <summary>
	/// Refreshes only the badge and leaves the rows unbuilt.
	/// </summary>
	public IEnumerator initRoutine()
	{
		IEnumerator e = callApiRoutine();
		while (e.MoveNext()) {
			yield return null;
		}
		
		leadMissionMng_.HintDataHolder.resetAddedHintCount();
		setNewMark();
	}

	private void setNewMark()
	{
		int newCount = Singleton<LeadMissionManager>.Instance.HintDataHolder.getNewCount();

		if(0 < newCount) {
			newsIconObj_.SetActive(true);
			newsNumText_.Text = newCount.ToString();
		} else {
			newsIconObj_.SetActive(false);
		}
	}

	/// <summary>
	/// Raises the badge at once from the unlock count; the next setup then refetches the list.
	/// </summary>
	public void addedHintEvent(int count)
	{
		leadMissionMng_.HintDataHolder.addHintCount(count);
		setNewMark();

		// リワード獲得→ヒント獲得イベント発生でAPI呼ぶ
		isCallApi_ = true;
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
