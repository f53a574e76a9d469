using System.Linq;
using UnityEngine;
using Xunit;

// The town's building menus: the friend building's defender, lent by a friend, set from its menu's list and
// shown set when the list is opened again, then removed; a cannon's auto-element service bought with gems from its
// menu, an element set from its menu for free while it runs, then taken off from the main building's settings window;
// the information window of each building of a new player's town and of each the shop sells; the
// monster maker's own defender.
[Collection("engine")]
public class BuildingMenuTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // The friend building's menu opens its defenders' list, once the list has loaded.
    static ReinforcementList openDefenders()
    {
        Map.Edit.focus(Map.BuildingManager.Friend, true);
        Device.tapBuildingButton("DefenseAssistSetting");
        ReinforcementList list = null;
        Assert.True(EngineLoop.RunUntil(() => (list = Device.open<ReinforcementList>()) != null && Device.field<UIScrollList>(list, "rentalList_").Count > 0 && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        return list;
    }

    // Each building with an information button (but the obstacle, the charm), the shop's bought and placed: its menu's
    // information window shows its rows, and its back button closes it.
    [Fact]
    public void InformationWindowOfEachBuildingShowsItsRows()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            foreach (string bought in new[] { "Produce bld1_010", "Produce bld1_017", "Produce bld1_070", "Army bld1_013", "Army bld1_024" }) TownDefenceTests.buyAndPlace(bought.Split(' ')[0], bought.Split(' ')[1]);
            foreach (PoliticBuilding building in Map.BuildingManager.Buildings.FindAll(b => !b.IsCategoryObstacle))
            {
                Map.Edit.focus(building, true);
                Device.tapBuildingButton("Info");
                commonWindow_ContentPowerupBuilding window = null;
                Assert.True(EngineLoop.RunUntil(() => (window = Device.open<commonWindow_ContentPowerupBuilding>()) != null && window.GetComponentInChildren<BuildingParamItem>() != null, 60 * 5), building.BuildingId);
                Device.tap(window.transform.parent.Find("commonWindow_BackButton").GetComponent<UIButton>());
                Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow>() == null, 60 * 5));
            }
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void FriendsLentMonsterDefendsTheFriendBuildingUntilRemoved()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // A friend (made so by an earlier play) lends its third monster to defend.
            Device.Player friend = new Device.Player(device.Server);
            friend.Call("ex_deck/set_rental_monsters", "rentals", new System.Collections.Generic.Dictionary<string, object> { { "1_2", 3 } });
            player.friends.Add(friend.UserId);
            device.Server.FindPlayer(friend.UserId).friends.Add(player.userId);

            ReinforcementList list = openDefenders();
            Device.tap(Device.field<UIButton>(list, "decideButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            PoliticBuildingDefenseMonster defender = Map.BuildingManager.Friend.Friend.DefenseMonster;
            Assert.True(EngineLoop.RunUntil(() => player.defenseMonsters.ContainsKey("friend") && defender.MonsterStatus != null, 60 * 10));
            Assert.Equal(int.Parse(friend.UserId), player.defenseMonsters["friend"]["user_id"]);
            Assert.Equal("chr1_003", defender.MonsterStatus.MonsterId);
            Assert.Equal(device.Server.FindPlayer(friend.UserId).monsters[3].unit, defender.RemainUnitCount);

            // Opened again, the list shows the friend set: its remove button is offered.
            Device.tap(Device.field<UIButton>(list, "closeBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<ReinforcementList>() == null, 60 * 10));
            list = openDefenders();
            UIButton remove = Device.field<UIButton>(list, "removeBtn_");
            Assert.True(remove.gameObject.activeSelf);
            Device.tap(remove);
            Assert.True(EngineLoop.RunUntil(() => !player.defenseMonsters.ContainsKey("friend") && defender.MonsterStatus == null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The monster maker upgraded to grade 2 (its menu's upgrade, its labor's time), its reinforcement sets an own monster
    // (one of no deck) to defend, paid in mana at its rarity's cost and shown on the maker; another player's PvP attack
    // meets it at its grade's rate; back on the first device the screen shows it set and clears it.
    [Fact]
    public void MonsterMakersDefenderIsSetPaidMetByAnAttackerAndCleared()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            PoliticBuilding maker = Map.BuildingManager.MonsterMaker;
            Map.Edit.focus(maker, true);
            Device.tapBuildingButton("Upgrade");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
            Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
            Assert.True(EngineLoop.RunUntil(() => maker.CurGrade == 2 && !maker.IsWaitingWebApi, 60 * 40));
            int mana = player.mana;
            SummonMonsterDefenseUI page = openDefense();
            Device.setDefenceMonster(page);
            Assert.True(EngineLoop.RunUntil(() => player.defenseMonsters.ContainsKey("my") && maker.MonsterMaker.DefenseMonster.MonsterStatus != null, 60 * 10));
            Assert.Equal(mana - 50, player.mana);
            Assert.Equal(player.mana, UserDataHolder.Own.Status.WalletMana.Value);
            Assert.Equal("chr1_003", maker.MonsterMaker.DefenseMonster.MonsterStatus.MonsterId);

            // Another player's PvP search finds the town: its maker holds the defender at full strength (rate 1).
            Assert.True(device.BootOtherDevice());
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            QuestSelectView view = null;
            Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
            Device.tap(view, "objectHolder_.pvpPanel_.battleStartButton_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.OwnerUser.UserId == player.userId && Map.IsSetupFinished, 60 * 20));
            PoliticBuildingDefenseMonster met = Map.BuildingManager.MonsterMaker.MonsterMaker.DefenseMonster;
            Assert.Equal("chr1_003", met.MonsterStatus.MonsterId);
            Assert.Equal(DamageParameter.createFromMonster("chr1_003", 1).getHp(), met.MonsterStatus.HpL);
            Device.startAndPutDownBeside(Map.BuildingManager.MonsterMaker);
            Device.retreat();

            // Back on the first device, the screen shows the defender set and clears it.
            System.Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_PATH", System.IO.Path.Combine(device.Folder, "playerprefs.txt"));
            System.Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", System.IO.Path.Combine(device.Folder, "persistent"));
            Assert.True(device.Relaunch());
            maker = Map.BuildingManager.MonsterMaker;
            page = openDefense();
            Device.tap(Device.field<UIButton>(page, "unsetButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => !player.defenseMonsters.ContainsKey("my") && maker.MonsterMaker.DefenseMonster.MonsterStatus == null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The monster maker's menu opens its defender's screen, once it has loaded (its buttons take taps after its one-time
    // guide, of which one_time_guide ships no row, so none shows).
    static SummonMonsterDefenseUI openDefense()
    {
        Map.Edit.focus(Map.BuildingManager.MonsterMaker, true);
        Device.tapBuildingButton("DefenseMonsterSetting");
        SummonMonsterDefenseUI page = null;
        Assert.True(EngineLoop.RunUntil(() => (page = Device.open<SummonMonsterDefenseUI>()) != null && Device.field(Device.field(page, "decideButton_"), "inputDelegate") != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        return page;
    }

    [Fact]
    public void CannonTakesAnElementWhileTheAutoElementServiceBoughtWithGemsRuns()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // Gems the player holds (the store answers unpaid); the build's reply brings them to the wallet.
            player.gem = 80;
            PoliticBuilding cannon = TownDefenceTests.buyAndPlace("Army", "bld1_013");
            UserStatus status = UserDataHolder.Own.Status;
            Assert.Equal(80, status.WalletGem.Value);

            // The cannon's menu sells the auto-element service (its price, then the confirmation).
            Map.Edit.focus(cannon, true);
            Device.tapBuildingButton("AutoElementContinue");
            commonWindow_ContentUseGem price = null;
            Assert.True(EngineLoop.RunUntil(() => (price = Device.open<commonWindow_ContentUseGem>()) != null, 60 * 10));
            Device.tap(price.GetComponentInChildren<UIButton>());
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            UserAutoChargeServiceBag services = UserDataHolder.Own.AutoChargeServiceBag;
            Assert.True(EngineLoop.RunUntil(() => services.isEnable(UserAutoChargeService.ServiceId.ElementContinue) && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Assert.Equal(30, player.gem);
            Assert.Equal(30, status.WalletGem.Value);

            // While it runs, the element window sets fire for nothing, held as long as the service.
            Map.Edit.focus(cannon, true);
            Device.tapBuildingButton("ElementSetting");
            commonWindow_ContentElementSetting window = null;
            Assert.True(EngineLoop.RunUntil(() => (window = Device.open<commonWindow_ContentElementSetting>()) != null, 60 * 10));
            Device.tap(window.GetComponentsInChildren<UIRadioBtn>().Single(b => b.name == "elementFire"));
            Device.tapInvoking(window, "decide");
            Assert.True(EngineLoop.RunUntil(() => cannon.ElementTypes[0] == DamageParameter.ElementType.Fire, 60 * 10));
            Assert.Equal(1, player.cannons[cannon.UserBuildingId]["attr"]);
            Assert.Equal(services.getEndTime(UserAutoChargeService.ServiceId.ElementContinue), cannon.ElementEndAt);

            // The main building's settings window takes the elements off.
            Map.Edit.focus(Map.BuildingManager.getOneByBuildingId("bld1_001"), true);
            Device.tapBuildingButton("SettingMenu");
            PoliticSettingWindow settings = null;
            Assert.True(EngineLoop.RunUntil(() => (settings = Device.open<PoliticSettingWindow>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Device.tap(Device.field<UIButton>(Device.field<PoliticSettingWindowItem_Repair>(settings, "removeElement_"), "button_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => cannon.ElementTypes[0] == DamageParameter.ElementType.None, 60 * 10));
            Assert.Equal(0, player.cannons[cannon.UserBuildingId]["attr"]);
            Assert.Empty(device.Exceptions);
        }
    }
}
