using UnityEngine;

/// <summary>
/// アイスピラー.
/// </summary>
public class BossObject_01_0020_IcePillar : BossObjectBase
{
	private float chargeTime_;
	private System.Action update_;
	private float tick_;
	private PoliticEffectBody effectBody_;
	private BossBehaviorMecanimBase behavior_;
	private GameObject modelEffect_;

	/// <summary>
	/// Setup the specified position and chargeTime.
	/// </summary>
	public void setup(Vector3 position, float chargeTime)
	{
		// The object is reused: setup reactivates it and stop deactivates it.
		gameObject.SetActive(true);
		chargeTime_ = chargeTime;
		transform.position = position;
		// Integer Range excludes the maximum, so the yaw is a whole degree from 0 to 359.
		transform.localRotation = Quaternion.Euler(0, Random.Range(0, 360), 0);
        behavior_ = Boss.BossBehavior as BossBehaviorMecanimBase;
		// State chain: first (charge effect), charge until chargeTime, invoke (burst, model,
		// sound), wait 1.03 s, finish, then stop.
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
		if (modelEffect_ != null)
		{
			Destroy(modelEffect_);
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
		// Advanced after the state runs. A state entered in this update sees one fixed step on its
		// first run.
		tick_ += Time.fixedDeltaTime;
	}

	/// <summary>
	/// Updates the first.
	/// </summary>
	private void updateFirst()
	{
		effectBody_ = behavior_.createEffect("eff_bo01_20_01", transform.position, transform.rotation);
		changeState(updateCharge);
	}

	/// <summary>
	/// Updates the charge.
	/// </summary>
	private void updateCharge()
	{
		if (tick_ >= chargeTime_)
		{
			changeState(updateInvoke);
			if (effectBody_ != null)
			{
				effectBody_.stop();
				effectBody_ = null;
			}
		}
	}

	/// <summary>
	/// Updates the invoke.
	/// </summary>
	private void updateInvoke()
	{
		behavior_.createEffect("eff_bo01_20_03", transform.position, transform.rotation);
		modelEffect_ = behavior_.createModelEffect("bos1_020_ef01", transform.position, transform.rotation);
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_320");
		changeState(updateWait);

	}

	/// <summary>
	/// Updates the wait.
	/// </summary>
	public void updateWait()
	{
		if (tick_ >= 1.03f)
		{
			behavior_.createEffect("eff_bo01_20_08", transform.position, transform.rotation);
			Destroy(modelEffect_);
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
		// Resetting tick_ makes each state's timing count from when it was entered.
		tick_ = 0;
		update_ = updater;
	}
}
