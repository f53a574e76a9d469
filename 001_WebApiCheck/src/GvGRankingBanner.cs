/*
 * Fills a tournament banner with an ordinal round label, a local-time start and end period, a
 * status animation and a background button that opens a help page. The status sprite and the
 * background instances are created on the first setup and reused on later calls. Each call shows
 * only the background matching bannerBg and sets its tap delegate.
 */
using UnityEngine;
using System;

public class GvGRankingBanner : MonoBehaviour
{
	/// <summary>
	/// Max is a count that sizes bgButton, not a selectable background.
	/// </summary>
	public enum BannerBg
	{
		SemiFinal = 0,
		Final,
		Max,
	}

	[SerializeField]
	private SpriteText roundLabel;
	[SerializeField]
	private SpriteText dateTitle;
	[SerializeField]
	private SpriteText dateLabel;
	[SerializeField]
	private Transform statePos;
	private PackedSprite stateSprite = null;
	private UIButton[] bgButton = null;
	private const string helpUrl = "";

	public void setup(int tournamentId , long startAt, long endAt, RankingStateMng.GuildBattleRankingState state , BannerBg bannerBg = BannerBg.SemiFinal )
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		var configs = ServiceLocator<Configs>.Instance;

		roundLabel.Text = StringUtil.LocalOrdinalNumString( tournamentId, "SystemMsg_TournamentCount" );
		dateTitle.Text = msgTable.getMessage("SystemMsg_TournamentTarget");

		// Converts Unix seconds from the UTC epoch to local time; for example, startAt 0 gives
		// midnight on 1 January 1970 UTC, shown in the local zone.
		DateTime startDate = new DateTime( 1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc ).AddSeconds( startAt ).ToLocalTime();
		string startDateString = TimeFormatter.Instance.formatDateTime_YMDHM_slash( startDate );

		DateTime endDate = new DateTime( 1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc ).AddSeconds( endAt ).ToLocalTime();
		string endDateString = TimeFormatter.Instance.formatDateTime_YMDHM_slash( endDate );

		dateLabel.Text = StringUtil.format( msgTable.getMessage("SystemMsg_TournamentOfTime"), startDateString, endDateString );

		var assetName = configs.getLanguageAssetName();

		if( stateSprite == null )
		{
			// The status prefab comes from the language-specific asset bundle named by Configs.
			var statePrefab = SceneResources.load<GameObject>( assetName, "gvgStatus" );

			var sprite = GameObject.Instantiate( statePrefab ) as GameObject;
			stateSprite = sprite.GetComponent<PackedSprite>();
			stateSprite.transform.parent = statePos;
			stateSprite.transform.localPosition = Vector3.zero;
		}

		// The state's numeric value is used directly as the animation index.
		stateSprite.PlayAnim( (int)state );

		const int BannerBg_Max = (int)BannerBg.Max;

		if( bgButton == null )
		{
			bgButton = new UIButton[BannerBg_Max];

			// One instance is made per enum value below Max, so an array index always equals its
			// BannerBg value.
			for( int i = 0; i < BannerBg_Max ; i++ )
			{
				GameObject obj = null;
				switch( (BannerBg)i)
				{
				case BannerBg.SemiFinal:
					obj = GameObject.Instantiate( SceneResources.load<GameObject>( assetName, "gvgPreBanner" ) ) as GameObject;
					break;

				case BannerBg.Final:
					obj = GameObject.Instantiate(  SceneResources.load<GameObject>( assetName, "gvgFinalBanner" ) ) as GameObject;
					break;
				}

				bgButton[i] = obj.GetComponent<UIButton>();
				bgButton[i].transform.parent = transform;
				bgButton[i].transform.localPosition = Vector3.zero;
			}
		}

		for(  int i = 0; i < BannerBg_Max; i++ )
		{
			if( (int)bannerBg == i )
			{
				bgButton[i].gameObject.SetActive( true );
				HudUtil.setButtonDelegate( bgButton[i], "nt_sys_000", ()=>{
					openHelpPage( bannerBg );
				}, false );
			}
			else
			{
				bgButton[i].gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Only SemiFinal and Final open a help page; any other value does nothing.
	/// </summary>
	public void openHelpPage( BannerBg bannerBg )
	{
		switch( bannerBg )
		{
		case BannerBg.SemiFinal:
			HudMain.Instance.Generic.openHelpWindow( "Html_Guide57" );
			break;

		case BannerBg.Final:
			HudMain.Instance.Generic.openHelpWindow( "Html_Guide69" );
			break;
		}
	}
}
