/*
 * Wraps the simple status, experience and battle summary components in a paged panel. setup sizes
 * the page indicator to the number of pages, wires its page change callback to statusActivate,
 * sets up all three components and shows page 0. The simple status gets the Result option only
 * when the data holder is a log.
 */
using System;
using UnityEngine;

/// @file GuildBattleStatus.cs
/// ギルドのバトルステータスを表示するコンポーネント
///===================================================================================================

///===================================================================================================
///> ギルドのバトルステータスを表示するコンポーネント
///---------------------------------------------------------------------------------------------------
public class GuildBattleStatus : MonoBehaviour
{
	[SerializeField]
	private GuildBattleSimpleStatus simpleStatus_ = null;		//!< ギルドバトルのステータスを表示するコンポーネント

	[SerializeField]
	private GuildBattleExpStatus expStatus_ = null;				//!< 経験値獲得状況を表示するコンポーネント

	[SerializeField]
	private GuildBattleBattleStatus battleStatus_ = null;		//!< バトル概要を表示するコンポーネント

	[SerializeField]
	private indexGauge indexGauge_ = null;						//!< ページをめくるボタン制御コントローラ

	[SerializeField]
	private SpriteText statusPanelTitleText_ = null;			//!< ステータスパネルのタイトルテキスト

	/// <summary>
	/// Pages share their index with statusTitleMsgIds, so when page i is active the panel title
	/// uses message id i.
	/// </summary>
	[SerializeField]
	private GameObject[] statusPages_;

	// ステータスタイトルのメッセージID
	private string[] statusTitleMsgIds = new string[]
	{
		"GuildBattleMsg_GuildExpDetail",
		"GuildBattleMsg_GuildAttackDetail"
	};

	/// <summary>
	///> 各種コンポーネントをセットアップ
	///---------------------------------------------------------------------------------------------------
	public void setup(GuildBattleDataHolder dataHolder)
	{
		// ページをめくるボタン制御のページ数に、自身のページ数を設定
		indexGauge_.maxPage_ = statusPages_.Length;

		// ページをめくるボタン制御機能を使えるように
		indexGauge_.setup(new Action<int>((int index) =>
		{
			// ページの状態変更
			statusActivate(index);
		}), true, false);

		// None places the centre block in the middle without result text; a log switches it to
		// Result.
		GuildBattleSimpleStatus.Option option = GuildBattleSimpleStatus.Option.None;

		// ログ表示のとき
		if (dataHolder.IsLog)
		{
			// リザルトに設定
			option = GuildBattleSimpleStatus.Option.Result;
		}

		// 各ページのコンポーネントをセットアップ
		simpleStatus_.setup(dataHolder, option);
		expStatus_.setup(dataHolder);
		battleStatus_.setup(dataHolder);

		// 先頭ページだけ表示
		statusActivate(0);
	}

	/// <summary>
	///> ページの状態変更
	///---------------------------------------------------------------------------------------------------
	public void statusActivate(int index)
	{
		// 有効なページを index の数値でコントロール
		HudUtil.radioActivation(statusPages_, index);

		// タイトルも合わせて書き換え
		statusPanelTitleText_.Text = (Singleton<MessageTableAccessor>.Instance as MessageTableAccessor).getMessage(statusTitleMsgIds[index]);
	}
}
