/*
 * Builds and tears down the left scroll list of raid search rows and tracks which row is selected.
 * init must run first, because it binds scrollListPanel_, which setup, createList and free all
 * use. createList is a coroutine that takes rows from the pool and adds one per frame. free
 * returns every row to the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuestSelectRaidSearchListCtrl : QuestSelectListCtrlBase
{
	private QuestSelectListItemBase currentChoiceItem_;

	/// <summary>
	/// Receives the Id of a chosen shared raid; other rows report through the base's
	/// ItemChoiceCallback instead.
	/// </summary>
	public Action<string> GlobalItemChoiceCallback
	{
		get;
		set;
	}

	public override void init(QuestSelectObjectHolder objectHolder)
	{
		base.init(objectHolder);
		currentChoiceItem_ = null;
		scrollListPanel_ = objectHolder_.LeftScrollListPanel;
	}

	public override void setup()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		scrollListPanel_.TopText.Text = instance.getMessage("SystemMsg_gRaid_Top_text3");
		scrollListPanel_.MiddleText.Text = string.Empty;
		scrollListPanel_.Slider.calcSize();
		activeItemList_.Clear();
	}

	public override IEnumerator createList(List<QuestSelectDataHolder.ListItemData> dataList)
	{
		for (int i = 0; i < dataList.Count; i++)
		{
			QuestSelectRaidSearchItem item = objectHolder_.RaidSearchItemPool.alloc();
			QuestSelectDataHolder.ListItemData data = dataList[i];
			// Shared raids go through setupGlobal, which fixes their colour and description and
			// marks them as not time-limited.
			if (data.IsGlobal)
			{
				item.setupGlobal(data, choiceCallback);
			}
			else
			{
				item.setup(data, choiceCallback);
			}
			activeItemList_.Add(item);
			scrollListPanel_.ScrollList.AddItem(item.gameObject);
			// Yielding after each row spreads the work over frames; the slider size is
			// recalculated once, after the last row.
			yield return null;
		}
		scrollListPanel_.Slider.calcSize();
	}

	private void choiceCallback(QuestSelectListItemBase choiceItem)
	{
		// The previous selection is deactivated first, so at most one row's panel is active at a
		// time.
		releaseChoiceItem();
		choiceItem.setPanelActive(isActive: true);
		currentChoiceItem_ = choiceItem;
		if (choiceItem.ListItemData.IsGlobal)
		{
			if (GlobalItemChoiceCallback != null)
			{
				GlobalItemChoiceCallback(choiceItem.ListItemData.Id);
			}
		}
		else if (ItemChoiceCallback != null)
		{
			ItemChoiceCallback(choiceItem.ListItemData.Id);
		}
	}

	public void releaseChoiceItem()
	{
		if (null != currentChoiceItem_)
		{
			currentChoiceItem_.setPanelActive(isActive: false);
		}
		currentChoiceItem_ = null;
	}

	public override void free()
	{
		for (int i = 0; i < activeItemList_.Count; i++)
		{
			// The as cast yields null for rows of any other type, and those are skipped instead of
			// being returned to this pool.
			QuestSelectRaidSearchItem questSelectRaidSearchItem = activeItemList_[i] as QuestSelectRaidSearchItem;
			if (!(questSelectRaidSearchItem == null))
			{
				// Each row is removed from the scroll list before its own free and before it goes
				// back to the pool.
				scrollListPanel_.ScrollList.RemoveItem(questSelectRaidSearchItem.ItemContainer, false);
				questSelectRaidSearchItem.free();
				objectHolder_.RaidSearchItemPool.free(questSelectRaidSearchItem);
			}
		}
		activeItemList_.Clear();
		scrollListPanel_.Slider.calcSize();
	}
}
