/*
 * Drives the right-hand scroll list of story areas. init binds the panel, and setup clears its
 * texts and the tracked items. createList takes one item from AreaItemPool per enumerator step and
 * adds it to the scroll list, and free removes the items and returns them to the pool. Selecting
 * an item highlights it and un-highlights the previous one, then forwards the item's id through
 * ItemChoiceCallback; choiceItem does the same starting from an id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/** <summary>
  * 地域選択ページのリストコントローラー
  * </summary>
  */
public class QuestSelectStoryAreaListCtrl : QuestSelectListCtrlBase
{
	/// <summary>
	/// The only item whose panel is currently active. choiceCallback switches it off before
	/// activating a new one.
	/// </summary>
	private QuestSelectListItemBase currentChoiceItem_ = null;



	public QuestSelectStoryAreaListCtrl()
	{
	}


	public override void init(QuestSelectObjectHolder objectHolder)
	{
		base.init(objectHolder);

		currentChoiceItem_ = null;

		scrollListPanel_ = objectHolder_.RightScrollListPanel;
	}


	public override void setup()
	{
		scrollListPanel_.TopText.Text		= string.Empty;
		scrollListPanel_.MiddleText.Text	= string.Empty;
		scrollListPanel_.Slider.calcSize();
		scrollListPanel_.ScrollList.isAutoUpdate = true;

		// Items still tracked are only dropped from the list here, not returned to the pool, which
		// is why exit calls free before the next enter calls this.
		activeItemList_.Clear();
	}


	public override IEnumerator createList(List<QuestSelectDataHolder.ListItemData> dataList)
	{
		for (var i = 0; i < dataList.Count; ++i)
		{
			var item = objectHolder_.AreaItemPool.alloc();

			var data = dataList[i];
			item.setup(data, choiceCallback);

			activeItemList_.Add(item);

			scrollListPanel_.ScrollList.AddItem(item.gameObject);

			// Yielding after each item lets a coroutine spread creation over frames. A caller that
			// drains the enumerator builds the whole list at once.
			yield return null;
		}

		scrollListPanel_.Slider.calcSize();
		scrollListPanel_.MiddleText.Text = string.Empty;
	}


	public override void update(float dt)
	{
		allActiveItemUpdate(dt);
	}


	/** <summary>
	  * 選択時のコールバック
	  * </summary>
	  */
	private void choiceCallback(QuestSelectListItemBase choiceItem)
	{
		// The previous highlight is switched off first, so at most one item shows as chosen.
		// Choosing the same item again leaves it active and fires the callback again.
		if (null != currentChoiceItem_)
		{
			currentChoiceItem_.setPanelActive(false);
		}

		choiceItem.setPanelActive(true);

		currentChoiceItem_ = choiceItem;

		// 次ページへ飛ばす処理を呼ぶ
		if (ItemChoiceCallback != null)
		{
			ItemChoiceCallback(choiceItem.ListItemData.Id);
		}
	}

	/** <summary>
	  * 選択状態にする（セーブ情報から辿る場合に使用）
	  * </summary>
	  */
	public void choiceItem(string id)
	{
		var item = getItem(id);
		if (item != null)
		{
			// If getItem gives null, the id has no item, and neither the selection nor the
			// callback runs.
			choiceCallback(item);
		}
	}

	public override void free()
	{
		for (var i = 0; i < activeItemList_.Count; ++i)
		{
			var item = activeItemList_[i] as QuestSelectAreaItem;

			// Entries that are not QuestSelectAreaItem are neither removed from the scroll list
			// nor returned to the pool, though the Clear below still drops them.
			if (item == null)
			{
				continue;
			}

			scrollListPanel_.ScrollList.RemoveItem(item.ItemContainer, false);
			item.free();
			objectHolder_.AreaItemPool.free(item);
		}

		activeItemList_.Clear();
		scrollListPanel_.Slider.calcSize();
	}

	public void activate()
	{
		scrollListPanel_.ScrollList.isAutoUpdate = true;
	}
}
