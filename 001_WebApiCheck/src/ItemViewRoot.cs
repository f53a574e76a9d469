// Scene prefab "itemViewRoot": the player's items (the item bag), opened from the side menu's item button and closed by
// the header's back. A row selected ("itemViewItemObj" rows) shows its detail; the detail's exchange targets are the
// itemExchange table's rows of that item (by their afterItemSortId), and its exchange button opens the exchange
// ("exchangeItemView", exchange/exchange_item), after which the rows and the detail show the amounts it left.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemViewRoot : HudScenePrefab
{
	[SerializeField] private UIScrollList list_;
	[SerializeField] private ItemViewDetail detail_;
	[SerializeField] private ExchangeItemData exchangeItemData_;

	private readonly Dictionary<string, ItemViewItemObj> rows_ = new Dictionary<string, ItemViewItemObj>();
	private string selectedItemId_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("SystemMsg_Btn_01_010"), toBack, null);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// The exchange data's table and the detail's empty view are made by their own Start.
		yield return null;
		Hashtable items = new Hashtable();
		foreach (UserItem item in UserDataHolder.Own.ItemBag.Dict.Values)
		{
			if (item.Amount > 0)
			{
				items[item.ItemId] = new Hashtable { { "amount", item.Amount }, { "exchange", exchangeRows(item.ItemId) } };
			}
		}
		exchangeItemData_.setItemData(new Hashtable { { "items", items } });
		addRows();
	}

	// The itemExchange rows that take this item, by their target's place in the detail (afterItemSortId), as
	// ExchangeItemData reads them.
	private static Hashtable exchangeRows(string itemId)
	{
		ItemexchangeTableAccessor table = Singleton<ItemexchangeTableAccessor>.Instance;
		Hashtable rows = new Hashtable();
		foreach (string key in table.Keys)
		{
			if (table.getBeforeItemId(key) != itemId) continue;
			rows[((int)table.getAfterItemSortId(key)).ToString()] = new Hashtable
			{
				{ "id", int.Parse(key) },
				{ "beforeItemAmount", (int)table.getBeforeItemAmount(key) },
				{ "afterItemId", table.getAfterItemId(key) },
			};
		}
		return rows;
	}

	// A row for each item held that has none yet, in the item table's order.
	private void addRows()
	{
		List<UserItem> items = new List<UserItem>();
		foreach (UserItem item in UserDataHolder.Own.ItemBag.Dict.Values)
		{
			if (item.Amount > 0 && !rows_.ContainsKey(item.ItemId)) items.Add(item);
		}
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		items.Sort((a, b) => itemTable.getSortId(a.ItemId).CompareTo(itemTable.getSortId(b.ItemId)));
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "itemViewItemObj");
		foreach (UserItem item in items)
		{
			GameObject row = (GameObject)Instantiate(prefab);
			ItemViewItemObj itemObj = row.GetComponent<ItemViewItemObj>();
			itemObj.setup(item, select);
			list_.AddItem(row);
			rows_[item.ItemId] = itemObj;
		}
	}

	private void select(UserItem item, UIButton button)
	{
		selectedItemId_ = item.ItemId;
		detail_.setup(item, exchangeItemData_.gameObject, openExchange);
	}

	private void openExchange()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "exchangeItemView");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, null, delegate(GameObject inst)
		{
			inst.GetComponent<ExchangeItemView>().setup(exchangeItemData_.gameObject);
		}, exchangeClosed);
	}

	// The exchange closed: after an exchange the rows show the amounts held (an item got anew gets its row) and the
	// detail the selected item's again; the exchange's result is cleared for the next one.
	private void exchangeClosed(Hashtable hash)
	{
		bool exchanged = exchangeItemData_.isSuccessToExchange();
		exchangeItemData_.resetExchangeData();
		if (!exchanged) return;
		UserItemBag bag = UserDataHolder.Own.ItemBag;
		foreach (KeyValuePair<string, ItemViewItemObj> row in rows_) row.Value.setItemAmountToExchange(bag.getAmount(row.Key));
		addRows();
		detail_.setup(bag.getForRead(selectedItemId_), exchangeItemData_.gameObject, openExchange);
	}

	protected override IEnumerator onClose()
	{
		detail_.freeAll();
		foreach (ItemViewItemObj row in rows_.Values) row.free();
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield break;
	}

	private void toBack()
	{
		if (!IsFowardScene || isDeleting) return;
		onDelete(new Hashtable());
	}
}
