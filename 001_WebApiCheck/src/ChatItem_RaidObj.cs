/*
 * Fills the raid-boss panel of a chat row. setup reads parameters in hashed form (a "params" key)
 * or positional form, finds the escape time, and updates the countdown and button once. It then
 * replaces a boss-name message key inside the parameters with its translated text. Finally it
 * registers setTapEventEnable on the base row so later IsTapEnable changes re-gate the button.
 * setText formats the name and message from those parameters, choosing friend or guild styling by
 * type.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// チャットのアイテムのレイドボス表示
/// </summary>
public class ChatItem_RaidObj : UIBehaviour
{
	#region Inspector

	/// <summary>
	/// 経過時間
	/// </summary>
	[SerializeField]
	private Text limitText_;

	/// <summary>
	/// ボタン
	/// </summary>
	[SerializeField]
	private Button battleButton_;

	/// <summary>
	/// ボタンテキスト
	/// </summary>
	[SerializeField]
	private Text battleButtonText_;

	/// <summary>
	/// 種類の背景
	/// </summary>
	[SerializeField]
	private Image callTypeBg_;

	/// <summary>
	/// 色種類テキスト
	/// </summary>
	[SerializeField]
	private Text callTypeText_;

	#endregion Inspector

	/// <summary>
	/// 親アイテム
	/// </summary>
	private ChatItemBase baseItem_;

	/// <summary>
	/// チャット情報
	/// </summary>
	private ChatStatement statement_;

	/// <summary>
	/// 時間制限
	/// </summary>
	private bool limitOut_;

	/// <summary>
	/// ボス逃亡時間
	/// </summary>
	private long escapeTime_;

	/// <summary>
	/// パラメータ
	/// </summary>
	private HashAccessor paramHash_;

	/// <summary>
	/// メッセージテーブル 低コスト化のため
	/// </summary>
	private MessageTableAccessor msgTable_;

	/// <summary>
	/// 友達
	/// </summary>
	private static readonly Color friendBaseColor_g = new Color32( 250, 250, 250, 255 );

	/// <summary>
	/// ギルド
	/// </summary>
	private static readonly Color guildBaseColor_g = new Color32( 253, 172, 70, 255 );

	/// <summary>
	/// 準備
	/// </summary>
	/// <param name="baseItem"></param>
	/// <param name="statement"></param>
	public void setup( ChatItemBase baseItem, ChatStatement statement )
	{
		baseItem_ = baseItem;
		statement_ = statement;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		//翻訳しなければいけない可能性のあるパラメーター
		string boss_name;

		// Hashed form: the parameter table sits under "params", while "name" and "escape_at" are
		// read from the top level of Options.
		if ( statement_.Options.hasKey( "params" ) )
		{//ハッシュで送信される場合
			paramHash_ = statement_.Options["params"];

			boss_name = statement.Options.getString( "name" );
			escapeTime_ = statement.Options.getLong( "escape_at" );
		}
		else
		{
			//今までの呼び出しの持っているパラメータを見てボスのすごろくidを取得
			var param0 = statement.Options.getString( "0" );

			// Positional form: "0" is passed through, "2" is the boss name, "3" an index and "4"
			// the escape time; the first three are repacked under keys "0", "1" and "2".
			boss_name = statement.Options.getString( "2" );
			var stackIndex = statement.Options.getInt( "3" );
			escapeTime_ = statement.Options.getLong( "4" );



			System.Collections.Hashtable param1 = new System.Collections.Hashtable();

			param1.Add( "0", param0 );
			param1.Add( "1", boss_name );
			param1.Add( "2", stackIndex );

			paramHash_ = new HashAccessor( param1 );
		}

		// When the numeric read gave 0 or less, "escape_at" is retried as a string; long.Parse
		// throws on non-numeric text.
		if ( escapeTime_ <= 0 )
		{
			string escapeTime = statement.Options.getString( "escape_at" );

			if ( !string.IsNullOrEmpty( escapeTime ) )
			{
				escapeTime_ = long.Parse( escapeTime );
			}
		}

		battleButtonText_.text = Singleton<MessageTableAccessor>.Instance.getMessage( "ChatMsg_toRaidBtn" );

		// Runs before the tap callback is registered, so it reads baseItem_.IsTapEnable directly.
		setLimitTime();

		// Copied so the replacement below does not modify paramHash_'s table.
		var postParam = new System.Collections.Hashtable( paramHash_.Hashtable );//置き換えているのによって取得できなくなる手前で置き換える

		// Only a name containing "RaidbossMsg_Name_" that also appears as a parameter value is
		// replaced; every key holding it gets the message text for that key.
		if ( boss_name.Contains( "RaidbossMsg_Name_" ) && postParam.ContainsValue( boss_name ) )
		{//もしボスの名前があり、且つ置き換えるキーを持っていれば置き換える
			// Keys are collected first because a Hashtable cannot be modified while it is being
			// enumerated.
			var keys = new System.Collections.Generic.List<object>();

			foreach ( System.Collections.DictionaryEntry d in postParam )
			{
				if ( d.Value.ToString() == boss_name )
				{//置き換えるべきキーの取得
					keys.Add( d.Key );
				}
			}

			foreach ( var key in keys )
			{//キーに置き換えるべき文言をメッセージデータから取得してキーへ突っ込む
				postParam[key] = Singleton<MessageTableAccessor>.Instance.getMessage( boss_name );
			}

			paramHash_ = new HashAccessor( postParam );
		}
		
		baseItem_.setChangeTapEnableCallback( setTapEventEnable );
	}

	/// <summary>
	/// メッセージの練り込み
	/// </summary>
	/// <param name="nameText"></param>
	/// <param name="msgText"></param>
	public void setText( Text nameText, Text msgText )
	{
		nameText.text = "<color=#ff3300>" + statement_.Name + "</color>";
		string message;

		// FriendRaid ignores Statement and uses the fixed friend message key.
		if ( statement_.Type == ChatStatement.ChatType.FriendRaid )
		{
			message = "ChatMsg_raidboss_called";
			callTypeBg_.color = friendBaseColor_g;
			callTypeText_.text = msgTable_.getMessage( "SystemMsg_Friend" );
		}
		else
		{
			message = statement_.Statement;
			callTypeBg_.color = guildBaseColor_g;
			callTypeText_.text = msgTable_.getMessage( "SystemMsg_Guild" );
		}
		msgText.text = StringUtil.createMsgFromHash( message, paramHash_ );
	}

	#region private メソッド

	/// <summary>
	/// 経過時間の監視
	/// </summary>
	private void setLimitTime()
	{
		// Remaining seconds until escape; 0 or less marks the time as over and blanks the
		// countdown.
		var remainSec = escapeTime_ - ServiceLocator<ClockTimer>.Instance.ServerSec;
		if ( remainSec <= 0 )
		{
			limitOut_ = true;
		}
		else
		{
			limitOut_ = false;
		}

		if ( !limitOut_ )
		{
			string formatTime = TimeFormatter.Instance.formatTimeSpan_DHMS_to_S( remainSec );
			limitText_.text = StringUtil.format( Singleton<MessageTableAccessor>.Instance.getMessage( "ChatMsg_raidboss_escape_time" ), formatTime );
		}
		else
		{
			limitText_.text = string.Empty;
		}

		if ( baseItem_.IsTapEnable && !limitOut_ )
		{
			battleButton_.interactable = true;
		}
		else
		{
			battleButton_.interactable = false;
		}
	}

	/// <summary>
	/// タップ可否のコールバック
	/// </summary>
	/// <param name="in_enable"></param>
	private void setTapEventEnable( bool in_enable )
	{
		// Uses the limitOut_ value from the last setLimitTime, which only setup calls, so the
		// limit is not re-checked here.
		if ( in_enable && !limitOut_ )
		{
			battleButton_.interactable = true;
		}
		else
		{
			battleButton_.interactable = false;
		}
	}

	#endregion private メソッド
}
