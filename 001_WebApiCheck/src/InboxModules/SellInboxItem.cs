// Selling several gifts of the inbox at once (the raid result screens' "sell" button), and the one gift entry such a sale takes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace InboxModules
{
	public struct SellInboxItemData
	{
		public string inboxId;
		public string itemId;
		public int amount;
	}

	public static class SellInboxItem
	{
		// Sells the listed gifts in one request and takes the wallets the server returns; callback gets false when nothing came back.
		public static IEnumerator sellInboxItemFlow(List<SellInboxItemData> items, Action<bool> callback)
		{
			ArrayList ids = new ArrayList();
			foreach (SellInboxItemData item in items) {
				ids.Add(item.inboxId);
			}
			bool done = false;
			Hashtable response = null;
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable(ConnectingPanel.PanelType.Loading);
			ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
				((WebApiClient)sender).inboxSell(ids, (result) => {
					response = result as Hashtable;
					done = true;
				})
			);
			while (!done) {
				yield return null;
			}
			panel.onDisable();
			if (response != null) {
				HashAccessor resources = new HashAccessor(response)["resources"];
				UserStatus wallet = UserDataHolder.Own.Status;
				wallet.WalletGold.Value = resources.getInt("gold");
				wallet.WalletMana.Value = resources.getInt("mana");
				wallet.WalletGran.Value = resources.getInt("gran");
				wallet.WalletGem.Value = resources.getInt("gem");
			}
			if (callback != null) {
				callback(response != null);
			}
		}
	}
}
