using System.Linq;
using UnityEngine;
using Xunit;

// The daily missions from the start: the HUD's mission button opens the missions on the day's list; a mission is
// taken (its button, then yes), and once done (the server stand-in's count, as the player's battles would raise it)
// its reward is taken from the list opened again; the server keeps both, and the town's info window learns the day
// is done.
[Collection("engine")]
public class MissionTests
{
    [Fact]
    public void DailyMissionIsAcceptedAndItsRewardTaken()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

            openMissions();
            Device.tap(Device.open<DailyMissionUI>(), "receiveButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => player.dailyMissions.Any(m => m.accepted), 60 * 10));

            GameServer.Player.DailyMission taken = player.dailyMissions.Single(m => m.accepted);
            taken.clear = taken.target;
            int gold = player.gold;
            Device.tap(HudMain.Instance.Generic, "homeButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.InTown && Device.open<MissionRoot>() == null, 60 * 10));
            openMissions();
            Device.tap(Device.open<DailyMissionUI>(), "receiveButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentEventClear>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentEventClear>(), "button_");

            Assert.True(taken.rewardAt > 0);
            Assert.Equal(gold + taken.gold, player.gold);
            Assert.Equal((int)DailyMissionRoot.Condition.ClearHudInfoWindow, ServiceLocator<DailyMissionRoot>.Instance.nowCondition_);
            Assert.Empty(device.Exceptions);
        }
    }

    // The HUD's mission button, then the day's missions listed.
    static void openMissions()
    {
        Device.tap(HudMain.Instance.Politic, "missionButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<DailyMissionUI>() != null, 60 * 10));
    }
}
