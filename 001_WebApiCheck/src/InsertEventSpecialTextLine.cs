/*
 * Displays one line of text over a background whose width follows the text, and applies a single
 * alpha to both. InsertEventSpecialText calls setText once per line and then sets Alpha each frame
 * while fading.
 */
using UnityEngine;

public class InsertEventSpecialTextLine : MonoBehaviour {
	
	/// <summary>
	/// テキストオブジェクト.
	/// </summary>
	[SerializeField]
	private SpriteText textObj_;
	
	/// <summary>
	/// 背景.
	/// </summary>
	[SerializeField]
	private BTButton bg_;
		
	/// <summary>
	/// テキストの色をセットする.
	/// </summary>
	public Color TextColor {
		set {
			// The colour is ignored while the text object is inactive, as it is after setText
			// receives an empty string.
			if(textObj_.gameObject.activeSelf) {
				textObj_.Color = value;
			}
		}
	}	
	
	/// <summary>
	/// アルファ値.
	/// </summary>
	private float alpha_;
	
	/// <summary>
	/// 背景の左右余白.
	/// </summary>
	private readonly float bgSideSpace_ = 60.0f;
	
	/// <summary>
	/// 文字サイズ計測のための基準フォントサイズ.
	/// </summary>
	private readonly float baseCharacterSize_g = 32.0f;
	
	/// <summary>
	/// 指定文字列でテキスト設定.
	/// </summary>
	public void setText(string text, int characterSize, Color color) {
		
		if(0 < text.Length) {
			textObj_.gameObject.SetActive(true);
			bg_.gameObject.SetActive(true);
				
			// Scale is relative to a 32-unit base size; for example, characterSize 48 gives 1.5.
			float size = (float)characterSize / baseCharacterSize_g;
			textObj_.transform.localScale = Vector3.one * size;
			textObj_.Color = color;
			textObj_.Text = text;
			
			// The background width is the GetWidth result times the scale plus 60; for example,
			// 200 at scale 1.5 gives 360. The height is kept unchanged.
			bg_.SetSize(textObj_.GetWidth(text) * size + bgSideSpace_, bg_.height);
			bg_.CalcSize();
			
			// The background starts transparent and alpha_ is reset to 0 to match it.
			Color tmp = bg_.Color;
				tmp.a = 0.0f;
			bg_.Color = tmp;
			alpha_ = 0.0f;
		} else {
			// For empty text, both objects are hidden, and the Alpha setter then only stores
			// alpha_.
			textObj_.gameObject.SetActive(false);
			bg_.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// プロパティ.
	/// </summary>
	public float Alpha {
		get {
			return alpha_;
		}
		
		set {
			alpha_ = value;
			if(textObj_.gameObject.activeSelf) {
				textObj_.Color = new Color(textObj_.Color.r, textObj_.Color.g, textObj_.Color.b, alpha_);
				bg_.Color = new Color(bg_.Color.r, bg_.Color.g, bg_.Color.b, alpha_);
			}
		}
	}
}
