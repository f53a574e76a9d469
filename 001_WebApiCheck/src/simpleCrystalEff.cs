/*
 * Fades a set of sprites in and out in a staggered sequence. start runs one anim coroutine per
 * sprite, and sprite i waits startLag_ × i seconds, so i = 3 with a 0.2 s lag waits 0.6 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class simpleCrystalEff : MonoBehaviour
{
	[SerializeField]
	float startLag_;

	[SerializeField]
	float fadeTime_;

	[SerializeField]
	PackedSprite[] sprites_;

	private void setColor(int id, float alpha)
	{
		sprites_[id].Color = new Color(sprites_[id].color.r, sprites_[id].color.g, sprites_[id].color.b, alpha);
	}

	private IEnumerator anim(int id)
	{
		setColor(id, 0.0f);

		yield return new WaitForSeconds(startLag_*id);
		
		float alpha = 0.0f;
		// Alpha changes by 1/fadeTime_ per second, so the fade in and the fade out each take
		// fadeTime_ seconds while the sprite keeps its own colour.
		float fadeRatio = 1.0f/fadeTime_;
		while(1.0f>alpha)
		{
			alpha = Mathf.Min(alpha+Time.deltaTime*fadeRatio, 1);
			setColor(id, alpha);
			yield return null;
		}
		while(0.0f<alpha)
		{
			alpha = Mathf.Max(alpha-Time.deltaTime*fadeRatio, 0);
			setColor(id, alpha);
			yield return null;
		}
	}

	public void start()
	{
		for(int i=0; i<sprites_.Length; ++i)
		{
			StartCoroutine("anim", i);
		}
		
	}
}
