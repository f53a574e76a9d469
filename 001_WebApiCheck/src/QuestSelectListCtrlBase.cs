// Base of the controllers of the quest select lists: the list panel, the items shown and the choice callback.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuestSelectListCtrlBase
{
	protected QuestSelectObjectHolder objectHolder_;
	protected QuestSelectObjectHolder.ScrollListPanel scrollListPanel_;
	protected List<QuestSelectListItemBase> activeItemList_ = new List<QuestSelectListItemBase>();

	/// <summary>Called with the id of the item the player chose.</summary>
	public Action<string> ItemChoiceCallback { get; set; }

	public virtual void init(QuestSelectObjectHolder objectHolder)
	{
		objectHolder_ = objectHolder;
		activeItemList_.Clear();
	}

	public virtual void setup()
	{
	}

	/// <summary>Fills the list from the data, a frame per item.</summary>
	public virtual IEnumerator createList(List<QuestSelectDataHolder.ListItemData> dataList)
	{
		yield break;
	}

	public virtual void update(float dt)
	{
	}

	public virtual void free()
	{
	}

	protected void allActiveItemUpdate(float dt)
	{
		for (int i = 0; i < activeItemList_.Count; ++i)
		{
			activeItemList_[i].update(dt);
		}
	}

	/// <summary>The shown item with this id, or null.</summary>
	protected QuestSelectListItemBase getItem(string id)
	{
		for (int i = 0; i < activeItemList_.Count; ++i)
		{
			var data = activeItemList_[i].ListItemData;
			if (null != data && data.Id == id)
			{
				return activeItemList_[i];
			}
		}
		return null;
	}

	/// <summary>Visible area of the list, centred on the list.</summary>
	protected Rect getClipingRect()
	{
		Vector2 area = scrollListPanel_.ScrollList.viewableArea;
		return new Rect(-area.x * 0.5f, -area.y * 0.5f, area.x, area.y);
	}
}
