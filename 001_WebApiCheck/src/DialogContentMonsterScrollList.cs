/*
 * Row of monster icons drawn from the shared monster icon pool. setup allocates one icon per id,
 * and calcLayout reports zero size so the row never widens the dialog. afterCalcLayout, given the
 * dialog's final content width, either centres the icons or hands them to the scroll list when
 * they don't fit. free detaches the icons and returns them to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogContentMonsterScrollList : DialogContentBase
{
	[SerializeField] private UIScrollList scrollList_ = null;

	private List<monsterIcon> monsIcons_ = null;
	private int iconSize_ = 0;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.MonsterScrollList;
	}

	public override void calcLayout()
	{
		setSize(0.0f, 0.0f);
	}

	public override void afterCalcLayout(Vector2 totalContentSize)
	{
		float iconSpace = scrollList_.itemSpacing;
		float totalIconWidth = iconSize_ * monsIcons_.Count + iconSpace * (monsIcons_.Count - 1);
		// Example: at width 500 with 64-unit icons and spacing 4, seven icons need 472 and are
		// centred, while eight need 540 and scroll.
		if (totalIconWidth > totalContentSize.x)
		{
			arrangeIconForScrollList(totalContentSize.x);
		}
		else
		{
			arrangeIconForPosition();
		}
	}

	public override void free()
	{
		scrollList_.ClearList(false);
		GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		foreach(monsterIcon icon in monsIcons_)
		{
			// Each icon is detached from this content before it is freed and returned, so the pool
			// gets back objects outside this hierarchy.
			icon.transform.parent = null;
			icon.free();
			pool.free(icon);
		}
		monsIcons_.Clear();
	}

	/// <summary>
	/// セットアップ
	/// </summary>
	/// <param name="monsterIdList"></param>
	public void setup(List<string> monsterIdList, int iconSize)
	{
		if (monsIcons_ == null)
		{
			// The list is created once and only cleared by free, so each setup appends to the same
			// list.
			monsIcons_ = new List<monsterIcon>();
		}
		iconSize_ = iconSize;
		int loopCnt = monsterIdList.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			monsterIcon icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			icon.gameObject.SetActive(true);
			icon.setup(monsterIdList[i]);
			icon.SetSize(iconSize_, iconSize_);
			monsIcons_.Add(icon);
		}
	}

	/// <summary>
	/// モンスターアイコンを表示領域におさめるようスクロールリストに登録する形で配置する
	/// </summary>
	/// <param name="totalContentWidth"></param>
	private void arrangeIconForScrollList(float totalContentWidth)
	{
		scrollList_.viewableArea = new Vector2(totalContentWidth, iconSize_);
		int loopCnt = monsIcons_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			scrollList_.AddItem(monsIcons_[i].gameObject);
		}
	}

	/// <summary>
	/// モンスターアイコンをstaticにて配置する
	/// </summary>
	private void arrangeIconForPosition()
	{
		float iconSpace = scrollList_.itemSpacing;
		int loopCnt = monsIcons_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			float posX = (iconSize_ + iconSpace) * (i - ((float)(monsIcons_.Count-1) / 2.0f));
			Transform tra = monsIcons_[i].transform;
			tra.parent = scrollList_.transform;
			tra.localPosition = new Vector3(posX, 0.0f, -1.0f);
		}
	}
}
