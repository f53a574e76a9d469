/*
 * Displays one header entry: a left-anchored main text and, when the data carries a button, one of
 * the buttons_ objects with its label. HeaderTextList calls setup once per item and update each
 * time the item shows a new text.
 */
using UnityEngine;

/// <summary>
/// ヘッダー部分に表示するテキスト
/// </summary>
public class HeaderTextListItem : MonoBehaviour
{
	/// <summary>
	/// ヘッダー部分のテキスト情報
	/// </summary>
	public struct HeaderTextData
	{
		/// <summary>
		/// テキスト情報に対応するボタン情報
		/// </summary>
		public class HeaderTextBtn
		{
			public string buttonText_;
			public System.Action buttonAction_;

			public enum btnType
			{
				/// <summary>
				/// update maps Orange to buttons_[1] and Yellow to buttons_[0], so buttons_ needs
				/// two entries for an orange button to appear.
				/// </summary>
				Orange = 1,
				Yellow = 0,
			}
			public btnType type_;
			public HeaderTextBtn(string buttonText, System.Action buttonAction, HeaderTextBtn.btnType type )
			{
				buttonText_ = buttonText;
				buttonAction_ = buttonAction;
				type_ = type;
			}
		}

		public string mainText_;
		public HeaderTextBtn btn_;

		public HeaderTextData(string mainText, HeaderTextBtn button = null)
		{
			mainText_ = mainText;
			btn_ = button;
		}
	};

	// member var.---------------------------------.
	[SerializeField]
	private SpriteText mainText_;
	[SerializeField]
	private SpriteText buttonText_;
	[SerializeField]
	private UIButton[] buttons_;

	// member var.---------------------------------.

	public void setup(Vector3 position, Vector3 scale)
	{
		mainText_.transform.localPosition = position;
		mainText_.transform.localScale = scale;

		mainText_.SetAnchor(SpriteText.Anchor_Pos.Middle_Left);
		mainText_.SetColor(ColorTmp.Black_);
		setBtnsActive(false);
		// For cs the line spacing is tightened, and a 0.6 entry is passed in the per-language
		// scale list; the scale returned by localizeTextScale replaces the one set above.
		var lang = ServiceLocator<Configs>.Instance.DispLanguage;

		switch (lang) {
		case "cs":
			mainText_.lineSpacing = 0.8f;
			break;
		}

		localizeTextScale.LangScale[] wslist = new localizeTextScale.LangScale[] {
			new localizeTextScale.LangScale("cs", 0.6f)
		};
		mainText_.transform.localScale = 
			localizeTextScale.Instance.getScale(wslist, mainText_.transform);
	}

	public void update(HeaderTextData data)
	{
		mainText_.Text = data.mainText_;

		// Entries without button data hide all buttons.
		if (data.btn_ == null){
			setBtnsActive(false);
			return;
		}

		switch (data.btn_.type_) {
		case HeaderTextData.HeaderTextBtn.btnType.Orange:
			setOneBtnData(1, data);
			break;
		case HeaderTextData.HeaderTextBtn.btnType.Yellow:
			setOneBtnData(0, data);
			break;
		default:
			break;
		}
	}

	private void setBtnsActive(bool active)
	{
		for (int i = 0; i < buttons_.Length; i++) {
			buttons_[i].gameObject.SetActive(active);
		}
		// The label is parked under the first button so it hides along with it; buttons_ must not
		// be empty here.
		buttonText_.transform.parent = buttons_[0].transform;
	}

	//1つしかボタンがないから全部1つ目で統一しておくように.
	private void setOneBtnData(int index, HeaderTextData data)
	{
		for (int i = 0; i < buttons_.Length; i++) {
			if (i == index) {
				buttons_[i].transform.localScale = Vector3.one;
				buttons_[i].gameObject.SetActive(true);
				// Reparenting the label makes it move and hide along with the chosen button.
				buttonText_.transform.parent = buttons_[i].transform;
				HudUtil.setButtonDelegate( buttons_[i], "nt_sys_000", data.btn_.buttonAction_);
				buttonText_.Text = data.btn_.buttonText_;
				// Fits the label to the chosen button after its text is set.
				localizeTextScale.Instance.scalingTextToButton(buttons_[i], buttonText_, 16f);
			}
			else {
				buttons_[i].gameObject.SetActive(false);
			}
		}
	}
}
