/*
 * Keeps a UIScrollList of friend rows ordered by LastLogin, newest first. playerObjects_ mirrors
 * the scroll list's item order, so one index serves both. setup must run first: it creates the
 * backing list, loads the row prefab and builds rows from a hashtable. Rows can be added from
 * player data or as existing row objects, and removePlayer returns the detached row, which
 * addPlayer(PlayerListObject) accepts. Each change ends with the slider recomputing its size.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[RequireComponent( typeof( UIScrollList ) )]
public class FriendScrollList : MonoBehaviour
{
	[SerializeField]
	ScrollListSlider sliderObject_;
	List<PlayerListObject> playerObjects_;
	UIScrollList list_;
	GameObject listObject_;
	Action<PlayerListObject> callback_;

	public int Count { get { return playerObjects_.Count; } }

	public void setup( Hashtable hashTable,Action<PlayerListObject> callback )
	{
		list_ = GetComponent<UIScrollList>();
		playerObjects_ = new List<PlayerListObject>();
		callback_ = callback;

		listObject_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "friendPlayerListObject" );

		if( hashTable == null ) return;

		// Entries are read under the keys "0", "1", ... up to Count - 1, so the table must be
		// keyed by consecutive index strings.
		int cnt = hashTable.Count;
		for( int i = 0; i < cnt; ++i ) {
			HashAccessor data = new HashAccessor( hashTable[i.ToString()] as Hashtable );
			PlayerInfo friend = new PlayerInfo( data.getInt( "friend_id" ).ToString(), data );
			friend.text_ = data.getString( "text" );
			friend.state_ = data.getInt( "state" );
			addList( friend );
		}
		sliderObject_.calcSize();
	}

	private void addList( PlayerInfo info )
	{
		GameObject listObject = Instantiate( listObject_ ) as GameObject;
		PlayerListObject listObj = listObject.GetComponent<PlayerListObject>();
		listObj.setView( info );
		listObj.setButtonCallback( () => {
			if( callback_ != null ) {
				callback_( listObj );
			}
		} );

		long lastLogin = info.LastLogin;
		// FindIndex finds the first row that logged in earlier. This keeps rows in descending
		// order, and a tie goes after the existing rows. Example: with logins 300, 200, 100, a new
		// 250 gets index 1, giving 300, 250, 200, 100.
		int index = playerObjects_.FindIndex( x => x.Info.LastLogin < lastLogin );
		if ( index < 0 ) {
			playerObjects_.Add( listObj );
			list_.AddItem( listObject.AddComponent<UIListItemContainer>() );
		} else {
			playerObjects_.Insert( index, listObj );
			list_.InsertItem( listObject.AddComponent<UIListItemContainer>(), index );
		}
	}

	public PlayerListObject removePlayer( string userId )
	{
		// userId must be in the list: otherwise Find returns null and the GetComponent call below
		// fails.
		PlayerListObject removeObj = playerObjects_.Find( x => x.Info.UserId.Equals( userId ) );
		playerObjects_.Remove( removeObj );
		list_.RemoveItem( removeObj.GetComponent<UIListItemContainer>(), false );
		sliderObject_.calcSize();

		return removeObj;
	}

	public void freeList()
	{
		for(int i = 0; i < playerObjects_.Count; ++i){
			list_.RemoveItem( playerObjects_[i].GetComponent<UIListItemContainer>(), false );
			playerObjects_[i].freeMonsterIcon();
			Destroy( playerObjects_[i].gameObject );
		}
	}

	public void addPlayer( PlayerInfo info )
	{
		addList( info );
		sliderObject_.calcSize();
	}

	/// <summary>
	/// Unlike addPlayer(PlayerInfo), this needs an object that already carries a
	/// UIListItemContainer, such as a row returned by removePlayer. Its text changers are
	/// re-pointed to this list.
	/// </summary>
	public void addPlayer( PlayerListObject obj )
	{
		obj.gameObject.SetActive( true );
		foreach( var item in obj.GetComponentsInChildren<TextMeshEnabledChanger>() ) item.changeList( list_ );

		var lastLogin = obj.Info.LastLogin;
		int index = playerObjects_.FindIndex( x => x.Info.LastLogin < lastLogin );
		if( index < 0 ) {
			playerObjects_.Add( obj );
			list_.AddItem( obj.GetComponent<UIListItemContainer>() );
		} else {
			playerObjects_.Insert( index, obj );
			list_.InsertItem( obj.GetComponent<UIListItemContainer>(), index );
		}
		sliderObject_.calcSize();
	}

	public bool Contains( string userId )
	{
		return playerObjects_.FindIndex( x => x.Info.UserId.Equals( userId ) ) >= 0;
	}

	public float getScrollPos()
	{
		return list_.ScrollPosition;
	}

	public void setScrollPos( float pos )
	{
		list_.ScrollListTo( pos );
	}
}
