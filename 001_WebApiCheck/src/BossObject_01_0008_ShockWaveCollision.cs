/*
 * Creates a collision effect at this object's position and grows its size by increaseByFrame every
 * fixed step. When the object is destroyed, the effect is stopped.
 */
using UnityEngine;

public class BossObject_01_0008_ShockWaveCollision : MonoBehaviour
{

	void Start ()
	{
		var boss = ServiceLocator<PoliticMap>.Instance.MonsterManager.getMainBoss();
		var behavior = boss.BossBehavior as BossBehaviorMecanimBase;
		collision = behavior.createEffect("eff_bo01_08_19", transform.position, transform.rotation);
		collision.EffectParam.collision_.size_ = Vector3.one * firstSize;
	}
	
	void FixedUpdate () {
		collision.EffectParam.collision_.size_ += Vector3.one * increaseByFrame;
	}
	
	void OnDestroy() {
		collision.stop();
		collision = null;
	}
	
	public float firstSize;
	public float increaseByFrame;
	
	PoliticEffectBody	collision;
}
