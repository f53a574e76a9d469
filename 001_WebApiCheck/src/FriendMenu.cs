/*
 * Shows a per-player action menu on top of a SubMenu. Awake creates the SubMenu and binds each
 * button id to a handler. setup chooses which buttons appear for one player and opens the menu.
 * Each handler acts and then closes the menu: profile, visit and mail are handled by the SubMenu
 * itself, while guild, release, confirmation and cancel go to the callback from setCallback
 * together with the player stored by setup. Opening moves the object to z -200 and closing moves
 * it to z 300.
 */
using System.Collections.Generic;
using UnityEngine;
public class FriendMenu : MonoBehaviour
{
	[SerializeField]
	private Color highlightColor_ = Color.white;
	private SubMenu subMenu_;
	private PlayerInfo info_;
	private Vector3 arrowIconBasePos_;
	private MenuCallback callback_;
	public enum FriendMenuButtonType
	{
		Info,
		Visit,
		Mail,
		Guild,
		Request,
		Release,
		Confimation,
		Cancel
	}

	public delegate void MenuCallback( FriendMenuButtonType type, PlayerInfo info );

	protected void Awake()
	{
		// Create instance
		subMenu_ = SubMenu.createInstance( transform, 5 );
		// Set delegate
		subMenu_.setDelegate( SubMenu.ButtonId.Profile, info );
		subMenu_.setDelegate( SubMenu.ButtonId.Visit, visit );
		subMenu_.setDelegate( SubMenu.ButtonId.Mail, mail );
		subMenu_.setDelegate( SubMenu.ButtonId.GuildInfo, guild );
		subMenu_.setDelegate( SubMenu.ButtonId.FriendConfirmation, confirmation );
		subMenu_.setDelegate( SubMenu.ButtonId.FriendRelease, release );
		subMenu_.setDelegate( SubMenu.ButtonId.FriendCancel, cancel );
	}

	public void setCallback( MenuCallback callback )
	{
		callback_ = callback;
	}

	/// <summary>
	/// Buttons go in the order Profile, Visit, Mail, then GuildInfo if the player has a guild, then
	/// one action picked by the list type. Each tint goes to getButton(list.Count - 1), the slot
	/// just filled. Example: a guild member in the Receiving list gets five entries and slot 4
	/// takes highlightColor_; without a guild it is slot 3.
	/// </summary>
	public void setup( float pos, PlayerInfo player, FriendListRoot.ListType type )
	{
		info_ = player;
		List<SubMenu.ButtonId> list = new List<SubMenu.ButtonId>();
		list.Add( SubMenu.ButtonId.Profile );
		list.Add( SubMenu.ButtonId.Visit );
		list.Add( SubMenu.ButtonId.Mail );
		if( player.GuildId > 0 ) {
			list.Add( SubMenu.ButtonId.GuildInfo );
			(subMenu_.getButton( list.Count-1 ) as SpriteRoot).Color = Color.white;
		}
		switch ( type ) {
		case FriendListRoot.ListType.None:
			break;
		case FriendListRoot.ListType.Friend:
			list.Add( SubMenu.ButtonId.FriendRelease );
			(subMenu_.getButton( list.Count - 1 ) as SpriteRoot).Color = Color.white;
			break;
		case FriendListRoot.ListType.Receiving:
			list.Add( SubMenu.ButtonId.FriendConfirmation );
			(subMenu_.getButton( list.Count - 1 ) as SpriteRoot).Color = highlightColor_;
			break;
		case FriendListRoot.ListType.Sending:
			list.Add( SubMenu.ButtonId.FriendCancel );
			(subMenu_.getButton( list.Count - 1 ) as SpriteRoot).Color = Color.white;
			break;
		// An unknown list type returns before open, so the menu stays shut while info_ already
		// holds the new player.
		default:
			return;
		}
		subMenu_.open( pos, info_.Name, list.ToArray(), false );

		transform.localPosition = Vector3.back * 200.0f;
	}

	/// <summary>
	/// The forwarding handlers call callback_ with no null check, so setCallback must run before
	/// any of their buttons can be pressed.
	/// </summary>
	private void cancel()
	{
		callback_( FriendMenuButtonType.Cancel, info_ );
		close();
	}

	private void release()
	{
		callback_( FriendMenuButtonType.Release, info_ );
		close();
	}

	private void confirmation()
	{
		callback_( FriendMenuButtonType.Confimation, info_ );
		close();
	}

	private void request()
	{
		callback_( FriendMenuButtonType.Request, info_ );
		close();
	}

	private void close()
	{
		subMenu_.close();
		transform.localPosition = Vector3.forward * 300.0f;
	}

	void visit()
	{
		subMenu_.visitPlayer( info_.UserId );
		close();
	}

	void mail()
	{
		subMenu_.mailPlayer( info_ );
		close();
	}

	private void guild()
	{
		callback_( FriendMenuButtonType.Guild, info_ );
		close();
	}

	private void info()
	{
		subMenu_.playerProfile( int.Parse( info_.UserId ) );
		close();
	}
}
