/*
 * Builds the scrollable member list of a guild screen and a user-ID search box that leads to the
 * invite window. setup picks one of two layouts: own guild, when the player is not just applying,
 * or any other guild. It sizes the list to that layout's mask and then fills the rows. Row objects
 * are pooled in memberObjList_ by index and reused on each refill. Rows and the sub menu report
 * back through eventCallback, which opens the menu, applies promotions or opens the monster detail
 * window. init creates the keyboard the search box uses, and freeObject releases it along with
 * each row's icon.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GuildMemberList : MonoBehaviour 
{
	/// <summary>
	/// Events passed through GuildMemberEventCB from rows or the sub menu; eventCallback handles
	/// every one of them.
	/// </summary>
	public enum EventId
	{
		OpenMenu,
		CloseMenu,
		Promote,
		ViewReset,
		OpenMonsterDetail
	}

	[SerializeField] private UIScrollList scrollList_;

	[SerializeField] private GuildSubMenu subMenu_;

	[SerializeField] private ScrollListSlider slider_;

	[SerializeField] private UIButton searchEditBox_;

	[SerializeField] private UIButton searchRunButton_;

	[SerializeField] private SpriteText searchIdText_;

	/// <summary>
	/// noneIdInputCol_ tints the placeholder text that findPlayer restores, and idAlreadyInputCol_
	/// tints an entered ID.
	/// </summary>
	[SerializeField] private Color noneIdInputCol_;

	[SerializeField] private Color idAlreadyInputCol_;

	[SerializeField] private SpriteText memberCountText_;

	[SerializeField] private SpriteText inviteText_;

	[SerializeField] private GuildBgPanel selfViewMask_;

	[SerializeField] private GuildBgPanel otherViewMask_;

	/// <summary>
	/// The hash carries event-specific keys, such as "memberObj", "memberInfo" with "authority", or
	/// monsterStatusKey_g.
	/// </summary>
	public delegate void GuildMemberEventCB(EventId eventId, Hashtable hash);
            
    private GuildDataHolder dataHolder_ = null;
    
    private GuildMemberObject curSelectMemberObj_ = null;
   
    private List<GuildMemberObject> memberObjList_ = null;
    
    private GameObject memberObjSource_ = null;
       
    private GuildView.GuildViewEventCallback callback_ = null;

	private KeyBoardInput keyBoard_ = null;

	/// <summary>
	/// Applied only at the end of the first, coroutine-driven fill; zero leaves the list where it
	/// starts, and resetMembers ignores it.
	/// </summary>
	private float initScrollPos_ = 0.0f;

	//監視モンスター用
	public static readonly string monsterStatusKey_g = "monsterStatus";

	/// <summary>
	/// Static, so it is shared by every list. openMonsterDetail sets it and the pushed window's
	/// callback clears it; setup with a callback also clears it.
	/// </summary>
	public static bool bDetailLock_ = false;


	/// <summary>
	/// Takes world-space top and bottom edges. Example: top 300, bottom 100 and this object at y 40
	/// give a height of 200 and a gap of 60, so the list's local y becomes 200/2+60 = 160. The
	/// slider keeps its x and z, follows that y and gets a background 10 units shorter than the
	/// area.
	/// </summary>
	public void setViewableArea ( float topWorldPos, float bottomWorldPos )
	{
		float totalArea = topWorldPos - bottomWorldPos;
		float searchEditHeight = bottomWorldPos - transform.position.y;

		Vector3 savePos = slider_.transform.localPosition;
		scrollList_.transform.localPosition = new Vector3(
			scrollList_.transform.localPosition.x,
			totalArea / 2.0f + searchEditHeight,
			scrollList_.transform.localPosition.z
			);
		scrollList_.viewableArea.y = totalArea;
		scrollList_.UpdateCamera();
		slider_.transform.localPosition = new Vector3(
			savePos.x,
			scrollList_.transform.localPosition.y,
			savePos.z
			);
		slider_.bg_.SetSize( totalArea - 10.0f, slider_.bg_.height );
		slider_.setup( scrollList_ );
	}

	public void init ()
	{
		keyBoard_ = new GameObject("keyboard").AddComponent<KeyBoardInput>();
		keyBoard_.transform.parent = transform;
		HudUtil.setButtonDelegate( searchEditBox_, "nt_sys_000", searchIdEdit, false );
		HudUtil.setButtonDelegate( searchRunButton_, "nt_sys_000", findPlayer, false );
		searchRunButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		searchRunButton_.Text = msgTa.getMessage( "SystemMsg_IndexSearch" );
		memberCountText_.Text = string.Empty;
		inviteText_.Text = msgTa.getMessage( "SystemMsg_GuildInvite" );
		searchIdText_.Text = msgTa.getMessage( "SystemMsg_UserIdInput" );
	}

	/// <summary>
	/// Stores the callback before filling, because Promote and ViewReset events call callback_.
	/// </summary>
	public void setup ( GuildDataHolder dataHolder, GuildView.GuildViewEventCallback callback )
	{
		callback_ = callback;
		setup( dataHolder );
		bDetailLock_ = false;
	}

	public void setup ( GuildDataHolder dataHolder )
	{
		dataHolder_ = dataHolder;
		// The search box, member count and invite text appear only in the own-guild layout, and
		// each layout sizes the list from its own mask.
		if( dataHolder_.IsOwn && !dataHolder_.IsApplySelf )
		{
			selfViewMask_.gameObject.SetActive( true );
			searchEditBox_.gameObject.SetActive( true );
			searchRunButton_.gameObject.SetActive( true );
			memberCountText_.gameObject.SetActive( true );
			inviteText_.gameObject.SetActive( true );
			selfViewMask_.setMask();
			setViewableArea( selfViewMask_.viewableAreaTop, selfViewMask_.viewableAreaBottom );
		}
		else
		{
			selfViewMask_.gameObject.SetActive( false );
			searchEditBox_.gameObject.SetActive( false );
			searchRunButton_.gameObject.SetActive( false );
			memberCountText_.gameObject.SetActive( false );
			inviteText_.gameObject.SetActive( false );
			otherViewMask_.setMask();
			setViewableArea( otherViewMask_.viewableAreaTop, otherViewMask_.viewableAreaBottom );
		}
		
		// The first call starts the fill coroutine by name, so that resetMembers can stop it by
		// the same name. Later calls rebuild the list at once.
		if( memberObjList_ == null  )
		{
			memberObjList_ = new List<GuildMemberObject>();
			StartCoroutine( "createList" );
		}
		else resetMembers();

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;

		// The format receives the current member count and the configured maximum.
		memberCountText_.Text = StringUtil.format( msgTa.getMessage("SystemMsg_MemberCount"), dataHolder_.MemberSortList.Count, settingTa.getMax_members() );
	}

	/// <summary>
	/// Adds one row per frame, then sizes the slider and restores initScrollPos_ after all rows are
	/// in.
	/// </summary>
	private IEnumerator createList ()
	{
		int i = 0;
		foreach ( var data in dataHolder_.MemberSortList )
		{
			GuildMemberObject obj = getObj( i );
			obj.setup( data, dataHolder_.IsOwn, eventCallback );
			scrollList_.AddItem( obj.ListItemContainer );
			++i;
			yield return null;
		}

		slider_.calcSize();
		if( initScrollPos_ != 0.0f )
		{
			scrollList_.ScrollListTo( initScrollPos_ );
		}
	}
	
	/// <summary>
	/// Stops a fill that is still running, so it cannot append rows to the rebuilt list. It then
	/// refills every row within this frame. Pooled rows beyond the new count stay parked by
	/// clearScrollList.
	/// </summary>
	private void resetMembers ()
	{
		StopCoroutine( "createList" );
		clearScrollList();
		int i = 0;
		foreach ( var data in dataHolder_.MemberSortList )
		{
			GuildMemberObject obj = getObj( i );
			obj.setup( data, dataHolder_.IsOwn, eventCallback );
			scrollList_.AddItem( obj.ListItemContainer );
			++i;
		}

		slider_.calcSize();
	}

	/// <summary>
	/// Reuses the pooled row at index, or instantiates one from the prefab, which is loaded once.
	/// Example: with 5 pooled rows, index 5 creates a sixth row and appends it.
	/// </summary>
	private GuildMemberObject getObj ( int index )
	{
		GuildMemberObject ret = null;
		if( memberObjList_.Count > index )
		{
			ret = memberObjList_[index];
		}
		else
		{
			if( null == memberObjSource_ )
			{
				memberObjSource_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "guildMemberObject" );
			}
			GameObject obj = Instantiate( memberObjSource_ ) as GameObject;
			ret = obj.GetComponent<GuildMemberObject>();
			memberObjList_.Add( ret );
		}

		return ret;
	}

	/// <summary>
	/// Reactivates each pooled row, unclips it, reparents it under this object and moves it 10000
	/// along z, which keeps it out of view until it is reused.
	/// </summary>
	private void clearScrollList ()
	{ 
		scrollList_.ClearList( false );

		for( int i = 0; i < memberObjList_.Count; ++i )
		{
			GuildMemberObject memberObj = memberObjList_[i];
			memberObj.gameObject.SetActive( true );
			memberObj.ListItemContainer.Unclip();
			memberObj.gameObject.transform.parent = transform;
			memberObj.gameObject.transform.localPosition = Vector3.forward * 10000; //off
		}
	}

	/// <summary>
	/// Returns early when no fill has ever created the pool.
	/// </summary>
	public void freeObject ()
	{
		Destroy( keyBoard_ );

		if( memberObjList_ == null ) return;

		foreach ( var memberObj in memberObjList_ )
		{
			memberObj.freeObject();
		}
	}

	private void eventCallback ( EventId eventId, Hashtable hash )
	{
		HashAccessor ha = new HashAccessor( hash );
		switch( eventId )
		{
		case EventId.OpenMenu:
			curSelectMemberObj_ = ha.get<GuildMemberObject>( "memberObj" );
			// Passes the row's y so the menu can be placed by it, and this same handler so that
			// menu events come back here.
			subMenu_.showMenu( curSelectMemberObj_.Info, dataHolder_, curSelectMemberObj_.transform.position.y, new GuildMemberEventCB(eventCallback) );
			break;
		case EventId.CloseMenu:
			curSelectMemberObj_ = null;
			break;
		case EventId.Promote:
			GuildMemberInfo memberInfo = ha.get<GuildMemberInfo>("memberInfo");
			int authority = ha.getInt( "authority" );
			// Raising a member to leader first demotes the current leader to sub leader. The
			// target's authority is then stored, members are re-sorted by trophy, the rows are
			// rebuilt and the outer view is notified.
			if( authority == (int)GuildDataHolder.AuthorityId.LEADER ) GuildDataHolder.Own.LeaderMemberInfo.Authority = (int)GuildDataHolder.AuthorityId.SUB_LEADER;
			memberInfo.Authority = authority;
			GuildDataHolder.Own.setMember( memberInfo );
			GuildDataHolder.Own.sortMemberByTrophy();
			resetMembers();
			callback_( GuildView.EventId.Promote, null );
			break;
		case EventId.ViewReset:
			// Parks every row, then asks the outer view to reset.
			clearScrollList();
			callback_( GuildView.EventId.Reset, null );
			break;
		case EventId.OpenMonsterDetail:
			summonMonsterStatus status = ha.get<summonMonsterStatus>(monsterStatusKey_g);
			openMonsterDetail(status);
			break;
		}
	}
	
	/// <summary>
	/// Input stays locked until the keyboard callback runs. An empty entry keeps the placeholder.
	/// Entries longer than 9 characters are cut to 9, so "1234567890" becomes "123456789". Any
	/// accepted entry enables the run button and is shown in idAlreadyInputCol_.
	/// </summary>
	private void searchIdEdit ()
	{
		UIManager.instance.LockInput();
		StartCoroutine( keyBoard_.OpenKeyBoard( string.Empty, TouchScreenKeyboardType.NumberPad, (str_)=>{
			UIManager.instance.UnlockInput();
			str_ = StringUtil.removeLineBreak( str_ );
			if( str_.Length == 0 ) return;
			if( str_.Length > 9 )
			{
				str_ = str_.Substring( 0, 9 );
				searchRunButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
			}
			searchIdText_.Text = str_;
			searchRunButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
			searchIdText_.Color = idAlreadyInputCol_;
		}, false ) );
	}

	/// <summary>
	/// Searches with the displayed text, then disables the run button again and resets its scale to
	/// one.
	/// </summary>
	private void findPlayer ()
	{
		findPlayer( searchIdText_.Text );
		searchRunButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		searchRunButton_.gameObject.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Checks run in order: empty input does nothing, then the placeholder is restored. The
	/// player's own ID shows message 055. Non-numeric or non-positive IDs show 040, and existing
	/// members show 308. Otherwise the invite window opens, and its callback shows 040 for the id
	/// it receives.
	/// </summary>
	private void findPlayer ( string userId )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		string userIdInput = msgTa.getMessage( "SystemMsg_UserIdInput" );
		
		if( userId.Length == 0 ) return;
		searchIdText_.Text = userIdInput;
		searchIdText_.Color = noneIdInputCol_;

		if( userId == UserDataHolder.Own.UserId )
		{
			commonWindow.pushOneButtonWindow( msgTa.getMessage("WindowMsg_055_Title"), msgTa.getMessage("WindowMsg_055_Body"), msgTa.getMessage( "SystemMsg_Confirmation" ) );
			return;
		}

		int id = -1;
		if( !int.TryParse( userId, out id ) )
		{
			commonWindow.pushOneButtonWindow( msgTa.getMessage("WindowMsg_040_Title"), StringUtil.format( msgTa.getMessage("WindowMsg_040_Body"), userId ), msgTa.getMessage( "SystemMsg_Confirmation" ) );
			return;
		}
		if( id <= 0 )
		{
			commonWindow.pushOneButtonWindow( msgTa.getMessage("WindowMsg_040_Title"), StringUtil.format( msgTa.getMessage("WindowMsg_040_Body"), userId ), msgTa.getMessage( "SystemMsg_Confirmation" ) );
			return;
		}
		if( dataHolder_.containMember( id ) )
		{
			commonWindow.pushOneButtonWindow( msgTa.getMessage("WindowMsg_308_Title"), StringUtil.format( msgTa.getMessage("WindowMsg_308_Body"), userId ), msgTa.getMessage( "SystemMsg_Confirmation" ) );
			return;
		}
		GuildView.openInviteWindow( id, ( tmpId_ ) =>
		{
			commonWindow.pushOneButtonWindow( msgTa.getMessage("WindowMsg_040_Title"), StringUtil.format( msgTa.getMessage("WindowMsg_040_Body"), tmpId_ ), msgTa.getMessage( "SystemMsg_Confirmation" ) );
		} );
	}

	/// <summary>
	/// The lock stops a second detail window from opening; the callback given to
	/// pushScenePrefab_visiblePrev releases it. The hash passes the status and sets three display
	/// flags to false.
	/// </summary>
	public static void openMonsterDetail ( summonMonsterStatus status )
	{
		if( bDetailLock_ ) return;
		
		bDetailLock_ = true;
		GameObject windowObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");
		SceneManager sceneMng = ServiceLocator<SceneManager>.Instance;
		Hashtable hash = new Hashtable(){
			{summonMonsterDetailPrefab.baseStatusKey_g, status},
			{summonMonsterDetailPrefab.protectButtonKey_g,false},
			{summonMonsterDetailPrefab.grayColorKey_g,false},
			{summonMonsterDetailPrefab.moveFlavorKey_g,false}
		};
		sceneMng.pushScenePrefab_visiblePrev( windowObj, hash, null, (hash_)=>{ bDetailLock_ = false; } );
	}

	/// <summary>
	/// The caller can save this value and pass it to setInitScrollPos before the next first fill.
	/// </summary>
	public float getScrollPos()
	{
		return scrollList_.ScrollPosition;
	}

	public void setInitScrollPos( float pos )
	{
		initScrollPos_ = pos;
	}
}
