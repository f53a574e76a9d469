/*
 * Pulls a monster toward a vortex while a territory keeps hold of it. setParameter must supply the
 * vortex and territory before the state is entered, because each tick dereferences the territory
 * and leaves for idle once it is no longer valid. Each tick the position is synced with the
 * dynamics body and a decaying force is steered at a point circling the vortex. The monster also
 * spins slowly, and on leaving the body is frozen.
 */
using UnityEngine;

public class CommonVacuumState : StateBase
{
	public CommonVacuumState( CommonMonster monster )
		: base( monster )
	{
		territory_ = null;
	}

	public void setParameter( Vector3 position, TerritoryBase territory )
	{
		vortexPosition = position;
		territory_ = territory;
	}

	private int sequenceVacuum( int signal )
	{
		PoliticSimpleDynamics dynamics = BattleShare.Map.Battle.MonsterOperator.Dynamics;

		switch( signal )
		{
		case Signal.Enter:
			fluctuationAngle = monster_.AILogic.Random.Range( 0.0f, 360.0f );
			force = Vector3.zero;
			rotation = monster_.Rotation.eulerAngles.y;
			// The body starts from rest at the monster's current position, with its collision flag
			// cleared.
			dynamics.setForce( monster_.DynamicsHandle, force );
			dynamics.setPosition( monster_.DynamicsHandle, monster_.Position );
			dynamics.setCollided( monster_.DynamicsHandle, false );
			monster_.setIdleAnimation( true );
			break;
		
		case Signal.Update:
			{
				// ゲームは終わりましたの巻
				if( monster_.IsEndOfBattle )
				{
					monster_.changeResultState();
					return 0;
				}

				if( monster_.checkChangedGuideState() )
				{
					monster_.changeGuideState();
					return 0;
				}
				
				// ポジション更新
				PoliticSimpleDynamics.Vector position = dynamics.getPosition( monster_.DynamicsHandle );
				
				bool drifted;
				
				monster_.Position = monster_.fixUpPosition( position, monster_.Position, out drifted );
				
				dynamics.setPosition( monster_.DynamicsHandle, monster_.Position );

				const float fluctuationStep = 5.0f;
				const float forceVelocity = 1.0f * 60.0f;

				const float rotationAngleVelocity = 360.0f / 18.0f;
		
				// The target point moves 5 degrees per tick, so it makes one lap every 72 ticks on
				// a 250-unit circle around the vortex.
				fluctuationAngle = ( fluctuationAngle + fluctuationStep ) % 360.0f;
				
				// The force decays by 0.9 and gains 60 toward the target each tick, so it levels
				// off near 60 / 0.1 = 600 while the direction holds steady.
				force *= 0.9f;
				
				Vector3 dest = vortexPosition;

				dest.x += Mathf.Cos( fluctuationAngle * Mathf.PI * 2.0f / 360.0f ) * fluctuationRadius;
				dest.z += Mathf.Sin( fluctuationAngle * Mathf.PI * 2.0f / 360.0f ) * fluctuationRadius;

				force += ( dest - monster_.Position ).normalized * forceVelocity;
				
				if( drifted )
				{
					force.x = 0.0f;
					force.z = 0.0f;
				}

				force.y = 0.0f;

				dynamics.setForce( monster_.DynamicsHandle, force );

				// ゆっくり回転
				rotation = ( rotation + rotationAngleVelocity ) % 360.0f;
				
				monster_.Rotation = Quaternion.Euler( 0.0f, rotation, 0.0f );

				if( !territory_.isValid() )
				{
					monster_.changeIdleState();
				}
			}
			break;
		
		case Signal.Leave:
			dynamics.freeze( monster_.DynamicsHandle );
			break;
		}
		
		return 0;
	}

	public int update( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
			++monster_.KnockBackRejection;
			changeSequence( sequenceVacuum );
			break;

		case Signal.Update:
			updateSequence();
			break;

		case Signal.Leave:
			--monster_.KnockBackRejection;
			changeSequence( sequenceNoOperation );
			break;
		}

		return 0;
	}

	// 扇風機
	private	Vector3				vortexPosition;				// 中心位置
	private	float				fluctuationRadius = 250.0f;	// 吸引中心に対する揺らぎ距離
	private	TerritoryBase		territory_;
	private	float				fluctuationAngle;
	private	Vector3				force;
	private	float				rotation;
}
