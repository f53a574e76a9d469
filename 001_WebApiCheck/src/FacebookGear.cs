/*
 * Lets the player link or unlink their game account with Facebook. Awake starts the SDK when the
 * defines table enables it. Setup and show fill the texts and wire the button to a yes/no window,
 * whose "yes" calls chainStateChange. The static chainState, set by afterInit from the current
 * access token and the stored facebookId, picks the action: Unknown initialises, Disable registers
 * (logging in first if needed, finishing in fbLoginCallback), and Enable unregisters and logs out.
 * Server calls go through RpcQueue while a loading panel is shown. The button stays disabled until
 * the SDK reports it is initialised, which Update polls each frame.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook;
using Facebook.Unity;
using Facebook.MiniJSON;

public class FacebookGear : MonoBehaviour {
	[SerializeField]
	private SpriteText headerText_;
	[SerializeField]
	private SpriteText dectText;
	[SerializeField]
	private SpriteText socialDescTitleText_;
	[SerializeField]
	private SpriteText socialDescText_;
	[SerializeField]
	private UIScrollList scrollList_;
	[SerializeField]
	private UIButton button_;
	[SerializeField]
	private SpriteText buttonText_;
	
	public enum CHAISTATE
	{
		Unknown = 0,
		Enable = 1,
		Disable = 2
	}
	
	private System.Action loginCallback_ = null;
	/// <summary>
	/// Static, so it is shared by all panels and outlives them; it stays Unknown until afterInit
	/// runs.
	/// </summary>
	public static CHAISTATE chainState = CHAISTATE.Unknown;
	
	public void setLoginCallback(System.Action callback) {
		loginCallback_ = callback;
	}
	
	
	void Awake() {
		DefinesTableAccessor deftable = Singleton<DefinesTableAccessor>.Instance;
		
		// Any nonzero value starts the SDK, while 0 skips it and leaves chainState untouched.
		int isFaceBookEnable = (int)deftable.getValue("facebookEnable");
		if(isFaceBookEnable != 0) {
			fbInit();
		}
		
		headerText_.Text = string.Empty;
		dectText.Text = string.Empty;
		socialDescTitleText_.Text = string.Empty;		
		button_.Text = string.Empty;
		socialDescText_.Text = string.Empty;
		buttonText_.Text = string.Empty;
	}


	public void Setup() {
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		
		headerText_.Text = msgTbl.getMessage ("SocialServiceMsg_PageTitle_Fb");
		dectText.Text = msgTbl.getMessage ("SocialServiceMsg_PageDesc_Fb");
		socialDescTitleText_.Text = StringUtil.format(msgTbl.getMessage ("SocialServiceMsg_ServiceDescTitle"), "Facebook");
		button_.Text = msgTbl.getMessage ("SocialServiceMsg_Linkbutton");
		
		socialDescText_.Text = msgTbl.getMessage ("SocialServiceMsg_FacebookDesc");
		// Wrapping the description text in a list item lets scrollList_ scroll it.
		UIListItemContainer item = socialDescText_.gameObject.AddComponent<UIListItemContainer>();
		scrollList_.AddItem(item);
		button_.enabled = false;
		
		// Unknown is labelled the same as Disable, so only a confirmed link shows the unlink text.
		if (chainState == CHAISTATE.Enable){
			buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Unlinkbutton");
		}else{
			buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Linkbutton");
		}

	}
	
	public void show() {
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		if(FB.IsInitialized) {
			button_.enabled = true;
		}
		else {
			button_.enabled = false;
		}
		
		// The lambda reads chainState when the button is tapped, not when show runs, so the window
		// matches the state at tap time.
		HudUtil.setButtonDelegate(button_, "nt_sys_000", () => {		
			string titleText = string.Empty;
			if (chainState == CHAISTATE.Enable){
				titleText = msgTbl.getMessage ("SocialServiceMsg_AccountUnregister");
			}else{
				titleText = msgTbl.getMessage ("SocialServiceMsg_PageTitle");
			}

			string mainText = string.Empty;
			if (chainState == CHAISTATE.Enable){
			mainText = StringUtil.format(msgTbl.getMessage ("SocialServiceMsg_Wnd009_body"),msgTbl.getMessage ("SocialServiceMsg_Facebook"));
			}else{
			mainText = msgTbl.getMessage ("SocialServiceMsg_PageTitle_Fb");
			}
			commonWindow.pushYesNoWindow (
					titleText, 
					mainText ,
					/* no_callback */ null, 
					(Hashtable res) => {
						// Only "yes" acts; the "no" callback is null.
						if (commonWindow_ContentYesNo.isResultYes (res)) {
						chainStateChange();
						}
					}, -20);
		},false);
		
	}
	
	
	// ---------------------------------------
	void Update() {
		// Once FB.IsInitialized is true the button is enabled and the check stops, because the
		// outer condition is then false.
		if(!button_.enabled) {
			if(FB.IsInitialized) {
				button_.enabled = true;
			}
		}
	}
	
	public void chainStateChange() {
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		
		switch(chainState) {
		case CHAISTATE.Unknown :
			// Here the SDK is only initialised; afterInit then sets Enable or Disable, so the
			// player must confirm again to actually link or unlink.
			fbInit();
			buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Unlinkbutton");
			break;
		case CHAISTATE.Disable :
			// On the registration path the panel is hidden by the server reply; on the login path,
			// fbLoginCallback hides it.
			panel.onEnable(ConnectingPanel.PanelType.Loading);		
			if(FB.IsLoggedIn == true) {
				if(AccessToken.CurrentAccessToken.UserId != string.Empty){
					ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
							WebApiClient clt = (WebApiClient)sender;
							clt.facebookRegistId(AccessToken.CurrentAccessToken.UserId,
													(object apiResult) => {
				                		// The state becomes Enable only after the server answers
				                		// facebookRegistId.
				                		chainState = CHAISTATE.Enable;
				                    	chainState = CHAISTATE.Enable;

				                    	buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Unlinkbutton");

				                    	panel.onDisable ();
													});
						});
				}
			}
			else {
				// Registration continues in fbLoginCallback once the login finishes.
				fbLogin();
			}
			break;
		case CHAISTATE.Enable :			
			// After the server accepts the unregistration, the state ends at Disable, the label
			// returns to "link" and the SDK session is logged out.
			if(AccessToken.CurrentAccessToken.UserId != string.Empty) {
				panel.onEnable(ConnectingPanel.PanelType.Loading);		
				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
						WebApiClient clt = (WebApiClient)sender;
						clt.facebookUnregistId(AccessToken.CurrentAccessToken.UserId,
													(object apiResult) => {
			                		chainState = CHAISTATE.Enable;
			                    	buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Linkbutton");
			                    	panel.onDisable ();
			                    	chainState = CHAISTATE.Disable;
			                    	FB.LogOut ();
													});
					});
			}
			break;
		}
	}

	// Initialize the Facebook SDK
	public void fbInit() {
		// If the SDK is already initialised, the state is computed at once; otherwise afterInit
		// waits for FB.Init's callback.
		if(FB.IsInitialized) {
			button_.enabled = true;
			afterInit();
		}
		else {
			FB.Init(() => {
				afterInit();
			});
		}
	}
	
	private void afterInit() {
		// The account counts as linked only when a token exists, the stored facebookId is
		// non-empty and the two match: token "123" with stored "123" gives Enable, and stored ""
		// gives Disable.
		if(AccessToken.CurrentAccessToken != null) {
			string fbId = AccessToken.CurrentAccessToken.UserId;
			UserStatus ownInfo = UserDataHolder.Own.Status;
			if(ownInfo.facebookId != string.Empty &&
			  fbId == ownInfo.facebookId) {
				
				chainState = CHAISTATE.Enable;
			}
			else {
				chainState = CHAISTATE.Disable;
			}
		}
		else {
			chainState = CHAISTATE.Disable;
		}
	}
	
	
	// Performs the login when the Login button is clicked
	public void fbLogin() {
		// Read permissions for the public profile and friends list are requested, and the result
		// goes to fbLoginCallback.
		var perms = new List<string>(){"public_profile", "user_friends"};
		FB.LogInWithReadPermissions(perms, fbLoginCallback);
	}
	
	// Registers the logged-in account with the server
	public void fbLoginCallback(ILoginResult result) {
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		
		// On an error or a login that leaves the user logged out, the panel is hidden and
		// chainState is unchanged.
		if(result.Error != null) {
			panel.onDisable ();
			return;
		}
		
		if(!FB.IsLoggedIn) {
			panel.onDisable ();
			return;
		}
		
		if(AccessToken.CurrentAccessToken.UserId != string.Empty){
				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
						WebApiClient clt = (WebApiClient)sender;
						clt.facebookRegistId(AccessToken.CurrentAccessToken.UserId,
													(object apiResult) => {
			                		chainState = CHAISTATE.Enable;
			                    	panel.onDisable ();
			                    	buttonText_.Text = msgTbl.getMessage ("SocialServiceMsg_Unlinkbutton");
											
									// loginCallback_ fires only after a successful registration on
									// this login path, not on chainStateChange's already-logged-in
									// path.
									if (loginCallback_ != null){
										loginCallback_();
									}       	                    	
													});
													
								
						});
			}
			else {
				panel.onDisable ();
			}
	}
}
