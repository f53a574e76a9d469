/// <summary>
/// Parks a monster once the battle has ended: it fixes height control and plays the stand
/// animation. Its Update does nothing, so the monster stays here until something else changes its
/// state.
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
		case Signal.Enter:
			monster_.setStandAnimation();
			break;

		case Signal.Update:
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
			monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
			changeSequence( sequenceResult );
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
