/*
 * Wraps a single Item in two passes. calcLayout fits the title background to its text and measures
 * the whole item. afterCalcLayout then positions it using the total width of all contents.
 */
using UnityEngine;

public class DialogContentSingleParamItem : DialogContentBase
{
	[SerializeField]
	private DialogContentParamItem.Item item_;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.SingleParamItem;
	}

	public override void calcLayout()
	{
		item_.resizeTitleBg();
		Vector2 vector = item_.getSize();
		setSize(vector.x, vector.y);
	}

	public override void afterCalcLayout(Vector2 totalContentSize)
	{
		item_.calcLayout(totalContentSize.x);
	}

	/// <summary>
	/// With the default scale of 0, or any negative scale, the value text keeps its current scale.
	/// </summary>
	public void setup(string title, string param, float scale = 0f)
	{
		item_.setTitle(title);
		item_.setParam(param);
		if (scale > 0f)
		{
			item_.setParamScale(scale);
		}
	}

	public void setParamColor(Color color)
	{
		item_.setParamColor(color);
	}
}
