/*
 * Displays one row of a guild member list: level, name, role, yell and request counts, trophies,
 * rank badge, last login and a monster icon. One prefab holds three right-side layouts chosen
 * through rightSideRoots_: index 0 from setup, 1 from setupForJoin and 2 from
 * setupGuildBattleDetail, all of which share setupCommon. A tap on the background raises OpenMenu.
 * Holding the monster icon past NUM_CLICKS_NEEDED frames raises OpenMonsterDetail through the
 * callback GuildMemberList supplies. The monster icon is borrowed from a shared pool on first use
 * and goes back through freeObject.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// ListItemContainer calls GetComponent on every access, so this attribute makes sure the component
/// exists.
/// </summary>
[RequireComponent (typeof(UIListItemContainer))]
public class GuildMemberObject : MonoBehaviour 
{
	//押しっぱりだったら詳細画面が出るまでの秒数(60fps)
	private const int NUM_CLICKS_NEEDED = 60;
		
	[SerializeField] private BTButton bgButton_;

	[SerializeField] private SpriteText levelTitleText_;

	[SerializeField] private SpriteText levelText_;

	[SerializeField] private TextMesh nameText_;

	[SerializeField] private SpriteText authorityText_;

	[SerializeField] private SpriteText yellTitleText_;

	[SerializeField] private SpriteText yellValueText_;

	[SerializeField] private SpriteText requestTitleText_;

	[SerializeField] private SpriteText requestValueText_;

	[SerializeField] private SpriteText trophyTitleText_;

	[SerializeField] private SpriteText trophyValueText_;

	[SerializeField] private SpriteText lastLoginTitleText_;

	[SerializeField] private SpriteText lastLoginValueText_;

	[SerializeField] private PackedSprite authorityBg_;

	[SerializeField] private SpriteText rankText_;

	[SerializeField] private PackedSprite rankBg_;

	[SerializeField] private Transform monsterIconRoot_;

	[SerializeField] private PackedSprite emptyMonsterIcon_;

	[SerializeField] private GameObject lastLoginBg_;

	/// <summary>
	/// setupPanelColor tints these the opposite way to the background.
	/// </summary>
	[SerializeField] private BTButton[] labelBgs_;



	//UIのrightSide切り替え用
	[SerializeField] private GameObject[] rightSideRoots_;

	[SerializeField] private SpriteText joinTrophyTitleText_;

	[SerializeField] private SpriteText joinTrophyValueText_;

	[SerializeField] private SpriteText joinLastLoginTitleText_;

	[SerializeField] private SpriteText joinLastLoginValueText_;

	[SerializeField] private SpriteText joinLabelDenyJoinText_;

	/// <summary>
	/// getJoin reads the join choice from whether the second entry is active, the state
	/// radioActivation leaves after each button press.
	/// </summary>
	[SerializeField] private GameObject[] joinButton_;

	[SerializeField] private SpriteText[] joinTexts_;



	[SerializeField] private SpriteText attack1TitleText_;

	[SerializeField] private TextMesh attack1ValueText_;

	[SerializeField] private SpriteText attack2TitleText_;

	[SerializeField] private TextMesh attack2ValueText_;

	[SerializeField] private SpriteText defenseTitleText_;

	[SerializeField] private SpriteText defenseValueText_;

	[SerializeField] private SpriteText medalValueText_;

	public UIListItemContainer ListItemContainer { get{ return GetComponent<UIListItemContainer>(); } }

	public GuildMemberInfo Info { get{ return info_; } }
		
	private MessageTableAccessor msgTA_ = null;
		
	private GuildMemberInfo info_ = null;
	
	private GuildMemberList.GuildMemberEventCB callback_ = null;
		
	private monsterIcon monsterIcon_ = null;
	
	private UIButton monsterButton_ = null;
	
	private bool isSelf_ = false;

	//押しっぱなしがどれだけ経ったか監視用
	private bool bMouseDown_ = false;
	/// <summary>
	/// Counts Update frames while the icon is held; compared against NUM_CLICKS_NEEDED.
	/// </summary>
	private int clicks_ = 0;

	/// <summary>
	/// Fixed titles are filled once. rightSideRoots_ gets index -1 until a setup method picks a
	/// layout.
	/// </summary>
	private void Awake ()
	{
		msgTA_ = Singleton<MessageTableAccessor>.Instance;
		yellTitleText_.Text = msgTA_.getMessage( "SystemMsg_GuildYellCount_list" );
		requestTitleText_.Text = msgTA_.getMessage( "SystemMsg_GuildYellRequestCount_list" );
		joinTrophyTitleText_.Text = trophyTitleText_.Text = msgTA_.getMessage( "SystemMsg_TrophyNum" );
		joinLastLoginTitleText_.Text = lastLoginTitleText_.Text = msgTA_.getMessage( "SystemMsg_LastLoginNoun" );
		joinLabelDenyJoinText_.Text = msgTA_.getMessage( "GuildBattleMsg_EntryFail" );

		HudUtil.radioActivation( rightSideRoots_, -1 );
		joinTexts_[0].Text = msgTA_.getMessage( "GuildBattleMsg_Btn_Join" );
		joinTexts_[1].Text = msgTA_.getMessage( "GuildBattleMsg_Btn_NotJoin" );
	}

	/// <summary>
	/// With the threshold at 60, goDetail fires on the 61st held frame. The counters then reset, so
	/// a continued hold does nothing more until a new PRESS.
	/// </summary>
	private void Update ()
	{
		if( bMouseDown_ )
		{
			clicks_++;
		}
		//クリック一定以上持続で
		if( NUM_CLICKS_NEEDED < clicks_ )
		{
			goDetail();
			clicks_ = 0;
			bMouseDown_ = false;
		}
	}

	/// <summary>
	/// A row disabled mid-hold, such as one parked by a list refill, will not open the detail view
	/// later.
	/// </summary>
	private void OnDisable ()
	{
		clicks_ = 0;
		bMouseDown_ = false;
	}

	public void setup ( GuildMemberInfo info, bool isOwnGuild, GuildMemberList.GuildMemberEventCB callback )
	{
		HudUtil.radioActivation( rightSideRoots_, 0 );
		setupCommon( info, isOwnGuild );
		callback_ = callback;
		bgButton_.SetInputDelegate( onBgInput );
	}

	//それぞれ　Guildに入る　ギルド申請it 通常の場所以外から使ってください　スワイプ問題あり
	public void setupForJoin( GuildMemberInfo info, bool? isJoin, int rank, Action apply )
	{
		// A null isJoin passes index 2 to radioActivation instead of a bool. The given rank
		// replaces the member's own rank. Each swipe button sets its state before calling apply,
		// so apply can read getJoin.
		HudUtil.radioActivation( rightSideRoots_, 1 );
		if( isJoin != null ) HudUtil.radioActivation( joinButton_, (bool)isJoin );
		else HudUtil.radioActivation( joinButton_, 2 );

		setupCommon( info, true, rank );

		HudUtil.setSwipeButtonDelegate(  joinButton_[0].GetComponent<UIButton>(), "nt_sys_000", ()=>{ HudUtil.radioActivation( joinButton_, true ); apply(); }, true );
		HudUtil.setSwipeButtonDelegate(  joinButton_[1].GetComponent<UIButton>(), "nt_sys_000", ()=>{ HudUtil.radioActivation( joinButton_, false ); apply(); }, false );
	}
	public bool getJoin ()
	{
		return joinButton_[1].activeSelf;
	}

	/// <summary>
	/// If the player's own ID does not parse, this returns before any field or text changes. The
	/// monster icon is allocated once per row and reused on later setups. overWriteRank 0 means
	/// info_.Rank is used; for example, 5 passed in shows 5.
	/// </summary>
	private void setupCommon( GuildMemberInfo info, bool isOwnGuild, int overWriteRank = 0 )
	{

		int userId = 0;
		if( !int.TryParse( UserDataHolder.Own.UserId, out userId ) ) return;
		isSelf_ = info.UserId == userId;

		info_ = info;
		levelTitleText_.Text = msgTA_.getMessage( "SystemMsg_Lv" );
		levelText_.Text = info.Level.ToString();
		nameText_.text = info.Name;
		authorityText_.Text = getAuthorityStr( info.Authority );
		yellValueText_.Text = StringUtil.format( msgTA_.getMessage( "SystemMsg_CountValue" ), info_.Yell );
		requestValueText_.Text = StringUtil.format( msgTA_.getMessage( "SystemMsg_CountValue" ), info_.Request );
		joinTrophyValueText_.Text = trophyValueText_.Text = StringUtil.ToSeparatorString( info_.Trophy );

		if( info_.Monster != null )
		{
			if( null == monsterIcon_ )
			{
				monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monsterIcon_.transform.parent = monsterIconRoot_;
				monsterIcon_.transform.localPosition = Vector3.zero;
				monsterIcon_.transform.localScale = Vector3.one;
			}
			emptyMonsterIcon_.gameObject.SetActive( false );
			monsterIcon_.setup( info_.Monster.MonsterId );

			monsterButton_ = monsterIconRoot_.transform.FindChild( "monsterButton" ).GetComponent<UIButton>();
			monsterButton_.SetInputDelegate( onMonsterInput );
		}
		else
		{
			emptyMonsterIcon_.gameObject.SetActive( true );
		}
		setupRankAndApply( 0 != overWriteRank ? overWriteRank : info_.Rank, info_.Authority );
		setupLastLogin( isOwnGuild );
		setupPanelColor( isSelf_ );
	}
	
	/// <summary>
	/// Empty attack names show the GuildBattleMsg_Empty text, and defense shows wins over total,
	/// such as "3 / 5". For de, fr and es the defense title is scaled to 0.5 and its button is
	/// resized to fit with 8 units of padding. If the button grows, button and value both shift by
	/// half the growth (width 100 to 120 moves them by 10), and the value is scaled to 0.5.
	/// </summary>
	public void setupGuildBattleDetail( GuildMemberInfo info, GuildMemberList.GuildMemberEventCB callback )
	{
		HudUtil.radioActivation( rightSideRoots_, 2 );
		setupCommon( info, true );
		callback_ = callback;

		attack1TitleText_.Text = msgTA_.getMessage( "GuildBattleMsg_Attack1" );
		attack1ValueText_.text = ( 0 >= info.AtkBattleInfo1.Name.Length )? msgTA_.getMessage( "GuildBattleMsg_Empty" ): info.AtkBattleInfo1.Name;
		attack2TitleText_.Text = msgTA_.getMessage( "GuildBattleMsg_Attack2" );
		attack2ValueText_.text = ( 0 >= info.AtkBattleInfo2.Name.Length )? msgTA_.getMessage( "GuildBattleMsg_Empty" ): info.AtkBattleInfo2.Name;
		defenseTitleText_.Text = msgTA_.getMessage( "GuildBattleMsg_DefCount" );
		defenseValueText_.Text = StringUtil.format( "{0} / {1}", info.DefWinCount, info.DefTotalCount );
		medalValueText_.Text = info.TotalStarCount.ToString();

		setupPanelColor( isSelf_ );

		//ドイツ語フランス語が長くてはみだす可能性が　スケール0.5倍に縮小当たり判定拡げる　スペイン語0.5
		localizeTextScale.LangScale[] langScales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.5f ),
			new localizeTextScale.LangScale( "fr", 0.5f ), 
			new localizeTextScale.LangScale( "es", 0.5f )
		};
		defenseTitleText_.transform.localScale = localizeTextScale.Instance.getScale( langScales, defenseTitleText_.transform );

		UIButton scalingButton = defenseTitleText_.transform.parent.GetComponent<UIButton>();
		float titleWidth = scalingButton.width;
		localizeTextScale.Instance.scalingButtonToText( scalingButton, defenseTitleText_, 8.0f );
		float widthRate = scalingButton.width;
		
		if( widthRate > titleWidth ){
			float widthDif = widthRate - titleWidth;
			scalingButton.transform.AddLocalPosX( widthDif / 2.0f );
			defenseValueText_.transform.AddLocalPosX( widthDif / 2.0f );
			//value側はテキストが縮小しているので、拡大元に均一化
			defenseValueText_.transform.localScale = new Vector2( 0.5f, 0.5f );
		}

	}

	/// <summary>
	/// Also shows the role badge and plays its leader or subLeader animation; any other authority
	/// hides the badge and returns an empty string.
	/// </summary>
	private string getAuthorityStr ( int authorityId )
	{
		string ret = string.Empty;
		authorityBg_.gameObject.SetActive( true );
		switch( authorityId )
		{
		case (int)GuildDataHolder.AuthorityId.LEADER:
			ret = msgTA_.getMessage( "SystemMsg_GuildLeader" );
			authorityBg_.PlayAnim( "leader" );
			break;
		case (int)GuildDataHolder.AuthorityId.SUB_LEADER:
			ret = msgTA_.getMessage( "SystemMsg_GuildSubLeader" );
			authorityBg_.PlayAnim( "subLeader" );
			break;
		default:
			authorityBg_.gameObject.SetActive( false );
			break;
		}
		return ret;
	}
	
	private void setupRankAndApply ( int rank, int authority )
	{
		setupRankAndApplyText( rank, authority );
		setupRankAndApplyBg( rank, authority );
	}
	
	/// <summary>
	/// Authority 9 shows the SystemMsg_GuildApplying text, and ranks above 3 show the number. Ranks
	/// 3 and below leave the text empty, and setupRankAndApplyBg plays gold, silver or bronze for
	/// ranks 1 to 3.
	/// </summary>
	private void setupRankAndApplyText ( int rank, int authority )
	{
		if( authority == 9 ) rankText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_GuildApplying" );
		else if( 3 < rank ) rankText_.Text = rank.ToString();
		else rankText_.Text = string.Empty;
	}
	
	/// <summary>
	/// The "other" badge is white on the player's own row and LightOrangeGray_ on everyone else's.
	/// </summary>
	private void setupRankAndApplyBg ( int rank, int authority )
	{
		if( authority == 9 || 4 <= rank )
		{
			rankBg_.PlayAnim( "other" );
			if( isSelf_ ) rankBg_.Color = Color.white;
			else rankBg_.Color = ColorTmp.LightOrangeGray_;
		}
		else
		{
			switch( rank )
			{
			case 1:
				rankBg_.PlayAnim( "gold" );
				break;
			case 2:
				rankBg_.PlayAnim( "silver" );
				break;
			case 3:
				rankBg_.PlayAnim( "bronze" );
				break;
			}
		}
	}

	/// <summary>
	/// Last login is shown only for the own guild. The join layout's text is filled from the same
	/// formatted value.
	/// </summary>
	private void setupLastLogin ( bool isOwnGuild )
	{
		if( !isOwnGuild )
		{
			lastLoginTitleText_.gameObject.SetActive( false );
			lastLoginValueText_.gameObject.SetActive( false );
			lastLoginBg_.SetActive( false );
		}
		else
		{
			lastLoginTitleText_.gameObject.SetActive( true );
			lastLoginValueText_.gameObject.SetActive( true );
			lastLoginBg_.SetActive( true );
			joinLastLoginValueText_.Text = lastLoginValueText_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo( info_.LastLogin );
		}
	}

	/// <summary>
	/// The player's own row gets a pale orange background with white labels, and every other row is
	/// the reverse.
	/// </summary>
	private void setupPanelColor ( bool isSelf )
	{
		if( isSelf )
		{
			bgButton_.Color = ColorTmp.PaleOrange_;
			foreach ( var label in labelBgs_ ) label.Color = ColorTmp.White;
		}
		else
		{
			bgButton_.Color = ColorTmp.White;
			foreach ( var label in labelBgs_ ) label.Color = ColorTmp.LightOrangeGray_;
		}
	}
	/// <summary>
	/// Taps on the player's own row are ignored by comparing the ID as a string. Otherwise the row
	/// passes itself under "memberObj", which GuildMemberList reads for OpenMenu.
	/// </summary>
	private void onTap ()
	{
		if( info_.UserId.ToString() == UserDataHolder.Own.UserId ) return;
		Hashtable hash = new Hashtable();
		hash.Add( "memberObj", this );
		if( callback_ != null ) callback_(GuildMemberList.EventId.OpenMenu, hash);
	}
	
	/// <summary>
	/// Detaches the icon, resets its transform, frees it and returns it to the pool. The null makes
	/// the next setupCommon allocate a new one.
	/// </summary>
	public void freeObject ()
	{
		if( null == monsterIcon_ ) return;
		monsterIcon_.transform.parent = null;
		monsterIcon_.transform.localScale = Vector3.one;
		monsterIcon_.transform.localPosition = Vector3.zero;
		monsterIcon_.free();
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIcon_ );
		monsterIcon_ = null;
	}

	/// <summary>
	/// Does nothing without a callback, as after setupForJoin. Otherwise it sends info_.Monster
	/// under the key GuildMemberList reads it back with.
	/// </summary>
	private void goDetail ()
	{
		if( callback_ == null ) return;
		
		Hashtable hash = new Hashtable();
		hash.Add( GuildMemberList.monsterStatusKey_g, info_.Monster );
		
		callback_(GuildMemberList.EventId.OpenMonsterDetail, hash);
	}

	/// <summary>
	/// Only a TAP plays the sound and opens the menu; other events on the background are ignored.
	/// </summary>
	private void onBgInput (ref POINTER_INFO ptr)
	{
		if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP )
		{
			SoundPlayer sndPly = ServiceLocator<SoundPlayer>.Instance;
			sndPly.sePlay( "nt_sys_000" );
			onTap();
		}
	}

	
	/// <summary>
	/// PRESS starts the hold count from zero. TAP or RELEASE before the threshold stops the count
	/// without opening the detail view.
	/// </summary>
	private void onMonsterInput (ref POINTER_INFO ptr)
	{
		if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS )
		{
			bMouseDown_ = true;
			clicks_ = 0;
		}
		else if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE )
		{
			bMouseDown_ = false;
		}
	}
}
