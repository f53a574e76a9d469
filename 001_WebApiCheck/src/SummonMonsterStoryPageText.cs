/*
 * Text page that adds a fading body text; opened stories are laid out from the upper left, and
 * locked ones are centred on the page.
 */
using UnityEngine;

public class SummonMonsterStoryPageText : SummonMonsterStoryPageBase {
	[SerializeField]
	private SpriteText bodyText_;

	private SpriteText.Anchor_Pos openStoryAnchor_ = SpriteText.Anchor_Pos.Upper_Left;
	private Vector3 openStoryTextPos_ = new Vector3(-148f, 140f, -1f);

	private Vector3 closeStoryTextPos_ = new Vector3(0f, 0f, -1f);
	private SpriteText.Anchor_Pos closeStoryAnchor_ = SpriteText.Anchor_Pos.Middle_Center;

	public void setStoryText(string msg, bool isOpen) {
		var pos = Vector3.zero;
		// Both branches overwrite these defaults.
		var anchorPos = SpriteText.Anchor_Pos.Middle_Left;
		if (isOpen) {
			pos = openStoryTextPos_;
			anchorPos = openStoryAnchor_;
		} else {
			pos = closeStoryTextPos_;
			anchorPos = closeStoryAnchor_;
		}

		bodyText_.transform.localPosition = pos;
		bodyText_.Anchor = anchorPos;
		bodyText_.Text = msg;
	}

	public override void setAlphaRate(float rate) {
		base.setAlphaRate(rate);

		Color color = ColorTmp.Black_;
		color.a = rate;
		bodyText_.SetColor(color);
	}
}
