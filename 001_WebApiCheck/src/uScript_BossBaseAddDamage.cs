/*
 * Deals a set amount of offense-side damage to the boss target point whose node name matches, and
 * does so only when getHost is true.
 */
using UnityEngine;
using System;

[FriendlyName("Add Damage", "ボスの指定ノードにダメージを与える")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseAddDamage : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)]
		BossBase bossBase,
		string targetNodeName,
		int damage
	)
	{
		// On a boss where getHost is false, the node does nothing but still continues through Out.
		if (!bossBase.getHost())
		{
			return;
		}

		int targetId = findTargetNodeId(bossBase, targetNodeName);

		var param = new DamageParameter();
		param.attack_.attack_ = damage;
		param.event_.attackerSide_ = Side.Type.Offense;
		Vector3 addDamagePosition = Vector3.zero;
		bossBase.addDamageL(targetId, param, ref addDamagePosition);
	}
	
	/// <summary>
	/// Scans the target points in order and returns the index of the first PoliticMonsterTargetNode
	/// with that name, or -1 when none matches. For example, names A, B, B with "B" give 1.
	/// </summary>
	int findTargetNodeId(BossBase bossBase, string nodeName)
	{
		PoliticTargetPoint[] targetPoints = bossBase.getTargetPoints();

		int targetId = -1;
		for (int i = 0; i < targetPoints.Length; ++i)
		{
			PoliticMonsterTargetNode node = targetPoints[i] as PoliticMonsterTargetNode;
			if (node != null && node.nodeName_ == nodeName)
			{
				targetId = i;
				break;
			}
		}

		return targetId;
	}
}
