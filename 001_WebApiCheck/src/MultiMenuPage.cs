// One page of a multi-page menu: a grid of columns x rows menu items under a title; the menu makes a new page when
// this one is full.
using UnityEngine;

public class MultiMenuPage : MonoBehaviour
{
	[SerializeField] private Transform itemRoot_;
	[SerializeField] private SpriteText selectText_;
	// Distance between the centres of neighbouring items.
	[SerializeField] private Vector2 itemSpacing_ = new Vector2(200f, 200f);

	private int column_ = 1;
	private int row_ = 1;
	private int count_;

	/// <summary>Title shown over the page.</summary>
	public string SelectText
	{
		set { if (null != selectText_) { selectText_.Text = value; } }
	}

	/// <summary>True while the page has room for another item.</summary>
	public bool isAdding
	{
		get { return count_ < column_ * row_; }
	}

	public void init(int column, int row, float itemRootOffsetY)
	{
		column_ = Mathf.Max(column, 1);
		row_ = Mathf.Max(row, 1);
		count_ = 0;
		Vector3 position = itemRoot_.localPosition;
		itemRoot_.localPosition = new Vector3(position.x, position.y + itemRootOffsetY, position.z);
	}

	/// <summary>Puts the item in the next free cell, left to right and top to bottom.</summary>
	public void add(GameObject item)
	{
		int x = count_ % column_;
		int y = count_ / column_;
		item.transform.parent = itemRoot_;
		item.transform.localPosition = new Vector3(
			(x - (column_ - 1) * 0.5f) * itemSpacing_.x,
			((row_ - 1) * 0.5f - y) * itemSpacing_.y,
			0f);
		++count_;
		var container = GetComponent<UIListItemContainer>();
		if (null != container)
		{
			container.ScanChildren();
		}
	}
}
