/*
 * Drives the screen where the player picks, changes or clears their defense monster, on top of a
 * base class that owns the monster list and shared fields. onStart and Update keep the auto-charge
 * button and the cost label in step with whether the defense-monster auto-charge service is on.
 * setUnselectableMonsters fills deckMonsters_, which getUnselectableType reads to mask list
 * entries. updateUseResource prices the chosen monster by rarity and decides whether the decide
 * button is usable. toDecide and toUnsetMonster confirm with the player and then send
 * setMyDefenseMonster through RpcQueue. autoSettingFlow buys the auto-charge service: it shows two
 * confirmations, buys any missing currency, deducts the cost locally and restores it if the
 * request fails.
 */
#define DEBUG_LOG_OFF
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SummonMonsterDefenseUI : SummonMonsterDefenseUIBase
{
    /// <summary>
    /// True while the defense-monster auto-charge service is on. onStart or a successful
    /// autoSettingFlow purchase sets it, and Update clears it. While it is true, getCostAmount
    /// returns 0, so placing a monster costs nothing.
    /// </summary>
    private bool autoSetActive_ = false;

    private void Update()
    {
        // Runs once each time the service goes from on to off, because the flag is cleared in the
        // same pass and the next frame skips this block.
        if (autoSetActive_ && !UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.DefenseMonster))
        {
            // 魔法陣自動充填が切れていたら戻す。
            autoSetActive_ = false;
            autoSetButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
            autoSetButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_auto_charge");

            // This shows the value left from the active period (0). Once the flag is false,
            // updateUseResource recomputes the real cost, since getCostAmount now reads the cost
            // table.
            useResourceLabel_.Text = StringUtil.ToSeparatorString(useResourceNum_);

            // With no monster selected, the label keeps showing 0 until one is picked.
            if (null != baseItem_ && baseItem_.MonsterItem.Status != null)
            {
                updateUseResource(baseItem_.MonsterItem.Status);
            }
        }
    }

    /// <summary>
    /// The base coroutine is created only after the header key, the warning text and the
    /// auto-charge state are assigned.
    /// </summary>
    protected override IEnumerator onStart(Hashtable initHash)
    {
        headerMsgKey_ = "HeaderMsg_107";
        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
        remainUnitZeroWarningString_ = mta.getMessage(
            "SystemMsg_DefenceForceUnit0");

        // If the service is already on when the screen opens, the button is locked with the active
        // text and the cost shown starts at 0.
        if (UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.DefenseMonster))
        {
            autoSetActive_ = true;
            autoSetButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
            autoSetButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_auto_charge_active");
            useResourceNum_ = 0;
            useResourceLabel_.Text = StringUtil.ToSeparatorString(useResourceNum_);
        }
        else
        {
            autoSetButton_.Text = mta.getMessage("SystemMsg_auto_charge");
        }

        // Either label may be absent, and then the price display is skipped. The table key is the
        // service enum's numeric value written as a decimal string.
        if (null != autoSetCost_ &&
            null != autoSetResource_)
        {
            Autocharge_functionTableAccessor autochargeFuncTableAccessor = Singleton<Autocharge_functionTableAccessor>.Instance;
            string key = ((int)UserAutoChargeService.ServiceId.DefenseMonster).ToString();
            autoSetCost_.Text = StringUtil.ToSeparatorString(autochargeFuncTableAccessor.getCost(key));
            autoSetResource_.AnimName = DataModel.MoneyType.getByName(autochargeFuncTableAccessor.getBuyResource(key)).UtilityAnimName;
        }

        return base.onStart(initHash);
    }

    // 最初に表示するステータスを決定
    protected override void setFirstStatus()
    {
        // Only ids above zero count as a placed monster. Zero or negative leaves firstStatus_
        // null, and the status view gets null.
        int defenseMonsterId = cache_.DefenseMonsterId;
        firstStatus_ = (defenseMonsterId > 0) ? cache_.getMonsterStatus(defenseMonsterId) : null;
        statusView_.setStatus(firstStatus_);

        // UNITの初期状態を表示
        if (null != firstStatus_)
        {
            PoliticBuildingDefenseMonster monster = PoliticMap.Instance.BuildingManager.MonsterMaker.MonsterMaker.DefenseMonster;
            // For example, Unit 10 and RemainUnitCount 7 give 3, which picks unitNumSubFormat_ and
            // shows 7 and 10. When no units are missing the result is 0 and unitNumFormat_ is
            // used.
            int remainUnit = firstStatus_.Unit - monster.RemainUnitCount;
            string format = (remainUnit > 0) ? unitNumSubFormat_ : unitNumFormat_;
            unitNumText_.Text = StringUtil.format(format, monster.RemainUnitCount, firstStatus_.Unit);
        }
    }

    // 選択できないモンスターを列挙
    protected override void setUnselectableMonsters()
    {
        // The map is rebuilt on every call. Each later block skips ids that are already present,
        // so the first category wins: mini ranking, party, coop, rental, legend, then tour. A
        // monster in both the party and the rentals is reported as Party.
        deckMonsters_ = new Dictionary<int, summonMonsterCache.UnSelectableType>();

        // ﾐﾆランキングメンバーから除外
        List<LeagueBattleDeckData> miniRankingList = cache_.MiniRankingDeck;
        for (int i = 0; i < miniRankingList.Count; ++i)
        {
            for (int j = 0; j < miniRankingList[i].MonsterIds.Count; ++j)
            {
                int monsterId = miniRankingList[i].MonsterIds[j];
                // Negative ids mark empty mini-ranking slots. The coop block below also accepts id
                // 0, while the rental block requires ids above 0.
                if (monsterId >= 0 &&
                    !deckMonsters_.ContainsKey(monsterId))
                {
                    deckMonsters_.Add(monsterId, summonMonsterCache.UnSelectableType.MiniRanking);
                }
            }
        }

        // パーティーメンバーから除外
        List<NormalDeckData> deckList = cache_.DeckList;
        foreach (NormalDeckData deck in deckList)
        {
            List<summonMonsterStatus> stList = cache_.getDeckStatues(deck);

            for (int j = 0; j < stList.Count; ++j)
            {
                // Null entries are empty party slots and are skipped.
                if (null != stList[j])
                {
                    int id = stList[j].Id;
                    if (!deckMonsters_.ContainsKey(id))
                    {
                        deckMonsters_.Add(id, summonMonsterCache.UnSelectableType.Party);
                    }
                }
            }
        }

        // 共闘メンバーから除外
        for (int i = 0; i < cache_.CoopDeckData.MonsterIds.Count; ++i)
        {
            if (cache_.CoopDeckData.MonsterIds[i] >= 0 &&
                !deckMonsters_.ContainsKey(cache_.CoopDeckData.MonsterIds[i]))
            {
                deckMonsters_.Add(cache_.CoopDeckData.MonsterIds[i], summonMonsterCache.UnSelectableType.Coop);
            }
        }


        // レンタルメンバーから除外
        for (int i = 0; i < cache_.RentalMonsters.Count; ++i)
        {
            if (cache_.RentalMonsters[i] > 0 &&
                !deckMonsters_.ContainsKey(cache_.RentalMonsters[i]))
            {
                deckMonsters_.Add(cache_.RentalMonsters[i], summonMonsterCache.UnSelectableType.Rental);
            }
        }

        // レジェンド強化中のレジェンドモンスターを除外
        cache_.checkLegendData();
        // checkLegendData is called before the legend count and ids are read. Only legend monsters
        // whose power-up is in progress are excluded; other legends stay selectable.
        if (cache_.LegendMonsterCount > 0)
        {
            for (int i = 0; i < cache_.LegendMonsterIds.Count; ++i)
            {
                if (!deckMonsters_.ContainsKey(cache_.LegendMonsterIds[i]))
                {
                    if (cache_.getMonsterStatus(cache_.LegendMonsterIds[i]).LegendData.IsPowerup)
                    {
                        deckMonsters_.Add(cache_.LegendMonsterIds[i], summonMonsterCache.UnSelectableType.Other);
                    }
                }
            }
        }


        // 強化ツアーに登録していたら除外
        List<int> ms = cache_.getTourLockdMemberList();
        // Monsters locked by an enhancement tour are added last, so they are marked Tour only if
        // no earlier category claimed them.
        int ct = ms.Count;
        if (ct > 0)
        {
            for (int i = 0; i < ct; ++i)
            {
                if (!deckMonsters_.ContainsKey(ms[i]))
                {
                    deckMonsters_.Add(ms[i], summonMonsterCache.UnSelectableType.Tour);
                }
            }
        }
    }

    /// <summary>
    /// Masked items refuse input and show the reason passed in.
    /// </summary>
    protected override void setMask(SummonMonsterScrollItem item, summonMonsterCache.UnSelectableType unselectableType)
    {
        item.setEnableInput(false);
        item.setUnselectable(unselectableType);
    }

    protected override summonMonsterCache.UnSelectableType getUnselectableType(summonMonsterStatus st)
    {
        // The rarity cap is checked first, so an over-rarity monster reports Other even when it
        // also sits in a deck.
        if (st.Rare > canSetRarity_)
        {
            return summonMonsterCache.UnSelectableType.Other;
        }

        int id = st.Id;
        if (deckMonsters_.ContainsKey(id))
        {
            return deckMonsters_[id];
        }

        return summonMonsterCache.UnSelectableType.Selectable;
    }

    protected override void toDecide()
    {
        // With nothing selected, the decide action is a no-op.
        if (null == baseItem_)
        {
            return;
        }

        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
        // The wallet is read for the currency chosen by the latest updateUseResource call, and
        // useResourceNum_ is the price shown in the window.
        UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(useResourceType_);

        commonWindow.pushUseResourceOrItemWindow(
            mta.getMessage("WindowMsg_579_Title"),
            mta.getMessage("WindowMsg_579_Body"),
            string.Empty,
            useResourceType_,
            useResourceNum_,
            string.Empty,
            0,
            delegate (GameObject obj)
            {
                // A short wallet only turns the price red; answering yes still continues.
                if (wallet.Value < useResourceNum_)
                {
                    commonWindow_ContentUseGemOrItem windowControlContents = (commonWindow_ContentUseGemOrItem)obj.GetComponent<commonWindow>().ContentsBase;
                    windowControlContents.setPriceColor(Color.red);
                }
            },
            delegate (Hashtable result)
            {
                if (commonWindow_ContentYesNo.isResultYes(result))
                {
                    // Only a yes answer moves on: checkAndBuyResourceWindow runs with
                    // sendSetMonster as its callback.
                    StartCoroutine(checkAndBuyResourceWindow(sendSetMonster));
                }
            });
    }

    protected override void toAutoSetting()
    {
        StartCoroutine(autoSettingFlow());
    }

    /// <summary>
    /// The steps run in a fixed order: cost lookup, price confirmation, a second confirmation, a
    /// top-up purchase if needed, waiting for the sender, a local deduction, then the API call.
    /// Leaving at any step before the API call changes nothing locally.
    /// </summary>
    private IEnumerator autoSettingFlow()
    {
        Autocharge_functionTableAccessor acTableAccessor = Singleton<Autocharge_functionTableAccessor>.Instance;
        UserAutoChargeService.ServiceId serviceId = UserAutoChargeService.ServiceId.DefenseMonster;

        UserStatus status = UserDataHolder.Own.Status;
        string key = ((int)serviceId).ToString();
        PoliticMoney buyMoney = new PoliticMoney();
        // The table cost is cast to int. A cost of 0 or less ends the flow with no windows and no
        // request.
        buyMoney.amount_ = (int)acTableAccessor.getCost(key);
        buyMoney.moneyType_ = DataModel.MoneyType.getByName(Singleton<Autocharge_functionTableAccessor>.Instance.getBuyResource(key));

        // 購入の必要があるか
        if (0 < buyMoney.amount_)
        {
            UserStatus.Wallet wallet = status.getWallet(buyMoney.moneyType_);

            // 確認画面
            {
                // The window callback stores its result and raises the flag, and the loop below
                // yields one frame at a time until then.
                bool finished = false;
                Hashtable ret = null;
                MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
                string title = mta.getMessage("WindowMsg_AutoCharge_Title");
                string body1 = mta.getMessage("WindowMsg_621_Body");
                string body = StringUtil.format(body1, Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S((int)(acTableAccessor.getTime(key))));
                commonWindow.pushRepairWindow(title, body, buyMoney.moneyType_, buyMoney.amount_,
                    null,
                    delegate (Hashtable r) { ret = r; finished = true; },
                    "WindowMsg_ToBuyGemButton");

                // 入力待ち
                while (!finished) { yield return null; }

                // A null result or an "no" answer ends the flow with nothing bought.
                if (null == ret || ret["ans"].ToString() == "no") { yield break; }
            }

            // やっぱやめた確認ウインドウ
            {
                MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

                string title = mta.getMessage("WindowMsg_628_Title");
                string body1 = mta.getLocalMessageFormat("SystemMsg_Rubies", buyMoney.amount_);
                string name = mta.getMessage("SystemMsg_auto_charge_name_defense");
                // The rubies message is formatted once by getLocalMessageFormat and again here
                // with the same amount, then placed into the body next to the service name.
                string body = StringUtil.format(mta.getMessage("WindowMsg_628_Body"), name, StringUtil.format(body1, buyMoney.amount_));

                bool finished = false;
                bool isYes = false;
                commonWindow.pushYesNoWindow(title, body,
                    null,
                    delegate (Hashtable hashTable)
                    {
                        if (commonWindow_ContentYesNo.isResultYes(hashTable))
                        {
                            isYes = true;
                        }
                        finished = true;
                    });

                // 入力待ち
                while (!finished) { yield return null; }

                // Closing without yes ends the flow here.
                if (!isYes) { yield break; }
            }

            // When the wallet already covers the cost, no top-up is bought and the flow goes
            // straight to the API call.
            if (wallet.Value >= buyMoney.amount_)
            {
                // 購入しない場合
            }
            else
            {
                // 所持数が必要数を下回ってる場合
                // 差分を購入するフロー
                {
                    // The top-up is only the shortfall. For example, a cost of 500 with 320 held
                    // buys 180. Max keeps the amount from going below 0.
                    int buyAmount = Mathf.Max(buyMoney.amount_ - wallet.Value, 0);
                    bool finished = false;

                    // The purchase coroutine is awaited inline. finished becomes true only if its
                    // callback reports true, and otherwise the flow stops before any deduction.
                    yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
                        buyMoney.moneyType_,
                        buyAmount,
                        true,
                        (b) => { finished = b; },
                        isAutoBuy: true
                        ));

                    // 購入されなかったら終了
                    if (!finished) { yield break; }
                }
            }
        }
        else
        {
            yield break;
        }

        // ConnectingPanel待ち制御
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        // The panel comes up first, then the flow waits until the shared sender has no request
        // running, so this request does not overlap another one.
        connectingPanel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
        WebApiClient webApi = ServiceLocator<RpcQueue>.Instance.Sender;
        while (webApi.IsRunning) { yield return null; }

        // 購入を行うAPIの実行
        {
            // 購入処理
            status.getWallet(buyMoney.moneyType_).Value -= buyMoney.amount_;

            // WebAPI発行
            ServiceLocator<RpcQueue>.Instance.sequential(
                delegate (System.Object sender)
                {
                    WebApiClient api = (WebApiClient)sender;
                    api.shopBuyAutoChargeFunction((int)serviceId, delegate (object result)
                    {
                        // The cost was deducted from the wallet before the request was sent. A
                        // null reply adds it back and hides the panel without a message.
                        if (null == result)
                        {
                            status.getWallet(buyMoney.moneyType_).Value += buyMoney.amount_;
                            connectingPanel.onDisablePolitic();
                            return;
                        }

                        HashAccessor ha = new HashAccessor((Hashtable)result);
                        // A reply without a result key reads as -1 and takes this failure path,
                        // which also restores the deducted cost.
                        int apiResultCode = ha.getInt("result", -1);
                        if (apiResultCode != 0)
                        {
                            status.getWallet(buyMoney.moneyType_).Value += buyMoney.amount_;
                            connectingPanel.onDisablePolitic();
                            showErrorWindow(apiResultCode);
                            return;
                        }

                        // 資源量の更新
                        if (ha.hasKey("resources"))
                        {
                            // Each resource the server returns overwrites the local wallet, which
                            // replaces the optimistic deduction with the server's value.
                            HashAccessor resources = ha["resources"];
                            foreach (string resourceName in resources.Keys)
                            {
                                UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(resourceName));
                                wallet.Value = resources.getInt(resourceName);
                            }
                        }

                        // オートチャージ情報の更新
                        if (ha.hasKey("func"))
                        {
                            // loadByHash is handed the whole reply, not only the func entry.
                            UserDataHolder.Own.AutoChargeServiceBag.loadByHash(ha);
                        }

                        // 防衛モンスター情報の更新
                        if (ha.hasKey("defense_monster") && ha["defense_monster"].hasKey("my"))
                        {
                            { this.updateDefenseMonsterSettings(ha); }

                            { if (ha["defense_monster"]["my"].hasKey("remain_unit"))
                                {
                                    HashAccessor my = ha["defense_monster"].getHashAccessor("my");
                                    int remainUnit = my.getInt("remain_unit", 0);
                                    // Both placeholders get remainUnit, so the label shows the
                                    // count as full.
                                    unitNumText_.Text = StringUtil.format(unitNumFormat_, remainUnit, remainUnit);
                                } }
                        }

                        connectingPanel.onDisablePolitic();

                        autoSetButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
                        autoSetButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_auto_charge_active");

                        // The screen enters the same state onStart sets for an active service, and
                        // from now on getCostAmount returns 0.
                        autoSetActive_ = true;
                        useResourceNum_ = 0;
                        useResourceLabel_.Text = StringUtil.ToSeparatorString(useResourceNum_);

                        // With the cost now 0, a Gran-priced selection gets its decide button
                        // back, because updateUseResource may have disabled it for Gran.
                        if (useResourceType_ == DataModel.MoneyType.Gran)
                        {
                            if (!decideButton_.controlIsEnabled)
                            {
                                decideButton_.controlIsEnabled = true;
                            }
                        }
                    });
                }
            );
        }
    }

    /// <summary>
    /// Sends the selected monster id with the price now shown. The panel is hidden and input
    /// unlocked before the reply is checked, so both happen on null and error replies too.
    /// </summary>
    private void sendSetMonster()
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);
        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate (System.Object sender)
            {
                WebApiClient api = (WebApiClient)sender;
                api.setMyDefenseMonster(baseItem_.MonsterItem.Status.Id, useResourceNum_,
                    delegate (object result)
                    {
                        panel.onDisable();
                        UIManager.instance.UnlockInput();

                        if (null == result)
                        {
                            return;
                        }

                        // A reply without a result key reads as -1 and is shown as an error.
                        HashAccessor ha = new HashAccessor((Hashtable)result);
                        int apiResultCode = ha.getInt("result", -1);
                        if (apiResultCode != 0)
                        {
                            showErrorWindow(apiResultCode);
                            return;
                        }

                        onFinishedSetApi(ha);
                    });
            }
        );
    }

    /// <summary>
    /// The base handling runs first, then the shared cache records the new defense monster id.
    /// </summary>
    protected override void onFinishedSetApi(HashAccessor ha)
    {
        base.onFinishedSetApi(ha);

        // キャッシュ更新
        ServiceLocator<summonMonsterCache>.Instance.DefenseMonsterId = baseItem_.MonsterItem.Status.Id;
    }

    protected override void toUnsetMonster()
    {
        if (null == baseItem_)
        {
            return;
        }

        // With auto-charge on, clearing costs nothing and skips the confirmation.
        if (UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.DefenseMonster))
        {
            sendUnsetMonster();
        }
        else
        {
            MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
            string body = mta.getMessage("WindowMsg_582_Body");
            commonWindow.pushYesNoWindow(mta.getMessage("WindowMsg_582_Title"), body, null,
                delegate (Hashtable result)
                {
                    if (commonWindow_ContentYesNo.isResultYes(result))
                    {
                        sendUnsetMonster();
                    }
                }
            );
        }
    }

    private void sendUnsetMonster()
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);
        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate (System.Object sender)
            {
                WebApiClient api = (WebApiClient)sender;
                // An id of -1 with cost 0 clears the slot; onFinishedUnsetApi writes the same -1
                // into the cache.
                api.setMyDefenseMonster(-1, 0,
                    delegate (object result)
                    {
                        panel.onDisable();
                        UIManager.instance.UnlockInput();

                        if (null == result)
                        {
                            return;
                        }

                        HashAccessor ha = new HashAccessor((Hashtable)result);
                        int apiResultCode = ha.getInt("result", -1);
                        if (apiResultCode != 0)
                        {
                            showErrorWindow(apiResultCode);
                            return;
                        }

                        onFinishedUnsetApi(ha);
                    });
            }
        );
    }

    protected override void onFinishedUnsetApi(HashAccessor ha)
    {
        base.onFinishedUnsetApi(ha);

        // キャッシュ更新
        ServiceLocator<summonMonsterCache>.Instance.DefenseMonsterId = -1;
    }

    // 戻る
    protected override void toBack()
    {
        // Blocks a second back while the scene is not in front or is already being deleted.
        if (!IsFowardScene || isDeleting)
        {
            return;
        }

        // The layout is popped before onDelete runs, and multi-touch is switched back on
        // afterwards.
        HudMain.Instance.popLayout(null);

        onDelete();
        HudMain.MultiTouchEnable = true;
    }

    public void
 showErrorWindow(int errorCode)
    {
    }

    protected override int getCostAmount(string key)
    {
        // While auto-charge is active, every rarity costs 0.
        if (autoSetActive_) { return 0; }
        return (int)costTableAccessor_.getCostAmount(key);
    }

    protected override void updateUseResource(summonMonsterStatus status)
    {
        // With no status, the cost, label, icon and decide button are all reset so nothing can be
        // sent.
        if (null == status)
        {
            useResourceNum_ = 0;
            useResourceLabel_.Text = "0";
            useResourceLabel_.Color = Color.white;
            resourceSprite_.gameObject.SetActive(false);
            decideButton_.controlIsEnabled = false;
            return;
        }

        int rarity = status.Rare;
        string rarityKey = rarity.ToString();
        // The rarity number is the table key; for example, rarity 3 reads key "3".
        useResourceNum_ = getCostAmount(rarityKey);
        string costType = costTableAccessor_.getCostType(rarityKey);

        // Any cost type other than mana or gran leaves useResourceType_ as it was set by an
        // earlier call.
        switch (costType)
        {
            case "mana":
                useResourceType_ = DataModel.MoneyType.Mana;
                break;
            case "gran":
                useResourceType_ = DataModel.MoneyType.Gran;
                break;
        }

        useResourceLabel_.Text = StringUtil.ToSeparatorString(useResourceNum_);

        UserStatus myData = UserDataHolder.Own.Status;
        // The label turns red when the held amount is below the cost, and white when it is enough.
        if (myData.getWallet(useResourceType_).Value < useResourceNum_)
        {
            useResourceLabel_.Color = Color.red;
        }
        else
        {
            useResourceLabel_.Color = Color.white;
        }

        resourceSprite_.gameObject.SetActive(true);
        {
            // Mana gets the first icon, and any other type gets the second.
            resourceSprite_.AnimName = (useResourceType_ == DataModel.MoneyType.Mana) ? "icon_resorce_001" : "icon_resorce_007";
        }
        decideButton_.controlIsEnabled = true;
        // The button is enabled first and then disabled for one case only: auto-charge off, a Gran
        // price, and isSaveGran false.
        if (!UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.DefenseMonster)
            && useResourceType_ == DataModel.MoneyType.Gran
            && !UserDataHolder.Own.Status.isSaveGran())
        {
            decideButton_.controlIsEnabled = false;
        }
    }
}
