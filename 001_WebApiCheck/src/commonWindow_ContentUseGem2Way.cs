/*
 * Builds a two-button variant of the purchase window. Both buttons return the same gem amount as
 * "ans" and are told apart by commonWindow.buttonIndex_g: 0 for the left button and 1 for the
 * right. The left button is labelled from "autoSettingText" and the right from "repairText", both
 * falling back to the shop-buy message. The amount text and the icon are filled the same way as in
 * the single-button window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentUseGem2Way : commonWindow_ContentBase
{
	/// <summary>
	/// The buttons sit symmetrically around the window centre, 180 units apart.
	/// </summary>
	protected const float buttonPos_x_l = -90.0f;
	protected const float buttonPos_x_r = 90.0f;

	[SerializeField]
	private utilityObject gemImage_ =null;
	[SerializeField]
	private SpriteText gemPrice_;
	
	private int	gemAmount_;
	
	/// <summary>
	/// An unlisted "spriteAnim" value throws KeyNotFoundException in setup.
	/// </summary>
	private static Dictionary<string, string> animNames = new Dictionary<string, string>() {
		{"gold", "icon_resorce_002"},
		{"mana", "icon_resorce_001"},
		{"gran", "icon_resorce_007"},
		{"gem", "icon_resorce_003"},
	};
	
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		base.setup( hash, toBack );
		
		// Needs a boxed int under the gem amount key, or the cast throws.
		gemAmount_ = (int)initHash_[commonWindow.gemAmountKey_g];
		
		UIButton autoSettingButton = addCommonButton(new UnityEngine.Vector3(buttonPos_x_l, -127f, -2f));
		UIButton repairButton 		= addCommonButton(new UnityEngine.Vector3(buttonPos_x_r, -127f, -2f));
		
		if (hash.ContainsKey("repairText")) {
			repairButton.Text = Singleton<MessageTableAccessor>.Instance.getMessage(hash["repairText"].ToString());
			
		} else {
			repairButton.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopBuy");		
		}
		
		if (hash.ContainsKey("autoSettingText")) {
			autoSettingButton.Text =  Singleton<MessageTableAccessor>.Instance.getMessage(hash["autoSettingText"].ToString());

		} else {
			autoSettingButton.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopBuy");		
		}
		gemPrice_.Text = StringUtil.ToSeparatorString(gemAmount_);
		autoSettingButton.spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		autoSettingButton.SetValueChangedDelegate ((IUIObject iuiObject) =>
		                                      {
			useGemL();		                                      
		});
		repairButton.spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		repairButton.SetValueChangedDelegate ((IUIObject iuiObject) =>
		                                      {
			useGemR();		                                      
		});

		var spriteAnimData = initHash_["spriteAnim"].ToString();
		gemImage_.AnimName = animNames[spriteAnimData];
		
		// buttonText_ refers to the left button's label, not the right one's.
		buttonText_ = autoSettingButton.spriteText;
	}
	
	/// <summary>
	/// Sends index 0 for the left button; useGemR differs only by sending 1.
	/// </summary>
	private void useGemL()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		var hash = new Hashtable();
		hash.Add( "ans", gemAmount_ );
		hash.Add(commonWindow.buttonIndex_g, 0);
		toBackCallback_( hash );
	}
	private void useGemR()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		var hash = new Hashtable();
		hash.Add( "ans", gemAmount_ );
		hash.Add(commonWindow.buttonIndex_g, 1);
		toBackCallback_( hash );
	}
}
