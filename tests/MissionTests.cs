using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The daily missions and achievements from the start: the HUD's mission button opens the day's missions, and a story
// mission to be done once is taken (its button, then yes); a story stage won from the quest select moves it and the
// achievement of battles won (the server stand-in raises both from the stage's finish). Home from its result, the
// mission's reward, taken from the list opened again, goes to the present box, received from the inbox into the
// wallet; the achievement's reward, claimed on the side menu's achievement tab, shows in the wallet at once: no
// relaunch anywhere. A PvP battle won and a build move the missions of their types.
[Collection("engine")]
public class MissionTests
{
    [Fact]
    public void BattleWonMovesTheTakenMissionAndTheAchievementWhoseRewardsReachTheWallet()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

            GameServer.Player.DailyMission taken = take(player, 1);
            QuestTests.goHome(winStoryStage());
            Assert.Equal(taken.target, taken.clear);
            Assert.Equal(1, player.FindAchievement("ach01").value);

            openMissions();
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;
            Device.tap(Device.open<DailyMissionUI>(), "receiveButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentEventClear>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentEventClear>(), "button_");
            Assert.True(taken.rewardAt > 0);
            Device.home();
            LoginStampTests.receivePresent("item03_0000101", taken.gold);
            Assert.Equal(gold + taken.gold, status.WalletGold.Value);
            Assert.Equal(player.gold, status.WalletGold.Value);
            Device.home();

            Device.menu("achievement");
            Assert.True(EngineLoop.RunUntil(() => Device.open<AchievementItem>() != null, 60 * 10));
            Device.tap(Device.open<AchievementItem>(), "receiveButton_");
            Assert.True(EngineLoop.RunUntil(() => player.FindAchievement("ach01").done, 60 * 10));
            Assert.Equal(gold + taken.gold + 100, status.WalletGold.Value);
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    // A PvP battle won and a build each move the mission taken of their type (5 PvP, 6 "others"): an attack on the
    // other town that breaks its main building (a star) and retreats moves the first, which is then given up from its
    // button; the charm bought in the shop and placed moves the second.
    [Fact]
    public void PvpWonAndBuildMoveTheirMissions()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);

            GameServer.Player.DailyMission pvp = take(player, 5);
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectView>() != null, 60 * 10));
            Device.tap(Device.open<QuestSelectView>(), "objectHolder_.pvpPanel_.battleStartButton_");
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.PvpBattle && map.OwnerUser.UserId == target.userId && map.IsSetupFinished, 60 * 20));
            PoliticBuilding main = map.BuildingManager.Buildings.First(b => b.BuildingId == "bld1_001");
            Device.startAndPutDownBeside(main);
            Assert.True(EngineLoop.RunUntil(() => main.IsDead, 60 * 300));
            QuestTests.goHome(Device.retreat());
            Assert.Equal(1, pvp.clear);
            openMissions();
            tapAndConfirm(5);
            Assert.True(EngineLoop.RunUntil(() => !pvp.accepted, 60 * 10));
            Device.home();

            GameServer.Player.DailyMission build = take(player, 6);
            TownDefenceTests.buyAndPlace("Decorate", "bld1_043");
            Assert.Equal(1, build.clear);
            Assert.Empty(device.Exceptions);
        }
    }

    // The mission of the type taken from the day's missions, home again.
    static GameServer.Player.DailyMission take(GameServer.Player player, int type)
    {
        openMissions();
        tapAndConfirm(type);
        Assert.True(EngineLoop.RunUntil(() => player.dailyMissions.Any(m => m.accepted), 60 * 10));
        Device.home();
        return player.dailyMissions.Single(m => m.accepted);
    }

    // The button of the listed mission of the type (take it, or give it up), then yes.
    static void tapAndConfirm(int type)
    {
        Device.tap(Array.Find(UnityEngine.Object.FindObjectsOfType<DailyMissionUI>(), ui => Device.field<GameDailyMission>(ui, "mission_").eventType_ == type), "receiveButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
        Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
    }

    // The HUD's mission button, then the day's missions listed.
    static void openMissions()
    {
        Device.tap(HudMain.Instance.Politic, "missionButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<DailyMissionUI>() != null, 60 * 10));
    }

    // The battle button's quest select, its story tab's area and stage entry, the unit put down beside the stage's
    // building, which it breaks: the stage is won, to its result (returned).
    static BattleResultMain winStoryStage()
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        QuestSelectView view = null;
        Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
        Device.tap(view, "objectHolder_.stateMenu_.storyButton_.button_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectAreaItem>() != null, 60 * 10));
        Device.tap(Device.field<BTButton>(Device.open<QuestSelectAreaItem>(), "basePanel_"));
        BattleQuestSelectHud stageMap = null;
        Assert.True(EngineLoop.RunUntil(() => (stageMap = Device.open<BattleQuestSelectHud>()) != null && Device.open<QuestSelectStageMapView>() != null, 60 * 10));
        Device.tap(Device.field<BattleQuestSelectWindow>(stageMap, "window_").EntryBtn);
        Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.QuestBattle && map.IsSetupFinished && map.BuildingManager.Buildings.Count > 0, 60 * 20));
        Device.startAndPutDownBeside(map.BuildingManager.Buildings[0]);
        BattleResultMain result = null;
        Assert.True(EngineLoop.RunUntil(() => (result = Device.open<BattleResultMain>()) != null, 60 * 60));
        return result;
    }
}
