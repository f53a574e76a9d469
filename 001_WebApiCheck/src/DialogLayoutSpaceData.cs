/*
 * A fixed-size gap in the layout. It takes up space but has no object, so the layout and
 * positioning calls do nothing.
 */
using UnityEngine;

public class DialogLayoutSpaceData : DialogLayoutItemData
{
	private Vector2 size_ = Vector2.zero;

	public DialogLayoutSpaceData(float x, float y)
	{
		size_.Set(x, y);
	}

	public override Vector2 getSize()
	{
		return size_;
	}

	public override void calcLayout()
	{
	}

	public override void afterCalcLayout(Vector2 totalContentSize)
	{
	}

	public override void setPosY(float posY)
	{
	}
}
