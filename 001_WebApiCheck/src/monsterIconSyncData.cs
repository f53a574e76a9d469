// Data shared by all monster icons: the common fade of their count texts, so every icon blinks in step, and the flag
// that the monster icon at the top right of the screen must be redrawn.
using UnityEngine;

public class monsterIconSyncData
{
	/// <summary>True after a change that the top-right monster icon has not shown yet.</summary>
	public bool IsNotifyUpdateRightUpperIcon { get; private set; }

	/// <summary>Colour of the shared animation now: white, with an alpha going 0-1-0 once a second when fading.</summary>
	public Color GetAnimationColor(bool isFade)
	{
		Color color = Color.white;
		if (isFade)
		{
			color.a = Mathf.Abs(Mathf.Sin(Time.fixedTime * Mathf.PI));
		}
		return color;
	}

	public void SetNotifyUpdateRightUpperIcon()
	{
		IsNotifyUpdateRightUpperIcon = true;
	}
}
