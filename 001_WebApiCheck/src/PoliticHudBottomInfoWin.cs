/*
 * Builds the rotating info texts at the bottom of the HUD and shows or hides the window depending
 * on how many there are. init turns shop package data into two cached item lists and hooks the
 * face button to toggle the text. setup then rebuilds nowItems_ from tournament, raid, lead
 * mission, shop, daily mission and quest-area texts and passes it to the text list. When the list
 * already holds texts and is updating, the new items are applied after the current scroll turn
 * instead of at once. update passes frame time on only while isTextUpdate is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class PoliticHudBottomInfoWin : MonoBehaviour
{
	[SerializeField] private HeaderTextList textList_;
	[SerializeField] private UIButton face_;

	/// <summary>
	/// Item count from the last setup; setup hides the window when it is 0.
	/// </summary>
	public int textNum = 0;
	/// <summary>
	/// isTextHide and isTextUpdate follow the face-button toggle, so hidden text is not scrolled.
	/// </summary>
	private bool isTextHide = false;
	public bool isTextUpdate = true;

	public string lastLayout = string.Empty;

	private List<HeaderTextListItem.HeaderTextData> nowItems_ = new List<HeaderTextListItem.HeaderTextData>();
	private List<HeaderTextListItem.HeaderTextData> shopItemDatas_ = new List<HeaderTextListItem.HeaderTextData>();
	private List<HeaderTextListItem.HeaderTextData> shopLimitedItemDatas_ = new List<HeaderTextListItem.HeaderTextData>();
	private static System.Action epa = null;

	void Awake()
	{
		textList_.initBottomInfoWin();
	}

	public void init( Hashtable shopPackageData = null )
	{
		// Both lists are cleared before the null check, so calling init with no data removes any
		// earlier shop entries.
		createShopItemData( shopPackageData );
		createShopLimitedItemData( shopPackageData );

		HudUtil.setButtonDelegate( face_, "nt_sys_000", () => { changeText(); }, false );
	}

	private void createShopItemData( Hashtable shopPackageData )
	{
		shopItemDatas_.Clear();

		if ( shopPackageData == null )
		{
			return;
		}

		HashAccessor packageHash = new HashAccessor( shopPackageData );

		HashAccessor packages = packageHash[ "packages" ];

		if ( packages.Count == 0 )
		{
			return;
		}

		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		string btnText = message.getMessage( "SystemMsg_Btn_01_007" );
		string resultText = message.getMessage( "SystemMsg_InfoWindow_ShopPackage" );

		List<string> keyList = packages.getKeyList();
		foreach ( string key in keyList )
		{
			HashAccessor package = packages[ key ];

			// A package becomes an entry only if its flag is 1 and the server time lies within its
			// start..end window.
			bool infoWin = ( package.getInt( "infoWin" ) == 1 );

			if ( infoWin == false )
			{
				continue;
			}

			long s_time = package.getLong( "p_start" );
			long e_time = package.getLong( "p_end" );

			// Both ends are inclusive: with server time 500, a package running 400 to 500 is kept
			// and one starting at 501 is skipped.
			if ( s_time > ServiceLocator<ClockTimer>.Instance.ServerSec ||
				e_time < ServiceLocator<ClockTimer>.Instance.ServerSec )
			{
				continue;
			}

			string label = message.getMessage( package.getString( "label" ) );
			string result = StringUtil.format( resultText, label );

			shopItemDatas_.Add(
					new HeaderTextListItem.HeaderTextData( result,
							new HeaderTextListItem.HeaderTextData.HeaderTextBtn( btnText, () => { goShop(); },
									HeaderTextListItem.HeaderTextData.HeaderTextBtn.btnType.Yellow ) ) );
		}
	}

	private void createShopLimitedItemData( Hashtable shopPackageData )
	{
		shopLimitedItemDatas_.Clear();

		if ( shopPackageData == null )
		{
			return;
		}

		HashAccessor packageHash = new HashAccessor( shopPackageData );

		HashAccessor packageLimitedData = packageHash[ "limited" ];

		if ( packageLimitedData.Count == 0 )
		{
			return;
		}

		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		string btnText = message.getMessage( "SystemMsg_Btn_01_007" );
		string resultText = message.getMessage( "SystemMsg_InfoWindow_ShopPackage" );

		List<string> keyList = packageLimitedData.getKeyList();
		foreach ( string key in keyList )
		{
			//	infoWinのデータは単体で用意
			Gem_discount_packageTableAccessor accessor = Singleton<Gem_discount_packageTableAccessor>.Instance;
			bool infoWin = ( accessor.getInfoWin( key ) == 1 );

			if ( infoWin == false )
			{
				continue;
			}

			string label = message.getMessage( "DPACK_MSG_001" );
			string result = StringUtil.format( resultText, label );

			shopLimitedItemDatas_.Add(
					new HeaderTextListItem.HeaderTextData( result,
							new HeaderTextListItem.HeaderTextData.HeaderTextBtn( btnText, () => { goResourceShop(); },
									HeaderTextListItem.HeaderTextData.HeaderTextBtn.btnType.Yellow ) ) );
		}
	}

	private void goShop()
	{
		HudMain.Instance.Politic.toPackageBuy();
	}

	private void goResourceShop()
	{
		HudMain.Instance.Politic.toResourceShop( () => { } );
	}

	private void goMission()
	{
		HudMain.Instance.Politic.toMission();
	}

	private void goGuildTournament()
	{
		HudMain.Instance.Politic.toGuildTournamentView();
	}

	private void goRaid()
	{
		StartCoroutine( HudMain.Instance.Generic.GrandMenu.onBattle( QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid ) );
	}

	private void changeText()
	{
		// Ignored while the text list is scrolling, so the toggle cannot interrupt the motion.
		if ( textList_.IsMoving == true )
		{
			return;
		}

		// The list's active state is set from the old isTextHide. A hidden list is shown and
		// rebuilt, a shown one is hidden, and updating then follows visibility.
		textList_.gameObject.SetActive( isTextHide );
		if ( isTextHide )
		{
			textList_.setupScrollList ();
		}
		isTextHide = !isTextHide;
		isTextUpdate = !isTextHide;
	}
	
	public void setup()
	{
		nowItems_.Clear();
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		GuildBattleMain gbattle = Singleton<GuildBattleMain>.Instance;
		if( gbattle.IsOpenTournament() == true )
		{
			nowItems_.Add(
				new HeaderTextListItem.HeaderTextData( message.getMessage( "SystemMsg_InfoWindow_gt_text" ),
						new HeaderTextListItem.HeaderTextData.HeaderTextBtn( message.getMessage( "SystemMsg_InfoWindow_gt_btn" ), () => { goGuildTournament(); },
						HeaderTextListItem.HeaderTextData.HeaderTextBtn.btnType.Orange ) ) );
		}

		if ( HudMain.Instance.Politic.isOpenGlobalRaid() )
		{
			string btnText = message.getMessage( "SystemMsg_InfoWindow_unionRaid_button" );
			HeaderTextListItem.HeaderTextData.HeaderTextBtn btn = new HeaderTextListItem.HeaderTextData.HeaderTextBtn( btnText, () => { goRaid(); },
						HeaderTextListItem.HeaderTextData.HeaderTextBtn.btnType.Orange );
			string text = message.getMessage( "SystemMsg_InfoWindow_unionRaid" );
			HeaderTextListItem.HeaderTextData data = new HeaderTextListItem.HeaderTextData( text, btn );
			nowItems_.Add( data );
		}

		string leadMissionInfo = getLeadMissionInfo();
		if ( !string.IsNullOrEmpty( leadMissionInfo ) )
		{
			nowItems_.Add(
				new HeaderTextListItem.HeaderTextData( leadMissionInfo ) );
		}

		//	購入可能かチェック.
		if ( UserDataHolder.Own.Status.isBeginnerShopAvailable() )
		{
			if ( shopLimitedItemDatas_ != null && shopLimitedItemDatas_.Count > 0 )
			{
				nowItems_.AddRange( shopLimitedItemDatas_ );
			}
		}

		if ( shopItemDatas_ != null && shopItemDatas_.Count > 0 )
		{
			nowItems_.AddRange( shopItemDatas_ );
		}

		int condition = ServiceLocator<DailyMissionRoot>.Instance.nowCondition_;
		if ( condition == (int)DailyMissionRoot.Condition.NoticeHudInfoWindow )
		{
			nowItems_.Add(
				new HeaderTextListItem.HeaderTextData( message.getMessage( "SystemMsg_InfoWindow_dailyMission" ),
						new HeaderTextListItem.HeaderTextData.HeaderTextBtn( message.getMessage( "SystemMsg_DailyMission" ), () => { goMission(); },
						HeaderTextListItem.HeaderTextData.HeaderTextBtn.btnType.Orange ) ) );
		}
		else if ( condition == (int)DailyMissionRoot.Condition.ClearHudInfoWindow )
		{
			nowItems_.Add(
				new HeaderTextListItem.HeaderTextData( message.getMessage( "SystemMsg_InfoWindow_dailyMission_result" ) ) );
		}

		QuestAreaDataHolder quest = Singleton<QuestAreaDataHolder>.Instance;
		string[] update = quest.getInformationTextArrayFromSelectAreasDic();
		foreach ( string text in update )
		{
			nowItems_.Add( new HeaderTextListItem.HeaderTextData( text ) );
		}

		// The order of the additions above is the display order. An empty list takes the items at
		// once, a list that is updating takes them after its turn, and a paused list takes them at
		// once.
		if ( textList_.Texts_ == null ||
		     textList_.Texts_.Count <= 0 )
		{
			if ( nowItems_.Count > 0 )
			{
				textList_.setup( nowItems_ );
			}
		}
		else if ( isTextUpdate )
		{
			changeTextListDelegate();
		}
		else
		{
			if ( nowItems_.Count > 0 )
			{
				textList_.setup( nowItems_ );
			}	
		}

		textNum = nowItems_.Count;

		if ( textNum <= 0 )
		{
			isShow( false );
		}
		else
		{
			isShow( true );
		}
	}

	private void changeTextListDelegate()
	{
		// The replacement is deferred so the current text finishes its pass before the list is set
		// up again.
		textList_.changeCallBackAfterMoveInOneTurn( () =>
		{
			setupText();
		} );
	}

	public void update( float time )
	{
		if ( isTextUpdate == false )
		{
			return;
		}

		textList_.update( time );
	}

	public void isShow( bool show )
	{
		// Acts only on a real change. Showing sets isTextHide and then calls changeText, which
		// reactivates and rebuilds the list and turns updating back on. Hiding stops updating.
		bool active = this.gameObject.activeSelf;
		if ( active != show )
		{
			this.gameObject.SetActive( show );
			if ( !show ) {
				isTextUpdate = false;
			} else {
				isTextHide = true;
				changeText();
			}
		}
	}

	private void setupText()
	{
		textList_.setup( nowItems_ );
	}
	
	private string[] updateDailyMissionInfo( string[] texts )
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		int condition = ServiceLocator<DailyMissionRoot>.Instance.nowCondition_;
		int nLong = texts.Length;
		if ( condition == (int)DailyMissionRoot.Condition.NoticeHudInfoWindow )
		{
			texts.CopyTo( texts = new string[nLong + 1], 1 );
			texts[ 0 ] = message.getMessage( "SystemMsg_InfoWindow_dailyMission" );
		}
		else if ( condition == (int)DailyMissionRoot.Condition.ClearHudInfoWindow )
		{
			texts.CopyTo( texts = new string[nLong + 1], 1 );
			texts[ 0 ] = message.getMessage( "SystemMsg_InfoWindow_dailyMission_result" );
		}
		return texts;
	}

	private string getLeadMissionInfo()
	{
		string result = string.Empty;
		
		// Returns an empty string when there is no mission, which setup treats as no entry.
		LeadMissionData data = Singleton<LeadMissionManager>.Instance.DataHolder.getTopPriorityData();
		if ( data != null )
		{
			MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
			string templet = message.getMessage( "SystemMsg_InfoWindow_mission" );
			result = StringUtil.format( templet, data.TitleMsg );
		}

		return result;
	}
}
