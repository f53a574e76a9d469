/*
 * A yes/no dialog set up from an init hash. It reports the choice through a callback and then
 * destroys itself. Yes sends {"ans": "yes"} and No sends {"ans": "no"}. Close and the background
 * mask send null, and getResult turns these into Yes, No or Cancel. Options in the hash can turn
 * off the mask and close buttons and can reduce the dialog to a single centred Yes button.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingYesNoWindow : MonoBehaviour
{
	public enum Result
	{
		Cancel	= 0,
		No		,
		Yes		,
	}

	[SerializeField]	private	SpriteText			titleText_				= null;
	[SerializeField]	private	SpriteText			bodyText_				= null;
	[SerializeField]	protected	UIButton			yesButton_				= null;
	[SerializeField]	protected	UIButton			noButton_				= null;
	[SerializeField]	protected	UIButton			closeButton_			= null;
	[SerializeField]	protected	UIButton			maskButton_				= null;
						protected	Action<Hashtable>	endCallback_			= null;

	public	static	readonly	string		yesButtonTextKey_g	= "yesButtonText";
	public	static	readonly	string		noButtonTextKey_g	= "noButtonText";
	public	static	readonly	string		maskEnableKey_g		= "maskEnable";
	public	static	readonly	string		oneButtonKey_g		= "oneButton";
	//==========================================================================
	// Å‰‚Éì‚éƒƒ\ƒbƒhB‰Šú‰»‚Æ‚©‚ğ‚â‚é‚Ì‚ÉˆÓ–¡‚Í‚ ‚é‚Ì‚©‚Ë
	//==========================================================================
	public virtual void setup(Hashtable initHash, Action<Hashtable> endCallback)
	{
		HashAccessor	ha				= new HashAccessor(initHash);
		
		if(null != endCallback) {
			endCallback_		= endCallback;
		} else {
			// A no-op stands in for a null callback, so the return methods can call endCallback_
			// without a check.
			endCallback_		= (hash) => {};
		}

		HudUtil.setButtonDelegate(yesButton_, "nt_sys_000", returnYesHash, false);
		HudUtil.setButtonDelegate(noButton_, "nt_sys_001", returnNoHash, false);

		titleText_.Text = ha.getString(commonWindow.titleKey_g);
		bodyText_.Text = ha.getString(commonWindow.textKey_g);
		yesButton_.Text = ha.getString(yesButtonTextKey_g);
		noButton_.Text = ha.getString(noButtonTextKey_g);

	
		//グレイ縁で表示されてしまうため変更する処理を追加
		if(titleText_.text.Contains("RGBA(") == true)
		{
				titleText_.Color = ColorTmp.White;
		}
		// Only the base colour is set to white. Any inline colour tags stay in the text.
		if(bodyText_.text.Contains("RGBA(") == true)
		{
				bodyText_.Color = ColorTmp.White;
		}
		
		// Maskボタン有効／無効切り替え
		bool	maskEnable		= ha.getBool(maskEnableKey_g, true);
		maskButton_.gameObject.SetActive(maskEnable);

		// Both options default to true when the hash lacks them. With back disabled, the mask can
		// still be shown, but setup gives it no action.
		bool	enable		= ha.getBool(commonWindow.backButtonEnableKey_g, true);
		if(true == enable) {
			closeButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", returnCloseHash, false);
			HudUtil.setButtonDelegate(maskButton_, "nt_sys_001", returnCloseHash, false);

		} else {
			closeButton_.gameObject.SetActive(false);
		}
		
		bool	oneButton		= ha.getBool(oneButtonKey_g, false);
		if(true == oneButton) {
			noButton_.gameObject.SetActive(false);
			// With the No button hidden, Yes is moved to local x 0 so it sits in the centre.
			yesButton_.gameObject.transform.SetLocalPosX(0f);
		}

	}

	protected void returnYesHash()
	{
		Hashtable	hash	= new Hashtable() { { "ans", "yes" } };
		endCallback_(hash);
		Destroy(gameObject);
	}
	protected void returnNoHash()
	{
		Hashtable	hash	= new Hashtable() { { "ans", "no" } };
		endCallback_(hash);
		Destroy(gameObject);
	}
	protected void returnCloseHash()
	{
		endCallback_(null);
		Destroy(gameObject);
	}

	/// <summary>
	/// Null, which comes from close or the mask, gives Cancel. A hash whose "ans" is not "yes"
	/// gives No, even if the key is missing.
	/// </summary>
	public static Result getResult( Hashtable result ) {
		Result result2	= Result.Cancel;
	
		if( null != result )
		{
			result2 = Result.No;
			if(result.ContainsKey("ans")) {
		        string ansValue = result[ "ans" ] as string;
				if(ansValue != null && ansValue == "yes") {
		            result2 = Result.Yes;
		        }
		    }
		}
	    
	    return result2;
	}
	
	//使いそう？
	public void close() {
		Destroy(gameObject);
	}
}
