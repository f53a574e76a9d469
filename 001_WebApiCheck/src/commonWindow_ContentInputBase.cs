/*
 * Lays out an input window from options in the setup hash: charSize, line, defaultString, limit
 * and buttonHeight. The input area grows to fit the line count and characters per line. The window
 * background and title then grow to match, and the title, back button, description, input text and
 * button root are stacked top to bottom. Subclasses add buttonHeight before calling this setup,
 * then use inputString_, line_ and oneLineLength_. The bg, titleBg and backButton objects are read
 * from initHash_ after base.setup.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// INPUT系共通ベースクラス。
/// </summary>
public class commonWindow_ContentInputBase : commonWindow_ContentBase
{
	public const string buttonHeightKey_g = "buttonHeight";

	[SerializeField]
	protected UIButton inputArea_;

	[SerializeField]
	protected TextMesh inputText_;

	[SerializeField]
	private Transform buttonRoot_;

	/// <summary>
	/// Maximum characters per line. A positive "limit" in the hash replaces it.
	/// </summary>
	[SerializeField]
	protected int oneLineLength_ = 20;

	/// <summary>
	/// Spacing constants for the vertical stack. Single-line areas get less padding than multi-line
	/// ones.
	/// </summary>
	private const float oneLineInputAreaWhiteSpace_ = 12f;
	private const float multiLineInputAreaWhiteSpace_ = 32f;
	private const float spanHeaderToDesc_ = 10f;
	private const float spanDescToInputArea_ = 16f;
	private const float spanInputAreaToButton_ = 15f;
	private const float spanButtonToEnd_ = 15f;
	private const float shadowOffset_ = 3f;

	protected string inputString_;
	protected int line_ = 1;

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		base.setup(hash, toBack);

		HashAccessor hashAccessor = new HashAccessor(hash);

		float buttonHeight = hashAccessor.getFloat(buttonHeightKey_g, 0f);

		float fontSize = hashAccessor.getFloat("charSize");

		// A missing or non-positive charSize falls back to the TextMesh's current size.
		if (0f >= fontSize)
		{
			fontSize = inputText_.characterSize;
		}

		inputText_.characterSize = fontSize;

		float maskWidthCharSpan  = fontSize * 2f;
		float maskHeightCharSpan = fontSize * 2.7f;

		// Clamped so a missing or non-positive "line" still gives one line.
		line_ = Mathf.Max(hashAccessor.getInt("line", 1), 1);
		inputString_ = hashAccessor.getString("defaultString"); 

		int limit = hashAccessor.getInt("limit");
		if (limit > 0)
		{
			oneLineLength_ = limit;
		}

		Bounds textBounds = textText_.GetComponent<Renderer>().bounds;
		float descHeight  = textBounds.size.y;

		float spanInputAreaWhiteSpace = line_ <= 1 ? oneLineInputAreaWhiteSpace_ : multiLineInputAreaWhiteSpace_;

		float maskWidth  = Mathf.Max(inputArea_.width,  oneLineLength_ * maskWidthCharSpan  + spanInputAreaWhiteSpace);
		// Extra width applied to the window and title so they widen with the input area. It is 0
		// when the area was already wide enough.
		float maskWidthOver = maskWidth - inputArea_.width;
		float maskHeight = Mathf.Max(inputArea_.height, line_ *         maskHeightCharSpan + spanInputAreaWhiteSpace);

		UIButton windowBackground = (UIButton)initHash_["bg"];
		UIButton titleBackground  = (UIButton)initHash_["titleBg"];
		UIButton backButton       = (UIButton)initHash_["backButton"];

		float windowHeight = titleBackground.height + spanHeaderToDesc_ + descHeight + spanDescToInputArea_   + maskHeight +     spanInputAreaToButton_   + buttonHeight +     spanButtonToEnd_   + shadowOffset_;
		// The window never shrinks below its current height. isScaleOver is true only when the
		// content needs more height.
		windowHeight = Mathf.Max(windowHeight, windowBackground.height);
		bool isScaleOver = (windowHeight > windowBackground.height)? true : false;

		inputArea_.SetSize( maskWidth, maskHeight );
		inputArea_.CalcSize();

		windowBackground.SetSize( windowBackground.width + maskWidthOver, windowHeight );
		windowBackground.CalcSize();

		titleBackground.SetSize( titleBackground.width + maskWidthOver, titleBackground.height );
		titleBackground.CalcSize();

		// The title is centred on the window's top edge, at y = (windowHeight - titleHeight) / 2.
		titleBackground.transform.localPosition = new Vector3( 0.0f, (windowHeight - titleBackground.height) / 2.0f, -2f );
		backButton.transform.localPosition = new Vector3(titleBackground.width/2-30, titleBackground.transform.localPosition.y, -3f);
		titleText_.transform.localPosition = new Vector3(0f, titleBackground.transform.localPosition.y, -3);

		float spanDescToMask    = spanDescToInputArea_;
		float spanMaskToButton  = spanInputAreaToButton_;
		// When the window kept its height, the leftover height after the fixed parts is halved and
		// used for both the description-to-input and input-to-button gaps.
		if( isScaleOver == false )
		{
			float spanOver = windowHeight - titleBackground.height - spanHeaderToDesc_ - descHeight - maskHeight - buttonHeight - spanInputAreaToButton_ - shadowOffset_;
			spanDescToMask   = spanOver / 2.0f;
			spanMaskToButton = spanOver / 2.0f;
		}

		// The description's top sits below the title. The input's centre is one description
		// height, one gap and half an input height further down, and the button root follows the
		// same chain.
		float localPosY = windowHeight / 2.0f - titleBackground.height - spanHeaderToDesc_;
		textText_.transform.localPosition = new Vector3( 0f, localPosY, -1f );
		float localPosYMask = localPosY - descHeight - spanDescToMask - (maskHeight / 2);
		inputText_.transform.localPosition = new Vector3( 0f, localPosYMask, -1f );
		float localPosYButton = localPosYMask - (maskHeight / 2) - spanMaskToButton - (buttonHeight / 2);
		buttonRoot_.localPosition = new Vector3( buttonRoot_.localPosition.x, localPosYButton, -1f );

		inputText_.text = inputString_;
	}
}
