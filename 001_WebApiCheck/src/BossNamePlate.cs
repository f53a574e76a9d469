/*
 * Shows a boss name and byname, and fades the plate in by raising the alpha of the background and
 * both texts from 0 every frame.
 */
using System.Collections;
using UnityEngine;

//quest058の演出用ネームプレートクラス
public class BossNamePlate : MonoBehaviour
{
	const float fadeInSec_g = 0.1f;
	
	[SerializeField] PackedSprite bg_;
	[SerializeField] SpriteText name_;
	[SerializeField] SpriteText byname_;

	public void setName(string name, string byname)
	{
		name_.Text = name;
		byname_.Text = byname;
	}

	public void playFadeIn()
	{
		StartCoroutine(fadeIn());
	}

	IEnumerator fadeIn()
	{
		Color color = ColorTmp.White;
		color.a = 0;

		//事前にalphaAnimはfalseに設定しておいてください。
		while (color.a < 1)
		{
			// Alpha rises by deltaTime / 0.1 each frame, so the fade takes about 0.1 s. At 60 fps
			// each frame adds about 0.17, which takes six frames.
			float updateVal = Time.deltaTime / fadeInSec_g;
			color.a += updateVal;
			bg_.SetColor(color);
			name_.SetColor(color);
			byname_.SetColor(color);
			yield return null;
		}
	}
}
