using System.Linq;
using UnityEngine;
using Xunit;

// The shop from the town: the HUD's shop button opens the shop's top menu with its six categories; the resources
// category lists the shop's resource packs, and a pack of its second row bought with gems the player holds (given
// through the server stand-in's state, read as the town reads the player's data) is confirmed in the gem window, bought
// from the server stand-in at the client's gem price and shows in the resources, the client's as the server's. A
// building of the production category's second row, bought, closes the shop and is handed to the town to be placed
// (ShopRoot.endShop; the placing is the town editing's).
[Collection("engine")]
public class ShopTests
{
    [Fact]
    public void ResourcePackBoughtWithGemsShowsInTheResources()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            player.gem = 100;
            bool loaded = false;
            UserDataHolder.loadOwn(() => loaded = true);
            Assert.True(EngineLoop.RunUntil(() => loaded, 60 * 10));

            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            ShopTopMenuItem resources = Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_Resources");
            Assert.True(EngineLoop.RunUntil(() => resources.Button.Tap(), 60));

            ShopItemObjRoot pack = null;
            Assert.True(EngineLoop.RunUntil(() => (pack = Object.FindObjectsOfType<ShopItemObjRoot>().FirstOrDefault(item => item.name.EndsWith("_mana_1_10%"))) != null, 60 * 10));
            int amount = player.ManaCapacity / 10;
            int price = DataModel.MoneyType.Mana.toGem(amount);
            int mana = player.mana;
            Assert.True(EngineLoop.RunUntil(() => pack.Button.Tap(), 60));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");

            UserStatus status = UserDataHolder.Own.Status;
            Assert.True(EngineLoop.RunUntil(() => player.mana == mana + amount && status.WalletMana.Value == player.mana, 60 * 10));
            Assert.Equal(100 - price, player.gem);
            Assert.Equal(player.gem, status.WalletGem.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void BuildingBoughtInTheShopIsHandedToTheTownToPlace()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            ShopTopMenuItem produce = Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_Produce");
            Assert.True(EngineLoop.RunUntil(() => produce.Button.Tap(), 60));

            ShopItemObjRoot maker = null;
            Assert.True(EngineLoop.RunUntil(() => (maker = Object.FindObjectsOfType<ShopItemObjRoot>().FirstOrDefault(item => item.name.EndsWith("_bld1_017"))) != null, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => maker.Button.Tap(), 60));

            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            Assert.True(EngineLoop.RunUntil(() => map.BuildingSetupButton.gameObject.activeSelf, 60 * 10));
            Assert.Equal("bld1_017", map.Edit.GroupFocus.MainBuilding.BuildingId);
            Assert.Null(Device.open<ShopRoot>());
            Assert.Equal(HudMain.LayoutIds.politic_g, HudMain.Instance.LayoutSwitcher.CurLayoutName);
            Assert.Empty(device.Exceptions);
        }
    }
    // The packages on sale (the server stand-in's shop_package rows): the gold one bought (its item to the present box,
    // the gold taken), then masked as its one buy is used up; the gem one refused for want of gems (no buy is sent).
    [Fact]
    public void PackageBoughtWithGoldGoesToThePresentBoxAndTheGemOneIsRefused()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int gold = player.gold;
            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            Device.tap(Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_MonsterBox").Button);
            ShopItemObjRoot[] rows = null;
            Assert.True(EngineLoop.RunUntil(() => (rows = Object.FindObjectsOfType<ShopItemObjRoot>().OrderBy(r => r.name).ToArray()).Length == 2, 60 * 10));
            Assert.Equal(new[] { "shopItemBoard_1", "shopItemBoard_2" }, rows.Select(r => r.name));

            Device.tap(rows[1].Button);
            Assert.True(EngineLoop.RunUntil(() => Device.open<ShopPackageDetailWindow>() != null, 60 * 10));
            Device.tapInvoking(Device.open<ShopPackageDetailWindow>(), "onBuyBtn");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            Device.confirm();
            Assert.True(EngineLoop.RunUntil(() => ((ShopItemObjFillingPackage)rows[1].Filling).hasNeedMask(), 60 * 10));
            Assert.Equal(gold - 500, player.gold);
            Assert.Equal(gold - 500, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Contains(player.inbox.Values, p => p.itemId == "item03_0000201" && p.amount == 500);

            Device.tap(rows[0].Button);
            Assert.True(EngineLoop.RunUntil(() => Device.open<ShopPackageDetailWindow>() != null, 60 * 10));
            Device.tapInvoking(Device.open<ShopPackageDetailWindow>(), "onBuyBtn");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() == null && Device.open<commonWindow>() != null, 60 * 10));
            Assert.False(player.packagesBought.ContainsKey("1"));
            Assert.Empty(device.Exceptions);
        }
    }

    // The one-time resource offer on sale (the server stand-in's shop_resources_ex row) is listed with the resources; a new
    // player holds no paid gems, so its buy is refused (the client's shortfall window) and nothing is bought.
    [Fact]
    public void OneTimeResourceOfferIsRefusedForWantOfPaidGems()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int mana = player.mana;
            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            Device.tap(Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_Resources").Button);
            ShopItemObjRoot offer = null;
            Assert.True(EngineLoop.RunUntil(() => (offer = Object.FindObjectsOfType<ShopItemObjRoot>().FirstOrDefault(r => r.name == "shopItemBoard_resource_ex_0")) != null, 60 * 10));
            Device.tap(offer.Button);
            Device.confirm();
            Assert.False(player.resourceOfferBought);
            Assert.Equal(mana, player.mana);
            Assert.Empty(device.Exceptions);
        }
    }

    // New marks: a new player has looked at none of the shop's rows, so the resources tile counts its three packs new;
    // once the category is opened they are not new any more, on the tile back on the top menu as on the server.
    [Fact]
    public void CategoryOpenedLosesItsNewMark()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            ShopTopMenuItem resources = Object.FindObjectsOfType<ShopTopMenuItem>().Single(item => item.name == "shopMenuItem_Resources");
            GameObject mark = Device.field<GameObject>(resources, "newIconObj_");
            Assert.True(mark.activeSelf);
            Assert.Equal("3", Device.field<SpriteText>(resources, "newIconValue_").Text);

            Assert.True(EngineLoop.RunUntil(() => resources.Button.Tap(), 60));
            Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<ShopItemObjRoot>().Length == 3, 60 * 10));
            Device.backKey();
            Assert.True(EngineLoop.RunUntil(() => Device.open<ShopRoot>() == null && !mark.activeSelf, 60 * 10));
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.True(EngineLoop.RunUntil(() => !player.newsIds["shop_new_item"].Contains("gold_1_10%"), 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }
}
