// Countdown before a battle starts (3, 2, 1, then the start sign): run as a coroutine, or frame by frame by the
// fixed-update battle loop; the battle waits until its state is Ended.
using System;
using System.Collections;
using UnityEngine;

public class BattleHudCountDown : MonoBehaviour
{
	public enum eState
	{
		Ready,
		Playing,
		Ended,
	}

	// Counts shown before the start sign, one a second.
	private const int countFrom_g = 3;
	private const int framesPerCount_g = 60;
	// Frames of the whole countdown (the counts and the start sign), after which its driver ends it.
	public const int Frames = (countFrom_g + 1) * framesPerCount_g;

	[SerializeField] private SpriteText countText_;
	[SerializeField] private GameObject startSign_;

	public eState NowState { get; private set; }

	/// <summary>Gets ready for the next battle, showing nothing.</summary>
	public void init()
	{
		NowState = eState.Ready;
		show(-1);
	}

	/// <summary>Counts down one number a second, shows the start sign, then ends and calls back.</summary>
	public IEnumerator countDown(Action callback)
	{
		NowState = eState.Playing;
		for (int count = countFrom_g; count > 0; --count)
		{
			show(count);
			yield return new WaitForSeconds(1f);
		}
		show(0);
		yield return new WaitForSeconds(1f);
		forceEnd();
		if (null != callback)
		{
			callback();
		}
	}

	/// <summary>Starts the countdown that updateCountDown drives frame by frame.</summary>
	public void startCountDown()
	{
		NowState = eState.Playing;
		show(countFrom_g);
	}

	/// <summary>Shows the count for the frame number since startCountDown.</summary>
	public void updateCountDown(int frame)
	{
		if (eState.Playing != NowState)
		{
			return;
		}
		show(Mathf.Max(countFrom_g - frame / framesPerCount_g, 0));
	}

	public void endCountDown()
	{
		forceEnd();
	}

	/// <summary>Ends at once and hides the countdown.</summary>
	public void forceEnd()
	{
		NowState = eState.Ended;
		show(-1);
	}

	// count > 0: the number; 0: the start sign; below 0: nothing.
	private void show(int count)
	{
		if (null != countText_)
		{
			countText_.gameObject.SetActive(0 < count);
			countText_.Text = (0 < count) ? count.ToString() : string.Empty;
		}
		if (null != startSign_)
		{
			startSign_.SetActive(0 == count);
		}
	}
}
