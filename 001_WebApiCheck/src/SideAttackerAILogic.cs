/*
 * Extends the common AI so that, when attacking a building, it looks for a second enemy building
 * close enough that one wide shot, sized by the bullet's collision width, can hit both. It then
 * aims at a lead point in the gap between the two. updateAssaultTarget runs the base search, ranks
 * enemy buildings by score and pathfinds to each candidate's lead point; the first reachable one
 * sets isAvailableSideAttack, SecondaryTarget and PrimaryTarget. On entering the attack state,
 * AssaultTarget is parked in BackupTarget, and it is moved back when that state is left or a path
 * finishes. Replay logs record and restore the secondary target, and LeadPosition is then rebuilt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SideAttackerAILogic : CommonAILogic
{
	List<Vector3> paths_;
	List<PoliticBuilding> walls_;
	List<PpfFacilityInfo> facilities_;
	List<TargetInfo> infos_;
	PoliticEffectParameter.CollisionParameter collisionParameter_;
	bool isAvailableSideAttack;
	/// <summary>
	/// Point on the line between the two targets' centres, midway across the gap between their
	/// edges; used as the path destination for the primary target.
	/// </summary>
	Vector3 LeadPosition = new Vector3();
	
	PoliticTargetPointWatcher SecondaryTarget { get; set; }
	/// <summary>
	/// PrimaryTarget is a copy of AssaultTarget taken when the side attack was chosen; BackupTarget
	/// holds AssaultTarget while in the attack state.
	/// </summary>
	PoliticTargetPointWatcher PrimaryTarget { get; set; }
	PoliticTargetPointWatcher BackupTarget { get; set; }

	public SideAttackerAILogic(CommonMonster monster) : base(monster)
	{
		paths_ = new List<Vector3>(32);
		walls_ = new List<PoliticBuilding>(32);
		facilities_ = new List<PpfFacilityInfo>(32);
		infos_ = new List<TargetInfo>();
		collisionParameter_ = new PoliticEffectParameter.CollisionParameter(monster_.BulletId);
		SecondaryTarget = new PoliticTargetPointWatcher();
		PrimaryTarget = new PoliticTargetPointWatcher();
		BackupTarget = new PoliticTargetPointWatcher();
	}

	/// <summary>
	/// While a backup is held, AssaultTarget has been emptied, so priority comes from the backup; 0
	/// is returned if it is neither a monster nor a building.
	/// </summary>
	public override long getCurrentTargetPriority()
	{
		if (isAvailableTargetPoint(BackupTarget, true))
		{
			if (BackupTarget.Target is PoliticMonster)
			{
				return getTargetMonsterPriority((PoliticMonster)BackupTarget.Target);
			}
			if (BackupTarget.Target is PoliticBuilding)
			{
				return getTargetBuildingPriority((PoliticBuilding)BackupTarget.Target);
			}
		}
		else
		{
			return base.getCurrentTargetPriority();
		}
		return 0;
	}

	/// <summary>
	/// An invalid source leaves the destination untouched rather than cleared.
	/// </summary>
	void copyFromTargetPoint(PoliticTargetPointWatcher target, PoliticTargetPointWatcher source)
	{
		if (isAvailableTargetPoint(source, true))
		{
			target.watch(source.Target, source.TargetPointId);
		}
	}

	void moveFromTargetPoint(PoliticTargetPointWatcher target, PoliticTargetPointWatcher source)
	{
		copyFromTargetPoint(target, source);
		// The source is cleared even when nothing was copied.
		source.unwatch();
	}

    public override void pathFinishCallback()
	{
		moveFromTargetPoint(AssaultTarget, BackupTarget);
	}

	public override void CommonAttackState_postEnterCallback()
	{
		// Cleared first so that no stale backup survives when side attack is off.
		BackupTarget.unwatch();
		if (isAvailableSideAttack)
		{
			moveFromTargetPoint(BackupTarget, AssaultTarget);
		}
	}

	public override void CommonAttackState_postLeaveCallback()
	{
		moveFromTargetPoint(AssaultTarget, BackupTarget);
    }

	bool isAttackableNear(PoliticTargetPoint target)
	{
		if (!isAttackableRange(target)) return false;
		if (!isAttackableReach(target, monster_.AttackAbility.ShotFar, monster_.AttackAbility.RadiusRate, 0f)) return false;
		return true;
	}

	bool isAttackableWide(PoliticTargetPoint target)
	{
		if (!isAttackableRange(target)) return false;
		// Wide reach uses no extra shot distance, rate 1 and the collision width, unlike the near
		// test's ShotFar and RadiusRate.
		if (!isAttackableReach(target, 0, 1f, collisionParameter_.size_.x)) return false;
		return true;
	}

	public override bool isAttackable(PoliticTargetPoint target)
	{
		if (isAvailableSideAttack)
		{
			return isAttackableWide(target);
		}
		else
		{
			return isAttackableNear(target);
		}
	}

	public override bool isNonAttackable(PoliticTargetPoint target)
	{
		// Judged by the wide test in both modes.
		return !isAttackableWide(target);
	}

	public override bool isAvailableAssaultTarget()
	{
		// The backup counts too, since AssaultTarget is moved into it during the attack state.
		return isAvailableTargetPoint(AssaultTarget, true) || isAvailableTargetPoint(BackupTarget, true);
	}

	public override Vector3 createPathTargetPosition(PoliticTargetPointWatcher target)
	{
		if (isAvailableSideAttack && isAvailableTargetPoint(SecondaryTarget, true) && isAvailableTargetPoint(PrimaryTarget, true))
		{
			// Only the primary target's path goes to LeadPosition; any other target uses the base
			// position.
			if (PrimaryTarget.TargetPoint == target.TargetPoint)
			{
				return LeadPosition;
			}
		}
		return base.createPathTargetPosition(target);
	}

	public override bool optimizeAssaultTarget(List<PpfFacilityInfo> facilities)
	{
		PoliticTargetPointWatcher target = null;
		if (isAvailableTargetPoint(BackupTarget, true))
		{
			target = BackupTarget;
		}
		else if (isAvailableTargetPoint(AssaultTarget, true))
		{
			target = AssaultTarget;
		}
		return target != null && optimizeAssaultTarget(facilities, target,
			delegate (PoliticBuilding building) {
				// True only for the current secondary building, and only while side attack is on.
				return isAvailableSideAttack && building == SecondaryTarget.Target;
			});
	}

	public override void resetAssaultTarget()
	{
		isAvailableSideAttack = false;
		SecondaryTarget.unwatch();
		PrimaryTarget.unwatch();
		BackupTarget.unwatch();
		// Side attack state is cleared before the base reset runs.
		base.resetAssaultTarget();
	}

	public override IEnumerator updateAssaultTarget()
	{
		// The base coroutine is drained first, yielding one frame per step, so this search starts
		// from its chosen AssaultTarget.
		var iterator = base.updateAssaultTarget();
		while (iterator.MoveNext())
		{
			yield return null;
		}

		if (!isAvailableTargetPoint(AssaultTarget, true))
		{
			yield break;
		}
		if (!(AssaultTarget.Target is PoliticBuilding))
		{
			yield break;
		}

		infos_.Clear();
		processTargetableBuildings(delegate (PoliticBuilding building, PoliticTargetPoint targetPoint, float score, int categoryIndex) {
			var info = new TargetInfo();
			info.Target = building;
			info.TargetPoint = targetPoint;
			info.Score = score;
			infos_.Add(info);
		}, monster_.OtherSideType, null);
		// Descending by score, so the highest-scoring buildings are tried first.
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
		foreach (var info in infos_)
		{
			if (info.Target == AssaultTarget.Target)
			{
				continue;
			}
			// Checked on each pass because every candidate costs a frame, and the assault target
			// may die in the meantime.
			if (!isAvailableTargetPoint(AssaultTarget, true))
			{
				yield break;
			}
			if (info.TargetPoint.IsDead)
			{
				continue;
			}
			var diff = info.TargetPoint.WorldPosition - AssaultTarget.TargetPoint.WorldPosition;
			diff.y = 0;
			var distance = diff.magnitude;
			// Edge-to-edge gap; e.g. radii 3 and 1 with centres 7 apart give a gap of 3, which
			// passes a width of 2 (limit 3.98).
			var gapSpace = distance - AssaultTarget.TargetPoint.Radius - info.TargetPoint.Radius;
			var width = collisionParameter_.size_.x;
			if (gapSpace > width * 1.99f)
			{
				continue;
			}
			var sourcePosition = CommonAILogic.keepAwayFromWall(monster_.Position);
			// Continuing the example with the assault target at the origin: 3 + 1.5 = 4.5 along
			// the direction, the middle of the gap between edges at 3 and 6.
			LeadPosition = AssaultTarget.TargetPoint.WorldPosition + diff * (AssaultTarget.TargetPoint.Radius + (gapSpace * 0.5f)) / distance;
			var monsterManager = BattleShare.Map.MonsterManager;
			monsterManager.PathFinderManager.wallCostRate = monster_.wallCostRate_;
			var isStraight = monster_.IsStraight || monster_.IsJumper;
			paths_.Clear();
			walls_.Clear();
			facilities_.Clear();
			monsterManager.PathFinderManager.findPath(sourcePosition, LeadPosition, monster_.IsFlying, isStraight, true, monster_.MovingCost, ref paths_, ref walls_, ref facilities_);
			// Accepted only if the path crosses no walls and either meets no facilities or
			// detectOuterRange reports the lead position outside the last facility's rect.
			if (walls_.Count == 0)
			{
				if (facilities_.Count == 0 || CommonAttackState.detectOuterRange(LeadPosition, facilities_[facilities_.Count - 1].rect) != 0)
				{
					isAvailableSideAttack = true;
					// The secondary is watched at point 0, while the primary keeps AssaultTarget's
					// own point.
					SecondaryTarget.watch(info.Target, 0);
					copyFromTargetPoint(PrimaryTarget, AssaultTarget);
					yield break;
				}
			}

			// One frame per rejected candidate.
			yield return null;
		}
	}

	/// <summary>
	/// Only the width changes; it drives both the wide reach test and the gap limit in the search.
	/// </summary>
	public void SetNewCollisionSize(float diffSize)
	{
		collisionParameter_.size_.x = diffSize;
	}
	public void ResetCollisionSize()
	{
		collisionParameter_.ResetSize();
	}

	public override void recordAttackLog(bool targetNewly)
	{
		// With side attack off, a null target and point 0 are logged, so replay clears the
		// secondary.
		IPoliticTarget newSecondaryTarget = isAvailableSideAttack ? SecondaryTarget.Target : null;
		int newSecondaryTargetPointId = isAvailableSideAttack ? SecondaryTarget.TargetPointId : 0;

		monster_.ope_.addMonsterSetStateWithPoliticTarget(
			PoliticBattleReplayLog.CommandType.stateAttackSecondary,
			monster_, newSecondaryTarget, newSecondaryTargetPointId);

		base.recordAttackLog(targetNewly);
	}

	public override void allowChangeAttackState(PoliticBattleReplayLog log)
	{
		base.allowChangeAttackState(log);
		IPoliticTarget newTarget;
		int newTargetPointId;
		// Runs after the base handling, so the base has already applied the logged attack.
		monster_.ope_.findPoliticTargetFromLog(log, out newTarget, out newTargetPointId);

		switch ((PoliticBattleReplayLog.CommandType)log.commandType_)
		{
			case PoliticBattleReplayLog.CommandType.stateAttack:
			case PoliticBattleReplayLog.CommandType.stateAttackNewly:
				PrimaryTarget.unwatch();
				if (newTarget != null)
				{
					// Watched at point 0 whatever point id the log holds.
					PrimaryTarget.watch(newTarget, 0);
				}
				break;
			case PoliticBattleReplayLog.CommandType.stateAttackSecondary:
				SecondaryTarget.unwatch();
				isAvailableSideAttack = false;
				if (newTarget != null)
				{
					SecondaryTarget.watch(newTarget, 0);
					isAvailableSideAttack = true;
				}
				break;
		}

		if (isAvailableTargetPoint(SecondaryTarget, true) && isAvailableTargetPoint(AssaultTarget, true))
		{
			var diff = SecondaryTarget.TargetPoint.WorldPosition - AssaultTarget.TargetPoint.WorldPosition;
			diff.y = 0;
			var distance = diff.magnitude;
			// The guard avoids dividing by zero when both points coincide; LeadPosition then falls
			// back to the assault target's position.
			if (distance >= 1e-4f)
			{
				var gapSpace = distance - AssaultTarget.TargetPoint.Radius - SecondaryTarget.TargetPoint.Radius;
				LeadPosition = AssaultTarget.TargetPoint.WorldPosition + diff * (AssaultTarget.TargetPoint.Radius + (gapSpace * 0.5f)) / distance;
			}
			else
			{
				LeadPosition = AssaultTarget.TargetPoint.WorldPosition;
			}
		}
	}
}
