/*
 * Drives the right-hand scroll list of raid difficulties. init builds one shared expanded panel.
 * createList fills the list from pooled rows over several frames and adds a back row at the end.
 * Choosing a row routes its Id to either the global or the normal handler. The set...ToItemExpand
 * methods pass data to that single expanded panel, and free returns rows to the pool and empties
 * the list so createList can run again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class QuestSelectRaidDifficultyListCtrl : QuestSelectExpandListCtrlBase {
	public Action BackChoiceCallback { get; set; }
	public Action<string> GlobalItemChoiceCallback { get; set; }

	private QuestSelectRaidItemExpand getRaidItemExpand() {
		return itemExpand_ as QuestSelectRaidItemExpand;
	}

	public override void init(QuestSelectObjectHolder objectHolder) {
		base.init(objectHolder);
		// The list panel comes from the object holder, so init must run before setup, createList
		// or free touch scrollListPanel_.
		scrollListPanel_ = objectHolder_.RightScrollListPanel;
		var itemPrefab = SceneResources.load<GameObject>(
				"globalAssets.unity3d",
				"questSelectRaidItemExpand"
				);
		var itemObj = UnityEngine.Object.Instantiate(itemPrefab) as GameObject;
		itemExpand_ = itemObj.GetComponent<QuestSelectRaidItemExpand>();
		getRaidItemExpand().init();

		// Runs after getRaidItemExpand().init(), so the panel handed on already has its clip area,
		// texts, button delegate and crystal icons.
		setExpandItemToPool();
	}

	public override void setup() {
		scrollListPanel_.TopText.Text = string.Empty;
		scrollListPanel_.MiddleText.Text = string.Empty;
		scrollListPanel_.Slider.calcSize();
		scrollListPanel_.ScrollList.isAutoUpdate = false;
		activeItemList_.Clear();
	}

	public override IEnumerator createList(List<QuestSelectDataHolder.ListItemData> dataList) {
		activeItemList_.Clear();
		bool isGlobal = false;
		// Yields once per row, so N entries take N frames before the back row is added. isGlobal
		// becomes true if any entry is global, and that value decides how the back row is set up.
		for (int i = 0; i < dataList.Count; i++) {
			var data = dataList[i];
			var item = objectHolder_.RaidDifficultyItemPool.alloc();
			item.setup(data, choiceCallback);
			scrollListPanel_.ScrollList.AddItem(item.gameObject);
			activeItemList_.Add(item as QuestSelectListItemBase);

			if (data.IsGlobal) {
				isGlobal = true;
			}
			yield return null;
		}
		// The back row is always added last, after every difficulty row.
		var backItem = objectHolder_.RaidDifficultyListBackItem;
		backItem.setup(isGlobal, () => {
			if (BackChoiceCallback != null) {
				BackChoiceCallback();
			}
		});
		scrollListPanel_.ScrollList.AddItem(backItem.gameObject);
		scrollListPanel_.Slider.calcSize();
	}

	protected override void choicecallBack(QuestSelectListItemBase choiceItem) {
		// Global entries go to GlobalItemChoiceCallback and all others go to ItemChoiceCallback;
		// if the matching callback is unset, the choice is ignored.
		if (choiceItem.ListItemData.IsGlobal) {
			if (GlobalItemChoiceCallback != null) {
				GlobalItemChoiceCallback(choiceItem.ListItemData.Id);
			}
		} else {
			if (ItemChoiceCallback != null) {
				ItemChoiceCallback(choiceItem.ListItemData.Id);
			}
		}
	}

	public void setDifficultyDataToItemExpand(QuestSelectDataHolder.RaidbossDifficultyData defficultyData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.RaidbossDifficultyData> startCallback) {
		var e = getRaidItemExpand();
		e.setup(defficultyData, bossData, startCallback);
	}

	public void setGlobalDifficultyDataToItemExpand(QuestSelectDataHolder.GlobalRaidbossData calledData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.GlobalRaidbossData> startCallback) {
		var e = getRaidItemExpand();
		e.setup(calledData, bossData, startCallback, true);
	}

	public override void free() {
		base.free();
		var e = getRaidItemExpand();
		e.free();
		// Only QuestSelectRaidDifficultyItem rows are removed from the scroll list and returned to
		// RaidDifficultyItemPool. activeItemList_ is then cleared in full.
		for (int i = 0; i < activeItemList_.Count; i++) {
			var p = activeItemList_[i] as QuestSelectRaidDifficultyItem;
			if (p == null) {
				continue;
			}
			scrollListPanel_.ScrollList.RemoveItem(p.ItemContainer, false);
			p.free();
			objectHolder_.RaidDifficultyItemPool.free(p);
		}
		activeItemList_.Clear();
		scrollListPanel_.ScrollList.ClearList(false);
		objectHolder_.releaseRaidDifficultyListBackItem();
		scrollListPanel_.Slider.calcSize();
	}

	public override void update(float dt) {
		// The scroll list is updated before base.update on every frame.
		scrollListPanel_.ScrollList.update();

		base.update(dt);
	}
}
