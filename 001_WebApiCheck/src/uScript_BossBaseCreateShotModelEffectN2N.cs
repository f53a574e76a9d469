/*
 * Launches a projectile model from one boss node toward another and reports how long the flight
 * takes. Both node names are resolved to world positions, and a per-step move vector and flight
 * time are derived from them. A model is then spawned at the start point and given a
 * BossObject_01_ShotModelEffect component configured with the route and step. The object is
 * registered with the boss behavior only after that setup.
 */
using UnityEngine;

[FriendlyName("Create Shot Model Effect N2N", "飛び道具 ノードからノードへ")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseCreateShotModelEffectN2N : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string modelname, string effectname, string startNodeName, string targetNodeName, float speed, out float endTime)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		
		Vector3 bossPosition = bossBase.transform.position;
		Vector3 startPosition = getNodePosition(bossBase, startNodeName, bossPosition);
		Vector3 targetPosition = getNodePosition(bossBase, targetNodeName, bossPosition);

		// 飛び先までの時間.
		Vector3 distance = targetPosition - startPosition;
		Vector3 move = distance.normalized * speed;
		// Flight time is distance divided by speed, counted in fixed steps and converted to
		// seconds. For example, points 10 units apart at speed 0.5 per step take 20 steps, which
		// is 0.4 s with a 0.02 s fixed step. Equal endpoints give 0.
		endTime = distance.sqrMagnitude > 0f ? distance.magnitude / move.magnitude * Time.fixedDeltaTime : 0f;
		
		// 飛ぶモデルを登場させるなら設定.
		GameObject shotObject = behavior.createModelEffect(modelname, startPosition, Quaternion.identity);
		// The component is added, initialized with the boss, and only then set up with the effect
		// name, endpoints and per-step move.
		BossObject_01_ShotModelEffect shotModel = shotObject.AddComponent<BossObject_01_ShotModelEffect>();
		shotModel.initialize(bossBase);
		shotModel.setup(effectname, startPosition, targetPosition, move);
		behavior.registerGameObject(shotObject);
	}
	Vector3 getNodePosition(BossBase bossBase, string nodeName, Vector3 defaultPos)
	{
		Vector3 position;
		// An empty node name falls back to the boss's own position, so either endpoint may be left
		// blank.
		if (nodeName.Length > 0) {
			position = bossBase.findNode(nodeName).position;
		} else {
			position = defaultPos;
		}
		return position;
	}
}
