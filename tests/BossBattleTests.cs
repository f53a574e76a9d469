using System.Linq;
using UnityEngine;
using Xunit;
using State = NestPhotonPeerListener.State;
using JState = NestPhotonPeerListener.JState;

// Boss battles and raids from the start: a story stage with boss 001 runs the boss's actions until a unit
// put down brings it down, to the result; a raid the player calls is fought from its lobby on the raid's own map, the
// unit's hits taken off the raid's HP by its realtime room until the boss falls, and ends with the raid's result, which
// leaves for the town; a connection lost in that battle is the battle's own reconnect into the room.
[Collection("engine")]
public class BossBattleTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    [Fact]
    public void StoryStageWithBoss001RunsTheBossesActionsToItsResult()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            QuestSelectView view = null;
            Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
            Device.tap(view, "objectHolder_.stateMenu_.storyButton_.button_");
            EngineLoop.RunFrames(60 * 2);
            Device.tap(Device.field<BTButton>(Device.open<QuestSelectAreaItem>(), "basePanel_"));
            BattleQuestSelectHud stageMap = null;
            BattleQuestSelectMarker boss = null;
            Assert.True(EngineLoop.RunUntil(() => (stageMap = Device.open<BattleQuestSelectHud>()) != null
                && (boss = UnityEngine.Object.FindObjectsOfType<BattleQuestSelectMarker>().FirstOrDefault(m => m.setupData.isBoss)) != null, 60 * 10));
            Assert.Equal("1_1_2", boss.setupData.id);
            Device.tap(Device.field<UIButton>(boss, "selectableMarkerBtn_"));
            Device.tap(Device.field<BattleQuestSelectWindow>(stageMap, "window_").EntryBtn);
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.QuestBattle && Map.IsSetupFinished && Map.MonsterManager.getMainBoss() != null, 60 * 20));

            // The boss and its body, each run by its behaviour, wait for the battle's start.
            BossBase core = Map.MonsterManager.getMainBoss();
            Assert.Equal("boss01_001", core.bossName_);
            Assert.IsType<BossBehavior_01_0001_core>(core.BossBehavior);
            Assert.IsType<BossBehavior_01_0001_body>(core.slave_[0].BossBehavior);
            Assert.Equal("onInitialWait", core.ActivityController.Command);
            // Its first-contact cut scene moves the battle HUD off the screen and takes the camera's control, and ends
            // before the player's first tap: the HUD back in its place, the camera's control on.
            Vector3 hudPlace = HudMain.Instance.transform.localPosition;
            Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.transform.localPosition != hudPlace, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.transform.localPosition == hudPlace && Map.MapCamera.IsValidControl, 60 * 30));

            // The unit put down beside the stage's only building (an obstacle, which units pass by) shoots the boss until
            // it falls, which ends the stage (its row's isBossStageComplete).
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            Assert.True(EngineLoop.RunUntil(() => core.ActivityController.Command == "onIdle", 60 * 5));
            // It falls and stays down: its death, then its end action once the battle is over, never its idle again.
            bool idledDead = false;
            Assert.True(EngineLoop.RunUntil(() =>
            {
                idledDead |= core.IsDead && core.ActivityController.Command == "onIdle";
                return Device.open<BattleResultMain>() != null && core.ActivityController.Command == "onEnd";
            }, 60 * 60));
            Assert.False(idledDead);
            Assert.True(core.IsDead);
            Assert.Equal(3, player.questStars["1_1_2"]);
            Assert.Equal(1, player.questClears["1_1_2"]);
            Assert.Empty(device.Exceptions);
        }
    }

    // A raid the player calls from the town by taps (RaidTests.callRaid), its battle started from the lobby once it
    // stands in the raid's room: the raid's boss on the raid's map; the raid.
    static GameServer.Raid startCalledRaid(Device device)
    {
        Assert.True(Device.BootToTown());
        GameServer.Raid raid = RaidTests.callRaid(device);
        Device.tap(RaidTests.lobbyStart());
        RaidTests.waitForBattle();
        return raid;
    }

    [Fact]
    public void CalledRaidIsFoughtFromItsLobbyAndItsWonResultLeavesToTheTown()
    {
        using (Device device = new Device())
        {
            GameServer.Raid raid = startCalledRaid(device);
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            BossBase boss = Map.MonsterManager.getMainBoss();
            Assert.Equal(raid.paramId, boss.bossName_);
            Assert.Equal(raid.hp, boss.HpL);

            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            Assert.Equal(GameServer.Player.maxBattlePoints_g - raid.useBp, player.battlePoints);
            Assert.True(EngineLoop.RunUntil(() => boss.ActivityController.Command == "onIdle", 60 * 5));
            // The unit's hits go to the raid's room, which takes them off the raid: the boss falls there and here.
            Assert.True(EngineLoop.RunUntil(() => raid.hp < raid.maxHp && boss.HpL == raid.hp, 60 * 10));
            raidResultMain result = null;
            Assert.True(EngineLoop.RunUntil(() => (result = Device.open<raidResultMain>()) != null, 60 * 60));
            Assert.Equal(0, raid.hp);
            Assert.True(boss.IsDead);
            Assert.Equal(raid.maxHp, raid.damages[player.userId]);
            // A won raid's result leaves straight for the town.
            RaidTests.goHome(result);
            Assert.True(EngineLoop.RunUntil(() => Device.InTown && Device.open<raidResultMain>() == null, 60 * 20));
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void ConnectionLostInARaidBattleIsTheBattlesOwnReconnectIntoTheRoom()
    {
        using (Device device = new Device())
        {
            GameServer.Raid raid = startCalledRaid(device);
            NestPhotonManager photon = ServiceLocator<NestPhotonManager>.Instance;
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);

            // The battle's defeat check finds the connection gone (None), connects again and rejoins the raid's room.
            device.Server.Realtime.DropConnections();
            Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.None, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.Connected && photon.JoinState == JState.Joined, 60 * 10));
            Assert.Equal("raid:" + raid.id + ":-1", photon.LocalRoomData.RoomName);
            Assert.Equal(raid.hp, photon.LocalRoomData.BossHpL);
            Assert.True(Map.Battle.isBattling());
            // The fight goes on in the room until the boss falls.
            Assert.True(EngineLoop.RunUntil(() => Device.open<raidResultMain>() != null, 60 * 60));
            Assert.Equal(0, raid.hp);
            Assert.Empty(device.Exceptions);
        }
    }
}
