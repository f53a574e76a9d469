using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The battle side's jobs from the town: a story battle's continue bought with gems once a unit's stock runs out.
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
}
