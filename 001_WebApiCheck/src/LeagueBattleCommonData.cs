/// <summary>
/// Turns one server response into a hold state, three timestamps and a ChampionLeagueData. It then
/// compares these with the server clock to get the time left and to tell when the state has
/// expired. Champion stays null until the first SetData call, which creates it; later calls reuse
/// and reset the same instance.
/// </summary>
public class LeagueBattleCommonData
{
	public enum HoldState
	{
		/// <summary>
		/// NoEntry is the state after each reset, including the one done by the constructor.
		/// </summary>
		NoEntry = -1,
		NoOpen = 0,
		Open = 1,
		ResultTotaling = 2,
		End = 3,
		Ready = 4,			//	チャンピオンズリーグ用開催状態
		Matching = 5,	//	チャンピオンズリーグ用開催状態

		LoginWindow = 100,	//	未ログインによるエントリー不可の窓口開催状態
	}

	public HoldState State { get; private set; }

	public long EndAt { get; private set; }
	private long matchingAt;	//	マッチング開始日時
	private long startAt;	//	対戦開始日時
	public ChampionLeagueData Champion;
	public long MatchingAt { get{ return matchingAt; } }	
	public long StartAt { get{ return startAt; } }

	public bool HasOpendLoginWindow{ get; set; }	//	ログインウィンドウを１度開いたかどうか

	public LeagueBattleCommonData()
	{
		HasOpendLoginWindow = false;
		clear();
	}

	private void clear(){
		State = HoldState.NoEntry;

		matchingAt = 0;
		startAt = 0;
		EndAt = 0;

		if( Champion != null ){
			Champion.Clear();
		}
	}

	public void SetData(HashAccessor dataHa)
	{
		// Resetting first ensures that no timestamps or state from an earlier response carry over.
		clear();

		/**
		 * データがない場合
		 */
		if (null == dataHa.Hashtable)
		{
			State = HoldState.NoEntry;
			setChampionLeagueData( 0, 0 );
			return;
		}

		/**
		 * データが未取得の場合
		 */
		int result = dataHa.getInt("result");
		// With a negative result and a "match" entry, the code does not return here. It falls
		// through to read the timestamps, and only the champion branch below can still change
		// State.
		if (result < 0)
		{
			State = HoldState.NoEntry;
			if( dataHa.hasKey("match") ){	//	次回よりエントリー可能な開催状態
				HashAccessor matchHa = dataHa.getHashAccessor("match");
				setChampionLeagueData( matchHa.getInt("round"), dataHa.getInt("join") );
			}
			else{											//	未開催状態
				setChampionLeagueData( 0, 0 );
				return;
			}
		}


		/**
		 * 未開催
		 * データがなければ大会開催していない状態
		 * エントリー画面を出さずにおわる
		 * Logic_LeagueTopMainMenuView参照
		 * 
		 * DataControllerはデータがない=大会未開催なので状態をNoOpenに設定
		 * Logic_LeagueTopMainMenuView参照
		 */
		if (false == dataHa.hasKey("match")) {
			// Only reached with a non-negative result, because a negative result without "match"
			// has already returned.
			State = HoldState.NoOpen;
			setChampionLeagueData( 0, 0 );
			return;
		}

		/**
		 * データを取得できた場合
		 * 大会開催中の場合
		 */
		HashAccessor matchDataHa = dataHa.getHashAccessor("match");

		matchingAt = matchDataHa.getLong("matching_at");
		startAt = matchDataHa.getLong("start_at");
		EndAt = matchDataHa.getLong("end_at");
		setChampionLeagueData( matchDataHa.getInt("round"), dataHa.getInt("join") );

		// Example: a negative result, round 1 and join 0 with a server state of 4 gives Ready.
		// Round 3 with join 0 gives NoEntry whatever the server state is.
		if( Champion.IsNonSurviveInChampionsLeague() )
		{
			if( Champion.IsNonSurvivalInFinalRound() ){
				HoldState holdState = (HoldState)matchDataHa.getInt("state");
				if( holdState == HoldState.Ready ){
					State = HoldState.Ready;
				}
				else{
					State = HoldState.NoEntry;
				}
			}else{
				// Qualifying-round players outside the revival bracket cannot enter, whatever
				// state the server sends.
				State = HoldState.NoEntry;
				return;
			}
		}
		else if( result >= 0 )
		{
			// Used when the league is not held or the player is in the revival bracket.
			State = (HoldState)matchDataHa.getInt("state");
		}
	}

	/// <summary>
	/// チャンピオンズリーグデータの設定
	/// </summary>
	private void setChampionLeagueData( int round, int join ){
		// The instance is reused so that references others hold to Champion stay valid.
		if( Champion != null ){
			Champion.Setup( round, join );
		}
		else{
			Champion = new ChampionLeagueData( round, join );
		}
	}



	/// <summary>
	/// Example: Ready with matchingAt 1000 and a server time of 940 gives 60. A time already past
	/// gives 0, and states without a timer also give 0.
	/// </summary>
	public long GetRestTime()
	{
		long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
		long changeStateTime = 0;

		switch (State)
		{
			case HoldState.Ready:
				changeStateTime = matchingAt;
				break;
			case HoldState.Matching:
				changeStateTime = startAt;
				break;
			case HoldState.Open:
				changeStateTime = EndAt;
				break;
			default:
				changeStateTime = nowTime;
				break;
		}
		long restTime = changeStateTime - nowTime;
		return (restTime < 0) ? 0 : restTime;
	}

	/// <summary>
	/// Ignores State and compares only against the matching start.
	/// </summary>
	public bool IsReadyNonSurviveInChampionLeague()
	{
		long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
		return (nowTime < matchingAt) ? true : false;
	}

	/// <summary>
	/// The comparison is strict, so at exactly the boundary time the state has not yet changed.
	/// States without a timer always report a change.
	/// </summary>
	public bool IsChangedState()
	{
		long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;

		switch( State )
		{
			case HoldState.Ready:
				return ( nowTime > matchingAt );
			case HoldState.Matching:
				return ( nowTime > startAt );
			case HoldState.Open:
				return ( nowTime > EndAt );
			default:
				return true;
		}
	}
}
