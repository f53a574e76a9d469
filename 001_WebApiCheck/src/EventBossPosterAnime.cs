/*
 * Two flags EventBossPoster polls to know its show and hide animations ended.
 */
using UnityEngine;

public class EventBossPosterAnime : MonoBehaviour {
	public bool isAppearanceFinish = false;
	public bool finish = false;
	
	private void appear()
	{
		isAppearanceFinish = true;
	}

	public void disapper()
	{
		finish = true;
	}
}
