/*
 * Runs the flow that spends gems to finish the hero cure timer. startCureFlow checks the current
 * cost and, when it is positive, starts the cureFlow coroutine on the given behaviour. The
 * coroutine asks for confirmation, offers a gem purchase when the wallet falls short, then sends
 * the cut request and waits for its reply.
 */
using P31RestKit;
using System;
using System.Collections;
using UnityEngine;

public static class HeroUtil
{
	/// <summary>
	/// callback is invoked only after a successful cut, with true; declining, a failed purchase or
	/// a failed request end the flow without calling it.
	/// </summary>
	private static IEnumerator cureFlow(MonoBehaviour behaviour, Action<bool> callback)
	{
		DragonDataContainer dragonDataContainer = Singleton<DragonDataContainer>.Instance;
		bool bCureSuccess = false;
		UserStatus us = UserDataHolder.Own.Status;
		PoliticTimeCharge cureTimeCharge = dragonDataContainer.getCureTimeCharge();
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		int amount = cureTimeCharge.GemForCutTime;
		string itemId = string.Empty;
		string title = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_570_Title");
		string body = StringUtil.format(msgTa.getMessage("WindowMsg_570_Body"), new object[]
		{
			msgTa.getLocalMessageFormat("SystemMsg_Rubies", amount),
			us.WalletGem.Value
		});
		Hashtable wndResult = null;
		// The body is formatted again with the cost, and the window's content hook refreshes the
		// cost from the charge so the displayed amount follows the current value.
		yield return behaviour.StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(title, StringUtil.format(body, new object[]
		{
			amount
		}), amount, itemId, -1, null, delegate(Hashtable result)
		{
			wndResult = result;
		}, delegate(commonWindow_ContentUseGemOrItem content)
		{
			int amount2 = 0;
			if (cureTimeCharge != null)
			{
				amount2 = cureTimeCharge.GemForCutTime;
			}
			amount = amount2;
			content.textText_.Text = StringUtil.format(body, new object[]
			{
				amount
			});
			content.GemAmount = amount;
		}));
		if (commonWindow_ContentUseGemOrItem.isResultYes(wndResult))
		{
			if (cureTimeCharge == null)
			{
				yield break;
			}
			// Enough gems in the wallet means success straight away; otherwise the purchase flow's
			// result decides.
			bCureSuccess = (cureTimeCharge.GemForCutTime <= us.WalletGem.Value);
			if (!bCureSuccess)
			{
				yield return behaviour.StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(() => cureTimeCharge.GemForCutTime, delegate(bool b)
				{
					bCureSuccess = b;
				}));
			}
		}
		if (bCureSuccess)
		{
			bool cutTimeWait = true;
			ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);
			// On success the local timer is cut to zero and its end is checked; the loop below
			// keeps the coroutine alive until the reply clears cutTimeWait.
			int needGem = cureTimeCharge.GemForCutTime;
			dragonDataContainer.cutTime(needGem, delegate(bool res)
			{
				ServiceLocator<ConnectingPanel>.Instance.onDisable();
				if (res)
				{
					cureTimeCharge.cutTime(UserDataHolder.Own, 0);
					cureTimeCharge.checkEndCharge();
					if (callback != null)
					{
						callback(res);
                    }
				}
			    else
				{
					Debug.LogError("cut timer error");
				}
				cutTimeWait = false;
			});
			while (cutTimeWait)
			{
				yield return null;
			}
		}
		yield break;
	}

	public static void startCureFlow(MonoBehaviour behaviour, Action<bool> callback, bool openFullWindow = false)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		DragonDataContainer dragonContainer = Singleton<DragonDataContainer>.Instance;
		PoliticTimeCharge cureTimeCharge = dragonContainer.getCureTimeCharge();
		int gemForCutTime = cureTimeCharge.GemForCutTime;
		// A cost of zero or less means there is nothing to cure: no coroutine runs, and the info
		// window appears only when openFullWindow is set.
		if (gemForCutTime <= 0)
		{
			if (openFullWindow)
			{
				string title = messageTable.getMessage("WindowMsg_545_Title");
				string body = messageTable.getMessage("WindowMsg_545_Body");
				string message = messageTable.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, message, null, null, -30f, null, true, false);
			}
		}
		else
		{
			behaviour.StartCoroutine(HeroUtil.cureFlow(behaviour, callback));
		}
	}
}
