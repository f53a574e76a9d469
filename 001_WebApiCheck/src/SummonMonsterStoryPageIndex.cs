/*
 * Index page: a main story entry plus special story entries whose icon, text and button fade with
 * the page. Each entry keeps a base alpha, so locked entries stay at half strength during fades.
 * Entry buttons are enabled only by show and disabled by hide and forceHide, so presses are
 * ignored while the page is leaving. Hidden entries keep their buttons off.
 */
using UnityEngine;

public class SummonMonsterStoryPageIndex : SummonMonsterStoryPageBase {

	[SerializeField]
	private IndexObject storyIndexObj_;

	[SerializeField]
	private IndexObject[] specialStoryIndexObjs_;

	[SerializeField]
	private SpriteText bottomText_;

	public void setStoryIndexText(string msg) {
		storyIndexObj_.setText(msg);
		storyIndexObj_.setBaseAlpha(1f);
	}

	/// <summary>
	/// index must be within the serialized entry array; the callback later receives this index as
	/// the story rank.
	/// </summary>
	public void setupSpecialStoryIndex(int index, string msg, float alpha, bool isclear, System.Action<int> callback) {
		var indexObj = specialStoryIndexObjs_[index];
		indexObj.IndexNum = index;
		indexObj.setActive(true);
		indexObj.setText(msg);
		indexObj.setBaseAlpha(alpha);
		indexObj.setButtonCallback(callback);
		// スパンが狭いため表示の調整をする
		if(!isclear)
		{
			// Only these languages get a smaller text scale; localizeTextScale decides what the
			// other languages get.
			localizeTextScale.LangScale[] labelScales = new localizeTextScale.LangScale[]{
				new localizeTextScale.LangScale("de" , 0.65f),
				new localizeTextScale.LangScale("fr" , 0.68f),
				new localizeTextScale.LangScale("es" , 0.5f)
			};
			indexObj.spriteText.transform.localScale = localizeTextScale.Instance.getScale(labelScales,indexObj.spriteText.transform);
		}
	}

	/// <summary>
	/// Hides every special entry; setActive(false) also stops setButtonActive from turning their
	/// buttons back on.
	/// </summary>
	public void setupCloseSpcialStoryIndex() {
		for (var i=0;i<specialStoryIndexObjs_.Length;++i) {
			specialStoryIndexObjs_[i].setActive(false);
		}
	}


	public void setBottomText(string msg) {
		bottomText_.Text = msg;
	}

	/// <summary>
	/// Entries scale their own base alpha by the rate instead of taking it directly.
	/// </summary>
	public override void setAlphaRate(float rate) {
		base.setAlphaRate(rate);
		storyIndexObj_.setAlphaRate(rate);

		var specialIndexCount = specialStoryIndexObjs_.Length;
		for (var i=0;i<specialIndexCount;++i) {
			specialStoryIndexObjs_[i].setAlphaRate(rate);
		}

		Color bottomColor = ColorTmp.Black_;
		bottomColor.a = rate;
		bottomText_.SetColor(bottomColor);
	}

	public override void show() {
		base.show();
		var specialIndexCount = specialStoryIndexObjs_.Length;
		for (var i=0;i<specialIndexCount;++i) {
			specialStoryIndexObjs_[i].setButtonActive(true);
		}
	}

	public override void hide() {
		base.hide();
		var specialIndexCount = specialStoryIndexObjs_.Length;
		for (var i=0;i<specialIndexCount;++i) {
			specialStoryIndexObjs_[i].setButtonActive(false);
		}
	}

	public override void forceHide() {
		base.forceHide();
		var specialIndexCount = specialStoryIndexObjs_.Length;
		for (var i=0;i<specialIndexCount;++i) {
			specialStoryIndexObjs_[i].setButtonActive(false);
		}
	}



	/// <summary>
	/// One clickable index entry made of an icon, a text label and a button.
	/// </summary>
	[System.Serializable]
	public class IndexObject {
		[SerializeField]
		private PackedSprite icon_;
		[SerializeField]
		private SpriteText text_;
		[SerializeField]
		private UIButton button_;

		private float baseAlpha_ = 1f;
		private bool isActive_ = true;

		public int IndexNum {set; get;}
		public SpriteText spriteText {get {return this.text_;}}

		public void setActive(bool active) {
			isActive_ = active;
			icon_.gameObject.SetActive(active);
			text_.gameObject.SetActive(active);
			button_.gameObject.SetActive(active);
		}

		public void setButtonActive(bool active) {
			// Entries turned off by setActive(false) keep their button hidden even when the page
			// is shown.
			if (isActive_) {
				button_.gameObject.SetActive(active);
			}
		}

		public void setButtonCallback(System.Action<int> callback) {
			// IndexNum is read when the button is pressed, not when the callback is set.
			HudUtil.setButtonDelegate(button_, "nt_sys_000", ()=>{
					if (callback != null) {
						callback(IndexNum);
					}
				});
		}

		public void setText(string msg) {
			text_.Text = msg;
		}

		public void setBaseAlpha(float alpha) {
			baseAlpha_ = alpha;
			setAlpha(baseAlpha_);
		}

		public void setAlphaRate(float rate) {
			// e.g. a locked entry with base 0.5 at fade rate 0.5 gets alpha 0.25.
			var alpha = baseAlpha_ * rate;
			setAlpha(alpha);
		}

		private void setAlpha(float alpha) {
			Color color = ColorTmp.Black_;
			color.a = alpha;
			icon_.SetColor(color);
			text_.SetColor(color);
		}
	}
}
