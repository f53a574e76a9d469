/*
 * Holds the current maintenance announcement as a singleton. AddMaintenannce resets the state,
 * then reads maintenance_info from an API result. It formats the message and reopening time, skips
 * users listed in debug_user_ids, maps state 2 or 3 to UiStop or ApiStop, and turns function_ids
 * into bits of maintain_. isMaintenannce tests those bits, and gotoPage hands the message and time
 * to GameRestarter.
 */
using UnityEngine;
using System;
using System.Collections;

///<summary> メンテナンス告知を扱う </summary>
public class MainteAnnounce
{
	public static MainteAnnounce Instance { get { return Singleton<MainteAnnounce>.Instance; } }

	/// <summary>
	/// メンテナンス情報の状態
	/// </summary>
	public enum MainteState : int
	{
		/// <summary> 告知しない </summary>
		None = 0,
		/// <summary> UIの操作のみ停止 </summary>
		UiStop,
		/// <summary> 通信を含めた全ての操作を停止 </summary>
		ApiStop
	}
	
	/// <summary>
	/// 停止機能の種類
	/// </summary>
	public enum MainteType : int
	{
		/// <summary> なし </summary>
		None = 0,
		/// <summary> すべて停止する </summary>
		All           = 0xffff, ///< 未使用ビットも含めて大目に見積もっておく
		/// <summary> クエスト </summary>
		Quest		  = (1 <<  0),
		EventQuest	  = (1 <<  1),
		Raid		  = (1 <<  2),
		Coop		  = (1 <<  3),
		Shop		  = (1 <<  4),
		Purchase	  = (1 <<  5),
		Monster		  = (1 <<  6),
		Pvp			  = (1 <<  7),
		AllBattle     = (1 <<  8),
		GuildBattle   = (1 <<  9),
		MiniRanking   = (1 << 10), //!< ランキング
		GuildTournament = (1 <<  11), //!< ギルド対抗戦
	}

	private const int uiStopState_g  = 2;
	private const int apiStopState_g = 3;

	/// <summary> トラブル時点の機能停止情報 </summary>
	private int maintain_;
	/// <summary> 機能停止の処理の種類 </summary>
	private MainteState stopState_;
	
	/// <summary> メッセージ( 標準はlang_debugで、アドホックなメンテナンスはリソースから ) </summary>
	public string Message
	{
		get;
		private set;
	}
	/// <summary> 再開予定時刻 </summary>
	public string Time
	{
		get;
		private set;
	}
	/// <summary> ApiまではStopしないようにUIのみ停止か、Apiすら完全に停止するか </summary>
	public MainteState StopState{ get{ return stopState_; } }

	/// <summary>
	/// ビットを追加する
	/// </summary>
	private void addAnnounce( int addBit )
	{
		// Feature ids start at 2, so id 2 sets bit 0 (Quest) and id 3 sets bit 1 (EventQuest). The
		// shift is masked to 0-31.
		this.maintain_ |= (1 << ((addBit-uiStopState_g) & 0x1f));
	}

	/// <summary>
	/// 告知ビットを追加
	/// </summary>
	private void addAnnounce( MainteType type )
	{
		this.maintain_ |= (int)type;
	}
	
	/// <summary>
	/// 告知ビットを削除
	/// </summary>
	private void subAnnounce( MainteType type )
	{
		this.maintain_ &= ~(int)type;
	}

	/// <summary>
	/// ビットを確認
	/// </summary>
	public bool isMaintenannce( MainteType type )
	{
		// True only when every bit of type is set, so All needs all 16 low bits and None is always
		// true.
		return (this.maintain_ & (int)type) == (int)type;
	}

	/// <summary>
	/// 告知を追加する
	/// API,サーバーの時刻同期が完了しているのが前提
	/// </summary>
	public void AddMaintenannce(object result)
	{
		// Resetting first means that a result without maintenance info, or one for a debug user,
		// leaves StopState None and no bits set.
		this.maintain_ = 0; //リセット
		this.stopState_ = MainteState.None;

		HashAccessor ha = new HashAccessor((Hashtable)result);

		//ログイン系(ログイン以外のResultを掴まないように完全に同一KeyのときのみTrue)
		if( ha.hasKey( "maintenance_info" ) == false )
		{
			return;
		}

		ha = ha["maintenance_info"];

		int state = ha.getInt( "state" ); //state

		//デバッグ権限
		HashAccessor info_ha = ha["debug_user_ids"]; //メンテチェック対象外のユーザーID
		
		//告知情報テーブル
		//	現状は一つで運用するが、持たせておく
		Message = ha.getString( "message" );
		
		//残りの時間
		ErrorMessageTableAccessor emt = Singleton<ErrorMessageTableAccessor>.Instance;
		int dateTime = ha.getInt( "opentime_at" );
		
		// An opentime_at of 0 shows the to-be-announced text instead of a date.
		if( dateTime == 0 )
		{
			Time = emt.getMessage("ErrorMsg_MainteFinishTime_TBA");
		}
		else
		{
			string format = emt.getMessage("ErrorMsg_DateTimeYMDHMS");
			
			var culture = (System.Globalization.CultureInfo)ServiceLocator<Configs>.Instance.CurrentCulture.Clone(); //CloneしないとConfigsの値が書き変わる
			culture.DateTimeFormat.AMDesignator = emt.getMessage("ErrorMsg_AM");
			culture.DateTimeFormat.PMDesignator = emt.getMessage("ErrorMsg_PM");
			
			// The Unix time is converted to local time and printed with the table's format and the
			// table's AM and PM words.
			DateTime time = ClockTimer.getDateTimeByUnixTime( dateTime ).ToLocalTime();
			Time = time.ToString(format, culture);
		}

		// Debug権限があるなら除外
		if(UserDataHolder.OwnInstanceOrNull != null && UserDataHolder.Own.Status.UserId != null)
		{
			// The user id is parsed as an int and compared with each debug id. A match returns
			// with StopState still None.
			int uid = int.Parse (UserDataHolder.Own.Status.UserId);
			for (int i = 0; i < info_ha.Count; i++)
			{
				if (info_ha.getInt (i.ToString ()) == uid)
					return;
			}
		}

		//みれない
		if( state == apiStopState_g )
		{
			stopState_ = MainteState.ApiStop;
		}
		else if( state == uiStopState_g )
		{ 
			stopState_ = MainteState.UiStop;
		}
		else
		{
			// Any state other than 2 or 3 leaves StopState None and maintain_ empty.
			return;
		}

		//機能停止IDの配列
		HashAccessor function_ids = ha["function_ids"];
		
		for( int i = 0; i < function_ids.Count; ++i )
		{
			int id = function_ids.getInt( i.ToString() );
			
			//0は.jsonの初期値なので上層(ResultManagerなど)で0を全ての機能の停止として扱う
			if( id == 0 )
			{
				// Returning here keeps StopState and any bits added before the 0.
				return;
			}

			//1は全ての機能停止
			if( id == 1 )
			{
				// Id 1 sets all 16 low bits and stops reading further ids.
				addAnnounce( MainteType.All );
				break;
			}

			addAnnounce( id );
		}
	}

	/// <summary>
	/// メンテナンスのページに飛ばす
	/// </summary>
	public void gotoPage()
	{
		ServiceLocator<GameRestarter>.Instance.notifyForce(Message, Time, "all");
	}
}
