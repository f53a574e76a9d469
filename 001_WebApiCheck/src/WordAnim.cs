/*
 * Shows a word on a SpriteText according to a style. Normal sets the whole text at once, while
 * FadeFromLeft reveals one more character each frame and then clears isRunning_. FadeAll and NICO
 * set no text.
 */
using UnityEngine;
using System.Collections;

public class wordAnim : MonoBehaviour {

    public enum wordType{
	    Normal = 0,
	    FadeFromLeft = 1,
	    FadeAll = 2,
	    NICO = 3,
	}

	private SpriteText		text_;
	private string			word_;
	private wordType		type_;		
	public bool isRunning_;

	//-------------------------------------------------
	public void init(SpriteText text, string word, wordType type)
	{
		text_ = text;
		word_ = word;
		type_ = type;
		isRunning_ = true;

		// The coroutine runs up to its first yield immediately, so Normal text is set before the
		// anchor below.
		StartCoroutine(setup());

		text_.Anchor = SpriteText.Anchor_Pos.Middle_Left;
	}
	
	//--------------------------------------------------------
	public IEnumerator setup()
	{
		switch(type_){
	    case wordType.Normal:
	    	text_.Text = word_;
	        break;
	    case wordType.FadeAll:
	        break;
	    case wordType.FadeFromLeft:
	        yield return StartCoroutine(startFadeFromLeft());
	        break;
	    case wordType.NICO:
	        break;
	    }
		yield return null;
	}

	private IEnumerator startFadeFromLeft()
	{
		text_.Text = string.Empty;
		int length = word_.Length;
		string wordTmp = string.Empty;
	    int count = 0;
	    while( count < length )
	    {
	    	// Each pass waits a frame before adding a character, so abc shows a, ab, abc over
	    	// three frames.
	    	yield return null;
			count++;
			wordTmp = word_.Substring(0, count);
			text_.Text = wordTmp;
	    }
	    isRunning_ = false;
	}

}
