using System.Collections.Generic;
using PoliticMapEditModules;
using Prime31;
using UnityEngine;
using Xunit;

// The in-app purchase of gem packs: GoogleIABEventListener as the shop's BuyResourceFlow.buyGemProcess drives it, on a
// session made as Login makes it (host list, SessionKeeper.login) with the server stand-in. An unpaid purchase fails and
// grants nothing; a delivered one goes to the server for verification and stays unconsumed until the server confirms it.
[Collection("engine")]
public class PurchaseTests
{
    [Fact]
    public void UnpaidPurchaseFailsAndDeliveredOneWaitsForTheServersVerification()
    {
        List<string> consumed = new List<string>();
        System.Action<GooglePurchase> onConsumed = p => consumed.Add(p.productId);
        GoogleIABManager.consumePurchaseSucceededEvent += onConsumed;
        try
        {
            using (new Device())
            {
                // What a failed call's restart dialog needs on screen.
                Device.PrepareRestartDialog();
                Device.LogIn();
                GoogleIABEventListener store = ServiceLocator<GoogleIABEventListener>.Instance;
                store.init();
                List<string> failedCalls = new List<string>();
                ServiceLocator<WebApiClient>.Instance.addErrorNotifer((api, error, connected) => failedCalls.Add(api + " " + error));

                // Bought as buyGemProcess buys: the store answers unpaid, so only the failure callback runs.
                bool verified = false, cancelled = false;
                string failure = null;
                store.purchaseProduct("crystal00500", 1, BuyResourceFlow.createPurchaseKey(), 120f,
                    (t, h) => verified = true, e => cancelled = true, e => failure = e);
                Assert.True(EngineLoop.RunUntil(() => failure != null && !store.isPurchasing, 60));
                Assert.False(verified || cancelled);
                Assert.Empty(consumed);
                Assert.Empty(failedCalls);

                // A purchase the store delivers (the test's own call) is sent to the server for verification; the
                // stand-in does not confirm it: the call fails with the restart dialog, the purchase stays queued and
                // the store keeps it unconsumed.
                GoogleIABManager.purchaseCompleteAwaitingVerification("{\"productId\":\"crystal01200\",\"orderId\":\"GPA.1\"}", "signed");
                Assert.True(EngineLoop.RunUntil(() => Object.FindObjectsOfType<GameRestarterWindow>().Length > 0, 60 * 30));
                Assert.StartsWith("purchase/add_pgem_by_android ", Assert.Single(failedCalls));
                Assert.True(store.isPurchasing);
                Assert.Empty(consumed);
            }
        }
        finally
        {
            GoogleIABManager.consumePurchaseSucceededEvent -= onConsumed;
        }
    }
}
