/*
 * Holds one pooled buff row's parts for BattleHudBuff: category icon, up and down icons, percent
 * text and animation.
 */
using UnityEngine;

public class BattleHudBuffItem : MonoBehaviour
{
	#region Seialize
	[SerializeField]
	public PackedSprite effectIcon_;
	[SerializeField]
	public GameObject upIcon_;
	[SerializeField]
	public GameObject downIcon_;
	[SerializeField]
	public SpriteText valueText_;
	[SerializeField]
	public Animation animation_;
	#endregion Seialize
}
