/*
 * Animates one SpriteText word in one of three styles chosen in init. init must run first because
 * it fetches the SpriteText that startAnim writes to. startAnim is a coroutine: ApiLoad cycles
 * trailing dots until stopped, FadeInFromLeft reveals characters one at a time, and FadeAll fades
 * the whole word in. The last two invoke the optional callback when done.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 文章を動かす１単語の管理クラス
/// </summary>
[RequireComponent(typeof(SpriteText))]
public class WordAnimItem : MonoBehaviour {
	public enum wordType
	{
		ApiLoad = 0,
		FadeInFromLeft,
		FadeAll,
	}
	
	SpriteText spriteText_;
	string text_ = string.Empty;
	wordType type_;
	float timeOneWord_;
	
	public void init(string text, wordType type, float timeOneWord = 0.5f)
	{
		this.text_ = text;
		spriteText_ = this.gameObject.GetComponent<SpriteText>();
		spriteText_.Text = string.Empty;
		type_ = type;
		spriteText_.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		this.timeOneWord_ = timeOneWord;
	}
	
	public void stop()
	{
		StopCoroutine("startAnim");
	}
	
	// アニメーションスタート
	public IEnumerator startAnim( Action callback = null)
	{
		float time = 0f;
		
		// typeによって全く別のアニメーションをかける
		if( type_ == wordType.ApiLoad )
		{
			// APIローディング中
			string dot = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_Dot" );
			spriteText_.Text = text_;
			// The loop runs for as long as the text exists, and this branch never calls the
			// callback. The dots cycle with a period of 4 × timeOneWord_; at 0.5 s that is none,
			// one, two and three dots, then a reset at 2 s.
			while (spriteText_ != null)
			{
				time += Time.deltaTime;
		
				if (time >= timeOneWord_ && time < 2 * timeOneWord_)
				{
					if( spriteText_ != null )
						spriteText_.Text = text_ + dot;
				}
				else if (time >= 2 * timeOneWord_ && time < 3 * timeOneWord_)
				{
					if( spriteText_ != null )
						spriteText_.Text = text_ + dot + dot;
				}
				else if (time >= 3 * timeOneWord_ && time < 4 * timeOneWord_)
				{
					if( spriteText_ != null )
						spriteText_.Text = text_ + dot + dot + dot;
				}
				else if (time >= 4 * timeOneWord_)
				{
					if( spriteText_ != null )
						spriteText_.Text = text_;
					time = 0;
				}
				yield return null;
			}
		}
		else if( type_ == wordType.FadeInFromLeft )
		{
			// 逐次表示
			int textCount = text_.Length;
			string wordTmp = string.Empty;
			int wordNum = 0;
			
			while (time < timeOneWord_ * textCount)
			{
				time += Time.deltaTime;
				// One character per timeOneWord_: with 4 characters and 0.5 s, time 1.2 shows 2
				// characters, and the last pass shows all 4 before the loop exits at 2 s.
				wordNum = Mathf.Min((int)Mathf.Floor(time / timeOneWord_), textCount);
				wordTmp = text_.Substring(0, wordNum);
				spriteText_.Text = wordTmp;
				yield return null;
			}
			
			if( callback != null )
				callback();
		}
		else if( type_ == wordType.FadeAll )
		{
			Color wordColor = ColorTmp.White;
			wordColor.a = 0f;
			spriteText_.Color = wordColor;
			spriteText_.Text = text_;
			
			float wordFadeTime = convertFrameToSec(40);
			while (time <= wordFadeTime)
			{
				time += Time.deltaTime;
				// The color is applied before alpha grows, so the shown alpha trails by one
				// frame's step.
				spriteText_.Color = wordColor;
				wordColor.a += Time.deltaTime / wordFadeTime;
				yield return null;
			}
			
			if( callback != null )
				callback();
		}
	}
	
	/// <summary>
	/// Assumes 60 frames per second, so 40 frames is about 0.67 s.
	/// </summary>
	private float convertFrameToSec( int frame )
	{
		return frame / 60.0f;
	}
	
	private void onDestroy()
	{
		StopCoroutine("startLoadAnim");
	}
}
