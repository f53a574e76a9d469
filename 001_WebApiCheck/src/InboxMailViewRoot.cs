// Scene prefab "inboxMailViewRoot": the present box, its receive record and the received/sent mails on four tabs; the panels report to it through their event callbacks.
using System.Collections;
using UnityEngine;

public class InboxMailViewRoot : HudScenePrefab
{
	// The panels' events, sent as hash["eventType"].
	public enum EventType
	{
		ChangeView_Sell,
		ChangeView_PowerUp,
		ChangeView_AddSpace,
		UpdateItemReceiveRecord,
		ReadMail,
		UpdateSendMail,
	}

	// Init key: opened from a menu of the map, so the header offers the way home.
	public const string fromGmKey_g = "fromGm";

	[SerializeField] private InboxMailViewObjectPool objectPool_;
	[SerializeField] private ItemReceivePanel itemReceivePanel_;
	[SerializeField] private ItemReceiveRecordPanel itemReceiveRecordPanel_;
	[SerializeField] private ReceivedMailPanel receivedMailPanel_;
	[SerializeField] private SendMailPanel sendMailPanel_;
	[SerializeField] private UIPanelTab itemReceiveTab_;
	[SerializeField] private UIPanelTab itemReceiveRecordTab_;
	[SerializeField] private UIPanelTab receivedMailTab_;
	[SerializeField] private UIPanelTab sendMailTab_;
	[SerializeField] private GameObject mailNewMark_;

	private int backKeyId_;
	private bool isChangingView_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		bool fromGm = initHash != null && initHash.ContainsKey(fromGmKey_g) && (bool)initHash[fromGmKey_g];
		ServiceLocator<InboxMailViewObjectPool>.set(objectPool_);

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		itemReceiveTab_.Text = msgTable.getMessage("SystemMsg_Inbox");
		itemReceiveRecordTab_.Text = msgTable.getMessage("SystemMsg_InboxHistory");

		itemReceivePanel_.setEventCallback(onPanelEvent);
		receivedMailPanel_.setEventCallback(onPanelEvent);
		sendMailPanel_.setEventCallback(onPanelEvent);
		itemReceiveRecordPanel_.onStart();

		itemReceiveTab_.AddValueChangedDelegate(delegate(IUIObject obj) { if (itemReceiveTab_.Value) updateItemReceiveList(); });
		itemReceiveRecordTab_.AddValueChangedDelegate(delegate(IUIObject obj) { if (itemReceiveRecordTab_.Value) itemReceiveRecordPanel_.updateList(); });
		receivedMailTab_.AddValueChangedDelegate(delegate(IUIObject obj)
		{
			if (receivedMailTab_.Value)
			{
				receivedMailPanel_.clearList();
				receivedMailPanel_.createList();
			}
		});
		sendMailTab_.AddValueChangedDelegate(delegate(IUIObject obj) { if (sendMailTab_.Value) sendMailPanel_.updateList(); });

		// The mail panels' own Start (their pool, their texts blanked) runs first.
		yield return null;
		receivedMailPanel_.onStart();
		sendMailPanel_.onStart();

		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_012"), toBack, fromGm ? new System.Action(toHome) : null);
		backKeyId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
	}

	protected override IEnumerator onClose()
	{
		itemReceivePanel_.close();
		itemReceiveRecordPanel_.close();
		receivedMailPanel_.close();
		sendMailPanel_.close();
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(backKeyId_);
		if (ServiceLocator<InboxMailViewObjectPool>.InstanceOrNull == objectPool_)
		{
			ServiceLocator<InboxMailViewObjectPool>.clear();
		}
		yield return null;
	}

	private void onPanelEvent(Hashtable hash)
	{
		if (hash == null || !hash.ContainsKey("eventType"))
		{
			return;
		}
		switch ((EventType)hash["eventType"])
		{
		case EventType.ChangeView_Sell:
			changeView("summonMonsterSell", null);
			break;
		case EventType.ChangeView_PowerUp:
			changeView("summonMonsterPowerup", new Hashtable { { "fromOtherWindow", true } });
			break;
		case EventType.ChangeView_AddSpace:
			StartCoroutine(addSpace());
			break;
		case EventType.UpdateItemReceiveRecord:
			itemReceiveRecordPanel_.updateList();
			break;
		case EventType.ReadMail:
			updateMailNewMark();
			break;
		case EventType.UpdateSendMail:
			sendMailPanel_.updateList();
			break;
		}
	}

	// The monster box is full: the sell or power-up screen is opened over this one, and the present list is refreshed when it closes.
	private void changeView(string prefabName, Hashtable initHash)
	{
		if (isChangingView_)
		{
			return;
		}
		isChangingView_ = true;
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
		{
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, initHash, null, delegate(Hashtable endHash)
			{
				HudMain.Instance.popLayout(null);
				isChangingView_ = false;
				updateItemReceiveList();
			});
		});
	}

	private IEnumerator addSpace()
	{
		yield return StartCoroutine(ShopTopMenu.waitBoxAddFlow(null));
		updateItemReceiveList();
	}

	// The present list read again (the panel fetches only once its list is cleared).
	private void updateItemReceiveList()
	{
		itemReceivePanel_.clearList();
		itemReceivePanel_.updateList();
	}

	private void updateMailNewMark()
	{
		if (mailNewMark_ != null)
		{
			mailNewMark_.SetActive(0 < receivedMailPanel_.unreadMailExist());
		}
	}

	private void toBack()
	{
		if (!IsFowardScene || isDeleting) return;
		onDelete(new Hashtable());
	}

	private void toHome()
	{
		if (!IsFowardScene || isDeleting) return;
		onDelete(new Hashtable { { "toMap", true } });
	}
}
