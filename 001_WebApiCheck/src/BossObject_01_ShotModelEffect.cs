using UnityEngine;

/// <summary>
/// A boss's shot: a model flying from its start to its target by one velocity step each fixed
/// frame, with its effect travelling along. On arrival the effect stops and the model is removed.
/// </summary>
public class BossObject_01_ShotModelEffect : BossObjectBase
{
	private BossBehaviorMecanimBase Behavior
	{
		get { return Boss.BossBehavior as BossBehaviorMecanimBase; }
	}

	/// <summary>The effect is made from its alias at the start.</summary>
	public void setup(string effectName, Vector3 start, Vector3 target, Vector3 velocity)
	{
		begin(start, target, velocity);
		if (!string.IsNullOrEmpty(effectName)) {
			effect_ = Behavior.createEffect(effectName, start, transform.rotation);
		}
	}

	/// <summary>The effect given is already playing.</summary>
	public void setup(PoliticEffectBody effect, Vector3 start, Vector3 target, Vector3 velocity)
	{
		begin(start, target, velocity);
		effect_ = effect;
		if (effect_ != null) {
			effect_.setPosition(start, false);
		}
	}

	private void begin(Vector3 start, Vector3 target, Vector3 velocity)
	{
		transform.position = start;
		target_ = target;
		velocity_ = velocity;
		// As many steps as the callers' travel time: the distance over the step length.
		steps_ = (velocity.sqrMagnitude > 0f) ? Mathf.CeilToInt((target - start).magnitude / velocity.magnitude) : 0;
		if (velocity.sqrMagnitude > 0f) {
			transform.rotation = Quaternion.LookRotation(velocity);
		}
	}

	protected override void bossUpdate()
	{
		if (steps_ > 0) {
			steps_--;
			transform.position = (steps_ == 0) ? target_ : transform.position + velocity_;
			if (effect_ != null) {
				effect_.setPosition(transform.position, false);
			}
			return;
		}
		if (effect_ != null) {
			effect_.stop();
			effect_ = null;
		}
		Destroy(gameObject);
	}

	private Vector3 target_;
	private Vector3 velocity_;
	private int steps_;
	private PoliticEffectBody effect_;
}
