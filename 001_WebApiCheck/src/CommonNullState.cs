/// <summary>
/// Holds a monster in a placeholder state for a short while and then moves it to idle. On entry the
/// wait sequence sets the countdown to changeToIdleIntervalTime, and each tick updateInterval
/// subtracts one fixed step. With 1 second and a 1/60 s step, the change to idle comes after about
/// 60 ticks.
/// </summary>
public class CommonNullState : StateBase
{
	public CommonNullState( CommonMonster monster )
		: base( monster )
	{
	}

	public int update( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			changeSequence( sequenceWait );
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
	
	private float		nullStateElapsedTime;
	private float		changeToIdleIntervalTime = 1.0f;

	private bool updateInterval()
	{
		if( nullStateElapsedTime > 0.0f )
		{
			nullStateElapsedTime -= PoliticUtil.fixedDeltaTime;

			if( nullStateElapsedTime > 0.0f )
			{
				return false;				
			}
		}

		return true;
	}

	private void setInterval( float intervalTime )
	{
		nullStateElapsedTime = intervalTime;
	}

	private void resetInterval()
	{
		setInterval( changeToIdleIntervalTime );
	}
	private int sequenceWait( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			resetInterval();
			break;
			
		case Signal.Update:
			// nullStateで一定時間滞在後, idleに移行
			if( updateInterval() )
			{
				monster_.changeIdleState();
			}
			break;
			
		case Signal.Leave:
			break;
		}

		return 0;
	}
}
