using System.Collections;
using UnityEngine;
using Xunit;

// Editing the own town from the start: a building bought in the shop is placed, moved, upgraded with a
// labor and finished early with gems, and the next town load shows it finished; a cancelled upgrade pays back and frees
// its labor; an obstacle the town grew is removed
// by a labor and what it yields is credited; a full maker is harvested by its balloon; each reply passes its tamper
// check (WebApiCheck), and one that does not match the client is refused with a restart. The shop screen hands the
// bought building on as ShopRoot.endShop does (the HUD's shop end callback, PoliticMap.onShopEnd); a long press and a
// drag are played as EditStateNormal plays them (the input stand-in does nothing).
[Collection("engine")]
public class TownEditTests
{
    // The gold maker the tables ship (its grade rows: built at once, then upgraded by a labor).
    const string makerId_g = "bld1_010";

    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    static GameServer.Player bootToTown(Device device)
    {
        Assert.True(Device.BootToTown());
        return device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
    }

    // The shop's end with a bought gold maker: the map places it; the setup button's yes builds it.
    internal static PoliticBuilding buyAndBuild()
    {
        HudMain.Instance.CallbackHolder.ShopMenuEndCallback(new Hashtable { { "toMap", true }, { "buildingId", makerId_g + "_01" } });
        Assert.True(EngineLoop.RunUntil(() => Map.BuildingSetupButton.gameObject.activeSelf, 60));
        Device.tap(Map.BuildingSetupButton, "btnYes_");
        PoliticBuilding maker = null;
        Assert.True(EngineLoop.RunUntil(() => Map.Edit.IsStateNormal && (maker = Map.BuildingManager.getByUserBuildingId(makerId_g + "_u1")) != null && maker.CurGrade == 1, 60 * 10));
        return maker;
    }

    // A long press on the building (it takes the focus and shows its buttons), then a drag of it to a free place a few
    // cells off and its drop.
    static void pressAndDrag(PoliticBuilding building)
    {
        Map.Edit.focus(building, true);
        Vector2 from = building.GridPos;
        foreach (Vector2 step in new[] { new Vector2(0, -4), new Vector2(4, 0), new Vector2(-4, 0), new Vector2(0, 4) })
        {
            Map.Edit.tackBuilding(from + step);
            if (Map.Edit.GroupFocus.CanPut) break;
        }
        Map.Edit.putFocus();
        Map.Edit.untackBuilding();
        Map.Edit.recreateBuildingButtons();
    }

    static bool restarted { get { return Object.FindObjectsOfType<GameRestarterWindow>().Length > 0; } }

    [Fact]
    public void BoughtBuildingIsPlacedMovedUpgradedByALaborFinishedWithGemsAndShownFinishedOnTheNextLoad()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            // Gems the player holds (the store answers unpaid); the build's reply brings them to the wallet.
            player.gem = 20;
            PoliticBuilding maker = buyAndBuild();
            GameServer.Player.Building kept = player.buildings[maker.UserBuildingId];
            UserStatus status = UserDataHolder.Own.Status;
            Assert.Equal(1, kept.grade);
            Assert.Equal(new Vector2(kept.x, kept.y), maker.TownGridPos);
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.Equal(20, status.WalletGem.Value);

            Vector2 placed = maker.TownGridPos;
            pressAndDrag(maker);
            Assert.NotEqual(placed, maker.TownGridPos);
            Assert.True(EngineLoop.RunUntil(() => new Vector2(kept.x, kept.y) == maker.TownGridPos, 60 * 5));

            Device.tapBuildingButton("Upgrade");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
            // The confirmation shows the grade's picture from the gold maker's bundle.
            Assert.True(EngineLoop.RunUntil(() => ((Component)Device.field(Device.open<commonWindow_ContentPowerupBuilding>(), "image_")).gameObject.activeSelf, 60 * 5));
            Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
            Assert.True(EngineLoop.RunUntil(() => maker.IsNowUpgrading && !maker.IsWaitingWebApi, 60 * 10));
            PoliticBuilding laborHouse = maker.AttachedLaborHouse;
            Assert.NotNull(laborHouse);
            Assert.Equal(maker.UserBuildingId, laborHouse.LaborHouse.TargetUserBuildingId);
            Assert.Equal(maker.UserBuildingId, player.labors[laborHouse.UserBuildingId]["target_id"]);
            Assert.Equal(ClockTimer.getUnixTime(maker.BuildupAt), kept.buildupAt);
            Assert.Equal(player.gold, status.WalletGold.Value);

            Device.tapBuildingButton("BuildComplete");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => kept.grade == 2 && status.WalletGem.Value == player.gem, 60 * 10));
            Assert.Equal(2, maker.CurGrade);
            Assert.False(maker.IsNowUpgrading);
            Assert.True(0 < maker.LastUpgradeEndInfo.UsedGem);
            Assert.Equal(20 - maker.LastUpgradeEndInfo.UsedGem, player.gem);
            Assert.False(laborHouse.LaborHouse.HasTarget);
            Assert.Null(player.labors[laborHouse.UserBuildingId]["target_id"]);

            // The next town load (as a screen that changed the town reloads it) shows it finished where it was moved.
            bool loaded = false;
            ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, () => loaded = true, null, PoliticMap.MapMode.Edit);
            PoliticBuilding shown = null;
            Assert.True(EngineLoop.RunUntil(() => loaded && Device.InTown && (shown = Map.BuildingManager.getByUserBuildingId(makerId_g + "_u1")) != null, 60 * 30));
            Assert.Equal(2, shown.CurGrade);
            Assert.False(shown.IsNowUpgrading);
            Assert.Equal(new Vector2(kept.x, kept.y), shown.TownGridPos);

            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void CancelledUpgradePaysItsCostBackAndFreesItsLabor()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            PoliticBuilding maker = buyAndBuild();
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;
            Map.Edit.focus(maker, true);
            Device.tapBuildingButton("Upgrade");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
            Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
            Assert.True(EngineLoop.RunUntil(() => maker.IsNowUpgrading && !maker.IsWaitingWebApi, 60 * 10));
            PoliticBuilding laborHouse = maker.AttachedLaborHouse;
            Assert.True(gold > status.WalletGold.Value);

            Device.tapBuildingButton("Cancel");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => !player.works.Contains(maker.UserBuildingId) && status.WalletGold.Value == gold, 60 * 10));
            Assert.False(maker.IsNowUpgrading);
            Assert.Equal(1, maker.CurGrade);
            Assert.Equal(gold, player.gold);
            Assert.False(laborHouse.LaborHouse.HasTarget);
            Assert.Null(player.labors[laborHouse.UserBuildingId]["target_id"]);
            // The connecting panel shown for the request is down again.
            Assert.False(ServiceLocator<ConnectingPanel>.Instance.IsShown);

            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void GrownObstacleIsRemovedByALaborAndWhatItYieldsIsCredited()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            PoliticBuilding obstacle = System.Array.Find(Map.BuildingManager.Buildings.ToArray(), b => b.IsCategoryObstacle);
            Assert.NotNull(obstacle);
            string id = obstacle.UserBuildingId;
            int reward = 0;
            foreach (IDictionary item in ((IDictionary)player.obstacles[id]["rewards"]).Values) reward += (int)item["amount"];
            Assert.True(0 < reward);
            int cost = GameServer.Player.Cost(obstacle.BuildingGradeId).Value;
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;

            Map.Edit.focus(obstacle, true);
            Device.tapBuildingButton("RemoveGold");
            Assert.True(EngineLoop.RunUntil(() => obstacle.IsNowUpgrading && !obstacle.IsWaitingWebApi, 60 * 10));
            Assert.True(obstacle.HasAttachedLabor);
            Assert.Equal(id, player.labors[obstacle.AttachedLaborId]["target_id"]);
            string laborId = obstacle.AttachedLaborId;

            // Its removal ends by its time.
            Assert.True(EngineLoop.RunUntil(() => Map.BuildingManager.getByUserBuildingId(id) == null && !player.buildings.ContainsKey(id), 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => status.WalletGold.Value == player.gold, 60 * 5));
            Assert.Equal(gold - cost + reward, status.WalletGold.Value);
            Assert.Null(player.labors[laborId]["target_id"]);

            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void FullMakerIsHarvestedByItsBalloon()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            PoliticBuilding maker = buyAndBuild();
            // Full once its making time has passed (the server's kept maker), as the next town load shows it.
            player.makers[maker.UserBuildingId]["amount"] = maker.MoneyMaker.ValueMax;
            TownLayoutTests.reload();
            maker = Map.BuildingManager.getByUserBuildingId(makerId_g + "_u1");
            PoliticBuildingMoneyMaker made = maker.MoneyMaker;
            Assert.True(EngineLoop.RunUntil(() => made.Value == made.ValueMax && maker.OptionRoot.Balloon.Instance != null, 60 * 10));
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;

            // The engine's tap on the balloon.
            maker.OptionRoot.Balloon.Instance.SendMessage("OnMouseUpAsButton", null);
            Assert.True(EngineLoop.RunUntil(() => player.gold == gold + made.ValueMax, 60 * 5));
            Assert.Equal(gold + made.ValueMax, status.WalletGold.Value);
            Assert.Equal(0, player.makers[maker.UserBuildingId]["amount"]);

            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    // The main building is upgraded to grade 2 (paid, by a labor, finished by its time), which raises
    // the nest grade; its grade reward's balloon then shows and its tap takes the reward once, into the present box.
    [Fact]
    public void MainBuildingReachesGradeTwoAndItsGradeRewardIsTakenOnce()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            PoliticBuilding nest = Map.BuildingManager.getOneByBuildingId("bld1_001");
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;
            Map.Edit.focus(nest, true);
            Device.tapBuildingButton("Upgrade");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
            Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
            Assert.True(EngineLoop.RunUntil(() => nest.IsNowUpgrading && !nest.IsWaitingWebApi, 60 * 10));
            Assert.Equal(gold - 500, player.gold);
            Assert.Equal(player.gold, status.WalletGold.Value);

            // Finished by its time: the nest grade is 2 and the grade reward's balloon shows.
            Assert.True(EngineLoop.RunUntil(() => nest.CurGrade == 2 && nest.OptionRoot.Balloon.Instance != null, 60 * 40));
            Assert.True(EngineLoop.RunUntil(() => player.NestGrade == 2, 60 * 5));
            Assert.Equal(2, Map.OwnerUser.HomeMap.NestGrade);
            int presents = player.inbox.Count;
            nest.OptionRoot.Balloon.Instance.SendMessage("OnMouseUpAsButton", null);
            Assert.True(EngineLoop.RunUntil(() => player.inbox.Count == presents + 1 && Device.open<commonWindow_ContentEventClear>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentEventClear>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => nest.OptionRoot.Balloon.Instance == null, 60 * 5));
            Assert.Single(player.nestRewardsTaken);

            // Taken once: the next town load offers it no more.
            TownLayoutTests.reload();
            Assert.Null(Map.BuildingManager.getOneByBuildingId("bld1_001").OptionRoot.Balloon.Instance);
            Assert.Equal(presents + 1, player.inbox.Count);
            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    // The seasonal obstacle the tables hold in its period stands on the field once the tutorial is done
    // (the next town load); its reward, due, is taken by a tap on it, credited once, and not again until its interval.
    [Fact]
    public void SeasonalObstacleYieldsItsRewardOnceWhenDue()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            TownLayoutTests.reload();
            PoliticBuilding seasonal = Map.BuildingManager.getByUserBuildingId("bld1_081_u1");
            Assert.NotNull(seasonal);
            Assert.True(seasonal.IsCategoryExObstacle);
            Assert.True(EngineLoop.RunUntil(() => seasonal.ExObstacle.CanCollect && seasonal.OptionRoot.Balloon.Instance != null, 60 * 5));
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value;

            seasonal.OptionRoot.Balloon.Instance.SendMessage("OnMouseUpAsButton", null);
            Assert.True(EngineLoop.RunUntil(() => status.WalletGold.Value == gold + GameServer.Player.SeasonalRewardAmount, 60 * 10));
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.False(seasonal.ExObstacle.CanCollect);
            Assert.Null(seasonal.OptionRoot.Balloon.Instance);
            Assert.True(player.SeasonalNextTime("bld1_081_u1") > System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            Assert.False(restarted);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void ReplyThatDoesNotMatchTheClientIsRefusedWithARestart()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = bootToTown(device);
            PoliticBuilding maker = buyAndBuild();
            // The server's kept building is not the one the client holds (its works end an hour later): the move's
            // reply, honest about that state, does not match.
            player.buildings[maker.UserBuildingId].buildupAt += 3600;
            pressAndDrag(maker);
            Assert.True(EngineLoop.RunUntil(() => restarted, 60 * 10));
        }
    }
}
