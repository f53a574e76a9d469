// Panel that opens under the chosen item of a quest select list: it grows to its clip area size at Speed and
// shrinks back, and calls back when either is done.
using System;
using UnityEngine;

public class ExpandListItem : MonoBehaviour
{
	// Full size of the opened panel; each expand panel sets it in its init.
	protected Vector2 clipAreaSize_;

	private UIListItemContainer itemContainer_;
	private float rate_;
	private int direction_;

	/// <summary>Share of the full size opened per second.</summary>
	public float Speed { get; set; }

	public Action FinishExpandCallback { get; set; }
	public Action FinishContractCallback { get; set; }

	/// <summary>Visible area of the list the panel opens in.</summary>
	public Rect ClipRect { get; set; }

	/// <summary>Opened share, from 0 (shut) to 1 (open).</summary>
	public float Rate { get { return rate_; } }

	/// <summary>Current height of the panel.</summary>
	public float Height { get { return clipAreaSize_.y * rate_; } }

	/// <summary>Container of the panel's parts, so that the list clips and moves them with the panel.</summary>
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

	public Transform Parent
	{
		get { return transform.parent; }
		set { transform.parent = value; }
	}

	public void expand()
	{
		direction_ = 1;
	}

	public void contract()
	{
		direction_ = -1;
	}

	/// <summary>Shuts the panel at once, with no callback.</summary>
	public void clear()
	{
		rate_ = 0f;
		direction_ = 0;
	}

	public virtual void update(float dt)
	{
		if (0 == direction_)
		{
			return;
		}
		rate_ = Mathf.Clamp01(rate_ + direction_ * Speed * dt);
		if (0 < direction_ && 1f <= rate_)
		{
			direction_ = 0;
			if (null != FinishExpandCallback)
			{
				FinishExpandCallback();
			}
		}
		else if (0 > direction_ && 0f >= rate_)
		{
			direction_ = 0;
			if (null != FinishContractCallback)
			{
				FinishContractCallback();
			}
		}
	}
}
