/*
 * Launches a projectile. A model effect is created at a named boss node, or at the boss's position
 * when the name is empty. It is given a BossObject_01_ShotModelEffect that moves it toward the
 * target, and it is registered with the behavior.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Shot Model Effect", "飛び道具")]
public class uScript_BossBaseCreateShotModelEffect : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		string modelname,
		string effectname,
		string nodeName,
		Vector3 target,
		float speed,
		out float endTime
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		Transform t = bossBase.transform;
		Vector3 startPosition;
		if(nodeName.Length > 0)
		{
			startPosition = bossBase.findNode(nodeName).position;
		}
		else
		{
			startPosition = t.position;
		}
		Vector3 d = target - startPosition;
		Vector3 velocity = d.normalized * speed;
		// endTime is the number of velocity steps needed to cover the distance, multiplied by
		// fixedDeltaTime. For example, distance 100 at speed 5 gives 20 steps, which is 0.4 with a
		// fixedDeltaTime of 0.02. A zero distance gives 0 without dividing.
		endTime = d.sqrMagnitude > 0f ? (d.magnitude / velocity.magnitude) * Time.fixedDeltaTime : 0f;
		GameObject go = mecanim.createModelEffect(modelname, startPosition, Quaternion.identity);
		var shot = go.AddComponent<BossObject_01_ShotModelEffect>();
		shot.initialize(bossBase);
		shot.setup(effectname, startPosition, target, velocity);
		mecanim.registerGameObject(go);
	}
}
