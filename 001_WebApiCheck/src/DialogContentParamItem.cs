/*
 * A dialog row content holding two title-and-value pairs, one on the left and one on the right.
 * Callers pick a side, and setup, setParamColor and hide each route it through getItem to the
 * matching Item. Each Item wraps a title button, its title text and a value text. This class
 * always reports a fixed 412 by 24 size. DialogContentSingleParamItem reuses Item and drives its
 * measuring and positioning methods.
 */
using System;
using UnityEngine;

public class DialogContentParamItem : DialogContentBase
{
	public enum Side
	{
		Left,
		Right
	}

	[Serializable]
	public class Item
	{
		[SerializeField]
		private UIButton rootBg_;

		[SerializeField]
		private SpriteText titleText_;

		[SerializeField]
		private SpriteText paramText_;

		/// <summary>
		/// Gap between the title background and the value text, used by both getSize and calcLayout
		/// so the measured width and the placement agree.
		/// </summary>
		private readonly float spanFromTitleBgToParamText_g = 12f;

		public void setTitle(string text)
		{
			titleText_.Text = text;
		}

		public void setParam(string text)
		{
			StringUtil.setTextToSpriteText(paramText_, text);
		}

		public void setParamColor(Color color)
		{
			paramText_.SetColor(color);
		}

		public void setParamScale(float scale)
		{
			paramText_.transform.localScale = Vector3.one * scale;
		}

		public void hide()
		{
			rootBg_.gameObject.SetActive(value: false);
		}

		/// <summary>
		/// The width is the background width plus the gap plus the rendered value width; for
		/// example 100 + 12 + 80 = 192. The height is the taller of the background and the text.
		/// </summary>
		public Vector2 getSize()
		{
			MeshRenderer component = paramText_.gameObject.GetComponent<MeshRenderer>();
			float x = component.bounds.size.x;
			float width = rootBg_.width + spanFromTitleBgToParamText_g + x;
			float y = component.bounds.size.y;
			float height = Mathf.Max(rootBg_.height, y);
			return new Vector2(width, height);
		}

		public void resizeTitleBg()
		{
			localizeTextScale.Instance.scalingButtonToText(rootBg_, titleText_, 12f);
			rootBg_.CalcSize();
		}

		public void calcLayout(float width)
		{
			// This puts the background's left edge at the content's left edge; for example width
			// 300 and background 100 give x = -100, spanning -150 to -50.
			float titleBgX = (0f - width + rootBg_.width) / 2f;
			rootBg_.transform.SetLocalPosX(titleBgX);
			float paramTextX = rootBg_.width / 2f + spanFromTitleBgToParamText_g;
			paramText_.transform.SetLocalPosX(paramTextX);
		}
	}

	[SerializeField]
	private Item leftItem_;

	[SerializeField]
	private Item rightItem_;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.ParamItem;
	}

	public override void calcLayout()
	{
		// The size is fixed, so long titles or values do not enlarge this row.
		setSize(412f, 24f);
	}

	public override void free()
	{
	}

	public void setup(Side side, string title, string param)
	{
		Item item = getItem(side);
		item.setTitle(title);
		item.setParam(param);
	}

	public void setParamColor(Side side, Color color)
	{
		Item item = getItem(side);
		item.setParamColor(color);
	}

	public void hide(Side side)
	{
		Item item = getItem(side);
		item.hide();
	}

	/// <summary>
	/// Any value other than Left or Right leaves the result null.
	/// </summary>
	private Item getItem(Side side)
	{
		Item result = null;
		switch (side)
		{
		case Side.Left:
			result = leftItem_;
			break;
		case Side.Right:
			result = rightItem_;
			break;
		}
		return result;
	}
}
