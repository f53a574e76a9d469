/*
 * Lazily created singleton with helpers that fit sprite text and buttons to each other. It picks a
 * per-language scale, shrinks text to fit a button, widens buttons to the widest text and clamps a
 * text's scale to a width.
 */
using UnityEngine;

public class localizeTextScale
{
	public class LangScale
	{
		public string lang;
		public float x;
		public float y;

		public LangScale(string lang_, float x_, float y_)
		{
			lang = lang_;
			x = x_;
			y = y_;
		}

		public LangScale(string lang_, float scale_)
		{
			lang = lang_;
			// Same scale for x and y.
			x = y = scale_;
		}
	}

	private static localizeTextScale Instance_;

	private localizeTextScale()
	{
	}

	public static localizeTextScale Instance
	{
		get
		{
			if (Instance_ == null)
			{
				Instance_ = new localizeTextScale();
			}
			return Instance_;
		}
	}

	public Vector2 getScale(LangScale[] langList, Transform trans)
	{
		// Starts from the current scale and takes the first entry whose lang equals the display
		// language; with no match, the current scale is returned.
		Vector2 scale = trans.localScale;
		string currentLang = ServiceLocator<Configs>.Instance.DispLanguage;
		
		for (int i = 0; i < langList.Length; i++ )
		{
			LangScale elem = langList[i];
			if (currentLang == elem.lang)
			{
				scale.x = elem.x;
				scale.y = elem.y;
				break;
			}
		}
		return scale;
	}
	public void scalingTextToButton(UIButton button , float space = 0)
	{
		if(button.spriteText != null)
		{
			scalingTextToButton(button, button.spriteText ,space);
		}
	}

	public void scalingTextToButton(UIButton button , SpriteText text , float space = 0)
	{
		float bgWidth = button.width;
		scalingTextToButton(bgWidth , text , space);
	}

	public void scalingTextToButton(float bgWidth ,SpriteText text , float space = 0)
	{
		// Width is the text's total width times its x scale plus space. When that exceeds bgWidth,
		// the scale shrinks by bgWidth over that width: 200 into 150 gives 0.75.
		float textWidth = text.TotalWidth * text.transform.localScale.x + space;

		if (bgWidth < textWidth && textWidth > 0)
		{
			float percent = bgWidth / textWidth;
			text.transform.localScale = text.transform.localScale * percent;
		}
	}

	public void scalingButtonToText(UIButton button, SpriteText text, float space = 0)
	{
		UIButton[] buttons = new UIButton[] { button };
		SpriteText[] texts = new SpriteText[] { text };
		scalingButtonToText(buttons, texts, space);
	}

	public void scalingButtonToText(UIButton[] button, SpriteText[] text, float space = 0)
	{
		// Only the first button's width is compared. When the widest text is wider, every button
		// is set to that width and keeps its height.
		float bgWidth = button[0].width;

		float textWidth = 0;
		for (int i = 0; i< text.Length; i++)
		{
			float currentWidth = text[i].TotalWidth * text[i].transform.localScale.x + space;
			if (textWidth < currentWidth) { textWidth = currentWidth; }
		}

		if (textWidth > bgWidth)
		{
			for(int i = 0 ; i < button.Length ; i++ )
			{
				button[i].SetSize(textWidth, button[i].height);
			}
		}
	}

	public static void setScaleForClampWidth(SpriteText text, float maxWidth, float maxScale)
	{
		MeshRenderer renderer = text.gameObject.GetComponent<MeshRenderer>();
		var size = renderer.bounds.size;
		// Factor that makes the rendered width equal maxWidth, capped at maxScale, with z set to
		// 1. For example, bounds 100 wide, maxWidth 80 and scale 1 give 0.8.
		float textWidthScale = maxWidth / size.x;
		float currentScale = text.transform.localScale.x;
		float nextScale = Mathf.Min( currentScale * textWidthScale, maxScale );
		text.transform.localScale = new Vector3(nextScale, nextScale, 1);
	}
}
