/*
 * Moving burn hazard that setup places and activates. Every interval it fires a damage effect,
 * sound and camera shake, drifts by velocity and deactivates after its duration.
 */
using UnityEngine;

public class Boss0019Burn : BossObjectBase
{
	float interval_;
	float burnTime_;
	float endTime_;
	Vector3 velocity_;

	private BossBehavior_01_0019 Behavior { get { return (BossBehavior_01_0019)this.Boss.BossBehavior; } }

	public void setup(float duration, float interval, Vector3 position, Vector3 velocity)
	{
		this.interval_ = interval;
		this.velocity_ = velocity;
		// A zero burn time makes the first update fire immediately.
		this.burnTime_ = 0;
		this.endTime_ = Time.time + duration;

		gameObject.transform.position = position;
		gameObject.SetActive(true);
	}

	public void stop()
	{
		gameObject.SetActive(false);
	}
	
	protected override void bossUpdate()
	{
		if (Time.time > burnTime_)
		{
			Behavior.playDamageEffect("eff_bo01_19_06", transform.position);
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_279");
			Behavior.shakeCamera(4.0f, 0.25f);
			burnTime_ = Time.time + interval_;
		}
		
		// Uses the fixed step, so each update moves by the same amount whatever the frame time.
		transform.position += velocity_ * Time.fixedDeltaTime;
		
		if( Time.time > endTime_ )
		{
			stop();
		}
	}
}
