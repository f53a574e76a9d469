/// <summary>
/// End-of-battle state: stands still and does nothing more.
/// </summary>
public class CommonResultState : StateBase
{
	public CommonResultState( CommonMonster monster )
		: base( monster )
	{
	}

	private int sequenceResult( int signal )
	{
		switch( signal )
		{
		case (int)Signal.Enter:
			monster_.setStandAnimation();
			break;

		case (int)Signal.Update:
			break;

		case (int)Signal.Leave:
			break;
		}

		return 0;
	}

	public int update( int signal )
	{
		switch( signal )
		{
		case (int)Signal.Enter:
			monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
			changeSequence( sequenceResult );
			break;

		case (int)Signal.Update:
			updateSequence();
			break;

		case (int)Signal.Leave:
			changeSequence( sequenceNoOperation );
			break;
		}

		return 0;
	}
}
