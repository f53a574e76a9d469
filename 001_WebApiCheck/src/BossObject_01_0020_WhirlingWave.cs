using UnityEngine;

/// <summary>
/// 渦巻き津波.
/// </summary>
public class BossObject_01_0020_WhirlingWave : BossObjectBase
{
	private Vector3 initialPosition_;
	private Vector3 destination1_;
	private float time1_;
	private Vector3 destination2_;
	private float time2_;
	private float waitTime_;

	private System.Action update_;
	private PoliticEffectBody effectBody_;

	private float tick_;
	private BossBehaviorMecanimBase behavior_;

	/// <summary>
	/// Setup the specified position, destination1, time1, waitTime, destination2 and time2.
	/// </summary>
	public void setup(Vector3 position, Vector3 destination1, float time1, float waitTime, Vector3 destination2, float time2)
	{
		gameObject.SetActive(true);
		initialPosition_ = position;
		destination1_ = destination1;
		time1_ = time1;
		destination2_ = destination2;
		time2_ = time2;
		waitTime_ = waitTime;
		transform.position = initialPosition_;

        behavior_ = Boss.BossBehavior as BossBehaviorMecanimBase;

		// The effect is moved to this transform after every update, so it follows the wave.
		effectBody_ = behavior_.createEffect("eff_bo01_20_10", transform.position, transform.rotation);
		changeState(updateFirst);
	}

	/// <summary>
	/// Stop this instance.
	/// </summary>
	public void stop()
	{
		if (effectBody_ != null)
		{
			effectBody_.stop();	
		}
		changeState(null);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Bosses the update.
	/// </summary>
	protected override void bossUpdate()
	{
		if (update_ != null)
		{
			update_();
		}
		// Updated after the state runs, so the effect matches this update's position.
		if (effectBody_ != null)
		{
			effectBody_.setPosition(transform.position, false);
		}
		tick_ += Time.fixedDeltaTime;
	}

	/// <summary>
	/// Moves to.
	/// </summary>
	/// <returns><c>true</c>, if to was moveed, <c>false</c> otherwise.</returns>
	/// <param name="p0">P0.</param>
	/// <param name="p1">P1.</param>
	/// <param name="late">Late.</param>
	private bool moveTo(Vector3 p0, Vector3 p1, float late)
	{
		// Linear interpolation, where late is elapsed time over leg duration, e.g. a tick of 0.5
		// over 2 s puts it a quarter of the way. At 1 or more it snaps to p1 and reports arrival.
		if (late >= 1)
		{
			transform.position = p1;
			return true;
		}
		transform.position = (p1 - p0) * late + p0;
		return false;
	}

	/// <summary>
	/// Updates the first.
	/// </summary>
	private void updateFirst()
	{
		// Sequence: move to destination1, wait waitTime, move to destination2, then stop.
		if (moveTo(initialPosition_, destination1_, tick_ / time1_))
		{
			changeState(updateWaiting);
		}
	}

	/// <summary>
	/// Updates the waiting.
	/// </summary>
	private void updateWaiting()
	{
		if (tick_ >= waitTime_)
		{
			changeState(updateSecond);
		}
	}

	/// <summary>
	/// Updates the second.
	/// </summary>
	private void updateSecond()
	{
		if (moveTo(destination1_, destination2_, tick_ / time2_))
		{
			changeState(updateFinish);
		}
	}

	/// <summary>
	/// Updates the finish.
	/// </summary>
	private void updateFinish()
	{
		stop();
	}

	/// <summary>
	/// Changes the state.
	/// </summary>
	/// <param name="updater">Updater.</param>
	private void changeState(System.Action updater)
	{
		// tick_ restarts at 0, so each leg's fraction and the wait count from entering that state.
		tick_ = 0;
		update_ = updater;
	}
}
