/*
 * Pages through story history messages for the current area. The list starts with a default
 * message and then adds, chapter by chapter up to the current one, the history message of each
 * stage that has one. Past chapters count every stage; the current chapter counts only up to the
 * current quest, or one less if it isn't cleared. setup opens on the last page. Prev and next
 * clamp at the ends, and a button is hidden where it can go no further. init must run before
 * setup, because it loads the page number format.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class QuestSelectHistoryPanel : QuestSelectPanelBase
{
	private const string defaultMessageId_ = "StoryHistoryMsg_000";

	[SerializeField]
	private SpriteText titleText_;
	[SerializeField]
	private TextMesh bodyText_;
	[SerializeField]
	private SpriteText pageIndexText_;

	[SerializeField]
	private UIButton prevButton_;
	[SerializeField]
	private UIButton nextButton_;

	private string pageIndexFormat_ = string.Empty;
	private List<string> historyMsgList_;
	/// <summary>
	/// Index into historyMsgList_, kept between 0 and Count - 1.
	/// </summary>
	private int currentIndex_;

	public void init()
	{
		var msgDB = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgDB.getMessage("SystemMsg_HistoryTitle");
		pageIndexFormat_ = msgDB.getMessage("SystemMsg_HistoryIndexFormat");

		prevButton_.Text = msgDB.getMessage("SystemMsg_HistoryPrev");
		nextButton_.Text = msgDB.getMessage("SystemMsg_HistoryNext");
		
		HudUtil.setButtonDelegate( prevButton_, "nt_sys_000", toPrev, false );
		HudUtil.setButtonDelegate( nextButton_, "nt_sys_000", toNext, false );
	}

	public void setup(string currentStageId, bool isCurrentStageClear)
	{
		historyMsgList_ = createMsgList( currentStageId, isCurrentStageClear );
		// The list always holds at least the default message, so the last index is never negative.
		setPage( historyMsgList_.Count - 1 );
	}

	private List<string> createMsgList(string currentStageId, bool isCurrentStageClear)
	{
		// ------------------------------------------------------------
		// 基本情報の取得
		// ------------------------------------------------------------
		var stageIdSplit = currentStageId.Split( '_' );
		// The stage id needs at least three underscore-separated integer parts; int.Parse throws
		// on anything else.
		var currentAreaNum  = int.Parse( stageIdSplit[ 0 ] );
		var currentChapter  = int.Parse( stageIdSplit[ 1 ] );
		var currentQuestNum = int.Parse( stageIdSplit[ 2 ] );

		var chapterIdFormat = "{0}_{1}";
		const string stageIdFormat = "{0}_{1}";
		const string stageListTableNameFormat = "quest_{0}_list";

		var msgDB = Singleton<MessageTableAccessor>.Instance;

		// ------------------------------------------------------------
		// 出力するエピローグメッセージを取得
		// ------------------------------------------------------------
		var result = new List<string>();

		// デフォルトメッセージを挿入
		result.Add( msgDB.getMessage( defaultMessageId_ ) );

		// すべてのステージを巡回
		int chapter;
		// For "2_3_4" not cleared: chapters 1 and 2 read every stage of "quest_2_1_list" and
		// "quest_2_2_list". Chapter 3 reads only quests 1 to 3 of "quest_2_3_list", with stage ids
		// such as "2_3_1".
		for ( chapter = 1; chapter <= currentChapter; chapter++ )
		{
			// テーブルから情報を取得
			var id   = StringUtil.format( chapterIdFormat, currentAreaNum, chapter );
			var type = StringUtil.format( stageListTableNameFormat, id );
			var stageListTable = new Quest_stage_listTableAccessor( type );
			
			// 対象のステージ数は
			// 過去のチャプターならすべて
			// 現在のチャプターなら今までにクリアしたステージまで
			var questNum = 0;
			// 現在のチャプターなら今までにクリアしたステージまで
			if ( currentChapter == chapter )
			{
				questNum = currentQuestNum;
				// 現在のチャプターで、クリアしてない場合は
				// 一つ前のクエスト番号のものを参照
				if ( ! isCurrentStageClear ) 
				{
					// On quest 1 of a chapter that isn't cleared, questNum becomes 0, so that
					// chapter adds nothing.
					questNum--;
				}
			}
			// 過去のチャプターならすべて
			else
			{
				// Past chapters are walked as stages 1 through the table's Count.
				questNum = stageListTable.Count;
			}
			
			// それぞれのステージからエピローグメッセージを取得
			int quest;
			for ( quest = 1; quest <= questNum; quest++ )
			{
				var stageId = StringUtil.format( stageIdFormat, id, quest );
				
				var historyMsgId = stageListTable.getHistoryMsgId( stageId );

				// 履歴の情報がなかった場合
				if ( string.IsNullOrEmpty( historyMsgId ) )
				{
					// Stages without a history id are skipped, so page numbers don't line up with
					// stage numbers.
					continue;
				}
				else
				{
					// 出力メッセージに追加
					var msg = msgDB.getMessage( historyMsgId );
					result.Add( msg );
				}

			}
		}
		
		return result;
	}

	private void toPrev()
	{
		// Clamps at the first page; toNext clamps at the last.
		var index = Mathf.Max( currentIndex_ - 1, 0 );
		setPage( index );
	}

	private void toNext()
	{
		var lastIndex = historyMsgList_.Count - 1;
		var index = Mathf.Min( currentIndex_ + 1, lastIndex );
		setPage( index );
	}

	private void setPage(int index)
	{
		currentIndex_ = index;

		var historyMsg = historyMsgList_[ currentIndex_ ];
		
		// テキストを展開
		bodyText_.text = StringUtil.analyzeTextCommand( historyMsg );

		// The page number is shown 1-based, so index 0 is page 1.
		pageIndexText_.Text = StringUtil.format( pageIndexFormat_, currentIndex_ + 1 );

		// ボタン表示調整
		buttonVisibleSetting();
	}

	private void buttonVisibleSetting()
	{
		prevButton_.gameObject.SetActive( true );
		nextButton_.gameObject.SetActive( true );

		if ( currentIndex_ <= 0 )
		{
			prevButton_.gameObject.SetActive( false );
		}

		// With a single page, both buttons are hidden.
		if ( currentIndex_ == historyMsgList_.Count - 1 )
		{
			nextButton_.gameObject.SetActive( false );
		}
	}
}
