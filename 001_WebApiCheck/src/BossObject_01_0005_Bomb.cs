/*
 * Bomb projectile with phases driven by bossUpdate. It flies under gravity with one bounce, shows
 * a warning effect during delayPressage, then spawns an explosion after delayBomb. After that the
 * object and its effect are removed. The carried effect follows the bomb during flight and is
 * swapped for another effect when the warning delay runs out.
 */
using UnityEngine;

public class BossObject_01_0005_Bomb : BossObjectBase
{
	BossBehaviorMecanimBase Behavior { 
		get {
			return Boss.BossBehavior as BossBehaviorMecanimBase;
		}
	}

	public void setup(
		Vector3 pos,
		Vector3 velocity0,
		float delayPressage0,
		float delayBomb0
	) {
		transform.position = pos;
		velocity = velocity0;
		delayPressage = delayPressage0;
		delayBomb = delayBomb0;
		
		bodyEffectBomb = Behavior.createEffect("eff_bo01_05_02", transform.position, transform.rotation);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_122");
		bounds = 0;
	}

	protected override void bossUpdate()
	{
		// Flight continues while y is 0 or above. With bounds at 0, the first ground hit clamps y
		// to 0, quarters the velocity, flips its y and drops bounds to -1. The next step that goes
		// below zero is not clamped, so y turns negative and the timer phases begin.
		if( transform.position.y >= 0.0f ) {
			Vector3 nextPos = transform.position + velocity;
			if( nextPos.y < 0 && bounds >= 0) {
				nextPos.y = 0;
				velocity *= 0.25f;
				velocity.y = -velocity.y;
				bounds--;
				if(0 > bounds)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_123");
				}
			}
			// Gravity is added once per call, so it is a change per step, not per second.
			velocity += gravity;
			transform.position = nextPos;
			
			bodyEffectBomb.setPosition(nextPos, false);
		}else if( delayPressage > 0) {
			delayPressage -= Time.fixedDeltaTime;
			if( delayPressage <= 0.0f ) {
				bodyEffectBomb.stop();	// 先行を削除
				
				bodyEffectBomb = Behavior.createEffect("eff_bo01_05_03", transform.position, transform.rotation);
			}
		}else if( delayBomb > 0 ) {
			delayBomb -= Time.fixedDeltaTime;
			if( delayBomb <= 0.0f )	{
				Behavior.createEffect("eff_bo01_05_04", transform.position, transform.rotation);
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_124");
			}
		}else {
			// さようなら
			bodyEffectBomb.stop();	// 先行を削除
			bodyEffectBomb = null;
			Destroy(gameObject);
		}
	}
	
	Vector3		velocity;
	float		delayPressage;
	float		delayBomb;
	int bounds;
	Vector3 gravity = new Vector3(0.0f, -0.98f, 0);
	PoliticEffectBody bodyEffectBomb;
}
