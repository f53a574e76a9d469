/** 対人戦リプレイ番号 */
public struct PoliticPvpBattleReplayId
{
	/** 対人戦の種別 */
	public enum Categories
	{
		Dummy,			//!< ダミー
		BattleOffenseLog,//!< 対人戦の攻撃ログ
		BattleDefenseLog,//!< 対人戦の防御ログ
		MockBattleOffenseLog,//!< 模擬戦の攻撃ログ
		MockBattleDefenseLog,//!< 模擬戦の防御ログ
		RentalOffenseLog,//!< レンタル防衛施設の攻撃ログ
		RentalDefenseLog,//!< レンタル防衛施設の防御ログ
		ChatLog,//!< チャットログ
		GuildBattleLog,	//!< ギルドバトルのログ
		MiniRankingOffenseLog,	//!< ミニランキングの攻撃ログ
		MiniRankingDefenseLog,	//!< ミニランキングの防御ログ
		ChampBattleLog,		//!< チャンピオン戦のログ
	}
	
	// ここからメンバ変数 ---------------------------------------


	/** 対人戦の種別 */
	public Categories Category { get; private set; }

	/** 部隊を所有するユーザのユーザID : 攻撃部隊を使ってリプレイする場合は見る必要がない */
	public int UserId { get;  private set; }

	/** リプレイのログID */
	public int LogId { get;  private set; }
	

	/** ログの種別名 */
	public string LogType { get; private set; }

	/** ログが攻撃か防御か : defense か offense か */
	public string SideName { get; private set; }

	/** 施設レンタルのターゲットユーザーID( Category != RentalLog ならゼロ ) */
	public int TargetID { get; private set; }

	/** 部隊のデッキ番号(当人以外で、ギルドイベントのときのみ使用) */
	public int DeckID { get; private set; }



	// ここからコンストラクタ ------------------------------------

	 /* コンストラクタ : プライベート */
	private PoliticPvpBattleReplayId( int userId, Categories category, int logId, string sessionId = "", int deckId = -1, int enemyId = 0 )
		: this()
	{
		Category = category;
		UserId = userId;
		LogId = logId;
		// -1 means no deck was given. DeckID then stays 0, because : this() sets every field to
		// its default first.
		if (deckId != -1) DeckID = deckId;

		// LogType groups the categories: real and mock battles use battle, the rental categories
		// use rental and copy userId into TargetID, chat uses chat, and every other category gets
		// an empty string.
		switch( Category ) {
		case Categories.BattleOffenseLog:
		case Categories.BattleDefenseLog:
		case Categories.MockBattleOffenseLog:
		case Categories.MockBattleDefenseLog:
			LogType = "battle";
			break;
			
		case Categories.RentalOffenseLog:
		case Categories.RentalDefenseLog:
			TargetID = userId;

			LogType = "rental";
			break;

		case Categories.ChatLog:
			LogType = "chat";
			break;
			
		case Categories.Dummy:
		case Categories.GuildBattleLog:
		case Categories.MiniRankingOffenseLog:
		case Categories.MiniRankingDefenseLog:
		case Categories.ChampBattleLog:
			// ログ位置定まらず
			LogType = string.Empty;
			break;
			
		default:
			LogType = string.Empty;
			break;
		}
		
		// SideName is offense or defense, mock battles use the demo_ names, and chat logs store
		// the session id here instead. ChampBattleLog also stores enemyId as TargetID.
		switch( Category ) {
		case Categories.Dummy:
			SideName = "offense";
			break;
			
		case Categories.BattleOffenseLog:
		case Categories.GuildBattleLog:
		case Categories.RentalOffenseLog:
		case Categories.MiniRankingOffenseLog:
			SideName = "offense";
			break;
			
		case Categories.ChampBattleLog:
			TargetID = enemyId;
			SideName = "offense";
			break;
			
		case Categories.BattleDefenseLog:
		case Categories.RentalDefenseLog:
		case Categories.MiniRankingDefenseLog:
			SideName = "defense";
			break;

		case Categories.MockBattleOffenseLog:
			SideName = "demo_offense";
			break;
			
		case Categories.MockBattleDefenseLog:
			SideName = "demo_defense";
			break;
			
		case Categories.ChatLog:
			SideName = sessionId;
			break;
			
		default:
			SideName = "offense";
			break;
		}
	}
	
	/** プレイヤー自身のログイン作成 */
	static public PoliticPvpBattleReplayId makeForOwn( Categories category, int logId )
	{
		// int.Parse throws if the player's own user id string is not a whole number.
		int userId = int.Parse(UserDataHolder.Own.UserId );
		return new PoliticPvpBattleReplayId( userId, category, logId );
	}
	
	/** プレイヤー自身の攻撃ログを作成 */
	static public PoliticPvpBattleReplayId makeForOwn( Categories category )
	{
		int userId = int.Parse(UserDataHolder.Own.UserId );
		// This overload always sets the log id to 0.
		return new PoliticPvpBattleReplayId( userId, category, 0 );
	}

	/** よそ様の攻撃ログを作成 : 攻撃ログの場合は userId に意味はない */
	static public PoliticPvpBattleReplayId makeForOther( int userId, Categories category, int logId )
	{
		return new PoliticPvpBattleReplayId( userId, category, logId );
	}

	/** 施設はれ志い君用ログを作成 : 攻撃ログの場合は userId に意味はない */
	static public PoliticPvpBattleReplayId makeForRental( int targetId, Categories category, int logId )
	{
		// targetId goes in as the user id, and the rental categories copy it into TargetID.
		PoliticPvpBattleReplayId id = new PoliticPvpBattleReplayId( targetId, category, logId );
		
		return id;
	}
	
	/** 会話ログ用 : userId, logId に意味はない */
	static public PoliticPvpBattleReplayId makeForChat( string chatSessionId, int entryId )
	{
		// The chat session id is carried in SideName, the user id is 0, and entryId becomes LogId.
		return new PoliticPvpBattleReplayId( 0, Categories.ChatLog, entryId, chatSessionId );
	}
	
	/** ギルドバトルログを再生する用 : 攻撃ログの場合は userId に意味はない */
	static public PoliticPvpBattleReplayId makeForGuildBattle( int userId, Categories category, int logId, int deckId )
	{
		return new PoliticPvpBattleReplayId( userId, category, logId, string.Empty, deckId );
	}
	
	/** ミニランキングの戦闘ログを再生する用.  */
	static public PoliticPvpBattleReplayId makeForMiniRankingBattle( int userId, int openId, int groupId, bool isOwnAtk )
	{
		if (isOwnAtk) {
			// openId becomes LogId and groupId is stored as DeckID.
			return new PoliticPvpBattleReplayId( userId, Categories.MiniRankingOffenseLog, openId, string.Empty, groupId );
		} else {
			return new PoliticPvpBattleReplayId( userId, Categories.MiniRankingDefenseLog, openId, string.Empty, groupId );
		}
	}
	
	/** チャンピオン戦の戦闘ログを再生する用.  */
	static public PoliticPvpBattleReplayId makeForChampBattle( int userId, int openId, int groupId, int enemyId )
	{
		// Same as the mini ranking case, plus enemyId, which the ChampBattleLog case stores as
		// TargetID.
		return new PoliticPvpBattleReplayId( userId, Categories.ChampBattleLog, openId, string.Empty, groupId, enemyId );
	}
	
	// 複合処理 -----------------------------------------------------
	
	/** 文字列化 */
	override public string ToString()
	{
		// The result is the user id after a leading u, then the category name and the log id,
		// joined with dashes.
		return StringUtil.format( "u{0}-{1}-{2}", UserId, Category, LogId );
	}
}
