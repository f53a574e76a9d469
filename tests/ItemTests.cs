using System;
using UnityEngine;
using Xunit;

// The items screen from the side menu's item button: the items held, an item's detail and its exchange
// (exchange/exchange_item).
[Collection("engine")]
public class ItemTests
{
    // The first object of a type shown that fits.
    static T shown<T>(Predicate<T> fits) where T : UnityEngine.Object
    {
        T found = null;
        Assert.True(EngineLoop.RunUntil(() => (found = Array.Find(UnityEngine.Object.FindObjectsOfType<T>(), fits)) != null, 60 * 10));
        return found;
    }

    static string amount(ItemViewItemObj row)
    {
        return Device.part<SpriteText>(row, "possessionNum_").Text;
    }

    // The 10 tickets an event code gives, taken from the present box, are listed; the ticket's detail offers its
    // exchange (5 for a prize), which is made: the rows and the detail show the amounts left and got, as the server
    // keeps them.
    [Fact]
    public void ItemGotByAnEventCodeIsListedAndExchanged()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.menu("other");
            Device.tap(shown<EtceteraTopMenu>(m => true), "buttons_3");
            EventCodeInputScreen input = shown<EventCodeInputScreen>(s => true);
            TouchScreenKeyboard.Typed = "ITEM0001EXCH0002";
            Device.tap(input.transform.Find("inputArea").GetComponent<UIButton>());
            Device.tap(input, "entercodeBtn_");
            Device.confirm();
            Device.home();
            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            Device.tap(shown<InboxObject>(r => r.InboxItem != null && r.InboxItem.ItemId == "item04_0000001"), "receiveButton_");
            // The receive record shows it (its list read again) before the box is left.
            UIScrollList record = Device.part<UIScrollList>(Device.open<ItemReceiveRecordPanel>(), "scrollList_");
            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.ItemBag.getAmount("item04_0000001") == 10 && record.Count == 1, 60 * 10));
            Device.backKey();
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 10));

            Device.menu("itemDetail");
            ItemViewItemObj ticket = shown<ItemViewItemObj>(r => true);
            Assert.Equal("10", amount(ticket));
            Device.tap(Device.part<UIButton>(ticket, "bgButton_"));
            ItemViewDetail detail = Device.open<ItemViewDetail>();
            Assert.Equal("x10", Device.part<SpriteText>(detail, "possessionValue_").Text);
            Device.tap(Device.part<UIButton>(detail, "button_"));
            Device.tap(shown<ExchangeBtn>(b => true).GetComponent<UIButton>());
            Device.tapInvoking(shown<ExchangeItemFinishView>(v => true), "toConfirmButton");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ExchangeItemView>() == null, 60 * 10));

            Assert.Equal(5, player.items["item04_0000001"]);
            Assert.Equal(1, player.items["item04_0000002"]);
            Assert.Equal("5", amount(ticket));
            Assert.Equal("x5", Device.part<SpriteText>(detail, "possessionValue_").Text);
            Assert.Equal("1", amount(shown<ItemViewItemObj>(r => r != ticket)));
            Assert.Empty(device.Exceptions);
        }
    }
}
