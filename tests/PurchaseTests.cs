using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// The in-app purchase of gem packs from the town: the program's start set up billing (the product query at Login), the
// HUD's gem button opens the mini shop, and a gem pack's button buys as BuyResourceFlow.buyGemProcess buys: the server
// stand-in first asks the player's birthday (setBirthdayWindow: the date typed, confirmed and kept), then allows the
// purchase, the store stand-in is asked and answers unpaid, and nothing is granted or consumed. A
// purchase the store delivers (the test's own call) goes to the server stand-in for verification, which grants its gems,
// and the store's purchase is consumed.
[Collection("engine")]
public class PurchaseTests
{
    [Fact]
    public void UnpaidPurchaseGrantsNothingAndADeliveredOneIsVerifiedAndConsumed()
    {
        List<string> failures = new List<string>();
        List<string> consumed = new List<string>();
        System.Action<string, int> onFailed = (error, response) => failures.Add(error);
        System.Action<GooglePurchase> onConsumed = p => consumed.Add(p.productId);
        GoogleIABManager.purchaseFailedEvent += onFailed;
        GoogleIABManager.consumePurchaseSucceededEvent += onConsumed;
        try
        {
            using (Device device = new Device())
            {
                Assert.True(Device.BootToTown());
                GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
                GoogleIABEventListener store = ServiceLocator<GoogleIABEventListener>.Instance;
                Assert.True(store.isProductsReceived());
                List<string> failedCalls = new List<string>();
                ServiceLocator<WebApiClient>.Instance.addErrorNotifer((api, error, connected) => failedCalls.Add(api + " " + error));

                Device.tap(HudMain.Instance.Politic, "miniShopButton_");
                Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_MiniShopButton>() != null, 60 * 10));
                commonWindow_MiniShopButton pack = Device.open<commonWindow_MiniShopButton>();
                Device.tap(pack, "button_");
                Assert.True(EngineLoop.RunUntil(() => Device.open<setBirthdayWindow>() != null, 60 * 10));
                setBirthdayWindow birthday = Device.open<setBirthdayWindow>();
                string[] date = { "2000", "2", "29" };
                UIButton[] fields = Device.field<UIButton[]>(birthday, "inputArea_");
                for (int i = 0; i < date.Length; i++)
                {
                    TouchScreenKeyboard.Typed = date[i];
                    Device.tap(fields[i]);
                }
                Device.tap(birthday, "okBtn_");
                Device.tap(birthday, "yesBtn_");
                Assert.True(EngineLoop.RunUntil(() => failures.Count > 0 && !store.isPurchasing && pack.Button.controlState == UIButton.CONTROL_STATE.NORMAL, 60 * 10));
                Assert.Equal("2000-02-29", player.birthday);
                Assert.Equal(0, player.gem);
                Assert.Equal(0, UserDataHolder.Own.Status.WalletGem.Value);
                Assert.Empty(consumed);
                Assert.Empty(failedCalls);

                GoogleIABManager.purchaseCompleteAwaitingVerification("{\"productId\":\"crystal00500\",\"orderId\":\"GPA.1\"}", "signed");
                Assert.True(EngineLoop.RunUntil(() => consumed.Count > 0 && !store.isPurchasing, 60 * 10));
                Assert.Equal(new[] { "crystal00500" }, consumed);
                PurchaseitemTableAccessor items = Singleton<PurchaseitemTableAccessor>.Instance;
                Assert.Equal((int)(items.getPgem("crystal_00500") + items.getFgem("crystal_00500")), player.gem);
                Assert.Empty(failedCalls);
                Assert.Empty(device.Exceptions);
            }
        }
        finally
        {
            GoogleIABManager.purchaseFailedEvent -= onFailed;
            GoogleIABManager.consumePurchaseSucceededEvent -= onConsumed;
        }
    }
}
