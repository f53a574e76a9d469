/*
 * A text content that measures its rendered text and shifts it so the measured box is centred on
 * the content origin, whatever anchor the text uses. Anchor, alignment, scale and text are set
 * beforehand and take effect at calcLayout.
 */
using UnityEngine;

public class DialogContentText : DialogContentBase
{
	[SerializeField]
	private SpriteText text_;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.Text;
	}

	/// <summary>
	/// The size comes from the renderer's world-space bounds, so it reflects the current text and
	/// scale.
	/// </summary>
	public override void calcLayout()
	{
		MeshRenderer component = text_.gameObject.GetComponent<MeshRenderer>();
		float x = component.bounds.size.x;
		float y = component.bounds.size.y;
		setSize(x, y);
		// This reads back the size just stored by setSize.
		Vector2 vector = getSize();
		float offsetX = 0f;
		// A left anchor sits at the text's left edge, so moving it to -width/2 centres the box;
		// for example width 200 gives x = -100, and a right anchor gives +100.
		switch (text_.anchor)
		{
		case SpriteText.Anchor_Pos.Upper_Left:
		case SpriteText.Anchor_Pos.Middle_Left:
		case SpriteText.Anchor_Pos.Lower_Left:
			offsetX = (0f - vector.x) / 2f;
			break;
		case SpriteText.Anchor_Pos.Upper_Center:
		case SpriteText.Anchor_Pos.Middle_Center:
		case SpriteText.Anchor_Pos.Lower_Center:
			offsetX = 0f;
			break;
		case SpriteText.Anchor_Pos.Upper_Right:
		case SpriteText.Anchor_Pos.Middle_Right:
		case SpriteText.Anchor_Pos.Lower_Right:
			offsetX = vector.x / 2f;
			break;
		}
		float offsetY = 0f;
		// The same rule applies vertically: an upper anchor moves to +height/2 and a lower anchor
		// to -height/2.
		switch (text_.anchor)
		{
		case SpriteText.Anchor_Pos.Upper_Left:
		case SpriteText.Anchor_Pos.Upper_Center:
		case SpriteText.Anchor_Pos.Upper_Right:
			offsetY = vector.y / 2f;
			break;
		case SpriteText.Anchor_Pos.Middle_Left:
		case SpriteText.Anchor_Pos.Middle_Center:
		case SpriteText.Anchor_Pos.Middle_Right:
			offsetY = 0f;
			break;
		case SpriteText.Anchor_Pos.Lower_Left:
		case SpriteText.Anchor_Pos.Lower_Center:
		case SpriteText.Anchor_Pos.Lower_Right:
			offsetY = (0f - vector.y) / 2f;
			break;
		}
		text_.transform.SetLocalPosX(offsetX);
		text_.transform.SetLocalPosY(offsetY);
	}

	public override void free()
	{
	}

	public void setText(string text)
	{
		text_.Text = text;
	}

	public void setAnchor(SpriteText.Anchor_Pos anchor)
	{
		text_.SetAnchor(anchor);
	}

	public void setAlignment(SpriteText.Alignment_Type alignment)
	{
		text_.SetAlignment(alignment);
	}

	public void setScale(float scale)
	{
		// Only x and y are scaled; z stays at 1.
		text_.transform.localScale = new Vector3(scale, scale, 1f);
	}
}
