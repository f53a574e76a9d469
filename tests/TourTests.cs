using System;
using UnityEngine;
using Xunit;

// The tours from the start: the monster sender is bought in the shop's production category, placed and upgraded to
// grade 2, where its tour button opens the tour top; the resource tours' list, a party of two of the player's monsters
// and the confirmation send them on the tour, which the server keeps and the tour deck is locked by. The program is
// relaunched once the tour has ended (the server stand-in's end time passed): the sender is still in the town and its
// balloon tells the tour's end; a tap on it opens the tour top, whose receive button shows the tour's result, and the
// reward's gold, a present, is received from the inbox into the wallet.
[Collection("engine")]
public class TourTests
{
    [Fact]
    public void SenderBoughtSendsATourWhoseResultShowsAfterARelaunch()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = buildSender(device);

            sendTour();
            Assert.Equal(new[] { 4, 5, 0, 0, 0, 0 }, player.tours[0].monsters);

            player.tours[0].endTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
            Assert.True(device.Relaunch());
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            PoliticBuilding kept = map.BuildingManager.getByUserBuildingId("bld1_017_u1");
            Assert.NotNull(kept);
            Assert.True(EngineLoop.RunUntil(() => kept.OptionRoot.Balloon.Instance != null, 60 * 10));
            kept.OptionRoot.Balloon.Instance.SendMessage("OnMouseUpAsButton", null);
            TouringWindow touring = null;
            Assert.True(EngineLoop.RunUntil(() => (touring = Device.open<TouringWindow>()) != null, 60 * 10));
            Device.tap(touring, "recieveRewardBtn_");
            TourResultWindow result = null;
            Assert.True(EngineLoop.RunUntil(() => (result = Device.open<TourResultWindow>()) != null && Device.part<SpriteText>(result, "goldAmount_").Text == "100", 60 * 10));
            Assert.Equal(0, player.tours[0].missionId);

            Device.home();
            int gold = UserDataHolder.Own.Status.WalletGold.Value;
            LoginStampTests.receivePresent("item03_0000101", 100);
            Assert.Equal(gold + 100, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Equal(player.gold, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    // The story tours: from the tour top's story button, the list's R tab and back to its N tab, whose tour is chosen
    // and sent with the same party; the server keeps it. Once its time has passed (the server stand-in's end time) the
    // tour top opened again shows it ended; its receive button shows the result and the reward is taken once: the
    // tour's gold and mana, two presents.
    [Fact]
    public void StoryTourChosenFromItsListIsSentAndItsRewardTakenOnce()
    {
        using (Device device = new Device())
        {
            GameServer.Player player = buildSender(device);
            Device.tapBuildingButton("Tour");
            Assert.True(EngineLoop.RunUntil(() => Device.open<TourHud>() != null, 60 * 10));
            Device.tap(Device.open<TourHud>(), "storyTourTop_");
            StoryTourListWindow list = null;
            Assert.True(EngineLoop.RunUntil(() => (list = Device.open<StoryTourListWindow>()) != null && Device.field<UIScrollList[]>(list, "scrollList_")[0].Count == 1, 60 * 10));
            Device.tap(Device.field<UIButton[]>(list, "tabBtn_")[1]);
            Assert.Equal(1, Device.field<UIScrollList[]>(list, "scrollList_")[1].Count);
            Device.tap(Device.field<UIButton[]>(list, "tabBtn_")[0]);
            Device.tap(Device.field<UIScrollList[]>(list, "scrollList_")[0].GetItem(0).gameObject.GetComponent<StoryTour>(), "challengeBtn_");
            sendParty();
            Assert.True(EngineLoop.RunUntil(() => ServiceLocator<summonMonsterCache>.Instance.StoryTourDeck.isLockedTour(), 60 * 10));
            Assert.Equal(1, player.tours[1].missionId);

            player.tours[1].endTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
            int presents = player.inbox.Count;
            Device.home();
            ServiceLocator<PoliticMap>.Instance.Edit.focus(ServiceLocator<PoliticMap>.Instance.BuildingManager.getByUserBuildingId("bld1_017_u1"), true);
            Device.tapBuildingButton("Tour");
            TouringWindow touring = null;
            Assert.True(EngineLoop.RunUntil(() => (touring = Device.open<TouringWindow>()) != null, 60 * 10));
            Device.tap(touring, "recieveRewardBtn_");
            TourResultWindow result = null;
            Assert.True(EngineLoop.RunUntil(() => (result = Device.open<TourResultWindow>()) != null && Device.part<SpriteText>(result, "manaAmount_").Text == "100", 60 * 10));
            Assert.Equal(0, player.tours[1].missionId);
            Assert.Equal(presents + 2, player.inbox.Count);
            Assert.Empty(device.Exceptions);
        }
    }

    // A new player's town with the monster sender bought in the shop's production category, placed and upgraded to
    // grade 2; it stays focused. The player.
    static GameServer.Player buildSender(Device device)
    {
        Assert.True(Device.BootToTown());
        GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        Device.tap(HudMain.Instance.Politic, "shopButton_");
        ShopTopMenuItem produce = null;
        Assert.True(EngineLoop.RunUntil(() => (produce = Array.Find(UnityEngine.Object.FindObjectsOfType<ShopTopMenuItem>(), item => item.name == "shopMenuItem_Produce")) != null, 60 * 10));
        Device.tap(produce.Button);
        ShopItemObjRoot sender = null;
        Assert.True(EngineLoop.RunUntil(() => (sender = Array.Find(UnityEngine.Object.FindObjectsOfType<ShopItemObjRoot>(), item => item.name.EndsWith("_bld1_017"))) != null, 60 * 10));
        // The player scrolls the list to the sender's row.
        UIListItemContainer row = sender.GetComponent<UIListItemContainer>();
        row.GetScrollList().ScrollToItem(row, 0f);
        Device.tap(sender.Button);
        Assert.True(EngineLoop.RunUntil(() => map.BuildingSetupButton.gameObject.activeSelf, 60 * 10));
        Device.tap(map.BuildingSetupButton, "btnYes_");
        PoliticBuilding built = null;
        Assert.True(EngineLoop.RunUntil(() => map.Edit.IsStateNormal && (built = map.BuildingManager.getByUserBuildingId("bld1_017_u1")) != null && built.CurGrade == 1, 60 * 10));
        // Its focus (the map's tap), its upgrade; it stays focused.
        map.Edit.focus(built, true);
        Device.tapBuildingButton("Upgrade");
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
        Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
        Assert.True(EngineLoop.RunUntil(() => built.CurGrade == 2 && !built.IsWaitingWebApi && player.buildings["bld1_017_u1"].grade == 2, 60 * 10));
        return player;
    }

    // The focused sender's tour button, the resource tours' list and its tour's challenge, the party sent: the tour deck
    // is locked.
    static void sendTour()
    {
        Device.tapBuildingButton("Tour");
        Assert.True(EngineLoop.RunUntil(() => Device.open<TourHud>() != null, 60 * 10));
        Device.tap(Device.open<TourHud>(), "resourceTourTop_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<ResourceTour>() != null, 60 * 10));
        Device.tap(Device.open<ResourceTour>(), "challengeBtn_");
        sendParty();
        Assert.True(EngineLoop.RunUntil(() => ServiceLocator<summonMonsterCache>.Instance.ResourceTourDeck.isLockedTour(), 60 * 10));
    }

    // Two of the player's monsters (4 and 5, in no deck) in the party's first slots (a slot, the monster, the slot
    // menu's "Set"); the party decided and the tour confirmed.
    static void sendParty()
    {
        Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterTour>() != null && Device.field(Device.open<SummonMonsterTour>(), "group_") != null, 60 * 10));
        SummonMonsterTour party = Device.open<SummonMonsterTour>();
        object slots = Device.field(party, "group_");
        for (int i = 0; i < 2; i++)
        {
            Device.tap(((SummonMonsterScrollItemSlot)((Array)Device.field(slots, "slots_")).GetValue(i)).MonsterItem.GetComponent<UIButton>());
            Device.tap(((SummonMonsterScrollList)Device.field(party, "list_")).getScrollItem(4 + i).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(Device.field(slots, "SlotMenu"), "button_"));
        }
        Device.tap(party, "touristDecideBtn_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<TourConfirmWindow>() != null, 60 * 10));
        Device.tap(Device.open<TourConfirmWindow>(), "decideBtn_");
    }
}
