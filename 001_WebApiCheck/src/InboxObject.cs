// One row of the item receive lists (inbox and receive record): the item's icon, text and time, a select button that
// shows the row's detail and, in the inbox, a receive button.
using System;
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class InboxObject : MonoBehaviour
{
	[SerializeField] private Transform itemImageRoot_;
	[SerializeField] private SpriteText text_;
	[SerializeField] private SpriteText time_;
	[SerializeField] private UIButton selectButton_;
	[SerializeField] private UIButton receiveButton_;

	private GameObject icon_ = null;
	private monsterIcon monsterIcon_ = null;
	private inboxItem item_ = null;

	public inboxItem InboxItem
	{
		get { return item_; }
	}

	/// <summary>True for a row of the receive record, which has no receive button.</summary>
	public bool IsRecodeObject { get; private set; }

	public UIListItemContainer Container
	{
		get { return GetComponent<UIListItemContainer>(); }
	}

	/// <summary>Shows an inbox item; a selected row keeps its select button disabled as the mark.</summary>
	public void setup(inboxItem item, Action<inboxItem> recieveButtonCallback, Action<UIButton, InboxObject> selectCallback, bool isSelected)
	{
		IsRecodeObject = false;
		setItem(item, selectCallback, isSelected);
		if (null != receiveButton_)
		{
			receiveButton_.gameObject.SetActive(true);
			HudUtil.setListButtonDelegate(receiveButton_, "nt_sys_000", () =>
			{
				if (null != recieveButtonCallback && null != item_) { recieveButtonCallback(item_); }
			});
		}
	}

	/// <summary>Shows an item of the receive record.</summary>
	public void setupRecord(inboxItem item, Action<UIButton, InboxObject> selectCallback, bool isSelected)
	{
		IsRecodeObject = true;
		setItem(item, selectCallback, isSelected);
		if (null != receiveButton_)
		{
			receiveButton_.gameObject.SetActive(false);
		}
	}

	/// <summary>Lets the row be chosen, or not.</summary>
	public void setSelectable(bool selectable)
	{
		selectButton_.controlIsEnabled = selectable;
	}

	private void setItem(inboxItem item, Action<UIButton, InboxObject> selectCallback, bool isSelected)
	{
		// A row reused for another item lets go of the old icon first.
		if (null == item_ || item_.Id != item.Id)
		{
			freeItemObj();
			item_ = item;
			setIcon(item.ItemId);
		}
		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(item.Time);
		text_.Text = item.createButtonString();
		selectButton_.SetControlState(isSelected ? UIButton.CONTROL_STATE.DISABLED : UIButton.CONTROL_STATE.NORMAL);
		HudUtil.setListButtonDelegate(selectButton_, "nt_sys_000", () =>
		{
			if (null != selectCallback && null != item_) { selectCallback(selectButton_, this); }
		});
	}

	/// <summary>Monster items borrow a pooled monster icon; other items get an item icon of their own.</summary>
	private void setIcon(string itemId)
	{
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		if ("monster" == itemTable.getCategory(itemId))
		{
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.transform.parent = itemImageRoot_;
			monsterIcon_.transform.localPosition = Vector3.zero;
			Container.AddChild(monsterIcon_.gameObject);
			monsterIcon_.gameObject.SetActive(true);
			monsterIcon_.setup(itemTable.getParameterId(itemId));
			monsterIcon_.SetSize(86f, 86f);
			monsterIcon_.VisibleParameter = false;
		}
		else
		{
			icon_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
			icon_.transform.parent = itemImageRoot_;
			icon_.transform.localPosition = Vector3.zero;
			Container.AddChild(icon_);
			icon_.SetActive(true);
			icon_.GetComponent<itemObject>().setSprite(itemId);
		}
	}

	/// <summary>Gives back the icon: the pooled one to its pool, the own one destroyed.</summary>
	public void freeItemObj()
	{
		if (null != monsterIcon_)
		{
			Container.RemoveChild(monsterIcon_.gameObject);
			monsterIcon_.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
			monsterIcon_ = null;
		}
		if (null != icon_)
		{
			Container.RemoveChild(icon_);
			Destroy(icon_);
			icon_ = null;
		}
		item_ = null;
	}
}
