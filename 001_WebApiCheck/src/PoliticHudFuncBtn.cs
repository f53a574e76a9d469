// Function button of the map HUDs (side menu, layout mode, view mode, building menu): a button with an animated icon
// and a name label, greyed or faded when not usable, and able to show a campaign picture in place of its icon.
using UnityEngine;

public class PoliticHudFuncBtn : MonoBehaviour
{
	[SerializeField] private UIButton button_;
	[SerializeField] private PackedSprite funcIcon_;
	// Sprite and material template that show a campaign picture (main texture and "_MaskTex" mask).
	[SerializeField] private SimpleSprite campaignIcon_;
	[SerializeField] private Material campaignMaterial_;

	// Set false by screens that place the icon themselves.
	public bool isIconRepositioning_ = true;

	private static readonly Color inactiveGray_g = new Color(0.5f, 0.5f, 0.5f, 1f);
	private const float inactiveAlpha_g = 0.5f;

	private string nameMsgId_ = string.Empty;
	private string iconAnimName_ = string.Empty;
	private Texture2D mainTexture_;
	private Texture2D maskTexture_;

	public UIButton Button
	{
		get { return button_; }
	}

	/// <summary>The button's name label.</summary>
	public SpriteText spriteText
	{
		get { return button_.spriteText; }
	}

	public PackedSprite FuncIcon
	{
		get { return funcIcon_; }
	}

	/// <summary>Message id of the label; empty clears it.</summary>
	public string NameMsgId
	{
		get { return nameMsgId_; }
		set
		{
			nameMsgId_ = value;
			button_.Text = string.IsNullOrEmpty(value) ? string.Empty : Singleton<MessageTableAccessor>.Instance.getMessage(value);
		}
	}

	/// <summary>Animation of the icon sprite.</summary>
	public string IconAnimName
	{
		get { return iconAnimName_; }
		set
		{
			iconAnimName_ = value;
			if (null != funcIcon_ && !string.IsNullOrEmpty(value))
			{
				funcIcon_.PlayAnim(value);
			}
		}
	}

	/// <summary>Alpha of the button, its label and its icon.</summary>
	public float Alpha
	{
		get { return button_.Color.a; }
		set
		{
			Color color = button_.Color;
			color.a = value;
			button_.SetColor(color);
			if (null != spriteText)
			{
				Color textColor = spriteText.color;
				textColor.a = value;
				spriteText.SetColor(textColor);
			}
			if (null != funcIcon_)
			{
				Color iconColor = funcIcon_.Color;
				iconColor.a = value;
				funcIcon_.SetColor(iconColor);
			}
		}
	}

	/// <summary>Usable: normal and white; not usable: grey, and pressed (keepPressed) or disabled.</summary>
	public void setActiveTypeGray(bool active, bool keepPressed)
	{
		if (active)
		{
			button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			setButtonColor(Color.white);
		}
		else
		{
			button_.SetControlState(keepPressed ? UIButton.CONTROL_STATE.PRESSED : UIButton.CONTROL_STATE.DISABLED);
			setButtonColor(inactiveGray_g);
		}
	}

	/// <summary>Usable: opaque and tappable; not usable: half transparent and not tappable.</summary>
	public void setActiveTypeAlpha(bool active)
	{
		button_.controlIsEnabled = active;
		Alpha = active ? 1f : inactiveAlpha_g;
	}

	/// <summary>Colours the button, its label and its icon.</summary>
	public void setButtonColor(Color color)
	{
		button_.SetColor(color);
		if (null != spriteText) { spriteText.SetColor(color); }
		if (null != funcIcon_) { funcIcon_.SetColor(color); }
	}

	/// <summary>Shows a campaign picture in place of the icon.</summary>
	public void setTexture(Texture2D mainTexture, Texture2D maskTexture)
	{
		removeTexture();
		mainTexture_ = mainTexture;
		maskTexture_ = maskTexture;
		var material = new Material(campaignMaterial_);
		material.mainTexture = mainTexture;
		material.SetTexture("_MaskTex", maskTexture);
		campaignIcon_.SetMaterial(material);
		campaignIcon_.gameObject.SetActive(true);
		if (null != funcIcon_) { funcIcon_.gameObject.SetActive(false); }
	}

	/// <summary>Puts the icon back and unloads the campaign picture.</summary>
	public void removeTexture()
	{
		if (null != mainTexture_) { Resources.UnloadAsset(mainTexture_); }
		if (null != maskTexture_) { Resources.UnloadAsset(maskTexture_); }
		mainTexture_ = null;
		maskTexture_ = null;
		if (null != campaignIcon_) { campaignIcon_.gameObject.SetActive(false); }
		if (null != funcIcon_) { funcIcon_.gameObject.SetActive(true); }
	}

	/// <summary>Name of the campaign picture shown, or null.</summary>
	public string getLoadedMainTextureName()
	{
		return (null != mainTexture_) ? mainTexture_.name : null;
	}
}
