/*
 * Targets enemy walls. updateAssaultTarget ranks targetable enemy buildings by score, pathfinds to
 * each, and watches the first non-dead wall blocking such a path; failing that, it takes the enemy
 * wall whose nearest targetable point in attack range is closest. Only when neither exists does it
 * fall back to the base search. The monster dies right after attacking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WallBreakerAILogic : CommonAILogic
{
	List<Vector3> paths_;
	List<PoliticBuilding> walls_;
	List<PpfFacilityInfo> facilities_;
	List<TargetInfo> infos_;

	public WallBreakerAILogic(CommonMonster monster) : base(monster)
	{
		paths_ = new List<Vector3>(32);
		walls_ = new List<PoliticBuilding>(32);
		facilities_ = new List<PpfFacilityInfo>(32);
		infos_ = new List<TargetInfo>();
	}

	public override Vector3 createPathTargetPosition(PoliticTargetPointWatcher target)
	{
		if (FluctuantTargetPosition)
		{
			if (isAvailableTargetPoint(AssaultTarget, true))
			{
				var building = AssaultTarget.Target as PoliticBuilding;
				if (building != null && building.IsCategoryWall && !building.IsDead)
				{
					// Switched off once aiming at a live wall, and nothing here turns it back on.
					FluctuantTargetPosition = false;
				}
			}
		}
		return base.createPathTargetPosition(target);
	}

	public override IEnumerator updateAssaultTarget()
	{
		infos_.Clear();
		processTargetableBuildings(delegate (PoliticBuilding building, PoliticTargetPoint targetPoint, float score, int categoryIndex) {
			var info = new TargetInfo();
			info.Target = building;
			info.TargetPoint = targetPoint;
			info.Score = score;
			infos_.Add(info);
		}, monster_.OtherSideType, null);
		infos_.Sort(delegate (TargetInfo x, TargetInfo y) {
			if (x.Score < y.Score)
			{
				return 1;
			}
			if (x.Score > y.Score)
			{
				return -1;
			}
			return 0;
		});
		foreach (var info in infos_) {
			var monsterManager = BattleShare.Map.MonsterManager;
			monsterManager.PathFinderManager.wallCostRate = monster_.wallCostRate_;
			var isStraight = monster_.IsStraight || monster_.IsJumper;
			paths_.Clear();
			walls_.Clear();
			facilities_.Clear();
			monsterManager.PathFinderManager.findPath(monster_.Position, info.TargetPoint.WorldPosition, monster_.IsFlying, isStraight, true, monster_.MovingCost, ref paths_, ref walls_, ref facilities_);
			// findPath fills walls_ with the walls along the path; the first non-dead one becomes
			// the target.
			if (walls_.Count > 0)
			{
				foreach (var blockingWall in walls_)
				{
					if (!blockingWall.IsDead)
					{
						AssaultTarget.watch(blockingWall, 0);
						yield break;
					}
				}
			}
			// One frame per candidate path.
			yield return null;
		}

		var minDistance = float.MaxValue;
		PoliticBuilding wall = null;
		foreach (var building in BattleShare.Map.BuildingManager.Buildings)
		{
			if (!building.IsCategoryWall)
			{
				continue;
			}
			if (building.IsDead)
			{
				continue;
			}

			if (building.SideType != monster_.OtherSideType)
			{
				continue;
			}
			var targetPoints = building.findTargetablePoints(monster_.AttackAbility.AttackRange);
			if (targetPoints == null || targetPoints.Length == 0)
			{
				continue;
			}
			float distance;
			getNearestTargetPoint(targetPoints, out distance);
			// The first eligible wall is always taken; later ones replace it only when strictly
			// nearer, so ties keep the earlier one.
			if (wall != null && distance >= minDistance)
			{
				continue;
			}
			wall = building;
			minDistance = distance;
		}
		if (wall != null)
		{
			AssaultTarget.watch(wall, 0);
			yield break;
		}

		// Reached only when no live enemy wall has a targetable point within attack range.
		var iterator = base.updateAssaultTarget();
		while (iterator.MoveNext())
		{
			yield return null;
		}
	}

	public override void attack(PoliticTargetPointWatcher watcher)
	{
		base.attack(watcher);

		// Dying straight after the base attack limits this monster to a single attack.
		monster_.die();
	}
}
