using System.Linq;
using UnityEngine;
using Xunit;

// The town's charm, trap and cannon from the start: each is bought in the shop (the HUD's shop button, its
// category, the building's row) and placed; the charm is sold from its building menu for the price its window shows;
// a trap and a cannon that fired in another player's attack on the town (played on another device) are repaired and
// charged from their menus, each paid as its window shows, and the next launch shows them so; a cannon bought before
// and not placed leaves nothing of it to the trap bought next.
[Collection("engine")]
public class TownDefenceTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // The shop's category tile, then the building's row; the town shows the setup button.
    static void buy(string category, string buildingId)
    {
        Device.tap(HudMain.Instance.Politic, "shopButton_");
        Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
        ShopTopMenuItem tile = Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_" + category);
        Assert.True(EngineLoop.RunUntil(() => tile.Button.Tap(), 60));
        ShopItemObjRoot row = null;
        Assert.True(EngineLoop.RunUntil(() => (row = Object.FindObjectsOfType<ShopItemObjRoot>().FirstOrDefault(item => item.name.EndsWith("_" + buildingId))) != null, 60 * 10));
        Device.tap(row.Button);
        Assert.True(EngineLoop.RunUntil(() => Map.BuildingSetupButton.gameObject.activeSelf, 60 * 10));
    }

    // The building bought (buy), then the setup button's yes.
    internal static PoliticBuilding buyAndPlace(string category, string buildingId)
    {
        buy(category, buildingId);
        Device.tap(Map.BuildingSetupButton, "btnYes_");
        PoliticBuilding placed = null;
        Assert.True(EngineLoop.RunUntil(() => Map.Edit.IsStateNormal && (placed = Map.BuildingManager.Buildings.FirstOrDefault(b => b.BuildingId == buildingId && b.CurGrade == 1)) != null, 60 * 10));
        return placed;
    }

    // The price a payment window shows.
    static int shownPrice(Component window)
    {
        return int.Parse(Device.field<SpriteText>(window, "gemPrice_").Text, System.Globalization.NumberStyles.AllowThousands);
    }

    // A long press on the building, its menu's button, then the pay button of the window it opens (the right one of
    // the repair and charge windows; the left one buys the auto service); the price the window showed.
    static int payFromMenu(PoliticBuilding building, string button)
    {
        Map.Edit.focus(building, true);
        Device.tapBuildingButton(button);
        commonWindow_ContentUseGem2Way window = null;
        Assert.True(EngineLoop.RunUntil(() => (window = Device.open<commonWindow_ContentUseGem2Way>()) != null, 60 * 10));
        int price = shownPrice(window);
        Device.tap(window.GetComponentsInChildren<UIButton>().Single(b => b.transform.localPosition.x > 0f));
        return price;
    }

    [Fact]
    public void CharmBoughtInTheShopIsSoldFromItsMenuForThePriceShown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int gold = player.gold;
            PoliticBuilding charm = buyAndPlace("Decorate", "bld1_043");
            Assert.Equal(gold - GameServer.Player.Cost(charm.BuildingGradeId).Value, player.gold);
            UserStatus status = UserDataHolder.Own.Status;
            Assert.Equal(player.gold, status.WalletGold.Value);
            gold = player.gold;

            Map.Edit.focus(charm, true);
            Device.tapBuildingButton("Sell");
            commonWindow_ContentUseGemOrItem window = null;
            Assert.True(EngineLoop.RunUntil(() => (window = Device.open<commonWindow_ContentUseGemOrItem>()) != null, 60 * 10));
            int price = shownPrice(window);
            Assert.True(0 < price);
            Device.tapInvoking(window, "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => Map.BuildingManager.getByUserBuildingId(charm.UserBuildingId) == null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Assert.False(player.buildings.ContainsKey(charm.UserBuildingId));
            Assert.Equal(gold + price, player.gold);
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void TrapAndCannonFiredInAnAttackAreRepairedAndChargedFromTheirMenusAndKept()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // A cannon bought first and not placed (the setup's no) leaves nothing of it to the trap bought next.
            buy("Army", "bld1_013");
            Device.tap(Map.BuildingSetupButton, "btnNo_");
            Assert.True(EngineLoop.RunUntil(() => Map.Edit.IsStateNormal, 60 * 10));
            string trapId = buyAndPlace("Army", "bld1_024").UserBuildingId;
            string cannonId = buyAndPlace("Army", "bld1_013").UserBuildingId;

            // Another player attacks the town (the only other one its search finds) with a unit put down beside the trap,
            // which sets it off while the cannon shoots, then retreats.
            Assert.True(device.BootOtherDevice());
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            QuestSelectView view = null;
            Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
            Device.tap(view, "objectHolder_.pvpPanel_.battleStartButton_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.OwnerUser.UserId == player.userId && Map.IsSetupFinished, 60 * 20));
            PoliticBuilding attackedTrap = Map.BuildingManager.getByUserBuildingId(trapId);
            PoliticBuilding attackedCannon = Map.BuildingManager.getByUserBuildingId(cannonId);
            int bullets = attackedCannon.Cannon.MaxBulletCount;
            Device.startAndPutDownBeside(attackedTrap);
            Assert.True(EngineLoop.RunUntil(() => attackedTrap.Trap.IsUsedBattle() && attackedCannon.Cannon.BulletCount < bullets, 60 * 30));
            Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => true.Equals(player.traps[trapId]["is_used"]), 60 * 10));

            // The town's player launches the program again on the first device: the trap waits for repair, the cannon
            // for its bullets.
            System.Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_PATH", System.IO.Path.Combine(device.Folder, "playerprefs.txt"));
            System.Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", System.IO.Path.Combine(device.Folder, "persistent"));
            Assert.True(device.Relaunch());
            PoliticBuilding trap = Map.BuildingManager.getByUserBuildingId(trapId);
            PoliticBuilding cannon = Map.BuildingManager.getByUserBuildingId(cannonId);
            Assert.True(trap.Trap.IsUsed);
            Assert.True(cannon.Cannon.CanReload);
            UserStatus status = UserDataHolder.Own.Status;
            int gold = player.gold;

            int repair = payFromMenu(trap, "Repair");
            Assert.True(EngineLoop.RunUntil(() => false.Equals(player.traps[trapId]["is_used"]) && status.WalletGold.Value == player.gold, 60 * 10));
            Assert.Equal(gold - repair, player.gold);
            Assert.False(trap.Trap.IsUsed);
            int charge = payFromMenu(cannon, "Reload");
            Assert.True(EngineLoop.RunUntil(() => bullets.Equals(player.cannons[cannonId]["amount"]) && status.WalletGold.Value == player.gold, 60 * 10));
            Assert.Equal(gold - repair - charge, player.gold);
            Assert.Equal(bullets, cannon.Cannon.BulletCount);

            Assert.True(device.Relaunch());
            Assert.False(Map.BuildingManager.getByUserBuildingId(trapId).Trap.IsUsed);
            Assert.Equal(bullets, Map.BuildingManager.getByUserBuildingId(cannonId).Cannon.BulletCount);
            Assert.Equal(gold - repair - charge, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }
}
