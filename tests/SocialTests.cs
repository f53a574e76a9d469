using System;
using UnityEngine;
using Xunit;

// The social jobs from the start's town, as a player plays them: the inbox and mail, friends and profiles, chat.
[Collection("engine")]
public class SocialTests
{
    // The first row of a list that shows an entry.
    static T row<T>(Func<T, bool> shows) where T : UnityEngine.Object
    {
        T found = null;
        Assert.True(EngineLoop.RunUntil(() => (found = Array.Find(UnityEngine.Object.FindObjectsOfType<T>(), r => shows(r))) != null, 60 * 10));
        return found;
    }

    // A present the server puts in the box shows in the inbox (HUD's inbox button); its receive button takes it into
    // the resources, on the client and on the server, and into the receive record.
    [Fact]
    public void PresentReceivedFromTheInboxShowsInTheResources()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int gold = player.gold;
            player.givePresent("item03_0000101", 500, "INBOX_MSG_001");

            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            InboxObject present = row<InboxObject>(r => r.InboxItem != null && r.InboxItem.Id != string.Empty);
            Assert.Equal("item03_0000101", present.InboxItem.ItemId);
            Device.tap(present, "receiveButton_");

            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGold.Value == gold + 500, 60 * 10));
            Assert.Equal(gold + 500, player.gold);
            Assert.Empty(player.inbox);
            Assert.Single(player.inboxReceived);
            Assert.Empty(device.Exceptions);
        }
    }
}
