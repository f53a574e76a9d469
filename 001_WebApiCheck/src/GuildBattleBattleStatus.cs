/*
 * Fills a battle-status panel that shows the own and the enemy guild's battle figures side by
 * side. It writes localized column titles first, then fills one BattleStatusObjects group per
 * guild from the data holder. The medal-average and destroy-ratio titles are rescaled for German,
 * French and Spanish through localizeTextScale.
 */
using UnityEngine;
using System;

public class GuildBattleBattleStatus : MonoBehaviour {
	[SerializeField]
	private SpriteText	totalBattleCountTitleText_;
	[SerializeField]
	private SpriteText	winCountTitleText;
	[SerializeField]
	private SpriteText	medalAverageTitleText_;
	[SerializeField]
	private SpriteText	destroyTatioAverageTitleText_;
	[SerializeField]
	private SpriteText	memberCountTitleText_;
	[SerializeField]
	private BattleStatusObjects	ownObjects_;
	[SerializeField]
	private BattleStatusObjects	enemyObjects_;

	/// <summary>
	/// Both OwnGuild and EnemyGuild are read with no null check, so the holder must carry both
	/// guilds.
	/// </summary>
	public void setup( GuildBattleDataHolder dataHolder )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		totalBattleCountTitleText_.Text	= msgTa.getMessage( "GuildBattleMsg_TotalAttackCount" );
		winCountTitleText.Text			= msgTa.getMessage( "GuildBattleMsg_WinCount" );
		medalAverageTitleText_.Text		= msgTa.getMessage( "GuildBattleMsg_GetMedalAverage" );
		destroyTatioAverageTitleText_.Text	= msgTa.getMessage( "GuildBattleMsg_DestroyRatioAverage" );
		memberCountTitleText_.Text		= msgTa.getMessage( "GuildBattleMsg_ActorCount" );

		setObjects( ownObjects_, dataHolder.OwnGuild );
		setObjects( enemyObjects_, dataHolder.EnemyGuild );


		{
			// Each block builds its own language list and passes it with the title's current
			// transform to getScale, whose result replaces that title's scale.
			localizeTextScale.LangScale[]	scaleList = new localizeTextScale.LangScale[]
			{new localizeTextScale.LangScale( "de", 0.5f )
			,new localizeTextScale.LangScale( "fr", 0.5f )
			,new localizeTextScale.LangScale( "es", 0.5f )
			};
			medalAverageTitleText_.transform.localScale = localizeTextScale.Instance.getScale( scaleList, medalAverageTitleText_.transform );
		}

		{
			localizeTextScale.LangScale[]	scaleList = new localizeTextScale.LangScale[]
			{new localizeTextScale.LangScale( "de", 0.5f )
			,new localizeTextScale.LangScale( "fr", 0.5f )
			,new localizeTextScale.LangScale( "es", 0.5f )
			};
			destroyTatioAverageTitleText_.transform.localScale = localizeTextScale.Instance.getScale( scaleList, destroyTatioAverageTitleText_.transform );
		}
	}

	/// <summary>
	/// Writes one guild's numbers as text. Counts and averages come straight from GuildInfo, the
	/// destroy ratio goes through the localized format message, and the member count is the length
	/// of MemberSortList.
	/// </summary>
	private void setObjects( BattleStatusObjects objects, GuildDataHolder data )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		string destructionRatio = msgTa.getMessage( "SystemMsg_DestructionRatio" );

		objects.totalBattleCountText_.Text	= data.Info.AttackInfoTotalCount.ToString();
		objects.winCountText_.Text			= data.Info.AttackInfoWinCount.ToString();
		objects.medalAverageText_.Text		= data.Info.AverageStarCount.ToString();
		objects.destroyRatioAverageText_.Text = StringUtil.format( destructionRatio, data.Info.AverageDestroyRatio.ToString() );
		objects.memberCountText_.Text		= data.MemberSortList.Count.ToString();
		objects.star3Text_.Text				= data.Info.BestCountStar3.ToString();
		objects.star2Text_.Text				= data.Info.BestCountStar2.ToString();
		objects.star1Text_.Text				= data.Info.BestCountStar1.ToString();
		// The zero-star slot shows the lose count, not a best-count field.
		objects.star0Text_.Text				= data.Info.AttackInfoLoseCount.ToString();
	}

	/// <summary>
	/// Serializable so the inspector can bind the nine text fields of one guild's column;
	/// setObjects fills all nine.
	/// </summary>
	[Serializable]
	public class BattleStatusObjects
	{
		public SpriteText	totalBattleCountText_;
		public SpriteText	winCountText_;
		public SpriteText	medalAverageText_;
		public SpriteText	destroyRatioAverageText_;
		public SpriteText	memberCountText_;
		public SpriteText	star3Text_;
		public SpriteText	star2Text_;
		public SpriteText	star1Text_;
		public SpriteText	star0Text_;
	}
}
