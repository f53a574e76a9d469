/*
 * Lets the player pick their own guild-defense monster for either a normal guild battle or a guild
 * tournament, branching everywhere on GuildBattleMain.Instance.kind_. onStart picks the messages,
 * setFirstStatus shows the registered monster, and setUnselectableMonsters fills deckMonsters_ and
 * guildDeckMonsters_, which getUnselectableType and setMask read when items are drawn. Deciding
 * opens a cost confirmation and then sends a set request through the RpcQueue, while unsetting
 * asks yes/no and sends an unset request. Each response hides the connecting panel and unlocks
 * input, shows an error window on a non-zero result, and otherwise updates the cache's defense
 * monster id for the current kind.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterGuildDefenseUI : SummonMonsterDefenseUIBase
{
    /// <summary>
    /// Maps a monster id to the index of the guild deck holding it, so setMask can tell the player
    /// which deck a locked monster belongs to.
    /// </summary>
    private Dictionary<int, int> guildDeckMonsters_;

    protected override IEnumerator onStart(Hashtable initHash)
    {
        // Any kind other than Normal falls through to HeaderMsg_109.
        headerMsgKey_ = (GuildBattleMain.Kind.Normal == GuildBattleMain.Instance.kind_) ? "HeaderMsg_108" : "HeaderMsg_109";
        remainUnitZeroWarningString_ = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DefenceForceGvg");

        // The base enumerator is returned rather than yielded through, so both fields are already
        // assigned when the caller starts running the base coroutine.
        return base.onStart(initHash);
    }

    protected override void setFirstStatus()
    {
        // An id of 0 or below means no monster is registered for this kind, which leaves
        // firstStatus_ null and hands null to statusView_.
        var statusId = GuildBattleMain.Kind.Normal == GuildBattleMain.Instance.kind_ ? cache_.GuildDefenseMonsterId : cache_.GuildTournamentDefenseMonsterId;
        firstStatus_ = (statusId > 0) ? cache_.getMonsterStatus(statusId) : null;

        statusView_.setStatus(firstStatus_);
        if (firstStatus_ != null) {
            // ユニット数表示更新
            // 防衛ユニットの枠のサポーターIDをとって、ユニットから枠数をひいてはじく
            var memberInfo = GuildBattleDataHolder.Instance.OwnGuild.SelfMemberInfo;
            // If the member info is missing the count stays 0.
            var unitNum = 0;
            if (null != memberInfo)
            {
                // The count comes from the monster in SupporterList entry 2, so the list must hold
                // at least three entries.
                unitNum = memberInfo.SupporterList[2].Monster.Unit;
            }
            // The same value fills both format arguments, so a unit count of 5 is passed as 5 and
            // 5.
            unitNumText_.Text = StringUtil.format(unitNumFormat_, new object[] {unitNum, unitNum});
        }
    }

    protected override void setUnselectableMonsters()
    {
        // 派遣されているモンスター
        deckMonsters_ = new Dictionary<int, summonMonsterCache.UnSelectableType>();
        guildDeckMonsters_ = new Dictionary<int, int>();

        List<GuildBattleDeckData> deckList = null;
        // Each switch branch pairs a deck list and a reinforcement map with the unselectable tags
        // used for that kind of battle.
        var partyType = summonMonsterCache.UnSelectableType.Selectable;
        var reinforcementType = summonMonsterCache.UnSelectableType.Selectable;
        Dictionary<int, int> reinfoceDeckList = null;

        var guildBattleMain = GuildBattleMain.Instance;
        switch (guildBattleMain.kind_)
        {
        case GuildBattleMain.Kind.Normal:
            deckList = cache_.GuildDeckList;
            partyType = summonMonsterCache.UnSelectableType.GuildParty;
            reinfoceDeckList = cache_.GuildBattleReinforcements;
            reinforcementType = summonMonsterCache.UnSelectableType.GuildReinforcement;
            break;
        case GuildBattleMain.Kind.Tournament:
            deckList = cache_.GuildTournamentDeckList;
            partyType = summonMonsterCache.UnSelectableType.GuildTournamentParty;
            reinfoceDeckList = cache_.GuildTournamentReinforcements;
            reinforcementType = summonMonsterCache.UnSelectableType.GuildTournamentReinforcement;
            break;
        }

        // The outer index i is the deck index recorded in guildDeckMonsters_, and negative ids
        // mark empty slots.
        for (var i = 0; i < deckList.Count; ++i)
        {
            for (var monsterIndex = 0; monsterIndex < deckList[i].MonsterIds.Count; ++monsterIndex)
            {
                var monsterId = deckList[i].MonsterIds[monsterIndex];
                if (monsterId < 0)
                {
                    continue;
                }   
                // Dictionary.Add throws on a repeated key, so each monster id may appear only once
                // across all decks.
                deckMonsters_.Add(monsterId, partyType);
                guildDeckMonsters_.Add(monsterId, i);
            }
        }

        //Guild
        foreach (var monsterId in reinfoceDeckList.Values)
        {
            if (deckMonsters_.ContainsKey(monsterId))
            {
                continue;
            }
            deckMonsters_.Add(monsterId, reinforcementType);
        }
        
        // レジェンドモンスター
        cache_.checkLegendData();
        if(0 < cache_.LegendMonsterCount)
        {
            for(int i = 0; i < cache_.LegendMonsterIds.Count; i++)
            {
                if (deckMonsters_.ContainsKey(cache_.LegendMonsterIds[i]))
                {
                    continue;
                }
                // Only legend monsters whose LegendData.IsPowerup is true are locked, tagged as
                // Other.
                if(!cache_.getMonsterStatus(cache_.LegendMonsterIds[i]).LegendData.IsPowerup)
                {
                    continue;
                }
                deckMonsters_.Add(cache_.LegendMonsterIds[i], summonMonsterCache.UnSelectableType.Other);
            }
        }
        
        //Guild Tournament
        List<int> tourLockMembers = cache_.getTourLockdMemberList();
        int lms = tourLockMembers.Count;
        if(0 < lms)
        {
            for(int i = 0; i < lms; i++)
            {
                if (deckMonsters_.ContainsKey(tourLockMembers[i]))
                {
                    continue;
                }

                deckMonsters_.Add(tourLockMembers[i], summonMonsterCache.UnSelectableType.Tour);
            }
        }
    }
    
    protected override void setMask(SummonMonsterScrollItem item, summonMonsterCache.UnSelectableType unselectableType)
    {
        // Masked items are made unpressable before their unselectable state is applied.
        item.setEnableInput(false, true, true);  // マスク表示時には押せなくする

        Hashtable paramHash = null;
        if (unselectableType == summonMonsterCache.UnSelectableType.GuildParty ||
            unselectableType == summonMonsterCache.UnSelectableType.GuildTournamentParty)
        {
            // A party-tagged monster not found in guildDeckMonsters_ falls back to deck index 0;
            // other tags pass a null parameter hash.
            var index = 0;
            if (guildDeckMonsters_.ContainsKey(item.Status.Id))
            {
                index = guildDeckMonsters_[item.Status.Id];
            }
            paramHash = summonMonsterCache.createGuildDeckParamHash(index);
        }
        item.setUnselectable(unselectableType, paramHash);
    }
    
    protected override summonMonsterCache.UnSelectableType getUnselectableType(summonMonsterStatus st)
    {
        // Rarity is checked first, so a monster above canSetRarity_ reads as Other even if it sits
        // in a deck: with canSetRarity_ 4, a rarity 5 monster returns Other.
        if (canSetRarity_ < st.Rare)
        {
            return summonMonsterCache.UnSelectableType.Other;
        }
        var monsterId = st.Id;
        if (deckMonsters_.ContainsKey(monsterId))
        {
            // Monsters absent from deckMonsters_ are selectable.
            return deckMonsters_[monsterId];
        }
        return summonMonsterCache.UnSelectableType.Selectable;
    }

    protected override void toDecide()
    {
        // Does nothing when no monster is selected.
        if (baseItem_ == null)
        {
            return;
        }
        
        var messageTable = Singleton<MessageTableAccessor>.Instance;
        // The wallet for useResourceType_ is fetched once here and compared against the cost when
        // the window is built.
        var wallet = UserDataHolder.Own.Status.getWallet(useResourceType_);
        var windowHeaderKey = string.Empty;
        var windowBodyKey = string.Empty;
        switch (GuildBattleMain.Instance.kind_)
        {
        case GuildBattleMain.Kind.Normal:
            windowHeaderKey = "WindowMsg_580_Title";
            windowBodyKey = "WindowMsg_580_Body";
            break;
        case GuildBattleMain.Kind.Tournament:
            windowHeaderKey = "WindowMsg_581_Title";
            windowBodyKey = "WindowMsg_581_Body";
            break;
        }
        // The header and body keys depend on the battle kind; an unknown kind leaves both keys
        // empty.
        commonWindow.pushUseResourceOrItemWindow(msgTable_.getMessage(windowHeaderKey),
                                                 messageTable.getMessage(windowBodyKey),
                                                 string.Empty,
                                                 useResourceType_,
                                                 useResourceNum_,
                                                 string.Empty,
                                                 0,
                                                 obj => {
                                                    // A short balance only turns the price red; the
                                                    // player can still confirm, and the shortfall is
                                                    // left to checkAndBuyResourceWindow.
                                                    if (wallet.Value < useResourceNum_)
                                                    {
                                                        var cw = obj.GetComponent<commonWindow>().ContentsBase as commonWindow_ContentUseGemOrItem;
                                                        cw.setPriceColor(Color.red);
                                                    }
                                                 },
                                                 result => {
                                                    if (commonWindow_ContentYesNo.isResultYes(result))
                                                    {
                                                        // sendSetMonster is handed to the resource check as
                                                        // the callback to run.
                                                        StartCoroutine(checkAndBuyResourceWindow(sendSetMonster));
                                                    }
                                                 }
                                                 );
    }

    protected override void toAutoSetting()
    {
        // ギルド防衛では自動設定は無い
        return;
    }

    private void sendSetMonster()
    {
        // Shows the connecting panel; it is hidden again in onResponseSetAPI.
        ConnectingPanel connect = ServiceLocator<ConnectingPanel>.Instance;
        connect.onEnable(ConnectingPanel.PanelType.Connecting);
        // The delegate runs in the RpcQueue's sequence and receives the WebApiClient as sender.
        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate(object sender) {
                var aw = (WebApiClient)sender;

                // Both endpoints send the selected monster's id and useResourceNum_, and both
                // reply to onResponseSetAPI.
                if (Singleton<GuildBattleMain>.Instance.kind_ == GuildBattleMain.Kind.Normal)
                {
                    aw.setGuildBattleMySupport(baseItem_.MonsterItem.Status.Id, useResourceNum_, onResponseSetAPI);
                }
                else
                {
                    aw.setGuildTournamentMySupport(baseItem_.MonsterItem.Status.Id, useResourceNum_, onResponseSetAPI);
                }
            }
            );
    }

    private void onResponseSetAPI(object result)
    {
        ConnectingPanel connect = ServiceLocator<ConnectingPanel>.Instance;
        // The panel is hidden and input unlocked before the null check, so a null result still
        // leaves the screen usable.
        connect.onDisable();
        UIManager.instance.UnlockInput();

        if (result == null) return;
        HashAccessor ha = new HashAccessor((Hashtable)result);
        // A reply without a "result" key reads as -1 and is handled as an error.
        int resultCode = ha.getInt("result", -1);
        if (resultCode != 0)
        {
            // showErrorWindow shows nothing for codes it does not list, so such failures end
            // silently.
            showErrorWindow(resultCode);
            return;
        }

        // Only a zero result reaches onFinishedSetApi, which records the new defense monster.
        onFinishedSetApi(ha);
    }

    protected override void toUnsetMonster()
    {
        if (baseItem_ == null)
        {
            return;
        }

        var messageTable = Singleton<MessageTableAccessor>.Instance;
        
        // The unset request is sent only when the player answers yes.
        commonWindow.pushYesNoWindow(messageTable.getMessage("WindowMsg_582_Title"),
                                     messageTable.getMessage("WindowMsg_582_Body"),
                                     null,
                                     result => {
                                        if (commonWindow_ContentYesNo.isResultYes(result))
                                        {
                                            sendUnsetMonster();
                                        }
                                     });
    }
    
    private void sendUnsetMonster()
    {
        ConnectingPanel connect = ServiceLocator<ConnectingPanel>.Instance;
        connect.onEnable(ConnectingPanel.PanelType.Connecting);
        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate(object sender) {
                var aw = (WebApiClient)sender;

                // Unlike the set request, a single endpoint is used for both battle kinds,
                // replying to onResponseUnsetAPI.
                aw.guildBattleTopUnsetRentalMonster(3, onResponseUnsetAPI);
            }
            );
    }

    private void onResponseUnsetAPI(object result)
    {
        ConnectingPanel connect = ServiceLocator<ConnectingPanel>.Instance;
        connect.onDisable();
        // As with the set reply, the panel and input are restored before the result is examined.
        UIManager.instance.UnlockInput();

        if (result == null) return;
        HashAccessor ha = new HashAccessor((Hashtable)result);
        int resultCode = ha.getInt("result", -1);
        if (resultCode != 0)
        {
            showErrorWindow(resultCode);
            return;
        }

        // Only a zero result reaches onFinishedUnsetApi, which clears the defense monster.
        onFinishedUnsetApi(ha);
    }
    
    protected override void onFinishedSetApi(HashAccessor ha)
    {
        // The base handling runs first; the id stored afterwards is what setFirstStatus reads the
        // next time the screen is set up.
        base.onFinishedSetApi(ha);
        
        var monsterId = baseItem_.MonsterItem.Status.Id;

        switch (GuildBattleMain.Instance.kind_)
        {
        case GuildBattleMain.Kind.Normal:
            cache_.GuildDefenseMonsterId = monsterId;
            break;
        case GuildBattleMain.Kind.Tournament:
            cache_.GuildTournamentDefenseMonsterId = monsterId;
            break;
        }
    }
    
    protected override void onFinishedUnsetApi(HashAccessor ha)
    {
        // Dropping the unset monster's entry lets later getUnselectableType calls return
        // Selectable for it, unless its rarity blocks it.
        if (deckMonsters_.ContainsKey(baseItem_.MonsterItem.Status.Id))
        {
            deckMonsters_.Remove(baseItem_.MonsterItem.Status.Id);
        }
        base.onFinishedUnsetApi(ha);

        // Clears the cached defense monster only for the current battle kind.
        switch (GuildBattleMain.Instance.kind_)
        {
        case GuildBattleMain.Kind.Normal:
            cache_.unsetGuildDefenseMonster();
            break;
        case GuildBattleMain.Kind.Tournament:
            cache_.unsetGuildTournamentDefenseMonster();
            break;
        }
    }
    
    protected override void updateDefenseMonsterSettings(HashAccessor ha)
    {
        // ギルド防衛では使わない
    }
    
    protected override void toBack()
    {
        // Ignored unless this screen is in front and not already being deleted, so a repeated back
        // press cannot pop the layout twice.
        if (!IsFowardScene || isDeleting)
        {
            return;
        }

        HudMain.Instance.popLayout();
        onDelete();
        // Multi-touch is re-enabled once the layout is popped and the screen deleted.
        HudMain.MultiTouchEnable = true;
    }

    public void showErrorWindow(int errorCode)
    {
        var errorHeaderKey = string.Empty;

        var messageTable = Singleton<MessageTableAccessor>.Instance;

        var errorBodyKey = string.Empty;
        // Each known response code maps to a title and body key pair; any other code returns
        // before a window is shown.
        switch ((WebAPI.ResponseCode)errorCode)
        {
        case WebAPI.ResponseCode.GUILDBATTLE_TOP_ORDER_SUPPORTER_VALIDATE_FAILED:
            errorHeaderKey = "WindowMsg_366_Title";
            errorBodyKey = "WindowMsg_366_Body";
            break;
            
        case WebAPI.ResponseCode.GUILDBATTLE_TOP_SAME_DEFENSE_USER:
            errorHeaderKey = "WindowMsg_367_Title";
            errorBodyKey = "WindowMsg_367_Body";
            break;
            
        case WebAPI.ResponseCode.GUILDBATTLE_TOP_SAME_SUPPORT_USER:
            errorHeaderKey = "WindowMsg_368_Title";
            errorBodyKey = "WindowMsg_368_Body";
            break;
            
        case WebAPI.ResponseCode.GUILDBATTLE_ALREADY_SUPPORTER:
            errorHeaderKey = "WindowMsg_369_Title";
            errorBodyKey = "WindowMsg_369_Body";
            break;
            
        case WebAPI.ResponseCode.GUILDBATTLE_DEFENSE_MISSING_MEMBER:
            errorHeaderKey = "WindowMsg_370_Title";
            errorBodyKey = "WindowMsg_370_Body";
            break;
        
        case WebAPI.ResponseCode.GUILDBATTLE_UNIT_LIMIT_LACKING:
            errorHeaderKey = "WindowMsg_400_Title";
            errorBodyKey = "WindowMsg_400_Body";
            break;
            
        case WebAPI.ResponseCode.GUILDTOURNAMENT_MONSTER_TOUR_LOCKD:
            errorHeaderKey = "WindowMsg_432_Title";
            errorBodyKey = "WindowMsg_432_Body";
            break;
            
        case WebAPI.ResponseCode.GUILD_TOURNAMENT_FORMAT_LOCK_OUT_OF_RANGE:
            errorHeaderKey = "WindowMsg_429_Title";
            errorBodyKey = "WindowMsg_429_Body";
            break;
            
        case WebAPI.ResponseCode.GUILD_TOURNAMENT_RARITY_LOCK_OUT_OF_RANGE:
            errorHeaderKey = "WindowMsg_430_Title";
            errorBodyKey = "WindowMsg_430_Body";
            break;
            
        case WebAPI.ResponseCode.GUILD_TOURNAMENT_SECRET_LOCK_ALREADY_RESOLVED:
            errorHeaderKey = "WindowMsg_431_Title";
            errorBodyKey = "WindowMsg_431_Body";
            break;
            
        case WebAPI.ResponseCode.MONSTER_ALREADY_DEFENSE:
            errorHeaderKey = "WindowMsg_555_Title";
            errorBodyKey = "WindowMsg_555_Body";
            break;
            
        case WebAPI.ResponseCode.MONSTER_ALREADY_ATTACK:
            errorHeaderKey = "WindowMsg_556_Title";
            errorBodyKey = "WindowMsg_556_Body";
            break;

        default:
            return;
        }

        // Shows a single OK button with no callback.
        commonWindow.pushOneButtonWindow(messageTable.getMessage(errorHeaderKey),
                                         messageTable.getMessage(errorBodyKey),
                                         messageTable.getMessage("WindowMsg_OK"), null);
    }
}
