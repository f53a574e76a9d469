using UnityEngine;

// The grid mesh that shows the zone units may not enter: cells are filled where the zone is, and the mesh fades in after a wait.
public class PoliticZocGridMesh : PoliticGridMesh
{
	private Color color_ = Color.white;
	private bool hasColor_;
	private float fadeTime_;
	private float waitTime_;
	private float fromAlpha_;
	private float toAlpha_;
	private float elapsed_;
	private bool isPlaying_;

	public Color MeshColor
	{
		get { return hasColor_ ? color_ : defaultColor_; }
		set
		{
			color_ = value;
			hasColor_ = true;
			applyColor();
		}
	}

	private void applyColor()
	{
		MeshRenderer renderer = GetComponent<MeshRenderer>();
		if (renderer != null && renderer.sharedMaterial != null)
		{
			renderer.sharedMaterial.color = MeshColor;
		}
	}

	// Marks (or unmarks) w x h cells from x, y as zone.
	public void fill(int x, int y, int w, int h, bool isZone)
	{
		fillGrid(x, y, w, h, isZone);
	}

	public void clear()
	{
		fillClear(0);
	}

	// After waitTime seconds the mesh fades to alpha over fadeTime seconds.
	public void play(float fadeTime, float waitTime, float alpha)
	{
		fadeTime_ = fadeTime;
		waitTime_ = waitTime;
		fromAlpha_ = MeshColor.a;
		toAlpha_ = alpha;
		elapsed_ = 0f;
		isPlaying_ = true;
		if (fadeTime <= 0f && waitTime <= 0f)
		{
			setAlpha(alpha);
			isPlaying_ = false;
		}
	}

	private void setAlpha(float alpha)
	{
		Color c = MeshColor;
		c.a = alpha;
		MeshColor = c;
	}

	void Update()
	{
		if (!isPlaying_)
		{
			return;
		}
		elapsed_ += Time.deltaTime;
		float t = elapsed_ - waitTime_;
		if (t < 0f)
		{
			return;
		}
		float rate = fadeTime_ > 0f ? Mathf.Clamp01(t / fadeTime_) : 1f;
		setAlpha(Mathf.Lerp(fromAlpha_, toAlpha_, rate));
		if (rate >= 1f)
		{
			isPlaying_ = false;
		}
	}
}
