// The phrase/stamp picker of BattleChatMain: lists the battleChat_items of one type (phrases from the player's word dictionary, stamps by their table key) and sends the one tapped.
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleChatItemSelector : MonoBehaviour
{
	[SerializeField] private UIScrollList scrollList_;
	[SerializeField] private GameObject itemPrefab_;
	[SerializeField] private GameObject settingButton_;

	private readonly List<BattleChatSelectorItem> items_ = new List<BattleChatSelectorItem>();
	private string openType_;

	public void open(string typeId, Action<string> sendCallback, bool noSetting)
	{
		// Asking again for the type that is already showing closes the picker instead of opening
		// it a second time.
		if (gameObject.activeSelf && openType_ == typeId)
		{
			close();
			return;
		}
		// Rows from the previous open are destroyed before the new type's rows are built.
		clearItems();
		openType_ = typeId;
		gameObject.SetActive(true);
		if (settingButton_ != null)
		{
			settingButton_.SetActive(!noSetting);
		}

		Battlechat_itemsTableAccessor table = Singleton<Battlechat_itemsTableAccessor>.Instance;
		Dictionary<string, string> words = Singleton<BattleChatWordsCache>.Instance.WordList;
		bool isStamp = BattleChatMain.itemTypeIdStamp_ == typeId;
		foreach (string key in table.Keys)
		{
			if (table.getType(key) != typeId)
			{
				continue;
			}
			// A stamp's message is its table key. A phrase's message is its text from the word
			// dictionary, and a phrase whose key is not in the dictionary gets no row.
			string message = key;
			if (!isStamp && !words.TryGetValue(key, out message))
			{
				continue;
			}
			GameObject go = (GameObject)Instantiate(itemPrefab_);
			BattleChatSelectorItem item = go.GetComponent<BattleChatSelectorItem>();
			item.setup(typeId, message, sendCallback);
			scrollList_.AddItem(go);
			items_.Add(item);
		}
	}

	public void close()
	{
		clearItems();
		// Clearing the open type means the next call to open, of any type, shows the picker again.
		openType_ = null;
		gameObject.SetActive(false);
	}

	private void clearItems()
	{
		scrollList_.ClearList(false);
		for (int i = 0; i < items_.Count; i++)
		{
			Destroy(items_[i].gameObject);
		}
		items_.Clear();
	}
}
