/*
 * Shows word-wrapped text inside a scroll list and hides the lines scrolled outside the view by
 * wrapping them in a transparent color tag, but only when the text is taller than the view by at
 * least one line. setup must run first to record the view's top and bottom in world space. setText
 * wraps and measures the text, records the newline positions and resets the scroll. Update
 * reapplies the tags whenever the scroll position changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using UnityEngine;

public class DetailScrollList : MonoBehaviour
{
	[SerializeField]
	UIScrollList list_;
	[SerializeField]
	TextMesh text_;
	[SerializeField]
	ScrollListSlider slider_;

	/// <summary>
	/// Zero-alpha color, so text inside these tags keeps its layout space but is invisible.
	/// </summary>
	const string colorStartTag_g = "<color=#00000000>";
	const string colorEndTag_g = "</color>";

	float listTop_;
	float listBottom_;
	float textOneLineHeight_;
	string bodyStr_;
	/// <summary>
	/// Index of each newline in bodyStr_; the tags are inserted at these positions.
	/// </summary>
	List<int> returnIndexes_;
	bool isScrolling_;
	float prevScrollPosition_;


	public void setup()
	{
		listTop_ = list_.transform.position.y + list_.viewableArea.y / 2f;
		listBottom_ = list_.transform.position.y - list_.viewableArea.y / 2f;

		slider_.gameObject.SetActive(false);
	}

	public void setText(string text)
	{
		if (text.Length == 0)
		{
			isScrolling_ = false;

			text_.text = string.Empty;
			slider_.gameObject.SetActive(false);
			return;
		}

		int wordWrapNum = 20;
		bodyStr_ = StringUtil.GetWraptext(text, wordWrapNum);
		text_.text = bodyStr_;

		UIListItem item = text_.GetComponent<UIListItem>();
		Bounds textSize = text_.GetComponent<Renderer>().bounds;
		item.SetSize(textSize.size.x, textSize.size.y);
		list_.RepositionItems();

		isScrolling_ = false;
		if (textSize.size.y > list_.viewableArea.y)
		{
			isScrolling_ = true;

			returnIndexes_ = new List<int>();
			int startIndex = 0;
			char[] match = {'\n', '\r'};
			while (true)
			{
				// The search starts one past the previous match, so a break at index 0 is never
				// counted.
				int findIndex = bodyStr_.IndexOfAny(match, startIndex + 1);
				if (findIndex < 0)
				{
					break;
				}
				
				returnIndexes_.Add(findIndex);
				startIndex = findIndex;
			}

			// Average line height is the text height divided by the number of breaks: 300 units
			// over 15 breaks gives 20 per line.
			textOneLineHeight_ = textSize.size.y / returnIndexes_.Count;

			float overHeight = textSize.size.y - list_.viewableArea.y;
			// An overflow smaller than one line, such as 10 with 20 per line, turns scrolling off.
			if (overHeight < textOneLineHeight_)
			{
				isScrolling_ = false;
			}

			list_.ScrollPosition = 0f;
			prevScrollPosition_ = 0f;

			scrollAreaChange();
		}

		slider_.calcSize();
	}


	/*===============================================
		Frame更新
	===============================================*/
	void Update()
	{
		if (!isScrolling_)
		{
			return;
		}

		if (prevScrollPosition_ == list_.ScrollPosition)
		{
			return;
		}

		scrollAreaChange();
	}

	void scrollAreaChange()
	{
		float textTop= text_.GetComponent<Renderer>().bounds.max.y;
		float textBotttom = text_.GetComponent<Renderer>().bounds.min.y;

		// カラーで隠す数を計算する
		int topCutLineNum = Mathf.CeilToInt((textTop - listTop_) / textOneLineHeight_);
		int bottomCutLineNum = Mathf.FloorToInt((listBottom_ - textBotttom) / textOneLineHeight_);

		// 文章に色をつける
		var colorText = new StringBuilder(bodyStr_);
		// Bottom hiding opens the tag at the break bottomCutLineNum from the end and closes it at
		// the text's end: 15 breaks with 3 cut lines open it at break 12.
		if (bottomCutLineNum > 1)
		{
			int i = Mathf.Clamp(returnIndexes_.Count - bottomCutLineNum, 0, returnIndexes_.Count-1);
			colorText.Append(colorEndTag_g);
			colorText.Insert(returnIndexes_[i], colorStartTag_g);
		}

		// Top tags go in after the bottom ones, at an earlier position and finally at 0, so the
		// later stored indexes used above were still valid when inserted.
		if (topCutLineNum > 1)		
		{
			// topCutLineNum 4 closes the top tag at break 2.
			int i = Mathf.Clamp(topCutLineNum - 2, 0, returnIndexes_.Count - 1);
			colorText.Insert(returnIndexes_[i], colorEndTag_g);
			colorText.Insert(0, colorStartTag_g);
		}

		text_.text = colorText.ToString();

		prevScrollPosition_ = list_.ScrollPosition;
	}

	/// <summary>
	/// Reassigns the same text through an empty string, so the TextMesh takes the value again after
	/// being re-enabled.
	/// </summary>
	void OnEnable()
	{
		if (text_.text.Length > 0)
		{
			string temp = text_.text;
			text_.text = string.Empty;
			text_.text = temp;
		}
	}
}
