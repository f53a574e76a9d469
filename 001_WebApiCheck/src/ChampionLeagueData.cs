/// <summary>
/// Holds which league round is running and whether the player is in the revival bracket, both
/// stored as small enums cast from raw integers. The boolean queries combine these two values, and
/// the text getters map the round to message-table keys for the titles and rule screens. Setup may
/// be called again at any time to overwrite both values, and Clear resets them to the "not held"
/// state. GetHighterDigit packs both values into one number.
/// </summary>
public class ChampionLeagueData
{
	/// <summary>
	/// Rounds are numbered from the final backwards: 1 is the final, 2 the second round and 3 the
	/// first round, while 0 means no league is held.
	/// </summary>
	private enum RoundType
	{
		None = 0,
		FinalRound = 1,
		SecondRound = 2,
		FirstRound = 3,
	}
	private enum JoinState
	{
		NonSurvival = 0,
		Survival = 1
	}

	private RoundType roundType;	//	開催中の回戦
	private JoinState joinState; //	敗者復活戦での開催中の回戦

	public ChampionLeagueData( int round, int join ){
		Setup( round, join );
	}

	public void Setup( int round, int join ){
		// The casts are not range-checked, so a round of 7 gives an unnamed RoundType: IsHeld is
		// then true, both round checks are false, and every text getter falls to its default.
		roundType = (RoundType)round;
		joinState = (JoinState)join;
	}

	public void Clear(){
		roundType = RoundType.None;
		joinState = JoinState.NonSurvival;
	}

	//	予選ラウンドの開催判定
	public bool IsQualifyingRound()
	{
		// Rounds 2 and 3 count as qualifying, and only round 1 counts as the final.
		return roundType == RoundType.FirstRound || roundType == RoundType.SecondRound;
	}

	//	本戦ラウンドの開催判定
	public bool IsFinalRound()
	{
		return roundType == RoundType.FinalRound;
	}
	
	//	チャンピオンズリーグの開催判定
	public bool IsHeld(){
		return roundType != RoundType.None;
	}

	//	敗者復活戦の開催判定
	public bool IsSurvival()
	{
		return joinState == JoinState.Survival;
	}

	//	予選ラウンドの敗者復活戦判定
	public bool IsNonSurvivalInQualifyingRound(){
		return IsQualifyingRound() && !IsSurvival();
	}

	//	本戦ラウンドの敗者復活戦判定
	public bool IsNonSurvivalInFinalRound(){
		return IsFinalRound() && !IsSurvival();
	}

	//	本戦ラウンドの敗者復活戦判定	
	public bool IsSurvivalInFinalRound(){
		return IsFinalRound() && IsSurvival();
	}

	//	チャンピオンズリーグの敗者復活戦判定
	public bool IsNonSurviveInChampionsLeague(){
		// True for any nonzero round, named or not, while the player is outside the revival
		// bracket.
		return IsHeld() && !IsSurvival();
	}

	//	チャンピオンズリーグのタイトルテキスト取得
	public string GetTitleText()
	{
		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;

		// None and any unnamed round value both end on the mini ranking title.
		switch( roundType )
		{
			case RoundType.None:
				return msgAccessor.getMessage("SystemMsg_MiniRanking");
			case RoundType.FirstRound:
				return msgAccessor.getMessage("SystemMsg_ChampionLeague_First_Title");
			case RoundType.SecondRound:
				return msgAccessor.getMessage("SystemMsg_ChampionLeague_Second_Title");
			case RoundType.FinalRound:
				return msgAccessor.getMessage("SystemMsg_ChampionLeague_Final_Title");
		}

		return msgAccessor.getMessage("SystemMsg_MiniRanking");
	}

	public string GetReadyTitle(){
		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;

		switch( roundType )
		{
			case RoundType.FirstRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleOverview_First_Champion");
			case RoundType.SecondRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleOverview_Second_Champion");
			case RoundType.FinalRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleOverview_Final_Champion");
		}
		
		// Callers get null here when no named round is running.
		return null;
	}

	public string GetReadyDetailFirst(){
		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;
		switch( roundType )
		{
			case RoundType.FirstRound:
			case RoundType.SecondRound:
			case RoundType.FinalRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleDetail_Champion");
		}

		// Only named rounds get the league-specific rule detail; None and unnamed values get the
		// plain one.
		return msgAccessor.getMessage("MiniRankingMsg_RuleDetail");
	}

	public string GetReadyDetailSecond(){
		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;
		switch( roundType )
		{
			case RoundType.FirstRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleDetail_First_Champion");
			case RoundType.SecondRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleDetail_Second_Champion");
			case RoundType.FinalRound:
				return msgAccessor.getMessage("MiniRankingMsg_RuleDetail_Final_Champion");
		}

		return msgAccessor.getMessage("MiniRankingMsg_RuleDetail_1");
	}
	
	
	public int GetHighterDigit(){
		// The round fills the thousands digit and the revival state the hundreds digit, for
		// example round 3 with join 1 gives 3100 and round 1 with join 0 gives 1000.
		return (int)roundType * 1000 + (int)joinState * 100;
	}
}
