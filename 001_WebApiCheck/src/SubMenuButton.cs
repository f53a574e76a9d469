/*
 * One pooled menu button: setup plays the icon animation, sets the label and binds the click
 * callback with a sound, while setBtnColor and resetBtnColor change its tint.
 */
using System;
using UnityEngine;

public class SubMenuButton : MonoBehaviour {

	[SerializeField]
	private UIButton button_ = null;
	[SerializeField]
	private PackedSprite icon_ = null;
	[SerializeField]
	private SpriteText name_ = null;

    public UIButton Button { get { return button_; } }

	public void setup(string iconAnimName, string name, Action callback)
	{
		icon_.PlayAnim(iconAnimName);
		name_.Text = name;
		
		HudUtil.setButtonDelegate(button_, "nt_sys_000", callback);
	}

	/// <summary>
	///  カラーを変更する
	/// </summary>
	public void setBtnColor(bool enable)
	{
		// Disabling replaces the click delegate with null, so only a later setup makes the button
		// clickable again.
		if(enable == true){
			button_.Color = ColorTmp.Orange_;
			icon_.Color = ColorTmp.White;
		}
		else{		// disable
			button_.Color = ColorTmp.Gray;
			icon_.Color = ColorTmp.Gray;

			HudUtil.setButtonDelegate(button_, string.Empty, null);
		}
	}

	/// <summary>
	///  カラーを変更をリセット
	/// </summary>
	public void resetBtnColor(){
		button_.Color = ColorTmp.White;
		icon_.Color = ColorTmp.White;
	}
}
