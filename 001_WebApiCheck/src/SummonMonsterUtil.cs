/*
 * Runs the flow that lets a player pay to end a legend monster's recovery timer.
 * startLegendCureFlow opens a recovery window whose callbacks live in LegendCureContext.
 * Confirming the window starts the waitBuyGran coroutine, which buys any missing Gran with gems if
 * needed and then calls legendRecoveryCutTime. That method sends the end-of-recovery request
 * through the RPC queue, applies the returned monster status and wallet values, and passes the new
 * status to the caller's callback.
 */
using System;
using UnityEngine;

public static class SummonMonsterUtil
{
    /// <summary>
    /// startCall is invoked without a null check when the window opens, so callers must pass one;
    /// callback may be null.
    /// </summary>
    public static void startLegendCureFlow(MonoBehaviour behaviour, summonMonsterStatus status, Action<summonMonsterStatus> callback, Action<GameObject> startCall)
    {
        LegendCureContext context = new LegendCureContext();
        context.startCall = startCall;
        context.status = status;
        context.behaviour = behaviour;
        context.callback = callback;
        // A monster already at its maximum unit count gets no window.
        if (context.status.Unit == context.status.MaxUnit)
        {
            return;
        }
        // Cost comes from the remaining recovery seconds. The window receives this cost and time
        // in content, and can refresh them later through updateWindowValues.
        int recoveryCost = DataModel.MoneyType.secToGran(context.status.LegendData.RecoverRemainTime);
        System.Collections.Hashtable content = new System.Collections.Hashtable
        {
            {
                "maxUnit",
                context.status.MaxUnit
            },
            {
                "unit",
                context.status.Unit
            },
            {
                "cost",
                recoveryCost
            },
            {
                "time",
                context.status.LegendData.RecoverRemainTime
            },
            {
                "depth",
                -10f
            },
            {
                "displayCurrentGran",
                true
            }
        };
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("summonMonsterLegendRecovery"), content, new SceneManager.PrefabStartCallback(context.onWindowStart), new SceneManager.PrefabEndCallback(context.onWindowEnd));
    }

    private static System.Collections.IEnumerator waitBuyGran(MonoBehaviour behaviour, int recoveryGran, summonMonsterStatus status, Action<summonMonsterStatus> callback)
    {
        UserStatus.Wallet walletGran = UserDataHolder.Own.Status.WalletGran;
        // Gran shortfall. A cost of 120 with 100 in the wallet leaves 20 to buy, while a wallet
        // holding 120 or more goes straight to the server call.
        int required = recoveryGran - walletGran.Value;
        if (required <= 0)
        {
            legendRecoveryCutTime(status, ServiceLocator<ClockTimer>.Instance.ServerSec, callback);
        }
        else
        {
            MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
            int bodyGem = DataModel.MoneyType.Gran.toGem(required);
            string text = StringUtil.format(msgTable.getMessage("WindowMsg_008_Title3"), DataModel.MoneyType.Gran.LocalName);
            string text2 = msgTable.getLocalMessageFormat("SystemMsg_Rubies", bodyGem);
            string format = msgTable.getLocalMessageFormat("SystemMsg_MoreSuperbubbles", recoveryGran);
            string bodyText = StringUtil.format(msgTable.getMessage("WindowMsg_008_Body"), StringUtil.format(format, recoveryGran), StringUtil.format(text2, bodyGem));
            bool isCureSuccess = false;
            System.Collections.Hashtable result_ref = null;
            yield return behaviour.StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(text, StringUtil.format(bodyText, DataModel.MoneyType.Gran.LocalName, required, bodyGem), bodyGem, string.Empty, -1, null, delegate(System.Collections.Hashtable result)
            {
                result_ref = result;
            }, delegate(commonWindow_ContentUseGemOrItem content)
            {
                required = recoveryGran - walletGran.Value;
                bodyGem = DataModel.MoneyType.Gran.toGem(required);
                content.textText_.Text = StringUtil.format(bodyText, DataModel.MoneyType.Gran.LocalName, required, bodyGem);
                content.GemAmount = bodyGem;
            }));
            if (commonWindow_ContentUseGemOrItem.isResultYes(result_ref))
            {
                // Buying the shortfall would push Gran over capacity, so the player is told and
                // the coroutine ends without buying.
                if (walletGran.Capacity < walletGran.Value + required)
                {
                    bool isGoNext2 = false;
                    string title = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Title"), DataModel.MoneyType.Gran.LocalName);
                    string body = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body3");
                    string ok = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
                    commonWindow.pushOneButtonWindow(title, body, ok, null, delegate
                    {
                        isGoNext2 = true;
                    }, 0f, null, true, false);
                    while (!isGoNext2)
                    {
                        yield return null;
                    }
                    yield break;
                }
                // With enough gems, the purchase goes ahead directly. Otherwise the gem purchase
                // flow runs, recomputing the shortfall from the wallet and reporting success.
                isCureSuccess = (bodyGem <= UserDataHolder.Own.Status.WalletGem.Value);
                if (!isCureSuccess)
                {
                    yield return behaviour.StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(delegate
                    {
                        required = recoveryGran - UserDataHolder.Own.Status.WalletGran.Value;
                        bodyGem = DataModel.MoneyType.Gran.toGem(required);
                        return bodyGem;
                    }, delegate(bool b)
                    {
                        isCureSuccess = b;
                    }));
                }
            }
            // Declining the window or failing to get gems leaves isCureSuccess false, and the
            // coroutine ends with nothing sent.
            if (isCureSuccess)
            {
                ConnectingPanel cp = ServiceLocator<ConnectingPanel>.Instance;
                cp.onEnable(ConnectingPanel.PanelType.Loading);
                WebApiCheck.Checkers.GemToResourceChecker checker = new WebApiCheck.Checkers.GemToResourceChecker();
                // Wallets are adjusted locally before the purchase request is queued. The legend
                // request is sent only from inside the purchase callback, after its result has
                // gone through WebApiCheck.Root.check.
                walletGran.Value += required;
                UserDataHolder.Own.Status.WalletGem.Value -= bodyGem;
                checker.load(DataModel.MoneyType.Gran);
                ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
                {
                    ((WebApiClient)sender).shopBuyResources(DataModel.MoneyType.Gran, required, delegate(object result)
                    {
                        WebApiCheck.Root.check(result, checker);
                        cp.onDisable();
                        legendRecoveryCutTime(status, ServiceLocator<ClockTimer>.Instance.ServerSec, callback);
                    });
                });
            }
        }
    }

    /// <summary>
    /// Wraps the request with the connecting panel. A null status hides the panel and forces a game
    /// restart. A valid status replaces the cached one before the callback runs, and the panel
    /// hides last.
    /// </summary>
    private static void legendRecoveryCutTime(summonMonsterStatus status, long time, Action<summonMonsterStatus> callback)
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);
        legendRecoveryCutTime(status.Id, time, delegate(summonMonsterStatus newStatus)
        {
            if (newStatus == null)
            {
                panel.onDisable();
                ServiceLocator<GameRestarter>.Instance.notifyForce(string.Empty, string.Empty, "no");
            }
            else
            {
                summonMonsterCache instance = ServiceLocator<summonMonsterCache>.Instance;
                instance.replaceStatus(newStatus);
                if (callback != null)
                {
                    callback(newStatus);
                }
                panel.onDisable();
            }
        });
    }

    /// <summary>
    /// A null response or a negative result code yields null. On success, the new status is built
    /// from result_monster, its legend data is looked up under the monster id as a string, and all
    /// four wallet balances are overwritten from the server's resources.
    /// </summary>
    private static void legendRecoveryCutTime(int id, long time, Action<summonMonsterStatus> callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            ((WebApiClient)sender).monsterRecoverLegendEnd(id, time, delegate(object result)
            {
                if (result == null)
                {
                    callback(null);
                }
                else
                {
                    HashAccessor hashAccessor = new HashAccessor((System.Collections.Hashtable)result);
                    int @int = hashAccessor.getInt("result");
                    if (@int < 0)
                    {
                        callback(null);
                    }
                    else
                    {
                        summonMonsterStatus summonMonsterStatus = new summonMonsterStatus(hashAccessor.getHash("result_monster"));
                        summonMonsterStatus.setLegendDataFromServer(hashAccessor["legend"].getHash(summonMonsterStatus.Id.ToString()), true);
                        HashAccessor walletResources = hashAccessor["resources"];
                        UserStatus status = UserDataHolder.Own.Status;
                        status.WalletGold.Value = walletResources.getInt(DataModel.MoneyType.Gold.Name);
                        status.WalletMana.Value = walletResources.getInt(DataModel.MoneyType.Mana.Name);
                        status.WalletGran.Value = walletResources.getInt(DataModel.MoneyType.Gran.Name);
                        status.WalletGem.Value = walletResources.getInt(DataModel.MoneyType.Gem.Name);
                        callback(summonMonsterStatus);
                    }
                }
            });
        });
    }

    /// <summary>
    /// Keeps the arguments of one cure flow, so the window's start, end and update callbacks all
    /// share the same status object.
    /// </summary>
    private sealed class LegendCureContext
    {
        internal Action<GameObject> startCall;

        internal summonMonsterStatus status;

        internal MonoBehaviour behaviour;

        internal Action<summonMonsterStatus> callback;
        
        internal void onWindowStart(GameObject win)
        {
            startCall(win);
            win.GetComponent<SummonMonsterLegendRecoverWindow>().setUpdateCallBack(new SummonMonsterLegendRecoverWindow.UpdateDelegate(this.updateWindowValues));
        }

        /// <summary>
        /// Only a Yes answer proceeds. The cost is recomputed from the remaining time at that
        /// moment, not taken from when the window opened.
        /// </summary>
        internal void onWindowEnd(System.Collections.Hashtable result)
        {
            if (commonWindow_ContentYesNo.isResultYes(result))
            {
                this.behaviour.StartCoroutine(SummonMonsterUtil.waitBuyGran(this.behaviour, DataModel.MoneyType.secToGran(this.status.LegendData.RecoverRemainTime), this.status, this.callback));
            }
        }

        /// <summary>
        /// Reads the live status each time the window asks, so the values reflect any changes to
        /// that status object.
        /// </summary>
        internal void updateWindowValues(ref int unit, ref int cost, ref long time)
        {
            unit = this.status.Unit;
            cost = DataModel.MoneyType.secToGran(this.status.LegendData.RecoverRemainTime);
            time = this.status.LegendData.RecoverRemainTime;
        }
    }
}
