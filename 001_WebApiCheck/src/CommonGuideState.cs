/*
 * Sends a monster toward a lead target as an attack state that paths straight to the target's
 * world position. enter re-registers the lead with the summoner's drone manager and resets the
 * assault target. When the lead's target is a building or monster, the assault target adopts it.
 * enter then replaces the speed scale with moveAccel_ and raises three counters. leave lowers the
 * same three, so every enter must be paired with one leave.
 */
using UnityEngine;

public class CommonGuideState : CommonAttackState
{
	public CommonGuideState( CommonMonster monster ) : base( monster )
	{
		moveSpeedScale_ *= 4;
	}

	protected override Vector3 createPathTargetPosition( PoliticTargetPointWatcher target )
	{
		return target.WorldPosition;
	}

	protected override bool isAvailableTargetLead()
	{
		return monster_.AILogic.isAvailableTargetPoint( TargetLead, false );
	}

	protected override void enter()
	{
		PoliticMonsterManager.Drone droneManager = BattleShare.Map.MonsterManager.drone( monster_.SummonerId );
		droneManager.unregisterTargetPointWatcher( TargetLead, true );
		droneManager.registerTargetPointWatcher( TargetLead );

		// 本来の攻撃対象から攻撃シークエンスを開始
		monster_.AILogic.resetAssaultTarget();

		if( TargetLead.Target is PoliticBuilding || TargetLead.Target is PoliticMonster )
		{
			monster_.AILogic.AssaultTarget.watch( TargetLead.Target, TargetLead.TargetPointId );
		}

		// 移動加速
		moveSpeedScale_ = monster_.moveAccel_;

		// ノックバック反発
		++monster_.KnockBackRejection;

		// インターバルリトレース無効
		++monster_.AILogic.ReTraceIntervalInvalidation;

		// インターバル探索無効
		++monster_.AILogic.ReSearchIntervalInvalidation;
	}

	protected override void leave()
	{
		// ノックバック反発
		--monster_.KnockBackRejection;

		// インターバルリトレース無効
		--monster_.AILogic.ReTraceIntervalInvalidation;

		// インターバル探索無効
		--monster_.AILogic.ReSearchIntervalInvalidation;
	}
}
