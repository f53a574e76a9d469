/*
 * Base for window contents. setup stores the init hash, the sound player and the result callback,
 * then calls the overridable setText, and only after that scales the body text by language.
 * Overrides of setText read initHash_ and subclass fields. A subclass must therefore fill those
 * fields before calling base.setup. The add*Button helpers instantiate a named button prefab from
 * the global bundle as a child of this content.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_ContentBase : MonoBehaviour
{
	public delegate void toBackCall (Hashtable hash);
	/// <summary>
	/// Shared y position that subclasses use for their bottom button.
	/// </summary>
	protected const float buttonPos_y = -127.0f;

	public SpriteText		titleText_;
	public SpriteText		textText_;
	public SpriteText		buttonText_;
	public SpriteText		buttonText2_;
	public SpriteText		buttonTextTmp_;
	public TextMesh			bodyTextMesh_;

	protected SoundPlayer	soundPlayer_ = null;

	/// <summary>
	/// Subclasses call this with a result hash, or with null to report a close without an answer.
	/// </summary>
	protected toBackCall	toBackCallback_ = null;
	protected Hashtable		initHash_ = null;

	public virtual void setup (Hashtable hash, toBackCall toBack)
	{
		initHash_ = hash;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		toBackCallback_ = toBack;
		// Must stay after initHash_ is assigned, because both the base and the overriding setText
		// read it.
		setText ();

		//文字の大きさを言語によって変えるためのベース
		if (textText_ != null) {
			// For German, French and Spanish the scale factor passed is 0.8; getScale picks the
			// factor for the current language.
			localizeTextScale.LangScale[] langScales = new localizeTextScale.LangScale[] {
				new localizeTextScale.LangScale ("de".ToString (), 0.8f)
				, new localizeTextScale.LangScale ("fr".ToString (), 0.8f)
				, new localizeTextScale.LangScale ("es".ToString (), 0.8f)
			};
			textText_.transform.localScale = localizeTextScale.Instance.getScale (langScales, textText_.transform);
		}
	}

	//消えていく文章などをここで書く
	public virtual void close ()
	{
	}

	protected virtual void setText ()
	{
		//標準外部フォントの表示モードがあるかないか
		bool isUseSystemFont = false;
		// Without this key the bitmap font text is used.
		if (initHash_.Contains (commonWindow.isUseSystemFontKey_g)) {
			isUseSystemFont = (bool)initHash_ [commonWindow.isUseSystemFontKey_g];
		}

		//外部標準フォントの文字列を使うなら反映
		setUseSystemFontMode (isUseSystemFont);

		//文字の設定は一番最初だけ
		if (!initHash_.Contains ("notNeeded")) {
			//タイトルのテキストが使われているかどうかを調べる
			string word = (string)initHash_ [commonWindow.titleKey_g];
			// A missing key reads as null from a Hashtable, which is shown as empty text.
			titleText_.Text = (word != null) ? word : string.Empty;
			// Text carrying an RGBA( colour code gets a white base colour.
			if (titleText_.text.Contains ("RGBA(")) {
				titleText_.Color = Color.white;
			}

			//textを使うかどうか
			if (!initHash_.Contains ("notTextNeeded")) {

				//テキストのテキストが使われているかどうかを調べる
				word = (string)initHash_ [commonWindow.textKey_g];
				//外部フォントを使う場合
				if (isUseSystemFont) {
					bodyTextMesh_.text = (word != null) ? word : string.Empty;
				} else {
					textText_.Text = (word != null) ? word : string.Empty;
					if (textText_.text.Contains ("RGBA(")) {
						textText_.Color = Color.white;
					}
				}
						

			}
		}
	}

	/// <summary>
	/// 本文を外部システムフォントを使う場合のコントロール処理.
	/// </summary>
	protected void setUseSystemFontMode (bool isUseSystemFont)
	{
		// textText_ must be assigned here. One of the two body text objects is shown and the other
		// hidden; bodyTextMesh_ may be absent.
		textText_.gameObject.SetActive (!isUseSystemFont);
		if (bodyTextMesh_ != null) {
			bodyTextMesh_.gameObject.SetActive (isUseSystemFont);
		}
	}


	//以下汎用的なUIの生成
	//////////////////////////////////////////////////////////////
	UIButton addButton (Vector3 localPosition, string prefabName)
	{
		GameObject obj = GameObject.Instantiate (SceneResources.load<GameObject> ("globalAssets.unity3d", prefabName)) as GameObject;
		// Parenting makes the button move and be destroyed together with this content.
		obj.transform.parent = this.transform;
		obj.transform.localPosition = localPosition;

		// The cleaned name matters: the building level window passes it to the event manager as a
		// key.
		obj.name = StringUtil.replaceClone (obj.name);

		return obj.GetComponent<UIButton> ();
	}

	//ボタンタイプ
	protected UIButton addCommonButton (Vector3 localPosition)
	{
		return addButton (localPosition, "commonWindowButton");
	}

	//強化ボタンタイプ

	protected UIButton addUpgradeButton (Vector3 localPosition)
	{
		return addButton (localPosition, "upgradeWindowButton");
	}

	//赤ボタンタイプ
	protected UIButton addRedButton (Vector3 localPosition)
	{
		return addButton (localPosition, "commonWindowRedButton");
	}

	//青タイプ
	protected UIButton addBlueButton (Vector3 localPosition)
	{
		return addButton (localPosition, "commonWindowBlueButton");
	}
}
