/*
 * Shows one pending inbox entry in a list row: an icon for the item, a relative time, a label
 * built from the entry, and a receive button that hands the row back to the caller. Monster items
 * take a pooled monster icon, while other items get a fresh icon instance. freeItemObj returns or
 * destroys whichever icon the row holds, and setup calls it before building a new icon, so a
 * reused row keeps at most one.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIListItemContainer))]
public class InboxItemObject : MonoBehaviour
{
	[SerializeField]
	Transform itemImageRoot_;
	[SerializeField]
	SpriteText text_;
	[SerializeField]
	SpriteText time_;
	[SerializeField]
	UIButton receiveButton_;

	GameObject icon_ = null;
	monsterIcon monsterIcon_ = null;

	Action<InboxItemObject> callback_;
	inboxItem item_ = null;
	public inboxItem InboxItem{
		get{ return item_; }
	}
	public string ReceiveText{ set{receiveButton_.Text = value;} }

	public void setup( inboxItem item, Action<InboxItemObject> recieveButtonCallback )
	{
		// Calling setup again with an entry of the same id keeps the current icon and callback
		// untouched, so refreshing a list does not rebuild its rows.
		if (item_ != null && item_.Id == item.Id) {
			return;
		}
		item_ = item;
		freeItemObj ();

		setIcon (item.ItemId);
		callback_ = recieveButtonCallback;
		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(item.Time);
		text_.Text = item.createButtonString();
	}

	/// <summary>
	/// Fires the callback only after setup has stored both an entry and a callback.
	/// </summary>
	void recieveItem()
	{
		if (callback_ != null && item_ != null) {
			callback_(this);
		}
	}

	void setIcon( string itemId )
	{
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		string category = itemTable.getCategory (itemId);
		if (category == "monster") {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc ();
			monsterIcon_.transform.parent = itemImageRoot_;
			monsterIcon_.transform.localPosition = Vector3.zero;

			GetComponent<UIListItemContainer> ().AddChild (monsterIcon_.gameObject);
			monsterIcon_.gameObject.SetActive (true);
			monsterIcon_.setup (itemTable.getParameterId (itemId));
			monsterIcon_.SetSize (86f, 86f);
			monsterIcon_.VisibleParameter = false;
		} else {
			icon_ = Instantiate (SceneResources.load<GameObject> ("globalAssets.unity3d", "itemIcon")) as GameObject;
			icon_.transform.parent = itemImageRoot_;
			icon_.transform.localPosition = Vector3.zero;

			GetComponent<UIListItemContainer> ().AddChild (icon_);
			icon_.SetActive (true);
			icon_.GetComponent<itemObject> ().setSprite (itemId);
		}
	}

	public void freeItemObj()
	{
		if (monsterIcon_ != null) {
			GetComponent<UIListItemContainer> ().RemoveChild (monsterIcon_.gameObject);
			monsterIcon_.free ();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIcon_ );
			monsterIcon_ = null;
		}

		if (icon_ != null) {
			GetComponent<UIListItemContainer> ().RemoveChild (icon_);
			Destroy (icon_);
			icon_ = null;
		}
	}
}
