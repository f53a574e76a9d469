/*
 * Fades a page's title, page number and partition between transparent and opaque black over 0.1
 * seconds. show and hide stop any running fade first, so two fades never fight over alpha;
 * subclasses extend setAlphaRate to fade their own parts.
 */
using System.Collections;
using UnityEngine;

public class SummonMonsterStoryPageBase : MonoBehaviour {

	private const float fadeTime_g = 0.1f;

	[SerializeField]
	private SpriteText titleText_;
	[SerializeField]
	private BTButton partition_;

	[SerializeField]
	private SpriteText pageNumberText_;

	public void setTitleText(string msg) {
		titleText_.Text = msg;
	}

	public void setPageNumber(int num) {
		var msgTable = MessageTableAccessor.Instance;
		var msg = msgTable.getMessage("TourMsg_Page");
		pageNumberText_.Text = StringUtil.format(msg, num);
	}


	public virtual void setAlphaRate(float rate) {
		Color color = ColorTmp.Black_;
		color.a = rate;
		titleText_.SetColor(color);
		pageNumberText_.SetColor(color);
		partition_.SetColor(color);
	}

	public virtual void show() {
		this.StopAllCoroutines();
		this.StartCoroutine(fadeIn());
	}

	public virtual void hide() {
		this.StopAllCoroutines();
		this.StartCoroutine(fadeOut());
	}

	/// <summary>
	/// Sets alpha to zero at once, with no fade.
	/// </summary>
	public virtual void forceHide() {
		this.StopAllCoroutines();
		this.setAlphaRate(0f);
	}

	/// <summary>
	/// Always starts from zero, whatever the current alpha; at 60 frames per second each step adds
	/// about 0.167, so it takes about 6 frames.
	/// </summary>
	private IEnumerator fadeIn() {
		var alphaRate = 0f;
		while (alphaRate < 1f) {
			alphaRate += Time.deltaTime/fadeTime_g;
			alphaRate = Mathf.Clamp01(alphaRate);
			setAlphaRate(alphaRate);
			yield return null;
		}
	}

	private IEnumerator fadeOut() {
		var alphaRate = 1f;
		while (alphaRate > 0f) {
			alphaRate -= Time.deltaTime/fadeTime_g;
			alphaRate = Mathf.Clamp01(alphaRate);
			setAlphaRate(alphaRate);
			yield return null;
		}
	}

}
