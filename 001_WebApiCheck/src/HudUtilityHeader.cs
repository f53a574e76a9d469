/*
 * Sets the header title and pins the two side sprites to the screen edges. Each centre sits half
 * its own width inside the half-screen bound, so half-width 320 and sprite width 40 put the left
 * one at x = -300.
 */
using UnityEngine;

public class HudUtilityHeader : MonoBehaviour
{
	[SerializeField]
	private PackedSprite left_;

	[SerializeField]
	private PackedSprite right_;

	[SerializeField]
	private SpriteText title_;

	public SpriteText TitleText
	{
		get
		{
			return this.title_;
		}
	}

	public void setupHeader(string title, string layoutName)
	{
		this.TitleText.Text = title;
		HudRoot instance = ServiceLocator<HudRoot>.Instance;
		Vector3 localPosition = this.left_.transform.localPosition;
		this.left_.transform.localPosition = new Vector3(-instance.ScreenWidthHalf + this.left_.width / 2f, localPosition.y, localPosition.z);
		Vector3 localPosition2 = this.right_.transform.localPosition;
		this.right_.transform.localPosition = new Vector3(instance.ScreenWidthHalf - this.right_.width / 2f, localPosition2.y, localPosition2.z);
	}
}
