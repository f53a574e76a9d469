/*
 * Adapts a dialog content into a layout entry. It forwards size queries and both layout passes to
 * the content, and applies vertical placement to the content's transform.
 */
using UnityEngine;

public class DialogLayoutContentData : DialogLayoutItemData
{
	private DialogContentBase content_;

	public DialogLayoutContentData(DialogContentBase content)
	{
		content_ = content;
	}

	public override Vector2 getSize()
	{
		return content_.getSize();
	}

	public override void calcLayout()
	{
		content_.calcLayout();
	}

	public override void afterCalcLayout(Vector2 totalContentSize)
	{
		content_.afterCalcLayout(totalContentSize);
	}

	public override void setPosY(float posY)
	{
		content_.transform.SetLocalPosY(posY);
	}
}
