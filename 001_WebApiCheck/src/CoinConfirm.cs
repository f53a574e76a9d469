using UnityEngine;
using System.Collections;

/// <summary>
/// The other menu's coin history ("coinConfirm"): the player's gem history as the server keeps it (getGemInfo's
/// "gem_logs", newest first), a HistoryObj row each; the header's back returns to the menu, its home to the map.
/// </summary>
public class CoinConfirm : HudScenePrefab
{
	[SerializeField] private UIScrollList scrollList_;

	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Waits for the history before it ends, so that the menu's start callback (the loading panel and the input
	/// lock undone) comes once the rows are listed.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		yield return null;

		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_110"), toBack, toHome);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		Hashtable reply = null;
		bool done = false;
		ServiceLocator<RpcQueue>.Instance.sequential(new RpcQueue.Function((sender) =>
		{
			((WebApiClient)sender).getGemInfo((result) =>
			{
				reply = result as Hashtable;
				done = true;
			});
		}));
		while (!done)
		{
			yield return null;
		}

		// A failed call lists nothing.
		ArrayList logs = reply != null ? new HashAccessor(reply).getArray("gem_logs") : null;
		if (logs != null)
		{
			GameObject templete = SceneResources.load<GameObject>("globalAssets.unity3d", "historyObj");
			foreach (object log in logs)
			{
				GameObject obj = (GameObject)Instantiate(templete);
				obj.GetComponent<HistoryObj>().setup(HistoryObj.HistoryType.CoinConfirm, new HashAccessor((Hashtable)log));
				scrollList_.AddItem(obj);
			}
		}
	}

	private void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		HudMain.Instance.popLayout();
		onDelete(null);
	}

	private void toHome()
	{
		Hashtable hash = new Hashtable();
		hash.Add("toMap", true);
		onDelete(hash);
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}
}
