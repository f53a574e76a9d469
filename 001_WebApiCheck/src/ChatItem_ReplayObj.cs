/*
 * Fills the replay panel of a chat row from the statement's Options: side, opponent name, medal
 * count, result ratio and score change. The replay button is enabled only when CanReplay and the
 * base row's tap state are both true, both in setup and on each later IsTapEnable change through
 * the registered callback.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// チャットのアイテムのリプレイ表示
/// </summary>
public class ChatItem_ReplayObj : MonoBehaviour
{
	#region Inspector

	/// <summary>
	/// 誰とやったのか
	/// </summary>
	[SerializeField]
	private Text adversary_;

	/// <summary>
	/// 勝ちかレート結果
	/// </summary>
	[SerializeField]
	private Text result_;

	/// <summary>
	/// トロフィー
	/// </summary>
	[SerializeField]
	private Text trophy_;

	/// <summary>
	/// リプレイボタン
	/// </summary>
	[SerializeField]
	private Button replay_;

	/// <summary>
	/// リプレイボタンテキスト
	/// </summary>
	[SerializeField]
	private Text replayButtonText_;

	/// <summary>
	/// メダルのアニメーター
	/// </summary>
	[SerializeField]
	private Animator[] medals_;

	#endregion Inspector



	#region Field

	/// <summary>
	/// 攻撃側キー
	/// </summary>
	private static readonly string offenceKey_g = "offense";

	/// <summary>
	/// アニメーショントリガー
	/// </summary>
	private static readonly string[] medalAnimTrigger_g = new string[] { "Cu", "Ag", "Au" };

	/// <summary>
	/// 親アイテム
	/// </summary>
	private ChatItemBase baseItem_;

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
		//メッセージテーブルアクセサ
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		string side = statement.Options.getString( "side" );

		HashAccessor profile = statement.Options["profile"];

		string sideText;
		// Any side string containing "offense" counts as attack; every other value counts as
		// defense.
		if ( side.Contains( offenceKey_g ) )
		{
			sideText = messageTable.getMessage( "SystemMsg_Attack" );
		}
		else
		{
			sideText = messageTable.getMessage( "SystemMsg_Defense" );
		}

		adversary_.text = StringUtil.format( messageTable.getMessage( "ChatMsg_adversary_name" ), sideText, profile.getString( "name" ) );

		int result = statement.Options.getInt( "result_point" );

		// Read as an int and widened to float for formatting.
		float resultRatio = statement.Options.getInt( "result_ratio" );
		for ( int i = 0; i < medals_.Length; ++i )
		{
			// Medal i plays its tier trigger when i is below result_point, e.g. result 2 with
			// three medals gives Cu, Ag, None.
			if ( i < result )
			{
				medals_[i].SetTrigger( medalAnimTrigger_g[i] );
			}
			else
			{
				medals_[i].SetTrigger( "None" );
			}
		}

		//負けか勝ちか
		bool isWin = !( result == 0 );
		bool isOffence = side.Contains( offenceKey_g );

		//立場と勝敗によって出力する文字を変化させる
		bool isPlayerWin = ( isWin == isOffence );
		string resultString;
		if ( isPlayerWin )
		{
			resultString = "<color=#ff9627>" + messageTable.getMessage( "SystemMsg_Win" ) + "</color>";
		}
		else
		{
			resultString = "<color=#58C3ff>" + messageTable.getMessage( "SystemMsg_Lose" ) + "</color>";
		}

		result_.text = StringUtil.format( messageTable.getMessage( "ChatMsg_battle_result" ), resultString, resultRatio );

		int score = statement.Options.getInt( "changed_battle_score" );
		// The score change is shown as a signed number.
		trophy_.text = StringUtil.getPlusMinusNumber( score );

		setTapEnabled( statement.CanReplay && baseItem.IsTapEnable );
		// Later toggles combine the tap state with CanReplay as well.
		baseItem_.setChangeTapEnableCallback( isEnable => setTapEnabled( statement.CanReplay && isEnable ) );
	}

	#endregion public メソッド




	#region private メソッド

	/// <summary>
	/// ボタン設定
	/// </summary>
	/// <param name="isEnable"></param>
	private void setTapEnabled( bool isEnable )
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		// The button text also switches between the start and cannot-start messages.
		replay_.interactable = isEnable;
		if ( isEnable )
		{
			replayButtonText_.text = messageTable.getMessage( "ChatMsg_replay_start" );
		}
		else
		{
			replayButtonText_.text = messageTable.getMessage( "ChatMsg_replay_cant_start" );
		}
	}

	#endregion private メソッド
}
