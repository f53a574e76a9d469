/*
 * Runs the mailbox screen: onStart loads the row prefab and queues server requests that fill the
 * received and sent lists, then labels the tabs and hooks up header and back-key navigation. Each
 * list is built inside a response callback and sorted newest first. A no-mail label tracks whether
 * the received list is empty. Erasing goes through a yes/no window and then a delete request; only
 * on a non-null response are rows removed, released and destroyed, followed by a confirmation
 * window. Closing reports whether any received mail is still unread.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class MailBoxRoot : HudScenePrefab {
	[SerializeField]
	MypageListPanelsSizeChanger sizeChange_;
	[SerializeField]
	UIScrollList receiveList_;
	[SerializeField]
	UIScrollList sendList_;
	[SerializeField]
	MailBoxRead readObj_;
	[SerializeField]
	UIPanelTab receiveTab_;
	[SerializeField]
	UIPanelTab sendTab_;
	[SerializeField]
	SpriteText info_;
	[SerializeField]
	SpriteText nonMail_;

	GameObject mailItemObject_;
	MessageTableAccessor msgTable_;

	/// <summary>
	/// Rows built for the received list. toBack scans this list to decide the unreadMail result, so
	/// rows are removed from it when erased.
	/// </summary>
	List<MailBoxItem> receiveItems_;
	List<MailBoxItem> sendItems_;

	protected override IEnumerator onStart (Hashtable initHash)
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		nonMail_.Text = msgTable_.getMessage ("SystemMsg_NonReceiveMail");
		sizeChange_.setScrollArea();
		mailItemObject_ = SceneResources.load<GameObject>( "globalAssets.unity3d","mailItemObject");
		createReceiveList();
		createSendList ();

		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
		receiveTab_.Text = msgTable_.getMessage("SystemMsg_MailReceiveTitle");
		sendTab_.Text = msgTable_.getMessage("SystemMsg_MailSendTitle");
		// The info line depends on the selected tab. Its placeholders are filled from defines: the
		// received text takes both inboxMax and inboxTimeLimit, the sent text only inboxMax.
		info_.Text = string.Format(msgTable_.getMessage("SystemMsg_MailReceiveInfo"),defines.getValue("inboxMax"), defines.getValue("inboxTimeLimit"));

		receiveTab_.AddValueChangedDelegate((IUIObject obj) => {
			if( receiveTab_.Value )
			{
				info_.Text = string.Format(msgTable_.getMessage("SystemMsg_MailReceiveInfo"),defines.getValue("inboxMax"), defines.getValue("inboxTimeLimit"));
			}
		});
		sendTab_.AddValueChangedDelegate((IUIObject obj) => {
			if( sendTab_.Value )
			{
				info_.Text = string.Format(msgTable_.getMessage("SystemMsg_MailSendInfo"),defines.getValue("inboxMax"));
			}
		});
		// Waits one frame before pushing the header layout and the back-key action, which onClose
		// pops again.
		yield return null;

		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader( msgTable_.getMessage("HeaderMsg_013"), toBack, toHome );
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack );
	}

	void createReceiveList()
	{
		receiveItems_ = new List<MailBoxItem> ();
		// The request runs through the sequential RPC queue; a null response adds no rows.
		ServiceLocator<RpcQueue>.Instance.sequential ((sender)=>{
			WebApiClient client = (WebApiClient)sender;
			client.getReceiveMailList((res)=>{
				if( res == null)
				{
					return;
				}
				Hashtable receive = (Hashtable)((Hashtable)res)["received"];
				foreach( DictionaryEntry de in receive )
				{
					// Keys of the received table are mail ids as strings and are parsed to int;
					// each value becomes the row's data.
					int id = int.Parse( de.Key.ToString() );
					HashAccessor hash = new HashAccessor((Hashtable)de.Value);
					MailBoxItem item = ( Instantiate(mailItemObject_) as GameObject).GetComponent<MailBoxItem>(); 
					var mailItem = new MailItem(id, hash.getInt("from_id"), hash);
					item.setReceiveItem(mailItem,eraseReceiveMail,readMail);
					receiveItems_.Add(item);
				}
				// Sorts newest first by subtracting mail times. For example, with x at 100 and y
				// at 200, the comparer gives 100 > 0, so the mail at 200 comes before the one at
				// 100.
				receiveItems_.Sort(( MailBoxItem x, MailBoxItem y )=>{return (int)(y.MailTime - x.MailTime);});
				for( int i = 0; i < receiveItems_.Count; ++i)
				{
					receiveList_.AddItem(receiveItems_[i].gameObject);
				}
				receiveList_.slider.GetComponent<ScrollListSlider>().calcSize();
				// Only received-list counts toggle the no-mail label, both here and after erasing.
				if( receiveList_.Count > 0)
				{
					nonMail_.gameObject.SetActive(false);
				}
			});
		});
	}
	void createSendList()
	{
		sendItems_ = new List<MailBoxItem> ();
		ServiceLocator<RpcQueue>.Instance.sequential ((sender)=>{
			WebApiClient client = (WebApiClient)sender;
			client.getSendMailList((res)=>{
				if( res == null)
				{
					return;
				}
				Hashtable receive = (Hashtable)((Hashtable)res)["sent"];
				foreach( DictionaryEntry de in receive )
				{
					int id = int.Parse( de.Key.ToString() );
					HashAccessor hash = new HashAccessor((Hashtable)de.Value);
					MailBoxItem item = ( Instantiate(mailItemObject_) as GameObject).GetComponent<MailBoxItem>(); 
					// Sent rows are keyed by the recipient id rather than the sender id.
					var mailItem = new MailItem(id, hash.getInt("to_id"), hash);
					item.setSendItem(mailItem,eraseSendMail,readMail);
					sendItems_.Add(item);
				}
				sendItems_.Sort(( MailBoxItem x, MailBoxItem y )=>{return (int)(y.MailTime - x.MailTime);});
				for( int i = 0; i < sendItems_.Count; ++i)
				{
					sendList_.AddItem(sendItems_[i].gameObject);
				}
				sendList_.slider.GetComponent<ScrollListSlider>().calcSize();
			});
		});
	}

	void eraseReceiveMail( MailBoxItem item )
	{
		commonWindow.pushYesNoWindow(
			msgTable_.getMessage("WindowMsg_045_Title"),
			msgTable_.getMessage("WindowMsg_045_Body"),
			null,
			(Hashtable hash) => {
			// Resultを受け取って処理を分ける.
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				// はい
				eraseCall(receiveList_,item,msgTable_.getMessage("WindowMsg_046_Title"),msgTable_.getMessage("WindowMsg_046_Body"));
			}
		});
	}
	
	void eraseSendMail( MailBoxItem item )
	{
		commonWindow.pushYesNoWindow(
			msgTable_.getMessage("WindowMsg_049_Title"),
			msgTable_.getMessage("WindowMsg_049_Body"),
			null,
			(Hashtable hash) => {
			// Resultを受け取って処理を分ける.
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				// はい
				eraseCall(sendList_,item,msgTable_.getMessage("WindowMsg_050_Title"),msgTable_.getMessage("WindowMsg_050_Body"));
			}
		});
	}

	void readMail( MailBoxItem item )
	{
		// The read view is shown by moving it to z -780 and hidden again at z 1000 when it reports
		// a choice.
		readObj_.transform.localPosition = Vector3.back * 780f;
		readObj_.setup(item.IsReceive
		               ,item.Info.Name
		               ,item.Info.text_,
		                (string obj) =>{
			readObj_.transform.localPosition = Vector3.forward * 1000f;
			// Received unread mail is marked read locally when the view closes, whichever button
			// closed it, and the server is told without waiting on the reply.
			if( item.IsReceive && ! item.IsRead)
			{
				item.IsRead = true;
				ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
				{
					WebApiClient client = (WebApiClient)sender;
					client.readMail(item.Id,(res) =>
					                
					                {
						
					});
				});
			}
			if( obj == MailBoxRead.eraseMailKey_g )
			{
				if( item.IsReceive)
				{
					eraseReceiveMail(item);
				}
				else
				{
					eraseSendMail(item);
				}
			} 
			else if ( obj == MailBoxRead.returnMailKey_g ) 
			{
				// After a reply is sent with a zero first result, the whole sent list is cleared
				// and fetched again so the new mail appears; any other result leaves the list as
				// it is.
				FriendListRoot.SendMail(item.Info,(arg1,arg2,arg3)=>
				                        {
					if( arg1 != 0){
						return;
					}
					List<MailBoxItem> erase = new List<MailBoxItem>();
					
					for( int i = 0; i < sendList_.Count; ++i)
					{
						var it = sendList_.GetItem(i).gameObject.GetComponent<MailBoxItem>();
						erase.Add(it);
					}
					removeItem(sendList_,erase);
					createSendList();
				});
			}
		});
	}

	/// <summary>
	/// Collects every received row already read and erases them in one request.
	/// </summary>
	void receiveReadErase()
	{
		commonWindow.pushYesNoWindow(
			msgTable_.getMessage("WindowMsg_047_Title"),
			msgTable_.getMessage("WindowMsg_047_Body"),
			null,
			(Hashtable hash) => {
			// Resultを受け取って処理を分ける.
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				// はい
				List<MailBoxItem> erase = new List<MailBoxItem>();
				
				for( int i = 0; i < receiveList_.Count; ++i)
				{
					var item = receiveList_.GetItem(i).gameObject.GetComponent<MailBoxItem>();
					if( item.IsRead )
					{
						erase.Add(item);
					}
				}
				
				eraseCall(receiveList_,erase,msgTable_.getMessage("WindowMsg_048_Title"),msgTable_.getMessage("WindowMsg_048_Body"));
			}
		});
	}
	
	void eraseAllSendMail()
	{
		commonWindow.pushYesNoWindow(
			msgTable_.getMessage("WindowMsg_049_Title"),
			msgTable_.getMessage("WindowMsg_049_Body"),
			null,
			(Hashtable hash) => {
			// Resultを受け取って処理を分ける.
			if (commonWindow_ContentYesNo.isResultYes(hash)) {
				// はい
				List<MailBoxItem> erase = new List<MailBoxItem>();
				
				for( int i = 0; i < sendList_.Count; ++i)
				{
					var item = sendList_.GetItem(i).gameObject.GetComponent<MailBoxItem>();
					erase.Add(item);
				}
				eraseCall(sendList_,erase,msgTable_.getMessage("WindowMsg_050_Title"),msgTable_.getMessage("WindowMsg_050_Body"));
			}
		});
	}

	void eraseCall(UIScrollList list,MailBoxItem item, string confimationTitle, string confimationText)
	{
		ServiceLocator<RpcQueue>.Instance.sequential ((sender)=>{
			WebApiClient client = (WebApiClient)sender;
			// The first argument tells the server which box the ids belong to, derived from which
			// list is being changed.
			client.deleteMail( list == receiveList_ ,new System.Collections.ArrayList{item.Id},(res)=>{
				if( res == null)
				{
					return;
				}
				// Removal, release of the pooled icon and destruction happen only after the server
				// answers, and the icon is freed before the GameObject is destroyed.
				list.RemoveItem( item.GetComponent<UIListItemContainer>(),false);
				receiveItems_.Remove(item);
				item.free();
				Destroy(item.gameObject);
				list.slider.GetComponent<ScrollListSlider>().calcSize();
				if( receiveList_.Count == 0)
				{
					nonMail_.gameObject.SetActive(true);
				}

				commonWindow.pushOneButtonWindow(
					confimationTitle,
					confimationText,
					msgTable_.getMessage("SystemMsg_Confirmation"),
					null,null,0,null,true);
			});
		});

	}
	void eraseCall(UIScrollList list,List<MailBoxItem> erase, string confimationTitle, string confimationText)
	{
		ArrayList eraseList = new ArrayList ();
		foreach (var it in erase) 
		{
			eraseList.Add( it.Id);
		}
		
		ServiceLocator<RpcQueue>.Instance.sequential ((sender)=>{
			WebApiClient client = (WebApiClient)sender;
			client.deleteMail(list == receiveList_,eraseList,(res)=>{
				if( res == null)
				{
					return;
				}
				removeItem(list,erase);
				
				commonWindow.pushOneButtonWindow(
					confimationTitle,
					confimationText,
					msgTable_.getMessage("SystemMsg_Confirmation"),
					null,null,0,null,true);
			});
		});
	}

	/// <summary>
	/// Removes rows locally with no server call; it is used after a batch delete and before
	/// refetching the sent list.
	/// </summary>
	void removeItem(UIScrollList list,List<MailBoxItem> erase)
	{
		for( int i = 0; i < erase.Count; ++i)
		{
			list.RemoveItem( erase[i].GetComponent<UIListItemContainer>(),false);
			receiveItems_.Remove(erase[i]);
			erase[i].free();
			Destroy(erase[i].gameObject);
		}

		list.slider.GetComponent<ScrollListSlider>().calcSize();
		if (receiveList_.Count == 0) {
			nonMail_.gameObject.SetActive (true);
		}
	}

	void toBack()
	{
		// Ignored while the scene is not in front or is already being deleted, so repeated back
		// presses close it only once.
		if (! IsFowardScene || isDeleting) {
			return;
		}
		Hashtable ret = new Hashtable();
		// unreadMail is true when any received row is still unread; with no rows it is false.
		bool allread = (receiveItems_.Find((item)=>{ return ! item.IsRead;}) == null);
		ret.Add("unreadMail", ! allread);
		onDelete (ret);
	}
	void toHome()
	{
		// Home closes the screen with a toMap flag instead of the unread result.
		onDelete (new Hashtable () { { "toMap", true } });
	}
	
	protected override IEnumerator onClose ()
	{
		// Pops the header layout and the back-key action pushed at the end of onStart.
		HudMain.Instance.popLayout (null);
		HudMain.Instance.popAndroidBackKeyAction (androidBackKeyActionId_);
		return base.onClose ();
	}
}
