/// <summary>
/// Gives each monster state an inner sequence machine that starts on sequenceNoOperation. IsWorking
/// goes false when that no-op sequence is entered and true when it is left, so it shows whether a
/// real sequence is active.
/// </summary>
public class StateBase
{
	protected CommonMonster monster_;
	private FSMBase sequence_;

	public StateBase( CommonMonster monster )
	{
		monster_ = monster;
		sequence_ = new FSMBase();
		changeSequence( sequenceNoOperation );
	}

	public bool IsWorking { get; private set; }

	protected void updateSequence()
	{
		sequence_.update();
	}

	protected void changeSequence( FSMBase.State sequence )
	{
		sequence_.transition( sequence );
	}

	protected int sequenceNoOperation( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			IsWorking = false;
			break;
			
		case Signal.Update:
			break;
			
		case Signal.Leave:
			IsWorking = true;
			break;
		}

		return 0;
	}
}
