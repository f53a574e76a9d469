using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// チャットのアイテムの協力戦表示
/// </summary>
public class ChatItem_CoopObj : UIBehaviour
{
	#region Inspector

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



	#region Field

	/// <summary>
	/// 反映時間制限
	/// </summary>
	private const int LIMIT_MIN = 10;

	/// <summary>
	/// 親アイテム
	/// </summary>
	private ChatItemBase baseItem_;

	/// <summary>
	/// チャットのデータ
	/// </summary>
	private ChatStatement statement_;

	/// <summary>
	/// ボタン押下タイムリミットを超えたか
	/// </summary>
	private bool limitOut;

	/// <summary>
	/// ボタン無効期限
	/// </summary>
	private long endTime_;

	/// <summary>
	/// ユーザーID
	/// </summary>
	private string userID;

	/// <summary>
	/// フォーマットID
	/// </summary>
	private string formatId_;

	/// <summary>
	/// メッセージテーブル
	/// </summary>
	private MessageTableAccessor msgTable_;

	/// <summary>
	/// パラメータのハッシュ
	/// </summary>
	private HashAccessor paramTable_;

	/// <summary>
	/// 友達
	/// </summary>
	private static readonly Color friendBaseColor_g = new Color32( 250, 250, 250, 255 );

	/// <summary>
	/// ギルド
	/// </summary>
	private static readonly Color guildBaseColor_g = new Color32( 253, 172, 70, 255 );

	#endregion Field



	#region public メソッド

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
		var paramTable = statement_.Options;

		// Options are positional: "0" is the user, "1" the special table suffix, "2" the quest id
		// and "5" the friend id.
		userID = paramTable.getString( "0" );
		var special = paramTable.getString( "1" );
		var questID = paramTable.getString( "2" );
		var friendID = paramTable.getString( "5" );
		// Each suffix has its own quest table. A suffix of "x" gives "quest_x_list".
		var tableName = StringUtil.format( "quest_{0}_list", special );
		var table = new Quest_stage_listTableAccessor( tableName );

		System.Collections.Hashtable list = new System.Collections.Hashtable();
		list.Add( "0", friendID );
		list.Add( "1", userID );
		list.Add( "2", string.Empty );
		// Key "2" is left empty on purpose so the message template gets nothing there. Key "3" is
		// the quest's display name.
		list.Add( "3", table.getName( questID ) );

		paramTable_ = new HashAccessor( list );

		// The join button expires 600 seconds, which is LIMIT_MIN minutes, after the chat was
		// posted.
		endTime_ = statement.ChatTime + 600;
		setLimitTime();

		battleButtonText_.text = msgTable_.getMessage( "ChatMsg_toCoopBtn" );

		// Players cannot join their own call, so the button is hidden for the poster.
		if ( statement.UserId.ToString() == UserDataHolder.Own.Status.UserId )
		{
			battleButton_.gameObject.SetActive( false );
		}
		else
		{
			battleButton_.gameObject.SetActive( true );
		}

		// The parent's tap toggles now also refresh the expiry and the button visibility.
		baseItem.setChangeTapEnableCallback( setTapEventEnable );
	}

	/// <summary>
	/// 名前と本文をセットする
	/// FriendCoopであるか確認して、語尾などを変更する
	/// </summary>
	/// <param name="nameText"></param>
	/// <param name="msgText"></param>
	public void setText( Text nameText, Text msgText )
	{
		var statement = statement_.Statement;
		if ( statement_.Type == ChatStatement.ChatType.FriendCoop )
		{
			// Friend calls always use the fixed friend body key instead of the statement's text.
			statement = "ChatMsg_coop_friend_called_body";
			callTypeBg_.color = friendBaseColor_g;
			callTypeText_.text = msgTable_.getMessage( "SystemMsg_Friend" );
		}
		else
		{
			callTypeBg_.color = guildBaseColor_g;
			callTypeText_.text = msgTable_.getMessage( "SystemMsg_Guild" );
		}

		nameText.text = "<color=red>" + statement_.Name + "</color>";
		msgText.text = StringUtil.createMsgFromHash( statement, paramTable_ );
	}

	#endregion public メソッド



	#region private メソッド

	/// <summary>
	/// タップ時間の監視
	/// </summary>
	private void setLimitTime()
	{
		// The check runs only at setup and on tap toggles. The button does not expire on its own
		// while nothing triggers a refresh.
		var remainSec = endTime_ - ServiceLocator<ClockTimer>.Instance.ServerSec;
		if ( remainSec <= 0 )
		{
			limitOut = true;
		}
		else
		{
			limitOut = false;
		}

		if ( baseItem_.IsTapEnable && !limitOut )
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
		// Visibility is rechecked on every toggle. The in_enable value decides the interactable
		// state after setLimitTime runs.
		if ( statement_.UserId.ToString() != UserDataHolder.Own.Status.UserId )
		{
			battleButton_.gameObject.SetActive( true );
		}
		else
		{
			battleButton_.gameObject.SetActive( false );
		}

		// baseItem_.IsTapEnable still holds the old value here, because the setter calls back
		// before it stores the new one.
		setLimitTime();
		battleButton_.interactable = in_enable && !limitOut;
	}
	#endregion private メソッド
}
