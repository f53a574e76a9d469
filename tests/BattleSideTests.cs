using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The battle side's jobs from the town: a story battle's continue bought with gems once a unit's stock runs out; the
// helper tabs of the battle log; a defence's reward taken from the log; a friend's town visited and a trial attack on
// it.
[Collection("engine")]
public class BattleSideTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // The settings' continue switch (the side menu's settings, its payment options) turned on, then home.
    static void allowContinues(GameServer.Player player)
    {
        Device.menu("setting");
        PushOrGemSettingListItem option = null;
        Assert.True(EngineLoop.RunUntil(() => (option = Array.Find(UnityEngine.Object.FindObjectsOfType<PushOrGemSettingListItem>(), i => i.id == "SystemMsg_PayOpSettingContinue")) != null, 60 * 10));
        Device.tap(option.Bsw[1]);
        Device.tap(HudMain.Instance.Generic, "homeButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.InTown && Convert.ToInt32(player.paymentOptions["use_continue"]) == 1, 60 * 10));
    }

    // The story area's first stage from the battle button's quest select, its battle map set up.
    static void startStoryStage()
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        QuestSelectView view = null;
        Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
        Device.tap(view, "objectHolder_.stateMenu_.storyButton_.button_");
        QuestSelectAreaItem area = null;
        Assert.True(EngineLoop.RunUntil(() => (area = Device.open<QuestSelectAreaItem>()) != null, 60 * 10));
        Device.tap(Device.field<BTButton>(area, "basePanel_"));
        BattleQuestSelectHud stageMap = null;
        Assert.True(EngineLoop.RunUntil(() => (stageMap = Device.open<BattleQuestSelectHud>()) != null && Device.open<QuestSelectStageMapView>() != null, 60 * 10));
        Device.tap(Device.field<BattleQuestSelectWindow>(stageMap, "window_").EntryBtn);
        Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.QuestBattle && Map.IsSetupFinished && Map.BuildingManager.Buildings.Count > 0, 60 * 20));
    }

    // With continues allowed in the settings, the first card's only unit put down leaves it waiting its monster row's
    // interval, then offering a continue for the gems of its rarity's first continue; its tap buys it (the server takes
    // the gems, the wallet shows it) and gives the card its units back.
    [Fact]
    public void StoryBattleUnitsThatRanOutAreContinuedWithGems()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            allowContinues(player);
            player.gem = 100;
            bool loaded = false;
            UserDataHolder.loadOwn(() => loaded = true);
            Assert.True(EngineLoop.RunUntil(() => loaded, 60 * 10));

            startStoryStage();
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            BattleHudCommandCard card = ((BattleHudCommandCard[])Device.field(Device.field(Device.field(HudMain.Instance.Battle, "commandList_"), "UserDeck"), "cards_"))[0];
            Assert.Equal(0, card.UseNum);
            Assert.True(EngineLoop.RunUntil(() => Device.field<object>(card, "state_").ToString() == "Continue", 60 * 10));
            Device.tap(Device.field<UIButton>(card, "button_"));
            Assert.True(EngineLoop.RunUntil(() => player.gem == 90, 60 * 10));
            Assert.Equal(Device.field<int>(card, "MaxUseNum"), card.UseNum);
            Assert.Equal(90, UserDataHolder.Own.Status.WalletGem.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    // Another player borrows the player's lent monster (its first attack pick) and attacks with it; the rental screen's
    // log (the side menu's rental) lists that attack on its helper tab, with that player and the monster lent.
    [Fact]
    public void HelperTabOfTheLogListsAnAttackMadeWithTheLentMonster()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            own.rentalMonsters["1_0"] = 1;
            Device.Player borrower = new Device.Player(device.Server);
            borrower.Call("assistant/select_rental_monster", "assistant_id", int.Parse(own.userId));
            object key = borrower.Call("battle/pvp/get_target")["battle_key"];
            borrower.Call("battle/pvp/start", "battle_key", key, "a_id", int.Parse(own.userId));
            borrower.Call("battle/pvp/finish", "battle_key", key, "stars", 1, "result_ratio", 0.5, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } }, "replay", null);

            Device.menu("rental");
            SummonMonsterRental rental = null;
            Assert.True(EngineLoop.RunUntil(() => (rental = Device.open<SummonMonsterRental>()) != null, 60 * 10));
            Device.tap(Device.field<UIButton>(Device.field(rental, "rentalPanel_"), "logBtn_"));
            LogHudRentalListItem entry = null;
            Assert.True(EngineLoop.RunUntil(() => (entry = Device.open<LogHudRentalListItem>()) != null, 60 * 10));
            Assert.Equal(LogData.eDataType.OFFENCE, entry.Data.dataType_);
            Assert.Equal(int.Parse(borrower.UserId), entry.Data.targetId_);
            Assert.Equal(int.Parse(own.userId), entry.Data.infoList_[entry.Data.assistIndex_].userId_);
            Assert.Empty(device.Exceptions);
        }
    }

    // A friend's town visited from the friend list (the side menu's friend, the second friend's menu, its visit); the view's
    // battle button offers a trial (of the day's three), which attacks that town to its result and home; the town loses
    // nothing, and the log's practice tab lists the trial.
    [Fact]
    public void FriendsTownVisitedAndTriedInATrialAttack()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            foreach (Device.Player made in new[] { new Device.Player(device.Server), new Device.Player(device.Server) })
            {
                own.friends.Add(made.UserId);
                device.Server.FindPlayer(made.UserId).friends.Add(own.userId);
            }

            Device.menu("friend");
            PlayerListObject row = null;
            Assert.True(EngineLoop.RunUntil(() => (row = Array.Find(UnityEngine.Object.FindObjectsOfType<PlayerListObject>(), r => r.Info != null && r.GetComponent<UIListItemContainer>().Index == 1)) != null, 60 * 10));
            GameServer.Player friend = device.Server.FindPlayer(row.Info.UserId);
            int gold = friend.gold;
            Device.tap(row, "button_");
            // The friend's menu: profile, visit, mail, removal.
            UIButton visit = Device.open<FriendMenu>().GetComponentInChildren<SubMenu>().getButton(1);
            Assert.True(EngineLoop.RunUntil(() => visit.Tap(), 60));
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.View && Map.OwnerUser.UserId == friend.userId && Map.OwnerUser.Status.IsFriend && HudMain.Instance.LayoutSwitcher.CurLayoutName == "view", 60 * 20));

            Device.tap(Device.field<PoliticHudFuncBtn>(HudMain.Instance.View, "battleBtn_").Button);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.MockBattleVsOther && Map.IsSetupFinished, 60 * 20));
            PoliticBuilding weakest = Map.BuildingManager.Buildings.Where(b => b.Score > 0 && !b.IsCurGradeZero).OrderBy(b => b.MaxHpL).First();
            Device.startAndPutDownBeside(weakest);
            Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
            BattleResultMain result = Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
            Device.tap(Device.field<UIButton>(result, "homeButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 30));
            Assert.Equal(gold, friend.gold);
            Assert.Single(own.demoStarts);

            Device.menu("log");
            LogHudListItem entry = null;
            Assert.True(EngineLoop.RunUntil(() => (entry = Array.Find(UnityEngine.Object.FindObjectsOfType<LogHudListItem>(), i => i.Data.dataType_ == LogData.eDataType.MOCK_OFFENCE)) != null, 60 * 10));
            Assert.Equal(int.Parse(friend.userId), entry.Data.userProfile_.userId_);
            Assert.Empty(device.Exceptions);
        }
    }

    // Another player's attack on the player's town won no star: the log's defence entry (the side menu's log) holds the
    // defence's reward, which its receive button takes into the present box, as the window it opens shows.
    [Fact]
    public void DefenceRewardIsTakenFromTheLogIntoThePresentBox()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player attacker = new Device.Player(device.Server);
            object key = attacker.Call("battle/pvp/get_target")["battle_key"];
            attacker.Call("battle/pvp/start", "battle_key", key);
            attacker.Call("battle/pvp/finish", "battle_key", key, "stars", 0, "result_ratio", 0.0, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } }, "replay", null);
            int presents = own.inbox.Count;

            Device.menu("log");
            LogHudListRewardItem reward = null;
            Assert.True(EngineLoop.RunUntil(() => (reward = Device.open<LogHudListRewardItem>()) != null, 60 * 10));
            Device.tap(Device.field<UIButton>(reward, "receiveButton_"));
            commonWindow_ContentEffectReward shown = null;
            Assert.True(EngineLoop.RunUntil(() => (shown = Device.open<commonWindow_ContentEffectReward>()) != null, 60 * 10));
            // Its button closes it once the rewards have shown.
            Assert.True(EngineLoop.RunUntil(() => Device.field<bool>(shown, "canBack_") && Device.field<UIButton>(shown, "button_").controlState == UIButton.CONTROL_STATE.NORMAL, 60 * 10));
            Device.tap(Device.field<UIButton>(shown, "button_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentEffectReward>() == null, 60 * 10));
            Assert.Equal(presents + 1, own.inbox.Count);
            Assert.Equal("item03_0000101", own.inbox.Values.Last().itemId);
            Assert.Empty(device.Exceptions);
        }
    }
}
