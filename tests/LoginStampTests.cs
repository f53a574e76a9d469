using System;
using UnityEngine;
using Xunit;

// The login stamp from the start: the first town entry of a day shows the stamp sheet and stamps it (the first
// launch, Device.BootToTown), which puts the stamped day's item in the present box; a later launch the same day stamps
// nothing; once the day has turned (the server stand-in's next stamp time passed), the next launch's town entry stamps
// the next day, whose sheet plays its character's talk, and whose item is received from the inbox into the wallet.
[Collection("engine")]
public class LoginStampTests
{
    [Fact]
    public void LoginStampShowsOnTheFirstTownEntryOfADayAndGivesItsDaysItem()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.Equal(1, player.stampCount);
            Assert.Single(player.inbox.Values, p => p.itemId == "item03_0000101");

            Assert.True(device.Relaunch());
            Assert.Equal(1, player.stampCount);

            // The next day's sheet is let play until its character talks before the player taps it.
            player.nextStampTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
            Assert.True(device.Relaunch(() => Device.field<TalkingMecanimCharacter>(Device.open<LoginStampWindow>(), "talkingChr_").gameObject.activeSelf));
            Assert.Equal(2, player.stampCount);
            int mana = UserDataHolder.Own.Status.WalletMana.Value;
            receivePresent("item03_0000201", 500);
            Assert.Equal(mana + 500, UserDataHolder.Own.Status.WalletMana.Value);
            Assert.Equal(player.mana, UserDataHolder.Own.Status.WalletMana.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    // The login campaign held from the server's start: the first town entry shows its sheet before the day's login
    // stamp (Device.BootToTown), its day's item given first.
    [Fact]
    public void LoginCampaignSheetShowsBeforeTheDaysStampAndGivesItsDaysItem()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.Equal(1, player.campaignStampCount);
            Assert.Equal(new[] { "item03_0000201", "item03_0000101" }, System.Linq.Enumerable.Select(player.inbox.Values, p => p.itemId));
            Assert.Empty(device.Exceptions);
        }
    }

    // The other menu's login stamp, the day's campaign stamp taken at the town entry (its day kept from turning): it shows
    // the campaign's sheet with the day's stamp, gives nothing again, and closes back to the menu, which takes taps.
    [Fact]
    public void OtherMenusLoginStampShowsTheCampaignSheetAndReturnsToTheMenu()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            player.nextCampaignStampTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 24 * 60 * 60;
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            // The menu's layout settles (its header), as a player sees it, before the tap.
            EngineLoop.RunUntil(() => false, 60 * 2);
            EtceteraTopMenu menu = Device.open<EtceteraTopMenu>();
            Device.tap(menu, "buttons_2");
            Assert.True(EngineLoop.RunUntil(() => Device.open<LoginCampaignStampWindow>() != null, 60 * 30));
            Assert.Equal(1, Device.field<LoginStampData>(Device.open<LoginCampaignStampWindow>(), "data_").stampCount);
            Device.tap(Device.open<LoginCampaignStampWindow>(), "ok_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<LoginStampMain>() == null && menu.gameObject.activeInHierarchy && !UIManager.instance.blockInput, 60 * 10));
            Assert.Equal(1, player.campaignStampCount);
            Assert.Equal(2, player.inbox.Count);
            Assert.Empty(device.Exceptions);
        }
    }

    // The HUD's inbox, and the receive button of a present of the item and amount waiting there (the player scrolls the
    // list through its rows to it); once the box holds it no more.
    internal static void receivePresent(string itemId, int amount)
    {
        Device.tap(HudMain.Instance.Politic, "inboxBtn_");
        InboxObject present = null;
        Assert.True(EngineLoop.RunUntil(() =>
        {
            ItemReceivePanel panel = Device.open<ItemReceivePanel>();
            UIScrollList list = panel == null ? null : Device.field<UIScrollList>(panel, "scrollList_");
            for (int i = 0; list != null && i < list.Count && present == null; i++)
            {
                list.ScrollToItem(i);
                present = Array.Find(UnityEngine.Object.FindObjectsOfType<InboxObject>(), r => r.InboxItem != null && r.InboxItem.ItemId == itemId && r.InboxItem.Amount == amount);
            }
            return present != null;
        }, 60 * 10));
        string id = present.InboxItem.Id;
        Device.tap(present, "receiveButton_");
        Assert.True(EngineLoop.RunUntil(() => !Array.Exists(UnityEngine.Object.FindObjectsOfType<InboxObject>(), r => r.InboxItem != null && r.InboxItem.Id == id) && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
    }
}
