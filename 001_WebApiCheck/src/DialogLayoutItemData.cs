/*
 * Base layout entry with zero size and empty passes, so subclasses override only what they need.
 */
using UnityEngine;

public class DialogLayoutItemData
{
	public virtual Vector2 getSize()
	{
		return Vector2.zero;
	}

	public virtual void calcLayout()
	{
	}

	public virtual void afterCalcLayout(Vector2 totalContentSize)
	{
	}

	public virtual void setPosY(float posY)
	{
	}
}
