/*
 * Builds the Facebook friend list panel. show requests the player's friends from the Graph API and
 * passes their ids to the game server. fbFriendsGetCallBack then fills the scroll list from the
 * server's user_list, sorted from highest battle score down, with icons taken from
 * friendTextureDic or fetched through a shared FBWebImgLoagObj. apiWaitProcesse and isCreateList
 * stop show from sending another request while one is pending or after the list is built.
 * playerInfoList_ maps user ids to PlayerInfo; list building and the sub-menu callback both update
 * it, and the menu opened from a row reads it.
 */
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FacebookFriendList : MonoBehaviour
{
	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	private SpriteText blankText_;

	[SerializeField]
	private SnsSubMenu menu_;

	[SerializeField]
	private UIButton inviteBtn_;

	/// <summary>
	/// Holds the FBWebImgLoagObj shared by all icon downloads; it is created on first use and
	/// destroyed in OnDestroy.
	/// </summary>
	private GameObject loadObj;

	/// <summary>
	/// Profile textures cached by id; listClear empties the cache.
	/// </summary>
	private Dictionary<string, Texture> friendTextureDic;

	/// <summary>
	/// True from the Graph request until the server's user-data callback runs.
	/// </summary>
	private bool apiWaitProcesse;

	/// <summary>
	/// Once this is true, show does nothing further.
	/// </summary>
	private bool isCreateList;

	private Dictionary<string, PlayerInfo> playerInfoList_;

	private void Awake()
	{
		MessageTableAccessor ins = Singleton<MessageTableAccessor>.Instance;
		this.blankText_.Text = ins.getMessage("SocialServiceMsg_FacebookListBlank");
		this.blankText_.gameObject.SetActive(true);
		this.friendTextureDic = new Dictionary<string, Texture>();
		this.inviteBtn_.Text = ins.getMessage("SocialServiceMsg_InviteFacebookFriends");
		this.inviteBtn_.gameObject.SetActive(false);
		HudUtil.setButtonDelegate(this.inviteBtn_, string.Empty, delegate
		{
			this.invite();
		}, false);
		this.playerInfoList_ = new Dictionary<string, PlayerInfo>();
		// The sub-menu reports updated player info, which replaces the stored entry for that user
		// id.
		this.menu_.setCallback(delegate(PlayerInfo info)
		{
			this.playerInfoList_[info.UserId] = info;
		});
	}

	private void invite()
	{
		DefinesTableAccessor definesTableAccessor = Singleton<DefinesTableAccessor>.Instance;
		FB.Mobile.AppInvite(new Uri(definesTableAccessor.getString("fbInviteAppUrl")), new Uri(definesTableAccessor.getString("fbInviteImgUrl")), new FacebookDelegate<IAppInviteResult>(this.fbInviteCallback));
	}

	public void fbInviteCallback(IAppInviteResult result)
	{
		// A result counts as an invite only when RawResult decodes to a JSON object whose
		// cancelled field, if present, is not "true" in any letter case; for example
		// {"cancelled":"True"} counts as not invited.
		Hashtable hashtable = MiniJSON.JsonDecode(result.RawResult) as Hashtable;
		bool isInvited = false;
		if (hashtable != null)
		{
			isInvited = true;
			if (hashtable.ContainsKey("cancelled"))
			{
				string cancelled = hashtable["cancelled"].ToString().ToLower();
				if (cancelled == "true")
				{
					isInvited = false;
				}
			}
		}
		if (isInvited)
		{
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				// The server's response is ignored.
				webApiClient.facebookFinishInvite(delegate(object apiResult)
				{
				});
			});
		}
	}

	private void toVisitPlayer(int playerId)
	{
		// Runs at the start of the map transition: removes all scenes, runs the default scene-end
		// callback and clears the building-event buttons.
		Action transitionBeg = delegate
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			HudMain.Instance.BldgEventMenu.clearButtons();
		};
		PoliticMapLoader politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		// Loads the given player's map in view mode.
		politicMapLoader.loadFromPlayer(playerId.ToString(), transitionBeg, null, PoliticMap.MapMode.View, false, -1);
	}

	public void show()
	{
		if (!FB.IsLoggedIn)
		{
			return;
		}
		if (this.apiWaitProcesse)
		{
			return;
		}
		if (this.isCreateList)
		{
			return;
		}
		// When the Facebook link is not enabled, the list is emptied instead of requested.
		if (FacebookGear.chainState != FacebookGear.CHAISTATE.Enable)
		{
			this.listClear();
			return;
		}
		this.apiWaitProcesse = true;
		FB.API("/me/friends", HttpMethod.GET, new FacebookDelegate<IGraphResult>(this.fbFriendsGetCallBack), null);
	}

	public void fbFriendsGetCallBack(IGraphResult result)
	{
		// Unity's overloaded == makes a destroyed component compare equal to null, so a callback
		// that arrives after destruction does nothing.
		if (this == null)
		{
			return;
		}
		if (result.Error == null)
		{
			// Set before the server call, so show returns early even while user data is still
			// loading.
			this.isCreateList = true;
			FBWebImgLoagObj imgLoadObj = null;
			if (this.loadObj == null)
			{
				this.loadObj = new GameObject("FBWebImgLoagObj");
				this.loadObj.AddComponent<FBWebImgLoagObj>();
			}
			imgLoadObj = this.loadObj.GetComponent<FBWebImgLoagObj>();
			Hashtable hashtable = MiniJSON.JsonDecode(result.RawResult) as Hashtable;
			if (hashtable != null && hashtable.ContainsKey("data"))
			{
				ArrayList arrayList = (ArrayList)hashtable["data"];
				int count = arrayList.Count;
				ArrayList fbIDs = new ArrayList();
				for (int i = 0; i < count; i++)
				{
					object obj = arrayList[i];
					HashAccessor hashAccessor = new HashAccessor((Hashtable)obj);
					fbIDs.Add(hashAccessor.getString("id"));
				}
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
				{
					WebApiClient webApiClient = (WebApiClient)sender;
					webApiClient.facebookGetUserData(fbIDs, delegate(object apiResult)
					{
						HashAccessor resultAccessor = new HashAccessor((Hashtable)apiResult);
						Hashtable hash = resultAccessor.getHash("user_list");
						if (hash != null)
						{
							List<string> keyList = resultAccessor.getHashAccessor("user_list").getKeyList();
							this.scrollList_.ClearList(true);
							// Sorts by battle_score, highest first: with x at 300 and y at 120, y
							// minus x is −180, so x comes first.
							keyList.Sort(delegate(string x, string y)
							{
								HashAccessor xAccessor = new HashAccessor((Hashtable)hash[x]);
								HashAccessor yAccessor = new HashAccessor((Hashtable)hash[y]);
								return yAccessor.getInt("battle_score") - xAccessor.getInt("battle_score");
							});
							for (int j = 0; j < keyList.Count; j++)
							{
								string key = keyList[j];
								FacebookFriendListObject.SetupData data = new FacebookFriendListObject.SetupData();
								HashAccessor ha = new HashAccessor((Hashtable)hash[key]);
								int fb_viewer_id = ha.getInt("viewer_id");
								data.userName = ha.getString("name");
								data.userLv = ha.getInt("level");
								data.tropyNum = ha.getInt("battle_score");
								data.lastLoginTime = Singleton<TimeFormatter>.Instance.formatTimeAgo(ha.getLong("last_login_at"));
								data.monsterStatus = null;
								// A missing guild flag falls back to flag100_000.
								data.guildFlagID = ((ha.getString("guild_flag") == null) ? "flag100_000" : ha.getString("guild_flag"));
								Hashtable hash2 = ha.getHash("rental_monster");
								// A non-empty rental_monster gives the row a monster status
								// holding that monster id and the friend's viewer id.
								if (0 < hash2.Count)
								{
									summonMonsterStatus summonMonsterStatus = new summonMonsterStatus();
									summonMonsterStatus.MonsterId = (string)hash2["monster_id"];
									summonMonsterStatus.Id = fb_viewer_id;
									data.monsterStatus = summonMonsterStatus;
								}
								PlayerInfo playerInfo = new PlayerInfo(fb_viewer_id.ToString(), ha);
								playerInfo.state_ = ha.getInt("state");
								playerInfo.text_ = ha.getString("text");
								// The row's menu callback looks up this map by the row's index_.
								this.playerInfoList_[playerInfo.UserId] = playerInfo;
								FacebookFriendListObject facebookFriendListObject = FacebookFriendListObject.createInst();
								facebookFriendListObject.setup(playerInfo.UserId, data, null, delegate(FacebookFriendListObject obj)
								{
									SnsSubMenu.SubMenuData data3 = new SnsSubMenu.SubMenuData
									{
										targetObj = obj.gameObject,
										userID = fb_viewer_id,
										userName = data.userName,
										guildID = ha.getInt("guild_id")
									};
									this.menu_.openMenu(data3, this.playerInfoList_[obj.index_]);
								});
								// A cached texture is reused; otherwise a download is started on
								// the shared loader, which also stores the result in
								// friendTextureDic.
								if (this.friendTextureDic.ContainsKey(fb_viewer_id.ToString()))
								{
									facebookFriendListObject.setFacebookIconTexture(this.friendTextureDic[fb_viewer_id.ToString()]);
								}
								else
								{
									Hashtable loadParams = new Hashtable();
									loadParams.Add("id", ha.getString("social_viewer_id"));
									loadParams.Add("listObj", facebookFriendListObject);
									loadParams.Add("texDic", this.friendTextureDic);
									Hashtable data2 = loadParams;
									imgLoadObj.startWebImgLoad(data2);
								}
								this.scrollList_.AddItem(facebookFriendListObject.gameObject);
								// changeList runs on every TextMeshEnabledChanger in the new row
								// after the row joins the scroll list.
								TextMeshEnabledChanger[] componentsInChildren = facebookFriendListObject.GetComponentsInChildren<TextMeshEnabledChanger>();
								foreach (TextMeshEnabledChanger textMeshEnabledChanger in componentsInChildren)
								{
									textMeshEnabledChanger.changeList();
								}
							}
							// The blank message is hidden only when at least one friend was
							// listed.
							if (0 < keyList.Count)
							{
								this.blankText_.gameObject.SetActive(false);
							}
						}
						// Reached whenever the server answers, even with no user_list, so the
						// invite button appears and the wait flag is cleared.
						this.inviteBtn_.gameObject.SetActive(true);
						this.apiWaitProcesse = false;
						this.isCreateList = true;
					});
				});
			}
		}
	}

	/// <summary>
	/// Downloads one profile picture for the row in pairData.Value and caches it under
	/// pairData.Key, running on this component.
	/// </summary>
	private IEnumerator webImageCrate(KeyValuePair<string, FacebookFriendListObject> pairData)
	{
		string url = "https://graph.facebook.com/" + pairData.Key + "/picture?width=72&height=72";
		WWW www = new WWW(url);
		yield return www;
		pairData.Value.setFacebookIconTexture(www.texture);
		this.friendTextureDic.Add(pairData.Key, www.texture);
		yield break;
	}

	private void listClear()
	{
		this.friendTextureDic.Clear();
		// Each row is freed before the scroll list drops its items.
		for (int i = 0; i < this.scrollList_.Count; i++)
		{
			IUIListObject item = this.scrollList_.GetItem(i);
			FacebookFriendListObject component = item.gameObject.GetComponent<FacebookFriendListObject>();
			component.free();
		}
		this.scrollList_.ClearList(true);
	}

	private void OnDestroy()
	{
		// The loader object is destroyed first, then the rows and the texture cache are cleared.
		if (this.loadObj != null)
		{
			UnityEngine.Object.Destroy(this.loadObj);
		}
		this.listClear();
	}
}
