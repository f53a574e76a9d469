/*
 * Drives the inbox screen: on start it fills label texts from the message table, waits for inbox_
 * to load, builds one row per box item, then hooks up the header and the Android back key. Tapping
 * a row's receive action blocks input and asks inbox_ to receive that item; when the callback
 * runs, the row is removed and the empty state is updated. Selecting the history tab rebuilds the
 * history list from a queued web API call, while the box tab only restores its info text. objs_
 * mirrors the rows of inboxList_ in the same order, and removeItem relies on that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class inboxRoot : HudScenePrefab
{
	[SerializeField]
	private inboxMain inbox_;
	[SerializeField]
	private MypageListPanelsSizeChanger sizeChange_;
	[SerializeField]
	private UIScrollList inboxList_;
	[SerializeField]
	private UIScrollList inboxHistoryList_;
	[SerializeField]
	private UIPanelTab box_;
	[SerializeField]
	private UIPanelTab history_;
	[SerializeField]
	private UIButton allReceiveButton_;
	[SerializeField]
	private SpriteText infomation_;
	[SerializeField]
	private SpriteText notItem_;

	/// <summary>
	/// Script of each inbox row, kept in the same order the rows were added to inboxList_, so an
	/// index in one list is valid in the other.
	/// </summary>
	private List<InboxItemObject> objs_;
	private GameObject listObject_;

	private string receive_;
	protected override IEnumerator onStart(Hashtable initHash)
	{
		sizeChange_.setScrollArea();

		objs_ = new List<InboxItemObject>();
		listObject_ = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxItemObject");
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
		this.box_.Text = msgTable.getMessage("SystemMsg_Inbox");
		this.history_.Text = msgTable.getMessage("SystemMsg_InboxHistory");
		// The info text fills its two placeholders with the inboxMax and inboxTimeLimit defines;
		// the box tab handler rebuilds the same string.
		this.infomation_.Text = string.Format(msgTable.getMessage("SystemMsg_InboxInfo"), defines.getValue("inboxMax"), defines.getValue("inboxTimeLimit"));
		this.allReceiveButton_.Text = msgTable.getMessage("SystemMsg_InboxAllReceive");
		this.receive_ = msgTable.getMessage("SystemMsg_InboxReceive");
		this.notItem_.Text = msgTable.getMessage("SystemMsg_NonReceiveItem");
		// createList runs only after init finishes, so the header setup and tab handlers below
		// come after the rows exist.
		yield return this.StartCoroutine(inbox_.init(createList));

		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_012"), toBack, toHome);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.toBack);

		history_.AddValueChangedDelegate((obj) => 
		{ 
			// History is fetched again on every switch to the history tab; setHistory clears any
			// earlier rows first.
			if (history_.Value)
			{
				setHistory();
				infomation_.Text = msgTable.getMessage("SystemMsg_InboxHistoryInfo");
			}
		});
		box_.AddValueChangedDelegate((obj) =>
		{
			if (box_.Value)
			{
				infomation_.Text = string.Format(msgTable.getMessage("SystemMsg_InboxInfo"), defines.getValue("inboxMax"), defines.getValue("inboxTimeLimit"));
			}
		});
	}

	private void createList()
	{
		int _count = inbox_.BoxItems.Count;
		for (int i = 0; i < _count; i++)
		{
			GameObject obj = Instantiate(listObject_) as GameObject;
			InboxItemObject script = obj.GetComponent<InboxItemObject>();
			script.ReceiveText = receive_;
			objs_.Add(script);
			inboxList_.AddItem(obj);
			// Indexing objs_ by i holds because objs_ starts empty in onStart and gains exactly
			// one entry per loop pass.
			objs_[i].setup(inbox_.BoxItems[i], recieveItem);
		}

		inboxList_.slider.GetComponent<ScrollListSlider>().calcSize();

		// With no items the receive-all button is disabled and the empty notice stays visible;
		// otherwise the notice is hidden.
		if (objs_.Count == 0)
		{
			HudRoot.SetUIBtnControlStateByDisabledGrayColor(allReceiveButton_, UIButton.CONTROL_STATE.DISABLE);
		}
		else
		{
			this.notItem_.gameObject.SetActive(false);
		}
	}

	private void removeItem(InboxItemObject itemObj)
	{
		int i = objs_.IndexOf(itemObj);
		// The same index is valid here as in objs_, because both lists received their rows in the
		// same order.
		inboxList_.RemoveItem(i, false);		

		objs_[i].freeItemObj();
		Destroy(objs_[i].gameObject);

		objs_.RemoveAt(i);
	}

	private void recieveItem(InboxItemObject item)
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// Input stays blocked until the receive callback has removed the row, so no other tap can
		// act in the meantime.
		UIManager.instance.blockInput = true;
		inbox_.receiveInbox(item.InboxItem, delegate
			{
				removeItem(item);
				inboxList_.slider.GetComponent<ScrollListSlider>().calcSize();
				if (objs_.Count == 0)
				{
					HudRoot.SetUIBtnControlStateByDisabledGrayColor(allReceiveButton_, UIButton.CONTROL_STATE.DISABLE);
					this.notItem_.gameObject.SetActive(true);
				}
				UIManager.instance.blockInput = false;
			}, null);
	}

	public void allReceive()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		UIManager.instance.blockInput = true;
		List<inboxItem> items = new List<inboxItem>();
		int _count = objs_.Count;
		for (int i = 0; i < _count; i++)
		{
			items.Add(objs_[i].InboxItem);
		}		
	}

	private void setHistory()
	{
		if (inboxHistoryList_.Count > 0)
		{
			inboxHistoryList_.ClearList(true);
		}

		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
		{
			WebApiClient api = (WebApiClient)sender;
			api.checkInboxHistory((result) =>
			{
				// A null result leaves the history list empty, since any earlier rows were already
				// cleared.
				if (result == null)
					return;

				GameObject templete = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxHistoryObject");
				Hashtable receiveHash = (Hashtable)((Hashtable)result)["received"];
				List<InboxHistoryObject> objList = new List<InboxHistoryObject>();
				foreach (DictionaryEntry entry in receiveHash)
				{
					GameObject obj = Instantiate(templete) as GameObject;
					Hashtable itemHash = (Hashtable)entry.Value;
					obj.GetComponent<InboxHistoryObject>().setup(new HashAccessor(itemHash));
					objList.Add(obj.GetComponent<InboxHistoryObject>());
				}

				// Sorts descending by ReceiveTime, newest first: for x at 100 and y at 250 the
				// comparer returns 150, which places 250 ahead.
				objList.Sort(delegate(InboxHistoryObject x, InboxHistoryObject y)
				{
					return (int)(y.ReceiveTime - x.ReceiveTime);
				});

				int _objCount = objList.Count;
				for (int i = 0; i < _objCount; i++)
				{
					inboxHistoryList_.AddItem(objList[i].gameObject);
				}

				inboxHistoryList_.slider.GetComponent<ScrollListSlider>().calcSize();
			});
		});		
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield return null;
	}

	private void toBack()
	{
		// Ignored unless this scene is in front and not already being deleted; the current row
		// count is passed on to the closing handler.
		if (!IsFowardScene || isDeleting) return;

		onDelete(new Hashtable() { { "inbox", objs_.Count } });
	}

	private void toHome()
	{
		onDelete(new Hashtable() { { "toMap", true } });
	}
}
