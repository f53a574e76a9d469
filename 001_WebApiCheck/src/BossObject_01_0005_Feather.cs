/*
 * Moves a feather vertically by speed per bossUpdate (downward when speed is negative) with an
 * attached effect. Both are removed once the feather reaches the ground.
 */
using UnityEngine;

public class BossObject_01_0005_Feather : BossObjectBase
{
	void Start ()
	{
		BossBehaviorMecanimBase beh = Boss.BossBehavior as BossBehaviorMecanimBase;
		effectBody = beh.createEffect("eff_bo01_05_05", transform.position, transform.rotation);
	}

	protected override void bossUpdate()
	{
		// Does nothing if no effect was created.
		if( effectBody == null ) {
			return;
		}

		Vector3 pos = transform.position;
		pos += Vector3.up * speed;

		bool isFinish = false;
		if (pos.y < 0) {
			pos.y = 0;
			isFinish = true;
		}
		
		transform.position = pos;
		effectBody.setPosition(pos, false);
		if(isFinish)
		{
			effectBody.stop();
			effectBody = null;
			Destroy(gameObject);
		}
	}

	public float speed;

	PoliticEffectBody effectBody;
}
