/*
 * Runs a collision effect that moves along this object's forward axis by speed per fixed step. It
 * snaps back to a base position every duration seconds and stops after totalDuration seconds. The
 * effect comes from the main boss's behavior, or from the second slave's behavior when that slave
 * exists.
 */
using UnityEngine;

public class BossObject_01_0008_LaserCollision : MonoBehaviour {
	void Start()
	{
		var boss = ServiceLocator<PoliticMap>.Instance.MonsterManager.getMainBoss();
		var behavior = boss.BossBehavior as BossBehaviorMecanimBase;
		if( boss.slave_ != null && boss.slave_.Count >= 2 &&
			boss.slave_[1] != null ){
			behavior = boss.slave_[1].BossBehavior as BossBehaviorMecanimBase;
		}
		// The base position is shifted by the height on x and z. For example, y 3 adds (3, 0, 3).
		Vector3 addPosition = new Vector3(1,0,1) * transform.position.y;
		basePosition = transform.position + addPosition;
		collision = behavior.createEffect("eff_bo01_08_20", basePosition, transform.rotation);
		collision.EffectParam.collision_.size_ = Vector3.one * size;
		remain = duration;
	}
	void FixedUpdate()
	{
		if( collision == null ) {
			return;
		}
		Vector3 pos = collision.Position;
		pos += transform.forward * speed;
		remain -= Time.fixedDeltaTime;
		if( remain < 0 ) {
			remain = duration;
			pos = basePosition;
		}
		collision.setPosition(pos, false);
		totalDuration -= Time.fixedDeltaTime;
		if( totalDuration < 0 ) {
			collision.stop();
			collision = null;
			// Disabling the component stops further FixedUpdate calls.
			enabled = false;
		}
	}
	
	public float size;
	public float speed;
	public float duration;
	public float totalDuration;
	
	PoliticEffectBody	collision;
	float	remain;	// 戻りまでの限界
	Vector3	basePosition;	// 戻ってくる位置
}
