/*
 * Shows the own guild's level, experience text and gauge, and the experience earned from a guild
 * battle with a per-guild breakdown of bonus conditions. getTotalGetExp adds the win bonus to the
 * table value of each condition that was met. setGetExpObjects lists every condition and colors it
 * by whether it was met. The enemy breakdown is skipped when its group has no winTitle_, and the
 * explanation line is skipped when it is not assigned.
 */
using UnityEngine;
using System;

public class GuildBattleExpStatus : MonoBehaviour {
	[SerializeField]
	private TextMesh		name_;
	[SerializeField]
	private SpriteText		level_;
	[SerializeField]
	private SpriteText		exp_;
	[SerializeField]
	private SpriteText		totalGetExp_;
	[SerializeField]
	private SpriteText		totalGetExpDesc_;
	[SerializeField]
	private IntGaugeController		expGauge_;
	[SerializeField]
	private GetExpObjects	ownExpObjects_;
	[SerializeField]
	private GetExpObjects	enemyExpObjects_;

	public void setup( GuildBattleDataHolder dataHolder )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		GuildInfo info = dataHolder.OwnGuild.Info;
		name_.text				= info.Name;

		string levelText		= msgTa.getMessage( "SystemMsg_LevelValue" );
		level_.Text				= StringUtil.format( levelText, info.Level );
		exp_.Text				= info.getExpText( true );

		string totalGetExpText	= msgTa.getMessage( "GuildBattleMsg_GuildExpTotal" );
		totalGetExp_.Text		= StringUtil.format( totalGetExpText, getTotalGetExp( dataHolder.OwnGuild ) );
		// GuildInfo sets up the gauge itself from the same info used for the texts.
		info.setupExpGauge( expGauge_ );

		setGetExpObjects( ownExpObjects_, dataHolder.OwnGuild );
		//対戦相手を出さないギルド戦タイプがあるのでこれを回避
		if( null != enemyExpObjects_.winTitle_ )
		{
			setGetExpObjects( enemyExpObjects_, dataHolder.EnemyGuild );
		}

		if( null != totalGetExpDesc_ )
		{
			// The explanation line is hidden when the holder shows a log and shown otherwise.
			if( dataHolder.IsLog )
			{
				totalGetExpDesc_.gameObject.SetActive( false );
			}
			else
			{
				totalGetExpDesc_.gameObject.SetActive( true );
				totalGetExpDesc_.Text = msgTa.getMessage( "GuildBattleMsg_GetExpDesc" );
			}
		}
	}

	/// <summary>
	/// The star-40, star-60 and battle-count rows show table values keyed by the member count as a
	/// string, even when the condition was not met; only the color marks it. The win row shows the
	/// guild's own bonus and is never recolored.
	/// </summary>
	private void setGetExpObjects( GetExpObjects objects, GuildDataHolder data )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		Gvg_exp_conditionTableAccessor expTa = Singleton<Gvg_exp_conditionTableAccessor>.Instance;

		string guildCount = data.MemberSortList.Count.ToString();

		objects.winTitle_.Text		= msgTa.getMessage( "GuildBattleMsg_GuildExp_01" );
		objects.winValue_.Text		= StringUtil.getPlusMinusNumber( data.Info.ExpBonusWin );

		objects.star40Title_.Text	= msgTa.getMessage( "GuildBattleMsg_GuildExp_02" );
		objects.star40Value_.Text	= StringUtil.getPlusMinusNumber( (int)expTa.getPercent40( guildCount ) );
		setTextColor( objects.star40Title_, objects.star40Value_, data.Info.ExpBonusStar40 );

		objects.star60Title_.Text	= msgTa.getMessage( "GuildBattleMsg_GuildExp_03" );
		objects.star60Value_.Text	= StringUtil.getPlusMinusNumber( (int)expTa.getPercent60( guildCount ) );
		setTextColor( objects.star60Title_, objects.star60Value_, data.Info.ExpBonusStar60 );

		objects.battleCountTitle_.Text = msgTa.getMessage( "GuildBattleMsg_GuildExp_04" );
		objects.battleCountValue_.Text = StringUtil.getPlusMinusNumber( (int)expTa.getGvgWin( guildCount ) );
		setTextColor( objects.battleCountTitle_, objects.battleCountValue_, data.Info.ExpBonusBattleCount );
	}

	/// <summary>
	/// Met conditions are drawn black and unmet ones light red gray, so the initial white is always
	/// replaced.
	/// </summary>
	private void setTextColor( SpriteText titleText, SpriteText valueText, bool active )
	{
		Color color = (Color)ColorTmp.White;
		if( active )
		{
			color = (Color)ColorTmp.Black_;
		}
		else
		{
			color = (Color)ColorTmp.LightRedGray_;
		}

		titleText.SetColor( color );
		valueText.SetColor( color );
	}
	
	/// <summary>
	/// Example: a win bonus of 50, star-40 met at a table value of 10, star-60 unmet, and battle
	/// count met at 20 gives 50 + 10 + 0 + 20 = 80.
	/// </summary>
	private int getTotalGetExp( GuildDataHolder data )
	{
		Gvg_exp_conditionTableAccessor expTa = Singleton<Gvg_exp_conditionTableAccessor>.Instance;
		
		string guildCount = data.MemberSortList.Count.ToString();
		int star40 = data.Info.ExpBonusStar40 ? (int)expTa.getPercent40( guildCount ) : 0;
		int star60 = data.Info.ExpBonusStar60 ? (int)expTa.getPercent60( guildCount ) : 0;
		int battle = data.Info.ExpBonusBattleCount ? (int)expTa.getGvgWin( guildCount ) : 0;

		return data.Info.ExpBonusWin + star40 + star60 + battle;
	}

	/// <summary>
	/// Serializable group of one guild's eight title and value texts; a null winTitle_ marks the
	/// group as unused.
	/// </summary>
	[Serializable]
	public class GetExpObjects
	{
		public SpriteText	winTitle_;
		public SpriteText	winValue_;
		public SpriteText	star40Title_;
		public SpriteText	star40Value_;
		public SpriteText	star60Title_;
		public SpriteText	star60Value_;
		public SpriteText	battleCountTitle_;
		public SpriteText	battleCountValue_;
	}
}
