/*
 * Exposes, read-only, the left, right and empty-slot list items of one row, all assigned in the
 * inspector.
 */
using UnityEngine;

public class HudRentalWindowItem : MonoBehaviour
{
	[SerializeField]
	private HudRentalListItem leftItem_;
	public HudRentalListItem Left
	{
		get{ return this.leftItem_; }
	}
	[SerializeField]
	private HudRentalListItem rightItem_;
	public HudRentalListItem Right
	{
		get{ return this.rightItem_; }
	}
	[SerializeField]
	private HudRentalListItem noItem_;
	public HudRentalListItem NoItem
	{
		get{ return this.noItem_; }
	}
}
