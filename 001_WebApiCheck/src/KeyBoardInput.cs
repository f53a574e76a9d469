/*
 * Runs as a coroutine that opens the platform touch keyboard preset with the previous text and
 * polls it once per frame. When the keyboard finishes it hands the text to the callback. On cancel
 * the callback still runs and receives the previous text, because text_ was set to it before the
 * keyboard opened. StartCoroutine is used here, so this component must be active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeyBoardInput : MonoBehaviour
{
	private string text_ = string.Empty;
	private string prevText_;
	private bool enableGUI = false;

	public IEnumerator OpenKeyBoard( string prevText, TouchScreenKeyboardType keyboardType, System.Action<string> callback, bool multiLine = false )
	{
		prevText_ = prevText;
		text_ = prevText_;

		// The third argument turns on autocorrection.
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open( text_, keyboardType, true, multiLine );
		yield return StartCoroutine( keyBoardJudge( keyboard ) );

		callback( text_ );
	}



	private IEnumerator keyBoardJudge( TouchScreenKeyboard keyBoard )
	{
		while( true )
		{
			// Done is checked before canceled, so the text is kept only for a real completion or a
			// keyboard that closed itself. Cancel keeps the previous text.
			if( keyBoard.done && !keyBoard.wasCanceled )
			{
				//完了ボタンが押されたら入力完了
				text_ = keyBoard.text;
				yield break;
			}
			else if( keyBoard.wasCanceled )
			{
				//キャンセル
				yield break;
			}
			else if( !keyBoard.active )
			{
				//キーボードを画面外常した
				text_ = keyBoard.text;
				yield break;
			}
			else
			{
				// Waits one frame before polling again.
				yield return null;
			}
		}
	}
}
