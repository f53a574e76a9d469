/*
 * Moves a monster as a free physics body after it is blown away, then hands it on when it touches
 * a wall. update raises the knock-back and paralyze rejection counters on Enter and lowers them on
 * Leave, so the pair must stay balanced. sequenceBlown turns collision off, copies the corrected
 * dynamics position into the monster each tick, and on leaving freezes the body and restores
 * collision.
 */
using UnityEngine;

public class CommonBlownState : StateBase
{
	public CommonBlownState( CommonMonster monster )
		: base( monster )
	{
	}

	private int sequenceBlown( int signal )
	{
		PoliticSimpleDynamics dynamics = BattleShare.Map.Battle.MonsterOperator.Dynamics;

		switch( signal )
		{
		case Signal.Enter:
			{
				monster_.invalidateCollision();
				dynamics.setCollided( monster_.DynamicsHandle, false );

				monster_.setIdleAnimation( true );
			}
			break;

		case Signal.Update:
			{
				// ポジション更新
				PoliticSimpleDynamics.Vector position = dynamics.getPosition( monster_.DynamicsHandle );

				bool drifted;
				
				// fixUpPosition corrects the simulated position and reports drift; writing the
				// result back keeps the dynamics body and the monster in the same place.
				monster_.Position = monster_.fixUpPosition( position, monster_.Position, out drifted );
				
				dynamics.setPosition( monster_.DynamicsHandle, monster_.Position );
	
				if( drifted )
				{
					// 反発力吸収
					Vector3 forceVector = dynamics.getForce( monster_.DynamicsHandle );
					// Only the horizontal force is dropped after a drift, so the vertical part of
					// the motion carries on.
					forceVector.x = 0.0f;
					forceVector.z = 0.0f;
					dynamics.setForce( monster_.DynamicsHandle, forceVector );
				}

				// 壁と衝突判定
				if( dynamics.isCollided( monster_.DynamicsHandle ) )
				{
					// 衝突したら死亡という救済処理
					if( monster_.WillBeDie )
					{
						monster_.die();
					}
					else
					if( monster_.AILogic.isAvailableTargetPoint( monster_.AILogic.AssaultTarget, true ) && monster_.AILogic.AssaultTarget.Target is PoliticBuilding )
					{
						// 壁衝突から攻撃シークエンスを開始
						monster_.changeAttackState( false );
					}
					else
					{
						// ノックバックから始まった汎用Idleシークエンスを開始
						monster_.changeIdleState();
					}
				}
			}
			break;

		case Signal.Leave:
			{
				if( monster_.WindAilmentData.isAvailable() )
				{
					monster_.WindAilmentData.LatestCondition.invalidate();
				}
				dynamics.freeze( monster_.DynamicsHandle );

				monster_.validateCollision();

			}
			break;
		}

		return 0;
	}

	public int update( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			monster_.HeightControlType = CommonMonster.HeightControl.TypeNone;
			++monster_.KnockBackRejection;
			++monster_.ParalyzeRejection;
			changeSequence( sequenceBlown );
			break;

		case Signal.Update:
			updateSequence();
			break;

		case Signal.Leave:
			--monster_.KnockBackRejection;
			--monster_.ParalyzeRejection;
			changeSequence( sequenceNoOperation );
			break;
		}

		return 0;
	}
}
