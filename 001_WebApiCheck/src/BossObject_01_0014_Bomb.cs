/*
 * Bomb that flies under gravity while spinning its model, then explodes after a delay and destroys
 * itself. Small bombs bounce twice. Big ones stop at the first ground hit and also carry a follow
 * effect, which is stopped at the end.
 */
using UnityEngine;

public class BossObject_01_0014_Bomb : BossObject_01_0014_Base
{
	public void setup(
		Vector3 pos,
		Vector3 velocity,
		float delayBomb,
		bool isBig
	) {
		transform.position = pos;
		velocity_ = velocity;
		// Keeping the delay above 0 makes the delay phase run at least once. The explosion effect
		// therefore still spawns when delayBomb is 0 or negative.
		delayBomb_ = Mathf.Max(delayBomb, 0.0001f);
		isBig_ = isBig;
		bodyEffectBomb_ = Behavior.createModelEffect(isBig_ ? "bos1_014_ef03" : "bos1_014_ef02", transform.position, transform.rotation);
		bodyEffectBomb_.transform.parent = transform;
		bodyEffectBomb_.transform.position = transform.position;
		bodyEffectBomb_.transform.rotation = transform.rotation;
		
		if(isBig_) {
			bombEffect_ = Behavior.createEffect("eff_bo01_14_25", transform);
		} else {
			bounds_ = 2;
		}
		//Y軸の回転を付加するために再計算はしない
		Vector3 rotVec = Vector3.Cross(Vector3.up, velocity);
		// The first axis is horizontal and perpendicular to the travel direction, so the model
		// tumbles forward. The 5° turn about up is added on every step.
		rotation_ = Quaternion.AngleAxis(10.0f, rotVec) * Quaternion.AngleAxis(5.0f, Vector3.up);
	}
	
	protected override void bossUpdate()
	{
		if(transform.position.y > 0) {
			Vector3 nextPos = transform.position + velocity_;
			if(nextPos.y < 0) {
				if(bounds_ > 0) {
					velocity_ *= 0.25f;
					velocity_.y = -velocity_.y;
					// Each bounce keeps y slightly above 0 so the flight branch continues. Once
					// the bounces run out, y is set to 0 and the next call moves to the delay
					// phase.
					nextPos.y = Mathf.Max(nextPos.y + velocity_.y, 0.001f);
					bounds_--;
				}else {
					nextPos.y = 0;
				}
			}
			velocity_ += gravity_;
			transform.position = nextPos;
			
			bodyEffectBomb_.transform.rotation *= rotation_;
		}else if(delayBomb_ > 0) {
			delayBomb_ -= Time.fixedDeltaTime;
			if(delayBomb_ <= 0.0f) {
				Behavior.createEffect(isBig_ ? "eff_bo01_14_16" : "eff_bo01_14_10", transform.position, transform.rotation);
				//爆裂音
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_268");
			}
		}else {
			if(bombEffect_ != null) {
				bombEffect_.stop();	// 先行を削除
				bombEffect_ = null;
			}
			// The model effect is a child of this object, so it is destroyed along with it.
			Destroy(gameObject);
		}
		if(bombEffect_ != null) {
			bombEffect_.setPosition(transform.position, false);
		}
	}
	
	Vector3		velocity_;
	float		delayBomb_;
	GameObject bodyEffectBomb_;
	PoliticEffectBody bombEffect_;
	Quaternion rotation_;	// Y軸を中心に5度 進行方向を中心に10度回転させようず
	bool isBig_;
	int bounds_;
	Vector3 gravity_ = new Vector3(0, -0.98f, 0);
}
