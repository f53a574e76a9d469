/*
 * Holds one guild's profile, statistics and exp state, filled from server Hashtables and read by
 * UI code for text and gauges. The constructor taking a Hashtable runs only setInfo, so exp bonus,
 * attack, best count, average and announce values stay at their defaults until their own setters
 * are called with their own hashes. Derived exp values compare Exp with the cumulative totals in
 * the guild level-up table, and isMaxLevel, getExpText and setupExpGauge all depend on that
 * comparison. The static country-name helpers look up the region table and shorten long names for
 * display.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ギルド情報
/// </summary>
public class GuildInfo {
	/// <summary>
	/// Backing fields for the two properties whose setters transform their input; Announce keeps
	/// this empty initial value until its setter runs.
	/// </summary>
	private string	desc_		= string.Empty;	//< 概要.
	private string	announce_	= string.Empty;	//< お知らせ（ギルド内共有のメモ）.

	/// <summary>
	/// デフォルトコンストラクタ.
	/// </summary>
	public GuildInfo() {
		GuildId				= 0;
		Name				= string.Empty;
		CanRename			= false;
		// Goes through the Desc setter, so even the default message is wrapped to the description
		// width and line limits.
		Desc				= Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_GuildDescDefault");
		PolicyDesc			= string.Empty;
		// The first key of each table is the default, so a default-constructed guild always refers
		// to a valid table entry.
		PolicyId			= Singleton<Guild_policyTableAccessor>.Instance.Keys[0];
		FlagId				= Singleton<Guild_flagTableAccessor>.Instance.Keys[0];
		ConsentId			= 0;
		TotalTrophy			= 0;
		RequiredTrophy		= 0;
		MemberCount			= 0;
		Level				= 0;
		Exp					= 0;
		GuildCode			= string.Empty;
		Announce			= string.Empty;
		AnnounceUpdateTime	= 0;
		MergerId			= 0;
		StarCount			= 0;
		DefenceCount		= 0;
		EntryMemberCount	= 0;
		ExpBonusWin			= 0;
		ExpBonusStar40		= false;
		ExpBonusStar60		= false;
		ExpBonusBattleCount	= false;
		ExpBonusTotalExp	= 0;
		AttackInfoTotalCount	= 0;
		AttackInfoWinCount	= 0;
		AttackInfoLoseCount	= 0;
		AttackInfoRestCount	= 0;
		BestCountStar3		= 0;
		BestCountStar2		= 0;
		BestCountStar1		= 0;
		AverageDestroyRatio	= 0;
		AverageSecond		= 0;
		AverageStarCount	= 0;
		GuildTournamentRank	= 0;
		GuildTournamentPoint	= 0;
		IsRankerGuild		= false;
		CountryId			= 0;
	}

	/// <summary>
	/// ハッシュ指定コンストラクタ.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public GuildInfo( Hashtable hash ) {
		// Only setInfo runs here, so ExpBonus*, AttackInfo*, BestCount*, Average* and
		// AnnounceUpdateTime start at 0 or false, and Announce stays empty.
		setInfo( hash );
	}

	public int					GuildId				{ get; set; }	//< ギルドID.
	
	public string				Name				{ get; set; }	//< ギルド名.
	public bool					CanRename			{ get; set; }	//< リネーム可能か.
	
	public string				PolicyDesc			{ get; set; }	//< 方針文.

	public string				PolicyId			{ get; set; }	//< 方針ID.
	public string				FlagId				{ get; set; }  //< 国旗ID.
	public int					ConsentId			{ get; set; }	//< 許可方針ID.

	public int					TotalTrophy			{ get; set; }	//< 部隊総合力.
	public int					RequiredTrophy		{ get; set; }	//< 加入必要部隊総合力.
	
	public int					MemberCount			{ get; set; }	//< メンバー数.

	public int					Level				{ get; set; }	//< レベル.
	public int					Exp					{ get; set; }	//< 経験値.

	public string				GuildCode			{ get; set; }	//< ギルドコード.

	//--- お知らせ関連 START ---
	public long					AnnounceUpdateTime	{ get; set; }	//< お知らせの更新日時.
	//--- お知らせ関連 END ---

	public int					MergerId			{ get; set; }	//< 合併ID.

	public string				Desc {								//< 説明文.
		get {
			return this.desc_;
		}
		set {
			// Per-line width is the total length divided by the line count using integer division;
			// for example, a 100-character limit over 4 lines gives 25 characters per line, and an
			// uneven 102 would also give 25.
			Guild_settingsTableAccessor setting = Singleton<Guild_settingsTableAccessor>.Instance;
			// 行の文字数を決める.
			Int32 maxLenPerLine = (Int32)setting.getMax_description_length();
			// 行の数.
			Int32 line = ( Int32 )setting.getMax_description_lines();
			// 一行の文字数を求める.
			Int32 maxWidth = maxLenPerLine / line;
			// 文字数と行数から、余分な所を除いた文字列を作る.
			this.desc_ = StringUtil.GetWraptextByByte( value, maxWidth * 2, line );
			this.desc_ = StringUtil.GetWraptext( value, maxWidth, line );
		}
	}

	public string				Announce {							//< お知らせ（ギルド内共有のメモ）.
		get {
			return this.announce_;
		}
		// Every assignment goes through GuildAnnounce.getFormingAnnounceText, so the getter
		// returns the formed text and not the raw value.
		set {
			// フォーマッタを取得
			this.announce_ = GuildAnnounce.getFormingAnnounceText( value );
		}
	}

	public int					GuildTournamentRank	{ get; set; }	//< トーナメント長期ランキング順位.
	public int					GuildTournamentPoint	{ get; set; }	//< トーナメントポイント.
	public bool					IsRankerGuild { get; set; }

	public int					StarCount			{ get; set; }	//< トータル獲得スター数.
	public int					DefenceCount		{ get; set; }	//< 拠点防衛回数.
	public int					EntryMemberCount	{ get; set; }	//< 戦いに参加したメンバーの数.
	public int					ExpBonusWin			{ get; set; }	//< ギルド経験値ボーナス(攻撃勝利).
	public bool					ExpBonusStar40		{ get; set; }	//< ギルド経験値ボーナス(制覇率40%以上).
	public bool					ExpBonusStar60		{ get; set; }	//< ギルド経験値ボーナス(制覇率60%以上).
	public bool					ExpBonusBattleCount	{ get; set; }	//< ギルド経験値ボーナス(30回以上対戦).
	public int					ExpBonusTotalExp	{ get; set; }	//< ギルド経験値ボーナス合計値.
	public int					AttackInfoTotalCount	{ get; set; }	//< 累計挑戦人数.
	public int					AttackInfoWinCount	{ get; set; }	//< 累計勝利人数.
	public int					AttackInfoLoseCount	{ get; set; }	//< 累計敗北人数.
	public int					AttackInfoRestCount	{ get; set; }	//< 累計休息人数.
	public int					BestCountStar3		{ get; set; }	//< スター３獲得人数.
	public int					BestCountStar2		{ get; set; }	//< スター２獲得人数.
	public int					BestCountStar1		{ get; set; }	//< スター１獲得人数.
	public float				AverageDestroyRatio	{ get; set; }	//< 平均制圧率.
	public float				AverageSecond		{ get; set; }	//< 平均してした秒数.
	public float				AverageStarCount		{ get; set; }	//< 平均獲得スター数.
	/// <summary>
	/// Set in setInfo from the integer "guild_rank_point", so it only ever holds whole numbers,
	/// although it is a float.
	/// </summary>
	public float				TournamentPoint		{ get; set; }	//< トーナメントのポイント.
	public int					CountryId			{ get; set; }	//< 国コード.

	public int					CurrentExp {						//< 現在の経験値.
		get {
			Guild_levelupTableAccessor levelTable = Singleton<Guild_levelupTableAccessor>.Instance;
			// Exp is cumulative, so the progress within the current level subtracts that level's
			// cumulative total; for example, Exp 620 at a level whose total is 500 gives 120. A
			// level missing from the table gives 0.
			if( levelTable.ContainsKey( this.Level.ToString() ) ) {
				return this.Exp - levelTable.getTotal_exp( this.Level.ToString() );
			} else {
				return 0;
			}
		}
	}

	public int					ToNextLevelExp {					//< 次のレベルまでの残りの経験値.
		get {
			Guild_levelupTableAccessor levelTable = Singleton<Guild_levelupTableAccessor>.Instance;
			int nextLevel = this.Level + 1;
			// For example, a next-level total of 800 and Exp 620 gives 180. When Level+1 has no
			// table row the result is 0, which isMaxLevel treats as the maximum level.
			if( levelTable.ContainsKey( nextLevel.ToString() ) ) {
				return levelTable.getTotal_exp( nextLevel.ToString() ) - this.Exp;
			} else {
				return 0;
			}
		}
	}


	/// <summary>
	/// 最大レベルか?
	/// </summary>
	public bool isMaxLevel() {
		// True both when the next level has no table row and when Exp already meets or passes the
		// next level's total.
		return this.ToNextLevelExp <= 0;
	}


	/// <summary>
	/// 情報を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setInfo( Hashtable hash ) {
		HashAccessor hashAccessor =  new HashAccessor( hash );

		// 各種情報の取得
		this.GuildId		= hashAccessor.getInt( "guild_id" );
		this.Name			= hashAccessor.getString( "name" );

		// A missing "renamed_count" defaults to 1, which makes renaming unavailable; only an
		// explicit count of 0 or less allows it.
		this.CanRename		= hashAccessor.getInt( "renamed_count", 1 ) >= 1 ? false : true;
		this.Desc			= hashAccessor.getString( "description" );
		this.PolicyDesc		= hashAccessor.getString( "policy_detail" );
		this.PolicyId		= hashAccessor.getString( "policy" );
		this.FlagId			= hashAccessor.getString( "flag_id" );
		this.ConsentId		= hashAccessor.getInt( "admission_procedure" );
		// Negative server values are clamped to 0.
		this.TotalTrophy	= 0 <= hashAccessor.getInt( "total_trophy" ) ? hashAccessor.getInt( "total_trophy" ) : 0;
		this.RequiredTrophy = hashAccessor.getInt( "required_trophy" );
		this.MemberCount	= hashAccessor.getInt( "members" );
		// A missing level defaults to 1 rather than 0, so the level table lookups use a real
		// level.
		this.Level			= hashAccessor.getInt( "level", 1 );
		this.Exp			= hashAccessor.getInt( "exp" );
		this.GuildCode		= hashAccessor.getString( "gcode" );
		this.MergerId		= hashAccessor.getInt( "merger_id", 0 );
		this.StarCount		= hashAccessor.getInt( "stars", 0 );			// トータルスター獲得数.
		this.DefenceCount	= hashAccessor.getInt( "defence", 0 );			// 防衛回数.
		this.EntryMemberCount	= hashAccessor.getInt( "entry_member", 0 );	// 参加したメンバー数.
		this.GuildTournamentRank	= hashAccessor.getInt( "guild_tournament_rank", 0 );		// 長期イベントランク.
		this.GuildTournamentPoint	= hashAccessor.getInt( "guild_tournament_point", 0 );		// トーナメントのポイント.
		this.IsRankerGuild = hashAccessor.getBool("is_ranker_guild", false);		// トーナメント上位.
		// Reads the integer accessor and widens the result to float.
		this.TournamentPoint	= hashAccessor.getInt( "guild_rank_point", 0 );		// トーナメントのポイント.
		this.CountryId		= hashAccessor.getInt( "country_id", 0 );	// 国旗.
	}


	/// <summary>
	/// ギルドお知らせ情報を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setGuildAnnounceInfo( Hashtable hash ) {
		// Announce data arrives separately from the main guild hash, so this must be called on its
		// own to fill the announce fields.
		HashAccessor hashAccessor =  new HashAccessor( hash );
		// 各種情報の取得		
		this.Announce			= hashAccessor.getString( "announce" );
		this.AnnounceUpdateTime	= hashAccessor.getLong( "announce_updated" );
	}


	/// <summary>
	/// 経験値ボーナス情報を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setExpBonus( Hashtable hash ) {
		HashAccessor hashAccessor =  new HashAccessor( hash );

		// 各種情報の取得
		this.ExpBonusWin			= hashAccessor.getInt( "win", 0 );
		// These flags arrive as integers, and any positive value counts as true.
		this.ExpBonusStar40			= 0 < hashAccessor.getInt( "is_view_star_40", 0 );
		this.ExpBonusStar60			= 0 < hashAccessor.getInt( "is_view_star_60", 0 );
		this.ExpBonusBattleCount	= 0 < hashAccessor.getInt( "is_view_guild_battle", 0 );
		this.ExpBonusTotalExp		= hashAccessor.getInt( "exp_total", 0 );
	}

	/// <summary>
	/// 挑戦成績情報を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setAttackInfo( Hashtable hash ) {
		HashAccessor hashAccessor =  new HashAccessor( hash );

		// 各種情報の取得
		this.AttackInfoTotalCount	= hashAccessor.getInt( "total_attack", 0 );
		this.AttackInfoWinCount		= hashAccessor.getInt( "win", 0 );
		this.AttackInfoLoseCount	= hashAccessor.getInt( "lose", 0 );
		this.AttackInfoRestCount	= hashAccessor.getInt( "rest", 0 );
	}

	/// <summary>
	/// ベスト回数を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setBestCount( Hashtable hash ) {
		HashAccessor hashAccessor =  new HashAccessor( hash );

		// 各種情報の取得
		this.BestCountStar3	= hashAccessor.getInt( "star_3", 0 );
		this.BestCountStar2	= hashAccessor.getInt( "star_2", 0 );
		this.BestCountStar1	= hashAccessor.getInt( "star_1", 0 );
	}

	/// <summary>
	/// 平均値を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setAverage( Hashtable hash ) {
		HashAccessor hashAccessor =  new HashAccessor( hash );

		// 各種情報の取得
		this.AverageDestroyRatio	= hashAccessor.getFloat( "ratio", 0.0f );
		this.AverageSecond			= hashAccessor.getFloat( "second", 0.0f );
		this.AverageStarCount		= hashAccessor.getFloat( "stars", 0.0f );
	}

	/// <summary>
	/// 空かどうか.
	/// </summary>
	public bool IsEmpty {
		get {
			// A default-constructed guild (GuildId 0) and any non-positive id both count as empty.
			return this.GuildId <= 0;
		}
	}

	/// <summary>
	/// 経験値の表示文字列を取得する.
	/// </summary>
	/// <returns>経験値の表示文字列.</returns>
	public string getExpText( bool isNextEnable ) {
		// メッセージテーブル
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;

		// 結果を格納する.
		string expText = string.Empty;
		// Results have the form "current next" joined by one space. When not at max and
		// isNextEnable is false, the result is the current value followed by a trailing space. At
		// max, the empty message and the max message are joined instead.
		string nextExpText = string.Empty;

		// 最大ではない場合.
		if( this.isMaxLevel() == false ) {
			// 現在の経験値 : 次のランクアップに必要な経験値.
			expText = StringUtil.ToSeparatorString( this.CurrentExp );
			if( isNextEnable == true ) {
				// 次最大値表示.
				string format = messageAccessor.getMessage( "GuildBattleMsg_NextExpValue" );
				// The remaining exp, such as 180, is separator-formatted and placed into the
				// message template.
				nextExpText = StringUtil.format( format, StringUtil.ToSeparatorString( this.ToNextLevelExp ) );
			} else {
				// 空文字.
				nextExpText = string.Empty;
			}
		}
		else {	// 最大の場合.
			// 空文字.
			expText = messageAccessor.getMessage( "GuildBattleMsg_Empty" );
			// 最大値文字.
			nextExpText = messageAccessor.getMessage( "GuildBattleMsg_MaxExp" );
		}
		// 現在値と次の値を繋げる.
		return expText + " " + nextExpText;
	}


	/// <summary>
	/// 経験値ゲージを取得設定する.
	/// </summary>
	/// <param name="gauge">設定対象ゲージ.</param>
	public void setupExpGauge( IntGaugeController gauge ) {
		// テーブルアクセサ.
		Guild_levelupTableAccessor levelAccessor;
		// アクセサ取得.
		levelAccessor = Singleton<Guild_levelupTableAccessor>.Instance;

		// 最大の場合は0のまま.
		int expMax = 0;
		int currentExp = 0;
		if( this.isMaxLevel() == false ) {
			// 現在レベルと次レベルの累計経験値.
			int currentMax = levelAccessor.getTotal_exp( this.Level.ToString() );
			// The gauge spans only the current level's band; for example, totals of 500 and 800
			// give a max of 300 with a value of CurrentExp, such as 120. At max level both stay 0.
			int nextMax = levelAccessor.getTotal_exp( (Level+1).ToString() );
			// ゲージ設定.
			expMax = nextMax - currentMax;
			currentExp = this.CurrentExp;
		}

		// ゲージ設定.
		gauge.MaxL = expMax;
		gauge.ValueL = currentExp;
	}


	/// <summary>
	/// 国名を取得する.
	/// </summary>
	/// <returns>国名.登録されていなければ空文字を返す</returns>
	public static string getCountryName( int id ) {
		// Unregistered ids, including 0, return this empty string.
		string result = string.Empty;

		// 入っていない場合はそのまま返す.
		Region_settingTableAccessor table = Singleton<Region_settingTableAccessor>.Instance;

		// 登録されている場合
		string key = id.ToString();
		if( table.ContainsKey( key ) == true ) {
			// The region row holds a message key, which is then resolved through the message table
			// to produce the displayed name.
			result = Singleton<MessageTableAccessor>.Instance.getMessage( table.getMsg( key ) );
		}

		return result;
	}

	/// <summary>
	/// 画面表示用国名を取得する(文字数+...).
	/// </summary>
	/// <returns>国名.登録されていなければ空文字を返す</returns>
	public static string getAdjustCountryName( int id ) {

		// 全国メッセージ.
		if( id < 0 ) {
			// A negative id stands for the whole-country filter and skips the region lookup.
			return Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_GuildSearchDefaultAll" );
		}

		// 国名を取得.
		string countryName = getCountryName( id );

		// 14文字でねじ切る.
		const int CUT_CHARACTER_COUNT = 14;
		// 文字列の長さを確認. 三点リーダーを付けても短くならないならそのまま返す.
		if( countryName.Length < CUT_CHARACTER_COUNT + 3 ) {
			// Names of 16 characters or fewer come back unchanged, because cutting at 14 and
			// adding "..." would not shorten them; an empty name also returns here.
			return countryName;
		}

		// 文字切り取り.
		countryName = countryName.Remove( CUT_CHARACTER_COUNT );
		// 三点リーダーを付ける.
		countryName = countryName + "...";
		// For example, a 20-character name becomes its first 14 characters plus "...", 17
		// characters in total.
		return countryName;
	}
}
