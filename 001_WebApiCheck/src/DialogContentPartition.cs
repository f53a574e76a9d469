/*
 * A divider content whose reported size is its button's size; setWidth changes only the width and
 * recalculates, so the next calcLayout reads the new width.
 */
using UnityEngine;

public class DialogContentPartition : DialogContentBase
{
	[SerializeField]
	private BTButton partition_;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.Partition;
	}

	public override void calcLayout()
	{
		setSize(partition_.width, partition_.height);
	}

	public override void free()
	{
	}

	public void setWidth(float width)
	{
		partition_.SetSize(width, partition_.height);
		partition_.CalcSize();
	}
}
