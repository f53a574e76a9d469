/*
 * Same projectile launch as the node-to-node variant, except that the start is a world position
 * passed in directly and only the target is a node. The move vector and flight time are derived
 * from those two points before the model is spawned, set up with a BossObject_01_ShotModelEffect
 * component and registered with the behavior.
 */
using UnityEngine;

[FriendlyName("Create Shot Model Effect P2N", "飛び道具 ポジションからノードへ")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseCreateShotModelEffectP2N : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string modelname, string effectname, Vector3 startPosition, string targetNodeName, float speed, out float endTime)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;

		Vector3 bossPosition = bossBase.transform.position;
		Vector3 targetPosition = getNodePosition(bossBase, targetNodeName, bossPosition);
		
		// 飛び先までの時間.
		Vector3 distance = targetPosition - startPosition;
		Vector3 move = distance.normalized * speed;
		// For example, a 6 unit gap at speed 0.3 per step takes 20 steps, so 0.4 s at a 0.02 s
		// fixed step. A zero gap gives 0.
		endTime = distance.sqrMagnitude > 0f ? distance.magnitude / move.magnitude * Time.fixedDeltaTime : 0f;
		
		// 飛ぶモデルを登場させるなら設定.
		GameObject shotObject = behavior.createModelEffect(modelname, startPosition, Quaternion.identity);
		BossObject_01_ShotModelEffect shotModel = shotObject.AddComponent<BossObject_01_ShotModelEffect>();
		shotModel.initialize(bossBase);
		shotModel.setup(effectname, startPosition, targetPosition, move);
		behavior.registerGameObject(shotObject);
	}
	Vector3 getNodePosition(BossBase bossBase, string nodeName, Vector3 defaultPos)
	{
		Vector3 position;
		// An empty target name aims at the boss's own position.
		if (nodeName.Length > 0) {
			position = bossBase.findNode(nodeName).position;
		} else {
			position = defaultPos;
		}
		return position;
	}
}
