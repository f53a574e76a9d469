/*
 * A popup window that lets the player ask guild members, recommended players or friends to join a
 * raid against the boss given by bossManagedId. A static callList, keyed by boss id, remembers
 * which of the three call kinds have been made, so that state outlives the window. callListCheck
 * prunes the list and then either answers or records a call. Each button handler checks a
 * precondition, asks callListCheck with touched set, and then either shows an "already called"
 * notice or sends the request through callMemberApi. callMemberApi stores the success and failure
 * texts in fields before the response arrives, and errorMsgWindow reads them to show the result.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class BattleQuestRaidCallMemberWindow : HudScenePrefab
{
	/// <summary>
	/// Per-boss call record. isAlreadyCall is indexed by Type, callTime drives the recommend
	/// cooldown, and createTime drives the expiry of the whole record.
	/// </summary>
	private class CallData
	{
		public enum Type : int
		{
			Guild = 0,
			Recommend = 1,
			Friend = 2,
		}
		
		public bool[] isAlreadyCall;
		public DateTime callTime;
		public DateTime createTime;
	}

	private delegate void CallMemberApiCallBack(int resultcode);

	public const float scaleTime_ = 0.1f;

	[SerializeField]
	private GameObject root_ = null;
	[SerializeField]
	BTButton bg_ = null;
	[SerializeField]
	SpriteText raidTextTop_;
	[SerializeField]
	SpriteText raidTextBody_;
	[SerializeField]
	SpriteText callGuildText_;
	[SerializeField]
	SpriteText callRecommendText_;
	[SerializeField]
	SpriteText callFriendText_;
	
	[SerializeField]
	private UIButton callFriendBtn_;
	[SerializeField]
	private UIButton callRecommendBtn_;
	[SerializeField]
	private UIButton callGuildBtn_;
	[SerializeField]
	private UIButton ok_;

	private MessageTableAccessor msgTable_;
	
	private string calledTitle;
	private string calleFailedTitle;
	private string calledFailedMessage;
	private string calledMessage;

	/// <summary>
	/// Key and value that nextScene sends to onDelete; cancelling passes callTypeNone_g (-1).
	/// </summary>
	public static readonly string callType_g = "callType";
	public static readonly int callTypeNone_g = -1;
	public static readonly int callTypeRecommend_g = 1;
	public static readonly int callTypeFriend_g = 2;
	public static readonly int callTypeGuild_g;

	private int bossId = -1;
	/// <summary>
	/// Static, so it is shared by every instance of this window and kept between openings until
	/// entries are pruned.
	/// </summary>
	private static Dictionary<int, CallData> callList = null;

	/// <summary>
	/// ギルドメンバーに呼びかけ済みかどうか.
	/// </summary>
	/// <param name="bossManagedID">Boss managed I.</param>
	public static bool isAlreadyGuildMemberCall(int bossManagedID)
	{
		// Reads the list without pruning it. Expired entries are removed only inside
		// callListCheck, so this can report a stale guild flag until that runs.
		return (callList != null
				&& callList.ContainsKey(bossManagedID) 
				&& callList[bossManagedID].isAlreadyCall[(int)CallData.Type.Guild]);
	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBackButton);
		// Without this key, bossId stays -1 and calls are recorded under -1.
		if(initHash.ContainsKey("bossManagedId"))
		{
			bossId = (int)initHash["bossManagedId"];
		}

		raidTextTop_.Text 	 = msgTable_.getMessage("WindowMsg_168_Title");
		raidTextBody_.Text	 = msgTable_.getMessage("WindowMsg_168_Body");
		callGuildText_.Text  = msgTable_.getMessage("WindowMsg_Raid_Matching1");
		callRecommendText_.Text  = msgTable_.getMessage("WindowMsg_Raid_Matching2");
		callFriendText_.Text = msgTable_.getMessage("WindowMsg_Raid_Matching3");

		// Dimming is only visual; the tap handlers check the same conditions again. callListCheck
		// runs here without touched, so it may add an empty entry for the boss but marks nothing.
		if (UserDataHolder.Own.Status.GuildId == 0 || callListCheck(CallData.Type.Guild) == true)
		{
			this.callGuildBtn_.SetColor(new Color(1, 1, 1, 0.5f));
		}
		if (UserDataHolder.Own.Status.FriendCount <= 0 || callListCheck(CallData.Type.Friend) == true)
		{
			this.callFriendBtn_.SetColor(new Color(1, 1, 1, 0.5f));
		}
		if (callListCheck(CallData.Type.Recommend) == true)
		{
			this.callRecommendBtn_.SetColor(new Color(1, 1, 1, 0.5f));
		}
		this.transform.localPosition += new Vector3(0, -10, 0);
		ok_.spriteText.Text = msgTable_.getMessage("WindowMsg_OK");
		StartCoroutine(windowScale(0.0f, 1.0f));

		yield break;
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		// Pops the back-key action pushed in onStart, then waits for the shrink animation so the
		// window is fully scaled down before onClose finishes.
		yield return StartCoroutine(windowScale(1.0f, 0.0f));
	}

	private void toBack(Hashtable hash)
	{
		onDelete(hash);
	}

	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestRaidCallMemberWindow");
	}

	/// <summary>
	/// Windows the scale.
	/// </summary>
	/// <returns>The scale.</returns>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	private IEnumerator windowScale(float start, float end)
	{
		// Input stays locked for the whole animation. The loop lerps the scale over scaleTime_
		// seconds, which is about six frames at 60 frames per second. The last assignment snaps to
		// the exact end value because the final frame's time rarely lands exactly on scaleTime_.
		UIManager.instance.LockInput();

		root_.transform.localScale = start * Vector3.one;

		float time = 0.0f;
		while (time < scaleTime_)
		{
			time += Time.deltaTime;
			root_.transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		root_.transform.localScale = end * Vector3.one;

		UIManager.instance.UnlockInput ();
	}

	private void onCancelWindow()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
    	soundPlayer.sePlay("nt_sys_001");

		nextScene();
	}
	
	public void onBackButton()
	{
		onCancelWindow();
	}
	
	/// <summary>
	/// フレンドに呼びかけます.
	/// </summary>
	private void callFriend()
	{
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;

		// With no friends, this explains why and returns without touching callList, so no call is
		// recorded.
		if (UserDataHolder.Own.Status.FriendCount <= 0)
		{
		
			string windowTitle = messageTableAccessor.getMessage("WindowMsg_412_Title");
			string windowMsg = messageTableAccessor.getMessage("WindowMsg_412_Body");
			string yesStr = messageTableAccessor.getMessage("SystemMsg_Yes");
			

			commonWindow.pushOneButtonWindow(windowTitle, windowMsg, yesStr,
			                                 delegate(GameObject obj) {return; },
			                                 null, -20.0f, null,  	true, false);
			return;
		}
		
		// Passing touched marks the friend call as made now, before the request is sent, so the
		// mark stands even if the request fails.
		bool alreadyCall = callListCheck(CallData.Type.Friend, true);

		if (alreadyCall == true)
		{
			string windowTitle = messageTableAccessor.getMessage("WindowMsg_411_Title");
			string windowMsg = messageTableAccessor.getMessage("WindowMsg_411_Body");
			string yesStr = messageTableAccessor.getMessage("SystemMsg_Yes");
			commonWindow.pushOneButtonWindow(windowTitle, windowMsg, yesStr,
			                                 delegate(GameObject obj) {return; },
			                                 null, -20.0f, null,  	true, false);
		}
		else
		{
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.sePlay("nt_sys_000");
			callMemberApi(CallData.Type.Friend, errorMsgWindow);
		}
	}

	/// <summary>
	/// ギルドメンバーに呼びかけます.
	/// </summary>
	private void callGuildMember()
	{
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;

		// A guild id of 0 or less means no guild; a notice is shown and nothing is recorded.
		if (UserDataHolder.Own.Status.GuildId <= 0)
		{
			string windowTitle = messageTableAccessor.getMessage("WindowMsg_426_Title");
			string windowMsg = messageTableAccessor.getMessage("WindowMsg_426_Body");
			string yesStr = messageTableAccessor.getMessage("SystemMsg_Yes");
			commonWindow.pushOneButtonWindow(windowTitle, windowMsg, yesStr,
			                                 delegate(GameObject obj) {return;},
			                                 null, -20.0f, null, true, false);
			return;
		}
		
		bool alreadyCall = callListCheck(CallData.Type.Guild, true);

		if (alreadyCall == true)
		{
			string windowTitle = messageTableAccessor.getMessage("WindowMsg_274_Title");
			string windowMsg = messageTableAccessor.getMessage("WindowMsg_274_Body");
			string yesStr = messageTableAccessor.getMessage("SystemMsg_Yes");
			commonWindow.pushOneButtonWindow(windowTitle, windowMsg, yesStr,
			                                 delegate(GameObject obj) {return; }, 
			                                 null, -20.0f, null, true, false);
		}
		else
		{
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.sePlay("nt_sys_000");
			callMemberApi(CallData.Type.Guild, errorMsgWindow);
		}
	}

	/// <summary>
	/// レコメンドメンバーに呼び掛けます.
	/// </summary>
	private void callRecommendMember()
	{
		// Recommended players have no precondition. The mark set here is cleared again once the
		// cooldown in callListCheck has passed.
		bool alreadyCall = callListCheck(CallData.Type.Recommend, true);

		if (alreadyCall == true)
		{
			MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
			string windowTitle = messageTableAccessor.getMessage("WindowMsg_273_Title");
			string windowMsg = messageTableAccessor.getMessage("WindowMsg_273_Body");
			string yesStr = messageTableAccessor.getMessage("SystemMsg_Yes");

			commonWindow.pushOneButtonWindow(windowTitle, windowMsg, yesStr,
			                                 delegate(GameObject obj) {return; },
			                                 null, -20.0f, null, true, false);
		}
		else
		{
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		    soundPlayer.sePlay("nt_sys_000");
			callMemberApi(CallData.Type.Recommend, errorMsgWindow);
		}
	}

	/// <summary>
	/// 呼びかけメンバーの実行.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="callback">Callback.</param>
	private void callMemberApi(CallData.Type type, CallMemberApiCallBack callback)
	{
		// Input stays locked until the response callback runs; that callback unlocks it before
		// handing the result code to callback.
		UIManager.instance.LockInput();

		// Runs once the RPC queue reaches this request. The shared title and message fields are
		// filled for this call type before the request goes out. The matching button is dimmed
		// right after the request is issued, not when the answer arrives.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender) {
			WebApiClient webApi = (WebApiClient)sender;
			calledTitle =  msgTable_.getMessage("WindowMsg_171_Title");
			calledMessage = msgTable_.getMessage("WindowMsg_171_Body");
			switch (type)
			{
			case CallData.Type.Guild:
				calledMessage = StringUtil.format(calledMessage, msgTable_.getMessage("SystemMsg_GuildMember"));
				calleFailedTitle = msgTable_.getMessage("WindowMsg_274_Title");
				calledFailedMessage = msgTable_.getMessage("WindowMsg_274_Body");
				webApi.raidCallGuildMembers(bossId, delegate(object result) {
					UIManager.instance.UnlockInput();

					HashAccessor hash = new HashAccessor((Hashtable)result);
					int resultCode = hash.getInt("result");
					if (callback != null)
					{
						callback(resultCode);
					}
				});
				this.callGuildBtn_.SetColor(new Color(1, 1, 1, 0.5f));
				break;

			case CallData.Type.Recommend:
				calledMessage = StringUtil.format(calledMessage, msgTable_.getMessage("SystemMsg_RecommendPlayer"));
				calleFailedTitle = msgTable_.getMessage("WindowMsg_273_Title");
				calledFailedMessage = msgTable_.getMessage("WindowMsg_273_Body");
				webApi.raidCallRecomendedUsers(bossId, delegate(object result) {
					UIManager.instance.UnlockInput();
					
					HashAccessor hash = new HashAccessor((Hashtable)result);
					int resultCode = hash.getInt("result");
					if (callback != null)
					{
						callback(resultCode);
					}
				});
				this.callRecommendBtn_.SetColor(new Color(1, 1, 1, 0.5f));
				break;

			case CallData.Type.Friend:
				calledMessage = StringUtil.format(calledMessage, msgTable_.getMessage("SystemMsg_Friend"));
				calleFailedTitle = msgTable_.getMessage("WindowMsg_411_Title");
				calledFailedMessage = msgTable_.getMessage("WindowMsg_411_Body");
				webApi.raidCallFriends(bossId, delegate(object result) {
					UIManager.instance.UnlockInput();
					
					HashAccessor hash = new HashAccessor((Hashtable)result);
					int resultCode = hash.getInt("result");
					if (callback != null)
					{
						callback(resultCode);
					}
				});
				this.callFriendBtn_.SetColor(new Color(1, 1, 1, 0.5f));
				break;
			}
        });
	}
	
	/// <summary>
	/// ウィンドウ確認表示.
	/// </summary>
	/// <param name="resultCode">Result code.</param>
	private void errorMsgWindow(int resultCode)
	{
		// A result code of 26028 replaces the failure body with a different message; the failure
		// title stays the same.
		if (resultCode == 26028)
		{
			calledFailedMessage = msgTable_.getMessage("WindowMsg_269_Body");
		}

		//親ウィンドウを閉じる.
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// Any commonWindow already open as a child of HudRoot is closed through its back button
		// before the result window is pushed.
		Transform transWindow = hudRoot.transform.FindChild("commonWindow");
		if (transWindow != null)
		{
			commonWindow window = transWindow.GetComponent<commonWindow>();
			transWindow = null;
			if (window != null)
			{
				window.onBackButton();
			}
		}

		// Code 0 selects the success texts; any other code selects the failure texts that
		// callMemberApi prepared.
		commonWindow.pushOneButtonWindow(resultCode == 0? calledTitle : calleFailedTitle, 
		                                 resultCode == 0? calledMessage : calledFailedMessage, 
		                                 Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK"),
		                                 null, null, 0.0f, null,  true, false);
	}

	/// <summary>
	/// 次のシーンへ遷移する.
	/// </summary>
	private void nextScene()
	{
		// Closing by cancel always reports callTypeNone_g under callType_g.
		Hashtable sendHash = new Hashtable();
		sendHash.Add(callType_g, callTypeNone_g);
		
		onDelete(sendHash);
	}


	/// <summary>
	/// リストに対して呼びかけチェック.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="touched">If set to <c>true</c> touched.</param>
	private bool callListCheck(CallData.Type type, bool touched = false)
	{
		// The first step prunes every stored boss, and the second answers for bossId. Returns true
		// only when bossId's entry already has this type marked; on a false answer with touched
		// set, it marks the type.
		int callTypeVal = (int)type;

		// Both limits are in seconds and are compared with TotalSeconds of the elapsed server
		// time.
		int coolTime = (int)Singleton<DefinesTableAccessor>.Instance.getValue("raidbossCallMemberCoolTime");
		const int freeLimitTime = 20 * 60;
		
		if (callList == null)
		{
			callList = new Dictionary<int, CallData>();
		}
		else
		{
			// Iterates over a copy because removing from callList while enumerating it would
			// throw.
			Dictionary<int, CallData> tempData = new Dictionary<int, CallData>(callList);
			
			foreach (int key in tempData.Keys)
			{
				// Recommend cooldown example: with coolTime 300, a call at t=0 is cleared by any
				// check at t=300 or later, which allows another recommend call for that boss.
				if (callList[key].isAlreadyCall[(int)CallData.Type.Recommend] == true)
				{
					if (coolTime <= (ServiceLocator<ClockTimer>.Instance.ServerDate - callList[key].callTime).TotalSeconds)
					{
						callList[key].isAlreadyCall[(int)CallData.Type.Recommend] = false;
					}
				}

				// Twenty minutes after createTime, the whole record is dropped, which also clears
				// the guild and friend marks; the next check then starts a new record.
				if (freeLimitTime <= (ServiceLocator<ClockTimer>.Instance.ServerDate - callList[key].createTime).TotalSeconds)
				{
					callList.Remove(key);
				}
			}
		}

		if (callList.ContainsKey(bossId) == true)
		{
			if (callList[bossId].isAlreadyCall[callTypeVal] == true)
			{
				return true;
			}

			if (touched == true)
			{
				callList[bossId].isAlreadyCall[callTypeVal] = true;
			}
			
			// The recommend call time is refreshed on every unmarked recommend check, including
			// the untouched check from onStart.
			if (type == CallData.Type.Recommend)
			{
				callList[bossId].callTime = ServiceLocator<ClockTimer>.Instance.ServerDate;
			}
			return false;
		}

		// For a new boss there are three flags, one per Type, all false. Only the requested type
		// is set, and only when touched is true.
		CallData addData = new CallData()
		{
			isAlreadyCall = new bool[3],
			createTime = ServiceLocator<ClockTimer>.Instance.ServerDate,
		};

		if (touched == true)
		{
			addData.isAlreadyCall[callTypeVal] = true;
		}

		if (type == CallData.Type.Recommend)
		{
			addData.callTime = ServiceLocator<ClockTimer>.Instance.ServerDate;
		}
		callList.Add(bossId, addData);

		return false;
	}
}
