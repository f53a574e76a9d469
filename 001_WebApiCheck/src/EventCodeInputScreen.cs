/*
 * Drives the event-code entry screen: onStart fills the labels, creates a keyboard helper, leaves
 * the submit button disabled and starts a check that may offer to open the inbox first. startInput
 * opens the keyboard and enables submit only for non-empty text. A tap on submit runs Eventflow,
 * which sends the code through the RPC queue and waits in EventCodeRegStart. ResultWindow then
 * maps the returned result code to a message window and, on success, rebuilds the history panel.
 * flowNotStarted_ is shared by these steps, so a tap only starts a submission when no other one is
 * waiting for its result window to close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventCodeInputScreen : MonoBehaviour
{
	/// <summary>
	/// Named forms of the result codes that ResultWindow switches on as plain integers;
	/// NOT_ALLOWED_CHAR and both NON_EXISTANT values show the same WindowMsg_203 window.
	/// </summary>
	private enum RESULT_TYPE
	{
		NO_PROBLEM,
		NOT_ALLOWED_CHAR = -10,
		NON_EXISTANT = -14,
		NON_EXISTANT2 = -15,
		SERIAL_USED = -12,
		TOO_MANY_MISTAKES = -13,
		SERIAL_EXPIRED = -11,
		SERIAL_USED2 = -16
	}

	[SerializeField]
	private SpriteText inputButtonText_;

	[SerializeField]
	private SpriteText inputTitle_;

	[SerializeField]
	private SpriteText inputCode_;

	[SerializeField]
	private SpriteText inputInfo_;

	[SerializeField]
	private SpriteText inputFooter_;

	[SerializeField]
	private TextMesh inputText_;

	[SerializeField]
	private UIButton entercodeBtn_;

	[SerializeField]
	private EventCodeHistoryScreen historyPanel_;

	private int resultCode_;

	/// <summary>
	/// Cleared when a submission begins and set again by ResetFlow; the tap handler ignores taps
	/// while it is false.
	/// </summary>
	private bool flowNotStarted_ = true;

	private KeyBoardInput keyBoard_;

	/// <summary>
	/// Lockout length in whole hours, used only in the too-many-mistakes message.
	/// </summary>
	private int disableTime_;

	/// <summary>
	/// user_event_codes table from the last successful response; ResultWindow reads the success
	/// reward from it.
	/// </summary>
	private Hashtable itemHash_;

	public IEnumerator onStart(Hashtable initHash)
	{
		this.inputText_.text = string.Empty;
		MessageTableAccessor ta = Singleton<MessageTableAccessor>.Instance;
		this.inputTitle_.Text = ta.getMessage("SystemMsg_EventCode_InputTitle");
		this.inputCode_.Text = ta.getMessage("SystemMsg_EventCode_InputCodeTop");
		this.inputInfo_.Text = ta.getMessage("SystemMsg_EventCode_InputInfo");
		this.inputFooter_.Text = ta.getMessage("SystemMsg_EventCode_InputFooter");
		// The keyboard helper gets its own child object, which OnDestroy removes.
		this.keyBoard_ = new GameObject("keyBoardInput").AddComponent<KeyBoardInput>();
		this.keyBoard_.transform.parent = base.transform;
		int num = (int)Singleton<DefinesTableAccessor>.Instance.getValue("eventCodeInputDisableSeconds");
		// Integer division from seconds to hours truncates: 7200 gives 2, and 5400 gives 1.
		this.disableTime_ = num / 3600;
		this.entercodeBtn_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && this.flowNotStarted_)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				this.Eventflow();
			}
		});
		// Submit stays disabled until startInput receives non-empty text.
		this.entercodeBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		// The inbox check runs as a separate coroutine, so onStart finishes after one frame
		// without waiting for it.
		base.StartCoroutine(this.checkInbox());
		yield return null;
	}

	/// <summary>
	/// Shows the loading panel while the news count loads. It asks whether to open the inbox when
	/// the number of new inbox items is at or above inboxAlertNum: with a threshold of 50, 50 new
	/// items show the window and 49 do not.
	/// </summary>
	private IEnumerator checkInbox()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		bool complete = false;
		bool toInbox = false;
		HudNewMarkerManager newManager = Singleton<HudNewMarkerManager>.Instance;
		newManager.loadNewsCount(delegate
		{
			connectingPanel.onDisable();
			int inboxAlertNum = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxAlertNum");
			int inboxNewCount = newManager.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
			if (inboxAlertNum <= inboxNewCount)
			{
				int inboxMax = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxMax");
				MessageTableAccessor ta = Singleton<MessageTableAccessor>.Instance;
				string caption = StringUtil.format(ta.getMessage("WindowMsg_289_Title"), new object[]
				{
					inboxNewCount,
					inboxMax
				});
				commonWindow.pushYesNoWindow(caption, ta.getMessage("WindowMsg_289_Body"), delegate(GameObject prefabObj)
				{
					UIButton componentInChildren = prefabObj.GetComponentInChildren<UIButton>();
					componentInChildren.methodToInvoke = string.Empty;
				}, delegate(Hashtable hashTable)
				{
					complete = true;
					toInbox = commonWindow_ContentYesNo.isResultYes(hashTable);
				}, 0f, null, ta.getMessage("SystemMsg_InboxControl"), ta.getMessage("SystemMsg_InboxLater"));
			}
			else
			{
				complete = true;
			}
		});
		// complete is set either by the news-count callback or by the window's result callback, so
		// this loop yields frame by frame until one of them runs.
		while (!complete)
		{
			yield return null;
		}
		if (toInbox)
		{
			// Switches the HUD to the "none" layout, then opens the inbox scene over the current
			// one. When that scene ends, the layout is popped and, if the returned hash holds
			// toMap, the header's home action runs.
			HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
			{
				GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxMailViewRoot");
				Hashtable hashtable = new Hashtable();
				hashtable.Add(InboxMailViewRoot.fromGmKey_g, true);
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(original, hashtable, null, delegate(Hashtable hash)
				{
					HudMain.Instance.popLayout(null);
					if (hash.Contains("toMap"))
					{
						HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();
					}
				});
			});
		}
		yield break;
	}

	public void startInput()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// Screen input stays blocked while the keyboard is open; the keyboard callback unblocks
		// it.
		UIManager.instance.blockInput = true;
		base.StartCoroutine(this.keyBoard_.OpenKeyBoard(this.inputText_.text, TouchScreenKeyboardType.Default, delegate(string str)
		{
			UIManager.instance.blockInput = false;
			// Trims the text and strips line breaks, then caps it at 20 characters and trims any
			// trailing whitespace the cut exposed. For example, 25 characters become the first 20,
			// and a cut that ends in a space loses that space.
			str = str.Trim();
			str = str.Replace("\n", string.Empty).Replace("\r", string.Empty);
			if (str.Length > 20)
			{
				str = str.Substring(0, 20);
				str = str.TrimEnd(new char[0]);
			}
			this.inputText_.text = str;
			// Whitespace-only input is empty after trimming, so it leaves submit disabled.
			if (0 < str.Length)
			{
				this.entercodeBtn_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
			}
			else
			{
				this.entercodeBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
		}, false));
	}

	private void Eventflow()
	{
		this.flowNotStarted_ = false;
		base.StartCoroutine(this.EventCodeRegStart());
	}

	/// <summary>
	/// complete is set once the request returns; a null result hides the connecting panel and
	/// allows a new attempt without showing a result window.
	/// </summary>
	private IEnumerator EventCodeRegStart()
	{
		bool complete = false;
		bool received = false;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Connecting);
		// The request goes through the RPC queue, and its callback sets the flags that the loop
		// below polls.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.registerEventCode(this.inputText_.text, delegate(object result)
			{
				if (result != null)
				{
					Hashtable hashtable = (Hashtable)result;
					// A non-null result must carry a numeric "result" and a user_event_codes
					// table; int.Parse throws on a non-numeric value.
					this.resultCode_ = int.Parse(hashtable["result"].ToString());
					this.itemHash_ = (Hashtable)hashtable["user_event_codes"];
					received = true;
				}
				complete = true;
			});
		});
		while (!complete)
		{
			yield return null;
		}
		panel.onDisable();
		// A null result only re-allows submission and shows no window.
		if (!received)
		{
			this.ResetFlow();
			yield break;
		}
		this.ResultWindow();
		yield break;
	}

	private void ResultWindow()
	{
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		HashAccessor RewardHash = null;
		// Only the last entry of itemHash_ is kept; when there is one entry, that is the redeemed
		// code's reward data.
		foreach (DictionaryEntry item in this.itemHash_)
		{
			RewardHash = new HashAccessor((Hashtable)item.Value);
		}
		string bodyText = string.Empty;
		// Each listed code opens a one-button window whose close callback calls ResetFlow; any
		// other code opens no window and leaves flowNotStarted_ false.
		switch (this.resultCode_)
		{
		case 0:
		{
			// Success names the event from its event_id and then has the history list rebuilt by a
			// coroutine.
			string eventId = RewardHash.getString("event_id");
			string arg = Singleton<Nest_eventcodeTableAccessor>.Instance.getNameId(eventId);
			bodyText = StringUtil.format(mta.getMessage("WindowMsg_207_Body"), new object[]
			{
				arg
			});
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_207_Title"), bodyText, mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			this.historyPanel_.Clear();
			base.StartCoroutine(this.historyPanel_.CreateList());
			break;
		}
		case -15:
		case -14:
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_203_Title"), mta.getMessage("WindowMsg_203_Body"), mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		case -10:
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_203_Title"), mta.getMessage("WindowMsg_203_Body"), mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		case -12:
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_205_Title"), mta.getMessage("WindowMsg_205_Body"), mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		case -13:
			// Too many mistakes: the message is formatted with disableTime_, the lockout in hours.
			bodyText = StringUtil.format(mta.getMessage("WindowMsg_204_Body"), new object[]
			{
				this.disableTime_
			});
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_204_Title"), bodyText, mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		case -11:
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_206_Title"), mta.getMessage("WindowMsg_206_Body"), mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		case -16:
			commonWindow.pushOneButtonWindow(mta.getMessage("WindowMsg_290_Title"), mta.getMessage("WindowMsg_290_Body"), mta.getMessage("SystemMsg_OK"), null, delegate(Hashtable hash)
			{
				this.ResetFlow();
			}, 0f, null, true, false);
			break;
		}
	}

	private void OnDestroy()
	{
		// Removes the keyboard helper object that onStart created.
		UnityEngine.Object.Destroy(this.keyBoard_.gameObject);
	}

	/// <summary>
	/// Re-allows submission after a result window closes or after a request returns no result.
	/// </summary>
	private void ResetFlow()
	{
		this.flowNotStarted_ = true;
	}
}
