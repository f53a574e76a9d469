/// <summary>
/// Removes a dying monster. On Enter the inner sequence suspends the monster and runs its Update
/// case at once, in the same tick. Network clients and standalone games destroy and kill it only
/// when hostDieAllowed_ is nonzero; every other mode does so at once, and the check repeats on each
/// later tick.
/// </summary>
public class CommonDieState : StateBase
{
	public CommonDieState( CommonMonster monster )
		: base( monster )
	{
	}

	private int sequenceDie( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			{
				monster_.suspend();
				return sequenceDie( Signal.Update );
			}

		case Signal.Update:
			{
				// ネットワーク種類で分岐
				bool self = true;

				switch( monster_.getLogNetworkMode() )
				{
				case PoliticMonster.LogNetworkMode.NetworkClient:
				case PoliticMonster.LogNetworkMode.Standalone:
					self = monster_.hostDieAllowed_ != 0;
					break;
				}

				if( self )
				{
					monster_.destructionEffect();
					monster_.kill();
				}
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
			monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
			changeSequence( sequenceDie );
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
