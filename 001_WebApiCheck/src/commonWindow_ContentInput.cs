/*
 * Single-button text input window built on the shared input layout. Tapping the input area opens a
 * keyboard through an added KeyBoardInput component. When the keyboard closes, the text is
 * normalised: numbers are reparsed, a single line loses newlines and is truncated, multiple lines
 * are wrapped, and disallowed characters are replaced. The remaining-character counter is updated,
 * and a warning window appears if the replacement changed the text. The decision button returns
 * "yes" with the current string under messageKey_g.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentInput : commonWindow_ContentInputBase
{
	/// <summary>
	/// キーボードの種類。
	/// </summary>
	public enum KeyboardType
	{
		/// <summary>
		/// デフォルト。
		/// </summary>
		Default = 0,

		/// <summary>
		/// 数字。
		/// </summary>
		Number  = 1,
	}

	[SerializeField]
	private SpriteText restCharCountText_;
	[SerializeField]
	private UIButton yesButton_;

	private string prevText_;
	private string text_ = string.Empty;

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		// Must precede base.setup, which reads this height to lay out the window. Hashtable.Add
		// throws if the caller already set the key.
		hash.Add(buttonHeightKey_g, yesButton_.height);

		base.setup(hash, toBack);

		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;
		yesButton_.Text = msgAccessor.getMessage("WindowMsg_Decision");

		HudUtil.setButtonDelegate(yesButton_, "nt_sys_000", returnYesHash);

		HashAccessor hashAccessor = new HashAccessor(hash);

		float maskWidth  = inputArea_.width;
		float maskHeight = inputArea_.height;
		float z = restCharCountText_.transform.localPosition.z;
		// Places the counter at the input area's bottom-right corner, 8 units in from the right
		// edge and 2 up from the bottom, keeping its z.
		restCharCountText_.transform.localPosition = new Vector3(maskWidth / 2f - 8f, -maskHeight / 2f + 2f, z);

		// The initial count comes from the default string that base.setup stored. A negative
		// result means the text is over the limit.
		setRestCharCount(StringUtil.restCharCount(inputString_, oneLineLength_, line_));

		// The counter is hidden unless the caller sets "enableRestCharCount" to true.
		bool enableRestCharCount = hashAccessor.getBool("enableRestCharCount", false);
		restCharCountText_.gameObject.SetActive(enableRestCharCount);

		KeyboardType type = KeyboardType.Default;

		if (hashAccessor.hasKey("keyboardType")) {
			type = hashAccessor.get<KeyboardType>("keyboardType");
		}

		inputArea_.SetValueChangedDelegate( obj => 
		                                   { 
			soundPlayer_.sePlay("nt_sys_000");

			// *ここで* キーボード展開。
			startInput(type); 
		});

		// * バグ対応ここから
		// * プレイヤー名の背景部を触ったらキーボード閉じていたのでその対応。
		UIButton btnBG = (UIButton)initHash_["bgMask"];

		// Defaults to true, which keeps the background mask in its normal state. false disables
		// it.
		System.Boolean isMaskClose = hashAccessor.getBool("isMaskClose", true);

		if (isMaskClose == true)
		{
			btnBG.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			btnBG.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}

		// * バグ対応ここまで

	}

	private void returnYesHash()
	{
		toBackCallback_(new Hashtable()
		                {
			{ "ans", "yes" },
			{ commonWindow.messageKey_g , inputString_ },
		});
	}

	/// <summary>
	/// キーボードを入力モードにする。
	/// </summary>
	private void startInput(KeyboardType type)
	{
		// UI input stays blocked while the keyboard is open. The close callback unblocks it before
		// processing the text.
		UIManager.instance.blockInput = true;

		StartCoroutine(OpenKeyBoard(type, inputString_, (str) =>
	   	{
			UIManager.instance.blockInput = false;

			if (type == KeyboardType.Number)
			{
				int value = 0;

				// A parsable number is reformatted, so "007" becomes "7". Text that fails to
				// parse, such as an empty string or a value out of int range, is kept as typed.
				if (int.TryParse(str, out value) == true)
				{
					str = value.ToString();
				}
			}

			if (line_ == 1)//一行時の簡単な真似っこ
			{
				//本来はTextMeshにスクリプトアタッチすべきだけどモンスター銘の日付やレアリティなどをボタンで表示させてる都合上アタッチできない
				str = str.Replace("\n", "").Replace("\r", "");

				// For example, with a limit of 20, a 25-character entry keeps its first 20
				// characters.
				if (str.Length > oneLineLength_)
				{
					str = str.Substring(0, oneLineLength_);
				}

				inputString_ = str;
			}
			else
			{
				inputString_ = StringUtil.GetWraptext(str, oneLineLength_, line_);
			}

			// A copy taken before replacement. Comparing it afterwards shows whether any
			// disallowed characters were replaced.
			string inputString = inputString_;

			inputString_ = StringUtil.replaceDisableCharCategory(inputString_);

			inputText_.text = inputString_;
			setRestCharCount(StringUtil.restCharCount(inputString_, oneLineLength_, line_));

			if (inputString_ != inputString)
			{
				// オブジェクト名警告据え置き。
				commonWindow.pushOneButtonWindow(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Title"), Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Body"), Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_OK"));
			}
		}));
	}

	/// <summary>
	/// A negative count means the text is over the limit and is shown in light orange. Zero or more
	/// is shown in dark gray.
	/// </summary>
	private void setRestCharCount(int count)
	{
		if (count < 0)
		{
			restCharCountText_.Color = ColorTmp.LightOrange_;
		}
		else
		{
			restCharCountText_.Color = ColorTmp.DarkGray_;
		}

		restCharCountText_.Text = count.ToString();
	}

	/// <summary>
	/// キーボードを展開。
	/// </summary>
	private IEnumerator OpenKeyBoard(KeyboardType type, string prevText, System.Action<string> callback)
	{
		prevText_ = prevText;
		text_ = prevText_;

		KeyBoardInput keyboard = gameObject.AddComponent<KeyBoardInput>();

		TouchScreenKeyboardType keyType = TouchScreenKeyboardType.Default;

		if (type == KeyboardType.Number)
		{
			keyType = TouchScreenKeyboardType.NumberPad;
		}

		yield return StartCoroutine(keyboard.OpenKeyBoard(text_, keyType, (str) => text_ = str, true)); 

		callback(text_);
	}
}
