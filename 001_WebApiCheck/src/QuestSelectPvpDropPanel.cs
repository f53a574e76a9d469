/*
 * Builds the PvP drop preview: a centered row of highlighted rewards and a two-row scroll list of
 * the remaining drops. The reward lists are static and shared by every instance; they are filled
 * from the battle reward table whenever setup finds the drop list empty, while each setup call
 * creates fresh icons. Monster rewards use pooled monsterIcon objects, which free returns to the
 * summonMonsterCache pool; rewards whose parameter id is "none" get instantiated item icons
 * instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class QuestSelectPvpDropPanel : QuestSelectPanelBase
{
	[SerializeField]
	private UIScrollList list_;

	[SerializeField]
	private Transform highlightRoot_;

	[SerializeField]
	private ScrollListSlider slider_;

	[SerializeField]
	private SpriteText body_;

	private UIButton mask_;

	/// <summary>
	/// Only pooled monster icons are recorded here; item icons are not, so free does not touch
	/// them.
	/// </summary>
	private List<monsterIcon> monsterIcons_;

	/// <summary>
	/// Horizontal spacing between highlighted icons, wider than their 80-unit size.
	/// </summary>
	private static readonly float itemSizeBig_g;

	private static readonly List<string> highlightList_;

	private static readonly List<string> dropList_;

	static QuestSelectPvpDropPanel()
	{
		itemSizeBig_g = 82f;
		highlightList_ = new List<string>();
		dropList_ = new List<string>();
	}

	public void setup()
	{
		// If every drop ends up highlighted, the list stays empty and the table is scanned again
		// next time; the Contains checks keep both static lists free of duplicates.
		if (dropList_.Count == 0)
		{
			getDropRewardList();
		}
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		body_.Text = instance.getMessage("SystemMsg_PvpDropViewDesc");
		monsterIcons_ = new List<monsterIcon>();
		createList();
	}

	private void getDropRewardList()
	{
		Reward01_battleTableAccessor instance = Singleton<Reward01_battleTableAccessor>.Instance;
		List<string> list = new List<string>(instance.Keys);
		// Only reward ids containing "pv" are read.
		list = list.FindAll((string id) => id.Contains("pv"));
		string text = "itemId";
		foreach (string item in list)
		{
			int pickupCount = (int)instance.getPickupReward(item);
			// Reads itemId1 through itemId10 and stops at the first null or empty slot, so slots
			// after a gap are ignored.
			for (int i = 1; i <= 10; i++)
			{
				string key = text + i;
				string value = (string)instance.get(item)[key];
				if ((value == null || value.Length == 0) ? true : false)
				{
					break;
				}
				if (!dropList_.Contains(value))
				{
					dropList_.Add(value);
				}
				// The first pickupCount slots of an entry are highlighted: with a pickup count of
				// 2, itemId1 and itemId2 go to the highlight list.
				if (i <= pickupCount && !highlightList_.Contains(value))
				{
					highlightList_.Add(value);
				}
			}
		}
		// Highlighted ids are removed from the drop list so no reward appears in both places.
		foreach (string highlight in highlightList_)
		{
			if (dropList_.Contains(highlight))
			{
				dropList_.Remove(highlight);
			}
		}
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		MonsterTableAccessor monsTable = Singleton<MonsterTableAccessor>.Instance;
		string none = "none";
		// Order: entries with equal parameter ids by sort id; item rewards ("none") before
		// monsters; monsters by ascending rarity, with ties again broken by sort id.
		dropList_.Sort(delegate(string x, string y)
		{
			string xParameterId = itemTable.getParameterId(x);
			string yParameterId = itemTable.getParameterId(y);
			if (xParameterId == yParameterId)
			{
				return (int)itemTable.getSortId(x) - (int)itemTable.getSortId(y);
			}
			if (xParameterId == none)
			{
				return -1;
			}
			if (yParameterId == none)
			{
				return 1;
			}
			int rareDiff = monsTable.getRare(xParameterId) - monsTable.getRare(yParameterId);
			return (rareDiff != 0) ? rareDiff : ((int)itemTable.getSortId(x) - (int)itemTable.getSortId(y));
		});
	}

	private void createList()
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		string text = "none";
		for (int i = 0; i < highlightList_.Count; i++)
		{
			string highlightParameterId = itemTable.getParameterId(highlightList_[i]);
			if (highlightParameterId == text)
			{
				GameObject highlightIconObject = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
				highlightIconObject.GetComponent<itemObject>().setSprite(highlightList_[i], -1, -1);
				highlightIconObject.GetComponent<SimpleSprite>().SetSize(80f, 80f);
				highlightIconObject.transform.parent = highlightRoot_;
				// Icons are centered on highlightRoot_: with three highlights, i = 0, 1, 2 gives
				// factors 1, 0, -1 times 82 along Vector3.left, so x = -82, 0, 82; Vector3.back
				// moves each icon one unit back on z.
				highlightIconObject.transform.localPosition = Vector3.back + Vector3.left * itemSizeBig_g * ((float)(highlightList_.Count - 1) / 2f - (float)i);
				highlightIconObject.transform.localScale = Vector3.one;
				continue;
			}
			monsterIcon highlightMonsterIcon = monsterCache.MonsterIconPool.alloc();
			highlightMonsterIcon.setup(highlightParameterId);
			highlightMonsterIcon.SetSize(80f, 80f);
			highlightMonsterIcon.transform.parent = highlightRoot_;
			highlightMonsterIcon.transform.localPosition = Vector3.back + Vector3.left * itemSizeBig_g * ((float)(highlightList_.Count - 1) / 2f - (float)i);
			highlightMonsterIcon.transform.localScale = Vector3.one;
			monsterIcons_.Add(highlightMonsterIcon);
		}
		GameObject containerPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "monsterListContainerPvpDrop");
		GameObject emptyBgPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterEmptyBg");
		SummonMonsterScrollContainer summonMonsterScrollContainer = null;
		for (int j = 0; j < dropList_.Count; j++)
		{
			// Each even index queues the filled previous container into the list and starts a new
			// two-slot container; the last container is added after the loop.
			if (j % 2 == 0)
			{
				if (summonMonsterScrollContainer != null)
				{
					list_.AddItem(summonMonsterScrollContainer.gameObject);
				}
				summonMonsterScrollContainer = UnityEngine.Object.Instantiate(containerPrefab).GetComponent<SummonMonsterScrollContainer>();
				summonMonsterScrollContainer.setEmptyBg(emptyBgPrefab, 2);
			}
			// The drop list is walked from its end, so the last sorted entry comes first: five
			// drops fill containers (4, 3), (2, 1), (0).
			int index = dropList_.Count - j - 1;
			string dropParameterId = itemTable.getParameterId(dropList_[index]);
			if (dropParameterId == text)
			{
				GameObject itemIconObject = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
				itemIconObject.GetComponent<itemObject>().setSprite(dropList_[index], -1, -1);
				itemIconObject.GetComponent<SimpleSprite>().SetSize(94f, 94f);
				itemIconObject.transform.parent = summonMonsterScrollContainer.transform;
				// The second icon of a container sits DistanceH below the first.
				itemIconObject.transform.localPosition = Vector3.down * summonMonsterScrollContainer.DistanceH * (j % 2) + Vector3.back;
				itemIconObject.transform.localScale = Vector3.one;
				summonMonsterScrollContainer.GetComponent<UIListItemContainer>().AddChild(itemIconObject.gameObject);
			}
			else
			{
				monsterIcon dropMonsterIcon = monsterCache.MonsterIconPool.alloc();
				dropMonsterIcon.setup(dropParameterId);
				dropMonsterIcon.SetSize(94f, 94f);
				dropMonsterIcon.transform.parent = summonMonsterScrollContainer.transform;
				dropMonsterIcon.transform.localPosition = Vector3.down * summonMonsterScrollContainer.DistanceH * (j % 2) + Vector3.back;
				dropMonsterIcon.transform.localScale = Vector3.one;
				monsterIcons_.Add(dropMonsterIcon);
				summonMonsterScrollContainer.GetComponent<UIListItemContainer>().AddChild(dropMonsterIcon.gameObject);
			}
		}
		if (summonMonsterScrollContainer != null)
		{
			list_.AddItem(summonMonsterScrollContainer.gameObject);
		}
		// The slider size is recomputed after all containers are in the list.
		slider_.calcSize();
	}

	public override void free()
	{
		summonMonsterCache instance = ServiceLocator<summonMonsterCache>.Instance;
		// Nothing to release if setup never ran.
		if (monsterIcons_ == null)
		{
			return;
		}
		using (List<monsterIcon>.Enumerator enumerator = monsterIcons_.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				monsterIcon current = enumerator.Current;
				if (!(current == null))
				{
					// Detached and rescaled before going back to the pool, so the next alloc does
					// not inherit this panel's parent or scale.
					current.transform.parent = null;
					current.transform.localScale = Vector3.one;
					current.free();
					instance.MonsterIconPool.free(current);
				}
			}
		}
	}
}
