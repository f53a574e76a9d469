/*
 * Shows a generic yes/no dialog. setText fills the title and body from the init hash. It uses
 * "yesString" and "noString" when they are non-empty, falling back to localised defaults, and can
 * nudge the title and body vertically. textScaling then shrinks one specific body message for some
 * languages and fits both button labels. Results carry "ans" = "yes" or "no", with null meaning
 * cancel.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 共通ウィンドウ：はい・いいえ。
/// </summary>
public class commonWindow_ContentYesNo : commonWindow_ContentBase
{
	private void returnYesHash(){
		soundPlayer_.sePlay("nt_sys_000");
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", "yes");
		toBackCallback_(result);
	}

	private void returnNoHash(){
		soundPlayer_.sePlay("nt_sys_001");
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", "no");
		toBackCallback_(result);
	}

	protected override void setText()
	{
		titleText_.Text = initHash_[commonWindow.titleKey_g].ToString();
		textText_.Text = initHash_[commonWindow.textKey_g].ToString();
		if(titleText_.text.Contains("RGBA(")){
			titleText_.Color = Color.white;
		}
		if(textText_.text.Contains("RGBA(")){
			textText_.Color = Color.white;
		}

		// Both keys must be present because ToString runs on the value; an empty string selects
		// the localised default.
		string yesString = initHash_["yesString"].ToString();
		if(yesString.Length <= 0){
			yesString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_Yes");
		}
		string noString = initHash_["noString"].ToString();
		if(noString.Length <= 0){
			noString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_No");
		}

		// The value must be a boxed int. For example, 10 moves the title 10 units up and -10 moves
		// it down.
		if(initHash_.ContainsKey("titlePos")){
			int titlePos = (int)initHash_["titlePos"];
			titleText_.transform.localPosition += Vector3.up * titlePos;
		}
		if(initHash_.ContainsKey("textPos")){
			int textPos = (int)initHash_["textPos"];
			textText_.transform.localPosition += Vector3.up * textPos;
		}

		// buttonText_ is the "no" button and buttonText2_ the "yes" button.
		buttonText_.Text = noString;
		buttonText2_.Text = yesString;
		textScaling();
	}
	
	void textScaling()
	{
		//テキストのスケーリング
		var messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		// Only this one body message gets a 0.8 scale entry for de, fr and es, which getScale
		// applies relative to the text transform.
		if (initHash_[commonWindow.textKey_g].ToString() == messageTableAccessor.getMessage("WindowMsg_287_Body_3")) {
			var langScales = new localizeTextScale.LangScale[]{
				new localizeTextScale.LangScale("de".ToString(), 0.8f),
				new localizeTextScale.LangScale("fr".ToString(), 0.8f),
				new localizeTextScale.LangScale("es".ToString(), 0.8f),
			};
			textText_.transform.localScale = localizeTextScale.Instance.getScale(langScales,textText_.transform);
		}
		// Each label's parent must carry a UIButton that the label is fitted to.
		localizeTextScale.Instance.scalingTextToButton(buttonText_.transform.parent.GetComponent<UIButton>(), buttonText_,24.0f);
		localizeTextScale.Instance.scalingTextToButton(buttonText2_.transform.parent.GetComponent<UIButton>(), buttonText2_, 24.0f);
	}

	public static bool isResultYes( Hashtable result )
	{
		if( null == result ) return false;
		if( false == result.ContainsKey("ans") ) return false;
		return( "yes" == (string)result["ans"] );
	}

	public static bool isResultNo( Hashtable result )
	{
		if( null == result ) return false;
		if( false == result.ContainsKey("ans") ) return false;
		return( "no" == (string)result["ans"] );
	}

	public static bool isResultCancel( Hashtable result )
	{
		return( null == result );
	}
}
