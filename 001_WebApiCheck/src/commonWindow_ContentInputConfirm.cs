/*
 * Two-button input window. It reserves the decision button's height for the shared layout, labels
 * the buttons decision and cancel, and returns "ans" as "yes" or "no". Unlike the single-button
 * input, it does not return the typed string.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentInputConfirm : commonWindow_ContentInputBase
{
	[SerializeField]
	private UIButton yesButton_;
	[SerializeField]
	private UIButton noButton_;

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		// Added before base.setup because the shared layout reads this height.
		hash.Add(buttonHeightKey_g, yesButton_.height);
		
		base.setup(hash, toBack);

		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;
		yesButton_.Text = msgAccessor.getMessage("WindowMsg_Decision");
		noButton_.Text  = msgAccessor.getMessage("WindowMsg_Cancel");

		HudUtil.setButtonDelegate(yesButton_, "nt_sys_000", returnYesHash);
		HudUtil.setButtonDelegate(noButton_, "nt_sys_001", returnNoHash);
	}

	private void returnYesHash()
	{
		toBackCallback_(new Hashtable()
		{
			{ "ans", "yes" }
		});
	}

	private void returnNoHash()
	{
		toBackCallback_(new Hashtable()
		{
			{ "ans", "no" }
		});
	}
}
