/*
 * Builds a yes/no window with a third text line below the body. setText fills the title, body and
 * bottom texts from initHash_. The two answer handlers each play a sound and send "yes" or "no"
 * under "ans" through toBackCallback_.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentTwoTextYesNo : commonWindow_ContentBase
{
	[SerializeField]
	private SpriteText	bottomText_	= null;

	public static readonly string bottomTextKey_g = "bottomText";

	private void returnYesHash()
	{
		soundPlayer_.sePlay( "nt_sys_000" );
		var hash = new Hashtable();
		hash.Add( "ans", "yes" );
		toBackCallback_( hash );
	}

	private void returnNoHash()
	{
		soundPlayer_.sePlay( "nt_sys_001" );
		var hash = new Hashtable();
		hash.Add( "ans", "no" );
		toBackCallback_( hash );
	}

	protected override void setText()
	{
		titleText_.Text     = initHash_[commonWindow.titleKey_g].ToString();
		textText_.Text      = initHash_[commonWindow.textKey_g].ToString();
		bottomText_.Text    = initHash_[bottomTextKey_g].ToString();
		
	    // Any of the three texts containing "RGBA(" gets a white base Color; the other texts keep
	    // their scene colour.
	    if (titleText_.text.Contains (@"RGBA(")) {
	        titleText_.Color = Color.white;
	    }
	    
	    if (textText_.text.Contains (@"RGBA(")) {
	        textText_.Color = Color.white;
	    }
	    
	    if (bottomText_.text.Contains (@"RGBA(")) {
	        bottomText_.Color = Color.white;
	    }

		// Both keys must be present, since ToString on a missing entry throws; an empty value
		// falls back to the localized default label.
		string yesString    = initHash_["yesString"].ToString();
		string noString     = initHash_["noString"].ToString();
		if (0 >= yesString.Length)
		{
			yesString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_Yes");
		}
		if (0 >= noString.Length)
		{
			noString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_No");
		}
		// buttonText_ shows the "no" label and buttonText2_ the "yes" label.
		buttonText_.Text    = noString;
		buttonText2_.Text   = yesString;
	}
}
