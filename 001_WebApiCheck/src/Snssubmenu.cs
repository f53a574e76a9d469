/*
 * Shows a per-player popup submenu and routes its buttons to profile, visit, guild and friend
 * actions. Start creates the SubMenu and maps each button id to a handler. openMenu stores the
 * target player and chooses which buttons to show, and each handler calls the matching SubMenu
 * action and then closes the menu. The object sits at local position (0,0,200) while closed and
 * (0,0,-200) while open. Friend responses update the cached PlayerInfo.state_, so the next
 * openMenu offers the matching friend button.
 */
using System.Collections;
using UnityEngine;
using System;

public class SnsSubMenu : MonoBehaviour {

	public delegate void MenuCallback ( PlayerInfo info);

	public class SubMenuData{
		public GameObject targetObj { get; set; }
		public int userID { get; set; }
		public string userName { get; set; }
		public int guildID { get; set; }
	}

	private SubMenu subMenu_;
	private int id_;
	private int guildId_;
	private int userID_;
	private bool isOpen_ = false;
	private PlayerInfo playerInfo_;

	private SnsSubMenu.MenuCallback callback_ = null;

	void Start () {
		transform.localPosition = Vector3.forward * 200f;
		subMenu_ = SubMenu.createInstance(transform,4);
		subMenu_.setDelegate (SubMenu.ButtonId.Profile, openPlayerWindow);
		subMenu_.setDelegate (SubMenu.ButtonId.Visit, toVisitPlayer);
		subMenu_.setDelegate (SubMenu.ButtonId.GuildInfo, openGuildWindow);
		subMenu_.setDelegate (SubMenu.ButtonId.GuildInvite, inviteGuild);
		subMenu_.setDelegate (SubMenu.ButtonId.FriendRequest, requestFriend);
		subMenu_.setDelegate (SubMenu.ButtonId.FriendConfirmation, confirmationFriend);
		subMenu_.setDelegate (SubMenu.ButtonId.FriendRelease, releaseFriend);
		subMenu_.setDelegate (SubMenu.ButtonId.FriendCancel, cancelRequest);
		subMenu_.CloseCallBack = closeSubMenu;
	}

	public void setCallback( SnsSubMenu.MenuCallback callback ){
		callback_ = callback;
	}

	public void openMenu(SnsSubMenu.SubMenuData data, PlayerInfo pi){
		// Calling openMenu while the menu is open closes it instead of reopening it, so the call
		// acts as a toggle.
		if (isOpen_) {
			subMenu_.close();
			closeSubMenu();
			return;
		}
		playerInfo_ = pi;
		transform.localPosition = Vector3.back * 200f;
		isOpen_ = true;
		guildId_ = data.guildID;
		userID_ = data.userID;
		id_ = data.userID;

		SubMenu.ButtonId[] buttons;
		
		// Viewing your own entry offers only Profile.
		if(userID_.ToString()==UserDataHolder.Own.Status.UserId){
			buttons = new SubMenu.ButtonId[]{SubMenu.ButtonId.Profile};
		}else{
			var state = SubMenu.ButtonId.Profile;
			// state_ 0 shows FriendRequest, 1 FriendCancel, 2 FriendConfirmation, and 3 or 4
			// FriendRelease. Any other value leaves Profile as the last button.
			switch( pi.state_ ){
			case 0: state = SubMenu.ButtonId.FriendRequest; break; 
			case 1: state = SubMenu.ButtonId.FriendCancel; break;
			case 2: state = SubMenu.ButtonId.FriendConfirmation; break;
			case 3:
			case 4: state = SubMenu.ButtonId.FriendRelease; break;
			}

			// Guild buttons appear when either side has a guild. Example: own GuildId 0, target
			// guildID 7 and state_ 2 give Profile, Visit, GuildInfo, FriendConfirmation. Own
			// GuildId 3 with target 0 gives GuildInvite instead of GuildInfo.
			if(UserDataHolder.Own.Status.GuildId <= 0 && data.guildID <=0)
			{
				buttons = new SubMenu.ButtonId[]{SubMenu.ButtonId.Profile,SubMenu.ButtonId.Visit,state};
			}else{
				var bEle0 = SubMenu.ButtonId.Profile;
				if( data.guildID <=0){ 
					bEle0 = SubMenu.ButtonId.GuildInvite;
				}else{
					bEle0 = SubMenu.ButtonId.GuildInfo;
				}
				buttons = new SubMenu.ButtonId[]{SubMenu.ButtonId.Profile,SubMenu.ButtonId.Visit,bEle0,state};
			}
		}
		subMenu_.setupButtons(buttons,false);

		subMenu_.open(data.targetObj.transform.position.y/*位置情報y軸だけ*/, data.userName, buttons, false);
	}

	/// <summary>
	/// Also set as SubMenu's close callback, so isOpen_ and the position reset however the menu
	/// closes.
	/// </summary>
	private void closeSubMenu(){
		isOpen_ = false;
		transform.localPosition = Vector3.forward * 200f;
	}

	private void openGuildWindow(){
		GuildView.pushOtherGuildView(guildId_);
		subMenu_.close();
	}

	private void toVisitPlayer(){
		subMenu_.visitPlayer(id_.ToString());
		subMenu_.close();
	}

	private void openPlayerWindow(){
		subMenu_.playerProfile(id_);
		subMenu_.close();
	}

	private void inviteGuild(){
		subMenu_.guildInvite(userID_);
		subMenu_.close();
	}

	private void requestFriend(){
		FriendListRoot.sendFriendRequest (int.Parse (playerInfo_.UserId),(int arg1, PlayerInfo arg2) => {
			var result = new Hashtable();
			// A result code of 0 marks the request as pending (state_ 1, shown as FriendCancel
			// next time). Any other code leaves the state unchanged.
			if(arg1 == 0){
				result["friendResponse"] = "toCancel";
			}else{
				result["friendResponse"] = "None";
			}
			changePlayerState(result);
		});


		// callback_ is called here rather than inside the completion lambda above.
		callback_ (playerInfo_);
		subMenu_.close();
	}

	private void confirmationFriend(){
		var func = new System.Action<System.Collections.Hashtable>( (res)  => {
			changePlayerState(res);
		});
		subMenu_.confirmationFriend(playerInfo_,func);
		callback_ (playerInfo_);
		subMenu_.close();
	}

	private void releaseFriend(){
		var func = new System.Action<System.Collections.Hashtable>( (res)  => {
			changePlayerState(res);
		});
		subMenu_.releaseFriend(playerInfo_,func);
		callback_ (playerInfo_);
		subMenu_.close();
	}
	
	private void cancelRequest(){
		var func = new System.Action<System.Collections.Hashtable>( (res)  => {
			changePlayerState(res);
		});
		subMenu_.cancelRequest(playerInfo_,func);
		callback_ (playerInfo_);
		subMenu_.close();
	}

	/// <summary>
	/// Maps a response string to the state_ codes that openMenu switches on. "None" and unknown
	/// strings leave state_ as is.
	/// </summary>
	private void changePlayerState(System.Collections.Hashtable hash){
		string state = (string)hash["friendResponse"];
		switch (state)
		{
		case "toCancel":    playerInfo_.state_ = 1;break;
		case "toConfirmation":  playerInfo_.state_ = 2; break;
		case "toRelease":  playerInfo_.state_ = 3;break;
		case "toRequest":  playerInfo_.state_ = 0;break;
		case "None": break;
		}

	}
}
