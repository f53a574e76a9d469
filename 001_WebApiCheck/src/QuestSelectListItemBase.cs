// Base of the items of the quest select lists: fills name, description, level, cost, end time and HP from the
// item data, calls back when chosen, and carries the expand panel while chosen.
using System;
using UnityEngine;

public class QuestSelectListItemBase : MonoBehaviour
{
	[SerializeField] protected BTButton basePanel_;
	[SerializeField] protected BTButton choiceBasePanel_;
	[SerializeField] protected SpriteText nameText_;
	[SerializeField] protected SpriteText descText_;
	[SerializeField] protected SpriteText levelText_;
	[SerializeField] protected SpriteText costText_;
	[SerializeField] protected SpriteText endAtText_;

	protected Action<QuestSelectListItemBase> choiceCallback_;
	protected ClockTimer clockTimer_;
	protected int level_;

	private UIListItemContainer itemContainer_;
	private ExpandListItem expandItem_;
	private float baseHeight_;

	public QuestSelectDataHolder.ListItemData ListItemData { get; private set; }

	public UIListItemContainer ItemContainer
	{
		get
		{
			if (null == itemContainer_)
			{
				itemContainer_ = GetComponent<UIListItemContainer>();
			}
			return itemContainer_;
		}
	}

	public virtual void setup(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback)
	{
		ListItemData = data;
		choiceCallback_ = callback;
		clockTimer_ = ServiceLocator<ClockTimer>.Instance;
		level_ = data.Level;

		setName(data.Name);
		setDesc(data.Desc);
		setLevel(data.Level);
		setCost(data.Cost);
		setEndAt(data.EndAt);
		setHp(data.MaxHp, data.CurrentHp);
		setQuestStatus(data.Status);
		setDropBoost(data.DropBoost);
		setPanelActive(false);
		setPanelCallback();
	}

	/// <summary>Gives the item back to its pool: no data, no callback, no expand panel.</summary>
	public virtual void free()
	{
		releaseExpandListItem();
		ListItemData = null;
		choiceCallback_ = null;
	}

	/// <summary>Keeps the end time and the expand panel moving.</summary>
	public virtual void update(float dt)
	{
		if (null != ListItemData && 0 < ListItemData.EndAt)
		{
			setEndAt(ListItemData.EndAt);
		}
		if (null != expandItem_)
		{
			expandItem_.update(dt);
			setPanelSize(baseHeight_ + expandItem_.Height);
		}
	}

	protected virtual void setName(string name)
	{
		if (null != nameText_) { nameText_.Text = name; }
	}

	protected virtual void setDesc(string desc)
	{
		if (null != descText_) { descText_.Text = desc; }
	}

	protected virtual void setLevel(int level)
	{
		if (null != levelText_)
		{
			levelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Lv_Title") + " " + level;
		}
	}

	protected virtual void setCost(int cost)
	{
		if (null != costText_) { costText_.Text = StringUtil.ToSeparatorString(cost); }
	}

	/// <summary>Shows the time left until endAt (unix seconds), or nothing once it is past.</summary>
	protected virtual void setEndAt(long endAt)
	{
		if (null == endAtText_)
		{
			return;
		}
		var span = ClockTimer.getDateTimeByUnixTime(endAt) - clockTimer_.ServerDate;
		endAtText_.Text = (0 < span.TotalSeconds)
			? Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(span, true, true)
			: string.Empty;
	}

	protected virtual void setHp(long max, long current)
	{
	}

	protected virtual void setQuestStatus(QuestSelectDataHolder.QuestStatus status)
	{
	}

	protected virtual void setDropBoost(QuestSelectDataHolder.DropBoostData data)
	{
	}

	/// <summary>Both panels call back with this item when tapped.</summary>
	protected virtual void setPanelCallback()
	{
		if (null != basePanel_)
		{
			HudUtil.setListButtonDelegate(basePanel_, "nt_sys_000", () => { if (choiceCallback_ != null) choiceCallback_(this); });
		}
		if (null != choiceBasePanel_)
		{
			HudUtil.setListButtonDelegate(choiceBasePanel_, "nt_sys_000", () => { if (choiceCallback_ != null) choiceCallback_(this); });
		}
	}

	public virtual void setPanelSize(float height)
	{
		basePanel_.SetSize(basePanel_.width, height);
		basePanel_.CalcSize();
		if (null != choiceBasePanel_)
		{
			choiceBasePanel_.SetSize(choiceBasePanel_.width, height);
			choiceBasePanel_.CalcSize();
		}
	}

	/// <summary>Shows the chosen panel instead of the normal one while chosen.</summary>
	public virtual void setPanelActive(bool isActive)
	{
		if (null != choiceBasePanel_)
		{
			basePanel_.gameObject.SetActive(!isActive);
			choiceBasePanel_.gameObject.SetActive(isActive);
		}
	}

	public void setPanelControlEnable(bool enable)
	{
		if (null != basePanel_) { basePanel_.controlIsEnabled = enable; }
		if (null != choiceBasePanel_) { choiceBasePanel_.controlIsEnabled = enable; }
	}

	/// <summary>Hangs the expand panel under this item; it opens when the list controller says.</summary>
	public void setExpandListItem(ExpandListItem item, Rect clipRect)
	{
		expandItem_ = item;
		baseHeight_ = basePanel_.height;
		item.ClipRect = clipRect;
		item.Parent = transform;
		item.transform.localPosition = new Vector3(0f, -baseHeight_, 0f);
		setPanelActive(true);
	}

	public void releaseExpandListItem()
	{
		if (null == expandItem_)
		{
			return;
		}
		expandItem_ = null;
		setPanelSize(baseHeight_);
		setPanelActive(false);
	}
}
