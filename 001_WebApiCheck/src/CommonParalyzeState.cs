/// <summary>
/// Freezes a monster's animation while it is paralyzed. The frame count is half a second in fixed
/// steps, so a 1/60 s step gives 30 ticks. The count is held while a new paralyze signal is
/// pending, and forced destruction wins over everything. Leaving resumes the animation, and the
/// outer state raises knock-back rejection for its whole duration.
/// </summary>
public class CommonParalyzeState : StateBase
{
	public CommonParalyzeState( CommonMonster monster ) : base( monster )
	{
	}

	private int sequenceParalyze( int signal )
	{
		switch( signal )
		{
		case Signal.Enter:
			monster_.pauseAnimation();
			paralyzedFrame_ = Rounder.ToInt( 0.5f / PoliticUtil.fixedDeltaTime );
			break;

		case Signal.Update:
			// 死亡処理
			if( monster_.AILogic.ForcedDestructSignal )
			{
				monster_.die();
				break;
			}

			// 割り込まれた場合は麻痺を続ける
			if( monster_.AILogic.ForcedParalyzeSignal )
			{
				break;
			}

			--paralyzedFrame_;

			if( paralyzedFrame_ <= 0 )
			{
				monster_.changeIdleState();
				break;
			}
			break;

		case Signal.Leave:
			monster_.resumeAnimation();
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
			changeSequence( sequenceParalyze );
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

	private	float	animationFrame_;
	private int		paralyzedFrame_;
}
