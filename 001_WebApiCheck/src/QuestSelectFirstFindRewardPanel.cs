/*
 * Shows a raid boss's first-win reward info: a title, an optional line about the next bonus level
 * and a reward icon. The icon appears only when that level equals the level being shown. The
 * difficulty overload asks the first-find table for the next reward level within the difficulty's
 * level range and always shows the panel. The called-boss overload shows the panel only for a
 * self-called boss with a table entry whose level is not already in the won list. Both overloads
 * run init, which sets the detail button text and delegate and scales the texts. The reward item
 * is found in three steps: the id "bossNN_rNN" leads to a reward id in the first-find table, which
 * leads to the first item id in the raid win table.
 */
using UnityEngine;
using System;

public class QuestSelectFirstFindRewardPanel : MonoBehaviour
{
	[SerializeField]
	private SpriteText descText_;

	[SerializeField]
	private RewardItemIcon rewardIcon_;
	
	[SerializeField]
	private UIButton openDetailButton_;

	/// <summary>
	/// Icon size passed to setupRewardIcon.
	/// </summary>
	private int iconSize_ = 64;

	private QuestSelectDataHolder.RaidbossData bossDataCache_;
	private QuestSelectDataHolder.RaidbossDifficultyData difficultyData_;

	/// <summary>
	/// Runs on every setup call, so the button texts, delegate and scaling are applied again each
	/// time.
	/// </summary>
	private void init(){
		
		var msgDB = Singleton< MessageTableAccessor >.Instance;
		openDetailButton_.Text = msgDB.getMessage( "SystemMsg_RaidRewardDetailed" );
		HudUtil.setListButtonDelegate( openDetailButton_, "nt_sys_000",
			                           delegate()
		{
			// The detail window opens only once a boss has been cached by setup.
			if ( bossDataCache_ != null )
			{
				QuestSelectSceneChanger.openFirstWinRewardDetailWnd( bossDataCache_ );
			}
		});

		// Only "fr" is listed, with a scale of 0.65 for the description text.
		localizeTextScale.LangScale[] langs = {	new localizeTextScale.LangScale("fr",  0.65f ), };

		descText_.transform.localScale = localizeTextScale.Instance.getScale( langs, descText_.transform );
		localizeTextScale.Instance.scalingTextToButton( openDetailButton_, 16f );
	}
	
	public void setup( QuestSelectDataHolder.RaidbossData bossData , QuestSelectDataHolder.RaidbossDifficultyData difficultyData )
	{
		bossDataCache_ = bossData;
		difficultyData_ = difficultyData;
		init();
		gameObject.SetActive( true );
		
		var NextLevelTable  = Singleton< Reward01_first_findTableAccessor >.Instance;
		
		// 次回の褒美ボーナスレベルを取得
		int level = NextLevelTable.getNextLevelSub( bossData.GetFirstWinRewardLevelList,difficultyData.StartLevel, difficultyData.EndLevel,  bossData.BossId );

		// The icon appears only when the next reward level equals the difficulty's CallLevel.
		setupIcon( level, bossData.BossId, difficultyData_.CallLevel );
		
		// テキスト
		setText( difficultyData.CallLevel , level );
	}
	
	public void setup( QuestSelectDataHolder.RaidbossData bossData , QuestSelectDataHolder.CalledRaidbossData calledData  )
	{
		bossDataCache_ = bossData;
		init();
		
		var NextLevelTable  = Singleton< Reward01_first_findTableAccessor >.Instance;
		
		// The && order matters: the bossData null check comes before
		// bossData.GetFirstWinRewardLevelList is read. A null bossData is still cached above, and
		// then the detail button does nothing.
		bool isSetup = calledData.isSelfCalled() && NextLevelTable.ContainsKey( calledData.BossParamId ) && bossData != null && ! bossData.GetFirstWinRewardLevelList.Contains( calledData.Level );
		if( isSetup )
		{
			gameObject.SetActive( true );
			
			// Passing the called level as both values always shows the icon, and setText gets a
			// difference of zero.
			setupIcon( calledData.Level, calledData.BossId, calledData.Level );
			setText( calledData.Level, calledData.Level );
		}
		else
		{
			gameObject.SetActive( false );
		}
	}
	
	public void setItemContainer( UIListItemContainer container )
	{
		rewardIcon_.setItemContainer( container );
	}
	
	private void setupIcon( int nextRewardLevel , int bossId , int lv )
	{	
		// The icon is shown only when the two levels match; otherwise it is hidden.
		if( nextRewardLevel == lv )
		{
			string bossparamId =	getRaidBossParamId( bossId , nextRewardLevel );
			var RewardTable      = Singleton< Reward01_first_findTableAccessor >.Instance;
			string rewardId = RewardTable.getRewardId( bossparamId );
			var raidwinRewardTable = Singleton< Reward01_raidboss_winTableAccessor >.Instance ;
			string itemId       = raidwinRewardTable.getItemId1( rewardId );
			RewardItem rewardItem = new RewardItem( itemId, 1, 0 );
			
			rewardIcon_.gameObject.SetActive( true );
			rewardIcon_.setupRewardIcon( rewardItem, iconSize_, false );
		}
		else
		{
			rewardIcon_.gameObject.SetActive( false );
		}
	}
	
	private void setText( int bossLevel, int nextRewardLevel )
	{
		var msgDB = Singleton< MessageTableAccessor >.Instance;
		
		// タイトル
		string title = msgDB.getMessage( "SystemMsg_RewardFirstFindTitle" );
		
		// ボーナスレベルコメント
		string lvComment = string.Empty;
		
		// With boss level 10 and next level 15, delta is 5 and the "Sub" comment is used; equal
		// levels use the "Cur" comment. A negative delta leaves only the title.
		int delta = nextRewardLevel - bossLevel; //次回ボーナスレベルと現在ボスレベルの差分
		if( delta > 0 )
		{
			// 未討伐時 次回ボーナスレベルがある場合
			string comment = msgDB.getMessage( "SystemMsg_RewardFirstFindCommentSub" );
			lvComment = Environment.NewLine  + StringUtil.format( comment, nextRewardLevel );
		}
	else if( delta == 0 )
		{
			// 次回ボーナスレベルと現在ボスレベルが同じ時
			string comment = msgDB.getMessage( "SystemMsg_RewardFirstFindCommentCur" );
			lvComment = Environment.NewLine + StringUtil.format( comment, nextRewardLevel );
		}

		// 全文結合
		string totalText = title + lvComment;
		
		// セット
		StringUtil.setTextToSpriteText( descText_, totalText );
	}
	
	private string getRaidBossParamId( int bossId, int level )
	{
		// Boss 3 at level 5 gives "boss03_r05"; both numbers are padded to at least two digits.
		return StringUtil.format( "boss{0:00}_r{1:00}", bossId, level );
	}
	
	public void free()
	{
		rewardIcon_.free();
	}
}
