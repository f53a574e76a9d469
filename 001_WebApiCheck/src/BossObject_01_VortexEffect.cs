using UnityEngine;

/// <summary>
/// Moves a model effect, and a second effect with it, in a vortex about the vertical axis through
/// a centre: the angle (degrees) and radius change at their speeds (per second) for the duration,
/// after which both effects are removed.
/// </summary>
public class BossObject_01_VortexEffect : BossObjectBase
{
	public void setup(BossEffectBody modelEffect, BossEffectBody effect, Vector3 center, float startAngle, float startRadius,
		float velocityAngle, float velocityRadius, float duration)
	{
		modelEffect_ = modelEffect;
		effect_ = effect;
		center_ = center;
		angle_ = startAngle;
		radius_ = startRadius;
		velocityAngle_ = velocityAngle;
		velocityRadius_ = velocityRadius;
		remain_ = duration;
		place();
	}

	protected override void bossUpdate()
	{
		if (remain_ <= 0f) {
			if (effect_ != null) {
				effect_.destroy();
				effect_ = null;
			}
			if (modelEffect_ != null) {
				modelEffect_.destroy();
				modelEffect_ = null;
			}
			return;
		}
		float dt = Time.fixedDeltaTime;
		remain_ -= dt;
		angle_ += velocityAngle_ * dt;
		radius_ += velocityRadius_ * dt;
		place();
	}

	private void place()
	{
		float rad = angle_ * Mathf.Deg2Rad;
		Vector3 pos = center_ + new Vector3(Mathf.Sin(rad), 0f, Mathf.Cos(rad)) * radius_;
		transform.position = pos;
		if (effect_ == null) {
			return;
		}
		if (effect_.EffectBodyParticle != null) {
			effect_.EffectBodyParticle.setPosition(pos, false);
		} else if (effect_.BodyTransform != null) {
			effect_.BodyTransform.position = pos;
		}
	}

	private BossEffectBody modelEffect_;
	private BossEffectBody effect_;
	private Vector3 center_;
	private float angle_;
	private float radius_;
	private float velocityAngle_;
	private float velocityRadius_;
	private float remain_;
}
