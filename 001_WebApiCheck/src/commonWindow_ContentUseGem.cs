/*
 * Builds a one-button purchase window. setup reads the amount from initHash_, shows it with
 * separators and labels the button from the "repairText" message key or a default shop-buy
 * message. It also picks the resource icon from "spriteAnim". Clicking plays a sound and returns
 * the amount as "ans".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentUseGem : commonWindow_ContentBase
{
	[SerializeField]
	private utilityObject gemImage_ =null;
	[SerializeField]
	private SpriteText gemPrice_;

	private int	gemAmount_;

	/// <summary>
	/// Maps the "spriteAnim" value to an icon animation; a value not listed here throws
	/// KeyNotFoundException in setup.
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

		// The amount must be stored as a boxed int, or the cast throws.
		gemAmount_ = (int)initHash_[commonWindow.gemAmountKey_g];

		UIButton repairButton = addCommonButton(new UnityEngine.Vector3(0f, -127f, -2f));
		
		if (hash.ContainsKey("repairText")) {
			repairButton.Text = Singleton<MessageTableAccessor>.Instance.getMessage(hash["repairText"].ToString());

		} else {
			repairButton.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ShopBuy");		
		}
		gemPrice_.Text = StringUtil.ToSeparatorString(gemAmount_);
		repairButton.spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		
		repairButton.SetValueChangedDelegate ((IUIObject iuiObject) =>
		                                      {
			useGem();		                                      
		});

		var spriteAnimData = initHash_["spriteAnim"].ToString();
		gemImage_.AnimName = animNames[spriteAnimData];
		
		buttonText_ = repairButton.spriteText;
	}
	
	private void useGem()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		var hash = new Hashtable();
		hash.Add( "ans", gemAmount_ );
		toBackCallback_( hash );
	}
}
