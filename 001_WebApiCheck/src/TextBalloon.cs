/*
 * Sizes, anchors and animates a speech balloon made of a background button and a TextMesh. setup
 * sets the text and its size, measures the rendered text bounds, grows the background by its
 * borders, aligns both to the chosen anchor and starts the opening animation. playEndAnim plays a
 * closing clip and passes the balloon to a callback when that clip ends. Subclasses can change the
 * end clip name and the default character size.
 */
using UnityEngine;
using System;

/// <summary>
/// 演出中に使うテキストバルーンのクラス
/// </summary>
public class TextBalloon : MonoBehaviour {

	public enum Anchor{
		Center,
		BottomLeft,
		BottomRight,
	}

	[SerializeField]
	protected BTButton bg_;	//!< 吹き出しの背景
	[SerializeField]
	protected TextMesh text_; //!< 吹き出しの本文

	public virtual void setup(string text, int characterSize, Anchor anchor){
		int charSize = getDefaultCharactorSize();

		// Zero or a negative size falls back to the default of 10; TextBalloonController passes 0
		// or -1 when the size column is missing.
		if ( 0 < characterSize ){
			charSize = characterSize;
		}

		text_.characterSize = charSize;

		text_.text = text;
		// テキストのサイズ　= バルーンのサイズ
		Vector3 textSize = text_.GetComponent<Renderer>().bounds.size;
		// 背景余白
		Vector2 topLeftBorder = bg_.topLeftBorder;
		Vector2 bottomRightBorder = bg_.bottomRightBorder;
		// バルーンサイズ
		float width = (float)(textSize.x + topLeftBorder.x + bottomRightBorder.x);
		// Example: text bounds of 200×40 with a top-left border of (10,8) and a bottom-right
		// border of (12,6) give a 222×54 background.
		float height = (float)(textSize.y + topLeftBorder.y + bottomRightBorder.y);
		bg_.SetSize(width, height);

		// バルーンの位置指定
		switch(anchor){
		case Anchor.Center:
			bg_.Anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;
			text_.anchor = TextAnchor.MiddleCenter;
			text_.transform.localPosition = Vector3.back; // zで前面に出るように

			break;
		case Anchor.BottomLeft:
			bg_.Anchor = SpriteRoot.ANCHOR_METHOD.BOTTOM_LEFT;
			text_.anchor = TextAnchor.LowerLeft;
			// The text is moved in by the left border and up by the bottom border, and z of -1
			// keeps it in front of the background.
			text_.transform.localPosition = new Vector3(topLeftBorder.x, bottomRightBorder.y, -1);

			break;
		case Anchor.BottomRight:
			bg_.Anchor = SpriteRoot.ANCHOR_METHOD.BOTTOM_RIGHT;
			text_.anchor = TextAnchor.LowerRight;
			// The negative x moves the right-aligned text in from the right edge by the right
			// border.
			text_.transform.localPosition = new Vector3(-bottomRightBorder.x, bottomRightBorder.y, -1);

			break;
		}

		// Recalculated after the anchor change so the size set above is applied with the new
		// anchor.
		bg_.CalcSize();

		// アニメーション開始
		gameObject.GetComponent<Animation>().Play();
		gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
	}

	/// <summary>
	/// テキストボックスの終了アニメ名を返す
	/// </summary>
	/// <remarks>
	/// 複数の吹き出し使いたい場合は、継承して、..
	/// </remarks>
	/// <returns>The end animation name.</returns>
	protected virtual string getEndAnimName(){
		return "textBalloonClose";
	}

	/// <summary>
	/// 指定されていないCharactorSizeの場合のデフォルト値
	/// </summary>
	/// <returns>The default charactor size.</returns>
	protected virtual int getDefaultCharactorSize(){
		return 10;
	}

	/// <summary>
	/// フキダシの終了アニメ
	/// </summary>
	public void playEndAnim(Action<TextBalloon> callback){
		gameObject.GetComponent<Animation>().Play(getEndAnimName());
		// The callback gets this balloon so its owner can remove it from its list and destroy it.
		AnimationCallback.addOneShot(gameObject, getEndAnimName(), -1, () => { callback(this); });
	}
}
