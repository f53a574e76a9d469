/*
 * Decides what an idle monster does next. On Enter it resets the assault target, then starts
 * healers in sequenceWait and others in sequenceFindTarget. sequenceFindTarget steps the search
 * enumerator once per tick and attacks if the search ends on a usable target; otherwise it falls
 * to sequenceWait, which counts down and searches again. Both sequences first check end of battle,
 * forced destruction, forced paralysis, a specific interruption and a guide change, in that order.
 */
using System.Collections;

public class CommonIdleState : StateBase
{
	public CommonIdleState( CommonMonster monster ) : base( monster )
	{
		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;

		IdleIntervalTime = defines.getValue( "idleIntervalTime" );

		// A missing or non-positive table value falls back to 0.25 seconds.
		if( IdleIntervalTime <= 0.0f ) IdleIntervalTime = 250.0f * 0.001f;
	}

	private float	IdleIntervalTime { get; set; }
	
	private float	findTargetIntervalTime_;

	private IEnumerator	processHandle;

	/// <summary>
	/// Counts down one fixed step per call and returns true once the time is used up. At 0.25 s
	/// with 1/60 s steps it returns false for about 14 calls. After that it returns true on every
	/// call until setInterval runs again.
	/// </summary>
	private bool updateInterval()
	{
		if( findTargetIntervalTime_ > 0.0f )
		{
			findTargetIntervalTime_ -= PoliticUtil.fixedDeltaTime;
			
			if( findTargetIntervalTime_ > 0.0f )
			{
				return false;				
			}
		}
		
		return true;
	}

	private void setInterval( float intervalTime )
	{
		findTargetIntervalTime_ = intervalTime;
	}

	private void resetInterval()
	{
		setInterval( IdleIntervalTime );
	}

	private int sequenceFindTarget( int signal ) 
	{
		switch( signal )
		{
		case Signal.Enter:
			processHandle = monster_.AILogic.updateAssaultTarget();
			break;

		case Signal.Update:
			if( monster_.IsEndOfBattle )
			{
				monster_.changeResultState();
			}
			else
			if( monster_.AILogic.ForcedDestructSignal )
			{
				monster_.die();
			}
			else
			if( monster_.AILogic.ForcedParalyzeSignal )
			{
				monster_.changeParalyzeState();
			}
			else
			if( monster_.specificInterruption() )
			{
				// ターゲット決定に対する割り込み処理
			}
			else
			if( monster_.checkChangedGuideState() )
			{
				monster_.changeGuideState();
			}
			else
			{
				// Each MoveNext advances the search by one step and leaves for this tick. The body
				// never loops, so the search spreads over ticks until the enumerator finishes.
				while( processHandle.MoveNext() )
				{
					// 敵ターゲットが見つかるまで逡巡（リトレースは内ループで行われる
					return 0;
				}

				// ターゲットは決定済み, 攻撃シークエンスを開始
				if( monster_.AILogic.isAvailableTargetPoint( monster_.AILogic.AssaultTarget, true ) )
				{
					monster_.changeAttackState( true );
				}
				else
				{
					monster_.setStandAnimation();
					changeSequence( sequenceWait );
				}
			}
			break;

		case Signal.Leave:
			processHandle = null;
			break;
		}
		
		return 0;
	}

	private int sequenceWait( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			resetInterval();
			break;

		case Signal.Update:
			if( monster_.IsEndOfBattle )
			{
				monster_.changeResultState();
			}
			else
			if( monster_.AILogic.ForcedDestructSignal )
			{
				monster_.die();
			}
			else
			if( monster_.AILogic.ForcedParalyzeSignal )
			{
				monster_.changeParalyzeState();
			}
			else
			if( monster_.AILogic.ForcedReSearchSignal )
			{
				monster_.changeIdleState();
			}
			else
			if( monster_.specificInterruption() )
			{
				// ターゲット決定に対する割り込み処理
			}
			else
			if( monster_.checkChangedGuideState() )
			{
				monster_.changeGuideState();
			}
			else
			if( updateInterval() )
			{
				changeSequence( sequenceFindTarget );
			}
			break;

		case Signal.Leave:
			break;
		}
		
		return 0;
	}

	public int update( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			monster_.setIdleAnimation();
			monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;

			// リトレース基準を「このState開始時の攻撃目標」にする為のおまじない
			monster_.AILogic.resetAssaultTarget();

			if( monster_.IsHealer )
			{
				changeSequence( sequenceWait );
			}
			else
			{
				changeSequence( sequenceFindTarget );
			}
			break;

		case Signal.Update:
			updateSequence();
			break;

		case Signal.Leave:
			changeSequence( sequenceNoOperation );
			break;
		}

		return 0;
	}
}
