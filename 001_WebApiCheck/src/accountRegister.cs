/*
 * Account-link page for the social service. Setup fills in the texts, moves the service
 * description into the scroll list and chooses the button mode. When already logged in, it fetches
 * the id recorded on the service and compares it with the own user id: a match means this account
 * is linked, so the button offers unregistering. After a successful register or unregister, the
 * button rewires itself to the other mode. The coroutine helpers poll flags that asynchronous
 * callbacks clear, and show a connecting panel while they wait.
 */
using System.Collections;
using System;
using UnityEngine;

public class accountRegister : MonoBehaviour
{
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

	public void Setup()
	{
		SocialServiceUtilityInterface instance = SocialServiceUtilityInterface.Instance;
		MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
		headerText_.Text = instance2.getMessage("SocialServiceMsg_PageTitle");
		dectText.Text = StringUtil.format(instance2.getMessage("SocialServiceMsg_PageDesc"), instance.getSocialServiceName());
		socialDescTitleText_.Text = StringUtil.format(instance2.getMessage("SocialServiceMsg_ServiceDescTitle"), instance.getSocialServiceName());
		socialDescText_.Text = instance2.getMessage("SocialServiceMsg_GooglePlayDesc");
		GameObject gameObject = new GameObject("itemRoot");
		UIListItemContainer uIListItemContainer = gameObject.AddComponent<UIListItemContainer>();
		Vector3 localScale = socialDescText_.transform.localScale;
		Transform transform = socialDescText_.transform;
		// The description is reparented under a new list item container, keeping its original
		// scale, so it scrolls inside scrollList_.
		transform.parent = uIListItemContainer.transform;
		transform.localPosition = Vector3.back;
		transform.localScale = localScale;
		scrollList_.AddItem(uIListItemContainer);
		if (SocialServiceUtilityInterface.Instance.IsLogin)
		{
			StartCoroutine(recordedIdCheckFlow(true, true, delegate(int recordedId)
			{
				int result = 0;
				// If the own user id is not numeric, neither button setup runs. A recorded id of
				// 0, which is what a failed login reports, matches no numeric id except 0 and so
				// leads to register mode.
				if (int.TryParse(UserDataHolder.Own.UserId, out result))
				{
					if (result == recordedId)
					{
						buttonSetupTypeUnregist();
					}
					else
					{
						buttonSetupTypeRegist();
					}
				}
			}));
		}
		else
		{
			buttonSetupTypeRegist();
		}
	}

	private void buttonSetupTypeRegist()
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		button_.Text = msgTA.getMessage("SocialServiceMsg_Linkbutton");
		HudUtil.setButtonDelegate(button_, "nt_sys_001", delegate
		{
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			registerFlow(hudRoot.transform, 10f, delegate(SocialServiceUtilityInterface.RegisterResultType type, bool isSuccess)
			{
				SocialServiceUtilityInterface instance = SocialServiceUtilityInterface.Instance;
				// Failed shows an error window and Registered shows the service's
				// already-registered window. Otherwise the result acts only when successful: Chain
				// restarts the game through a transition, and Register switches the button to
				// unregister mode.
				if (type == SocialServiceUtilityInterface.RegisterResultType.Failed)
				{
					string title = msgTA.getMessage("SocialServiceMsg_Wnd004_title");
					string body = StringUtil.format(msgTA.getMessage("SocialServiceMsg_Wnd004_body"), instance.getSocialServiceName());
					string message = msgTA.getMessage("SocialServiceMsg_Ok");
					commonWindow.pushOneButtonWindow(title, body, message, null, delegate
					{
					}, 0f, null, true, false);
				}
				else if (type == SocialServiceUtilityInterface.RegisterResultType.Registered)
				{
					instance.openRegisteredWindow(10f, hudRoot.transform);
				}
				else if (isSuccess)
				{
					if (type == SocialServiceUtilityInterface.RegisterResultType.Chain)
					{
						ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
					}
					else if (type == SocialServiceUtilityInterface.RegisterResultType.Register)
					{
						buttonSetupTypeUnregist();
					}
				}
			});
		});
	}

	private void buttonSetupTypeUnregist()
	{
		SocialServiceUtilityInterface ssui = SocialServiceUtilityInterface.Instance;
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		button_.Text = msgTA.getMessage("SocialServiceMsg_AccountUnregister");
		HudUtil.setButtonDelegate(button_, "nt_sys_001", delegate
		{
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			unregisterFlow(hudRoot.transform, 10f, delegate(SocialServiceUtilityInterface.RegisterResultType type, bool isSuccess)
			{
				// Only a successful Unregister switches the button back to register mode; a Failed
				// result shows an error window naming the service.
				if (type == SocialServiceUtilityInterface.RegisterResultType.Failed)
				{
					string title = msgTA.getMessage("SocialServiceMsg_Wnd011_title");
					string body = StringUtil.format(msgTA.getMessage("SocialServiceMsg_Wnd011_body"), ssui.getSocialServiceName());
					string message = msgTA.getMessage("SocialServiceMsg_Ok");
					commonWindow.pushOneButtonWindow(title, body, message, null, delegate
					{
					}, 0f, null, true, false);
				}
				else if (type == SocialServiceUtilityInterface.RegisterResultType.Unregister && isSuccess)
				{
					buttonSetupTypeRegist();
				}
			});
		});
	}

	/// <summary>
	/// Gets the id recorded on the social service, logging in first when isLoginRun is set. If the
	/// player is still not logged in, the callback receives 0. Both exit paths disable the
	/// connecting panel, even when isConnecingPanel was false.
	/// </summary>
	public static IEnumerator recordedIdCheckFlow(bool isLoginRun, bool isConnecingPanel, Action<int> callback)
	{
		SocialServiceUtilityInterface ssui = SocialServiceUtilityInterface.Instance;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		if (isConnecingPanel)
		{
			connectingPanel.onEnable(ConnectingPanel.PanelType.Connecting);
		}
		bool isWait = false;
		if (!ssui.IsLogin)
		{
			if (isLoginRun)
			{
				isWait = true;
				ssui.login(delegate
				{
					isWait = false;
				});
				// The login callback only clears the flag, and success is checked afterwards
				// through IsLogin. Unlike _registerFlow, this wait has no time limit.
				while (isWait)
				{
					yield return null;
				}
			}
			if (!ssui.IsLogin)
			{
				if (callback != null)
				{
					callback(0);
				}
				connectingPanel.onDisable();
				yield break;
			}
		}
		isWait = true;
		int recordedId = 0;
		ssui.callGetRecordedId(delegate(int inRecordedId)
		{
			isWait = false;
			recordedId = inRecordedId;
		});
		while (isWait)
		{
			yield return null;
		}
		if (callback != null)
		{
			callback(recordedId);
		}
		connectingPanel.onDisable();
	}

	public static void registerFlow(Transform parent, float depth, Action<SocialServiceUtilityInterface.RegisterResultType, bool> callback)
	{
		// Runs on the HUD coroutine host, so the flow does not depend on an accountRegister
		// instance being active.
		HudMain.Instance.HudCoroutines.startCoroutine(_registerFlow(parent, depth, callback));
	}

	private static IEnumerator _registerFlow(Transform parent, float depth, Action<SocialServiceUtilityInterface.RegisterResultType, bool> callback)
	{
		SocialServiceUtilityInterface ssui = SocialServiceUtilityInterface.Instance;
		bool isWait = false;
		if (!ssui.IsLogin)
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			isWait = true;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Connecting);
			ssui.login(delegate
			{
				isWait = false;
			});
			// The login wait is limited to about 60 seconds of server time. For example, starting
			// at 1000, the loop breaks once ServerSec reaches 1061, and IsLogin then decides the
			// outcome.
			long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;
			while (isWait)
			{
				if (serverSec + 60 < ServiceLocator<ClockTimer>.Instance.ServerSec)
				{
					break;
				}
				yield return null;
			}
			connectingPanel.onDisable();
			if (!ssui.IsLogin)
			{
				if (callback != null)
				{
					callback(SocialServiceUtilityInterface.RegisterResultType.None, false);
				}
				yield break;
			}
			// After a fresh login, it waits under a loading panel for callGetRecordedId to answer
			// before starting the register flow.
			isWait = true;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			ssui.callGetRecordedId(delegate
			{
				isWait = false;
			});
			while (isWait)
			{
				yield return null;
			}
			connectingPanel.onDisable();
		}
		// The callback is passed to the register flow, which reports the result type and success
		// flag.
		ssui.startRegisterFlow(SocialServiceUtilityInterface.RegisterType.Register, parent, depth, callback);
	}

	private void unregisterFlow(Transform parent, float depth, Action<SocialServiceUtilityInterface.RegisterResultType, bool> callback)
	{
		StartCoroutine(_unregisterFlow(parent, depth, callback));
	}

	private IEnumerator _unregisterFlow(Transform parent, float depth, Action<SocialServiceUtilityInterface.RegisterResultType, bool> callback)
	{
		bool isWait = true;
		bool isError = false;
		// Unregistering is refused when the player is not logged in or the recorded id differs
		// from the own user id. A non-numeric own id does not count as an error.
		if (SocialServiceUtilityInterface.Instance.IsLogin)
		{
			StartCoroutine(recordedIdCheckFlow(true, true, delegate(int recordedId)
			{
				int result = 0;
				if (int.TryParse(UserDataHolder.Own.UserId, out result) && result != recordedId)
				{
					isError = true;
				}
				isWait = false;
			}));
		}
		else
		{
			isError = true;
			isWait = false;
		}
		while (isWait)
		{
			yield return null;
		}
		// On error, a failure window is shown with an empty service name, and closing it returns
		// home. The callback is not called in this case.
		if (isError)
		{
			SceneManager.PrefabEndCallback endCallback = delegate
			{
				HudMain.Instance.Generic.goHome();
			};
			MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTA.getMessage("SocialServiceMsg_Wnd011_title"), StringUtil.format(msgTA.getMessage("SocialServiceMsg_Wnd011_body"), string.Empty), msgTA.getMessage("SocialServiceMsg_Ok"), null, endCallback, depth, parent);
			yield break;
		}
		SocialServiceUtilityInterface ssui = SocialServiceUtilityInterface.Instance;
		ssui.startRegisterFlow(SocialServiceUtilityInterface.RegisterType.Unregister, parent, depth, callback);
	}
}
