/*
 * Builds a gem confirmation window with two priced choices. setup reads two amounts, two titles
 * and two sprite animation names through HashAccessor. It creates a left and a right button
 * mirrored around x = 0, places a title above each, and parents a gem sprite to each button label.
 * It then shifts each label so that the icon and the number sit together. A tap calls useGem with
 * id 1 or 2 and that amount, and the callback receives both values under the public key constants.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 共通ウィンドウ：宝石を使用する確認ウィンドウ(2ボタン)
/// </summary>
public class commonWindow_ContentUseGemTwoBtn : commonWindow_ContentBase
{
	public const string gemAmount1Key_g = "gemAmount1";
	public const string gemAmount2Key_g = "gemAmount2";
	public const string buttonTitle1Key_g = "buttonTitle1";
	public const string buttonTitle2Key_g = "buttonTitle2";
	public const string spriteAnim1Key_g = "spriteAnim1";
	public const string spriteAnim2Key_g = "spriteAnim2";
	/// <summary>
	/// Result key holding 1 for the left button and 2 for the right one; the amount goes under
	/// "ans".
	/// </summary>
	public const string buttonIdKey_g = "buttonId";
	
	[SerializeField]
	private PackedSprite gemImage1_;
	
	[SerializeField]
	private PackedSprite gemtImage2_;
	
	[SerializeField]
	private SpriteText buttonTitle1_;
	
	[SerializeField]
	private SpriteText buttonTitle2_;
	
	private int gemAmount1_;
	
	private int gemAmount2_;
	
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		base.setup( hash, toBack );

		HashAccessor accessor = new HashAccessor(this.initHash_);
		this.gemAmount1_ = accessor.getInt(gemAmount1Key_g);
		this.gemAmount2_ = accessor.getInt(gemAmount2Key_g);
		// The left button sits at (-125, -127, -2) and the right one mirrors it at x = 125.
		Vector3 lPos = new Vector3(-125f, -127f, -2f);

		UIButton buttonLeft = this.addCommonButton(lPos);
		buttonLeft.Text = StringUtil.ToSeparatorString(this.gemAmount1_);
		buttonLeft.spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		// The delegate reads gemAmount1_ when the tap happens, not when setup runs.
		buttonLeft.SetValueChangedDelegate(delegate(IUIObject iuiObject) {
			this.useGem(1, this.gemAmount1_);
		});
		this.buttonTitle1_.Text = accessor.getString(buttonTitle1Key_g);
		this.buttonTitle1_.Anchor = SpriteText.Anchor_Pos.Lower_Center;
		// With Lower_Center anchoring, the title's bottom sits 5 units above the button top. For a
		// button 60 high the title y is -127 + 30 + 5 = -92.
		this.buttonTitle1_.transform.localPosition = new Vector3(lPos.x, lPos.y + buttonLeft.height / 2f + 5f, lPos.z);
		
		Vector3 rPos = new Vector3(125f, -127f, -2f);
		
		UIButton buttonRight = this.addCommonButton(rPos);
		buttonRight.Text = StringUtil.ToSeparatorString(this.gemAmount2_);
		buttonRight.spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		buttonRight.SetValueChangedDelegate(delegate(IUIObject iuiObject) {
			this.useGem(2, this.gemAmount2_);
		});
		this.buttonTitle2_.Text = accessor.getString(buttonTitle2Key_g);
		this.buttonTitle2_.Anchor = SpriteText.Anchor_Pos.Lower_Center;
		this.buttonTitle2_.transform.localPosition = new Vector3(rPos.x, rPos.y + buttonRight.height / 2f + 5f, rPos.z);

		//ボタンの微調整
		this.gemImage1_.PlayAnim(accessor.getString(spriteAnim1Key_g));
		this.gemImage1_.transform.parent = buttonLeft.spriteText.transform;
		this.gemImage1_.Anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_RIGHT;
		// offsetX is the width of the label text plus the icon.
		float offsetX = buttonLeft.spriteText.GetWidth(buttonLeft.text) + this.gemImage1_.width;
		// Anchored MIDDLE_RIGHT, the icon ends 4 units left of the label origin, and the label
		// itself is anchored Middle_Left.
		this.gemImage1_.transform.localPosition = new Vector3(-4f, 0f, -1f);
		// This shifts the label by (iconWidth - textWidth) / 2. With text 60 wide and an icon 40
		// wide the shift is -10, which centres the icon-and-text group on the label's old
		// position, offset by half the 4-unit gap.
		buttonLeft.spriteText.transform.localPosition += Vector3.right * (this.gemImage1_.width - (offsetX / 2f));
		// Points the base label field at the generated label, so base members refer to it.
		this.buttonText_ = buttonLeft.spriteText;

		this.gemtImage2_.PlayAnim(accessor.getString(spriteAnim2Key_g).ToString());
		this.gemtImage2_.transform.parent = buttonRight.spriteText.transform;
		this.gemtImage2_.Anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_RIGHT;
		float offsetX2 = buttonRight.spriteText.GetWidth(buttonRight.text) + this.gemtImage2_.width;
		this.gemtImage2_.transform.localPosition = new Vector3(-4f, 0f, -1f);
		buttonRight.spriteText.transform.localPosition += Vector3.right * (this.gemtImage2_.width - (offsetX2 / 2f));
		this.buttonText2_ = buttonRight.spriteText;
	}
	
	private void useGem(int buttonId, int amount){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Hashtable result;
		result = new Hashtable();
		result.Add(buttonIdKey_g, buttonId);
		result.Add("ans", amount);
		toBackCallback_(result);
	}
}
