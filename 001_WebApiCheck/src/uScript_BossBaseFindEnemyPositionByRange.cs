/*
 * Looks for a living monster on the side opposite the boss within range of a given point and
 * outputs its position. The result drives the Found and NotFound branches. When hostOnly is set,
 * position is written only if the behavior allows host-only logic.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Find Nearby Enemy Position", "特定の位置に近い敵の位置を探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindEnemyPositionByRange : uScriptLogic
{
	bool isFound = false;
	public bool Found { get { return isFound; } }
	public bool NotFound { get { return !isFound; } }
	
	public void In(BossBase bossBase, Vector3 point, float range, [SocketState(false, false)] bool hostOnly, ref Vector3 position)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		isFound = false;

		List<PoliticMonster> list = map.MonsterManager.getMonstersOf(Side.getOpposite(bossBase.SideType));

		// With no opposing monsters, position is zeroed regardless of hostOnly, and Found stays
		// false.
		if (list.Count == 0) {
			position = Vector3.zero;
			return;
		}
		
		Vector3 pos = Vector3.zero;
		
		foreach (PoliticMonster monster in list) {
			// Distance is measured from point, not from the boss, and only a strictly smaller
			// distance than range counts.
			float distance = (monster.Position - point).magnitude;
			if (!monster.IsDead) {
				// Keeps the last living monster that is within range, so it is not the nearest.
				if (range > distance)
				{
					pos = monster.Position;
				}
			}
		}
		if (pos != Vector3.zero)
		{
			isFound = true;
		}
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if(!hostOnly || behavior.IsAllowHostOnlyLogic) {
			position = pos;
		}
	}
}
