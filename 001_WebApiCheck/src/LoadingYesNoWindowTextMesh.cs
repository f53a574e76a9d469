/*
 * A variant of the yes/no dialog that writes its title, body and button labels to TextMesh
 * components instead of SpriteText. Button handling, mask and back options, and the one-button
 * layout follow the base setup.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingYesNoWindowTextMesh : LoadingYesNoWindow
{
	[SerializeField]	private	TextMesh			titleTextMesh_				= null;
	[SerializeField]	private	TextMesh			bodyTextMesh_				= null;
	[SerializeField]	private	TextMesh			yesButtonTextMesh_			= null;
	[SerializeField]	private	TextMesh			noButtonTextMesh_			= null;

	//==========================================================================
	// Å‰‚Éì‚éƒƒ\ƒbƒhB‰Šú‰»‚Æ‚©‚ğ‚â‚é‚Ì‚ÉˆÓ–¡‚Í‚ ‚é‚Ì‚©‚Ë
	//==========================================================================
	public override void setup(Hashtable initHash, Action<Hashtable> endCallback)
	{
		HashAccessor	ha			= new HashAccessor(initHash);
		
		if(null != endCallback) {
			endCallback_		= endCallback;
		} else {
			// A no-op stands in for a null callback, as in the base class, so the inherited return
			// methods can call it.
			endCallback_		= (hash) => {};
		}

		HudUtil.setButtonDelegate(yesButton_, "nt_sys_000", returnYesHash, false);
		HudUtil.setButtonDelegate(noButton_, "nt_sys_001", returnNoHash, false);

		titleTextMesh_.text = ha.getString(commonWindow.titleKey_g);
		bodyTextMesh_.text = ha.getString(commonWindow.textKey_g);
		yesButtonTextMesh_.text = ha.getString(LoadingYesNoWindow.yesButtonTextKey_g);
		noButtonTextMesh_.text = ha.getString(LoadingYesNoWindow.noButtonTextKey_g);

		// Maskボタン有効／無効切り替え
		bool	maskEnable		= ha.getBool(LoadingYesNoWindow.maskEnableKey_g, true);
		maskButton_.gameObject.SetActive(maskEnable);

		bool	enable		= ha.getBool(commonWindow.backButtonEnableKey_g, true);
		if(true == enable) {
			closeButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", returnCloseHash, false);
			HudUtil.setButtonDelegate(maskButton_, "nt_sys_001", returnCloseHash, false);

		} else {
			closeButton_.gameObject.SetActive(false);
		}
	
		// One-button mode hides No and centres Yes at local x 0.
		bool	oneButton		= ha.getBool(LoadingYesNoWindow.oneButtonKey_g, false);
		if(true == oneButton) {
			noButton_.gameObject.SetActive(false);
			yesButton_.gameObject.transform.SetLocalPosX(0f);
		}
	}
}
