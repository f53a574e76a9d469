using System;
using UnityEngine;
using Xunit;

// The tours from the start: a monster sender of grade 2 (put in the player's kept town, as its builds are the town
// editing's) shows its tour button, which opens the tour top; the resource tours' list, a party of two of the player's
// monsters and the confirmation send them on the tour, which the server keeps and the tour deck is locked by; after a
// restart the town's start reads the tour (tour/get_state) and the deck is still locked.
[Collection("engine")]
public class TourTests
{
    [Fact]
    public void TourIsAcceptedAndItsDeckStaysLockedAfterARestart()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            player.addBuilding("bld1_017", 2, 25, 24);
            Assert.True(device.Relaunch());

            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            map.Edit.focus(map.BuildingManager.getGradeMaxByBuildingId("bld1_017"), true);
            Device.tapBuildingButton("Tour");
            Assert.True(EngineLoop.RunUntil(() => Device.open<TourHud>() != null, 60 * 10));
            Device.tap(Device.open<TourHud>(), "resourceTourTop_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ResourceTour>() != null, 60 * 10));
            Device.tap(Device.open<ResourceTour>(), "challengeBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterTour>() != null && Device.field(Device.open<SummonMonsterTour>(), "group_") != null, 60 * 10));

            // Two of the player's monsters (4 and 5, in no deck) in the party's first slots: a slot, the monster, the
            // slot menu's "Set".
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
            Assert.True(EngineLoop.RunUntil(() => ServiceLocator<summonMonsterCache>.Instance.ResourceTourDeck.isLockedTour(), 60 * 10));
            Assert.Equal(1, player.tours[0].missionId);
            Assert.Equal(new[] { 4, 5, 0, 0, 0, 0 }, player.tours[0].monsters);

            Assert.True(device.Relaunch());
            TourDeckData deck = ServiceLocator<summonMonsterCache>.Instance.ResourceTourDeck;
            Assert.True(deck.isLockedTour());
            Assert.Equal(new[] { 4, 5, 0, 0, 0, 0 }, deck.MonsterIds.ToArray());
            Assert.Empty(device.Exceptions);
        }
    }
}
