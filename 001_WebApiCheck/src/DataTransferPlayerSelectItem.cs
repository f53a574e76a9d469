/*
 * Draws one selectable row in the decide window. choice shows the active background and plays the
 * on animation, cancel shows the inactive one and plays off, and the owning window decides which
 * row is chosen.
 */
using UnityEngine;

public class DataTransferPlayerSelectItem : MonoBehaviour {

	[SerializeField] private GameObject  activeBg_;
	[SerializeField] private GameObject inactiveBg_;
	[SerializeField] private PackedSprite selectIcon_;
	[SerializeField] private UIButton button_;
	[SerializeField] private SpriteText typeText_;
	
	public void setButtonCallback(System.Action callback)
	{
		HudUtil.setButtonDelegate(button_, "nt_sys_000", callback);
	}

	public void setTypeText(string text)
	{
		typeText_.Text = text;
	}

	public void choice()
	{
		activeBg_.gameObject.SetActive(true);
		inactiveBg_.gameObject.SetActive(false);
		selectIcon_.PlayAnim("on");
	}

	public void cancel()
	{
		activeBg_.gameObject.SetActive(false);
		inactiveBg_.gameObject.SetActive(true);
		selectIcon_.PlayAnim("off");
	}
}
