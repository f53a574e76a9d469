/*
 * Finds the nearest living opposing monster inside a circle around the boss and outputs its
 * position. Distances are compared squared against the squared radius, so no square roots are
 * taken.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Find Target Circle", "ボスを中心とした円の中のユニットを探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindTargetCircle : uScriptLogic
{
	bool isFound = false;
	public bool Found { get { return isFound; } }
	public bool NotFound { get { return !isFound; } }
	
	public void In(BossBase bossBase, float radius, [SocketState(false, false)] bool hostOnly, ref Vector3 point)
	{
		isFound = false;
		Vector3 foundPoint;

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		
		List<PoliticMonster> list = map.MonsterManager.getMonstersOf(Side.getOpposite(bossBase.SideType));
		
		if (list.Count == 0) {
			foundPoint = Vector3.zero;
		} else {
			Vector3 vec = Vector3.zero;
			Vector3 pos = Vector3.one * float.MaxValue;
			float minDistance = float.MaxValue;
			// For example, radius 5 gives a limit of 25. Monsters at squared distances 36, 16 and
			// 9 leave the one at 9, because 36 fails the circle test and 9 beats 16.
			float circleLimit = radius * radius;
			foreach (PoliticMonster monster in list)
			{
				if (monster.IsDead) {
					continue;
				}

				// ボスを中心とした距離.
				vec = monster.Position - bossBase.Position;
				float distance = vec.sqrMagnitude;
				if (distance <= circleLimit && distance < minDistance) {
					isFound = true;
					pos = monster.Position;
					minDistance = distance;
				}
			}
			// If no monster falls inside the circle, pos is still the (MaxValue, MaxValue,
			// MaxValue) seed, and that seed is what gets written to point.
			foundPoint = pos;
		}

		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		// With hostOnly set, point changes only when the behavior allows host-only logic.
		if(!hostOnly || behavior.IsAllowHostOnlyLogic) {
			point = foundPoint;
		}
	}
}
