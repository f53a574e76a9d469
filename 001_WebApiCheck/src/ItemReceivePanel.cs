/*
 * Shows the inbox of received items as a scroll list backed by pooled row objects, with a detail
 * view for the selected item, and handles receiving one item, receiving all, receiving by category
 * and selling. Start builds the detail view, localizes the labels and starts inbox_.init with
 * createList as its completion. createList copies inbox_.BoxItems into inboxItemList_ and binds at
 * most five pooled rows. Each action goes through inbox_. Its callback then calls removeItem or
 * allReceiveCallback, which keep inboxItemList_, selectedId_, objs_ and the scroll list in step.
 * After that, updateView refreshes the count and notifies the owner through the event callback.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class ItemReceivePanel : MonoBehaviour
{
    /// <summary>
    /// Upper bound on pooled row objects kept alive for the list. Items beyond it reuse rows
    /// through switchItemCallback, so 12 items still use only 5 rows.
    /// </summary>
    private	const	int				listItemCountMax_ = 5;


    [SerializeField]			private	UIScrollListEx					scrollList_      = null;			//ここにlistまとめてAddするプレハブをHierarchyビューからD&D
    [SerializeField]			private	ScrollListSlider				slider_          = null;
    [SerializeField]			private	Transform						detailRoot_      = null;
    [SerializeField]			private	inboxMain						inbox_           = null;
    [SerializeField]			private	UIButton						allReceiveButton_      = null;
    [SerializeField]			private	UIButton						categoryReceiveButton_ = null;

	[SerializeField]			private	SpriteText						categoryReceiveButtonLabel_ = null;


    [SerializeField]			private	SpriteText						amountText_      = null;
    [SerializeField]			private	SpriteText						infomationText_  = null;
    [SerializeField]			private	SpriteText						btnLabel_        = null;
    [SerializeField]			private	SpriteText						emptyText_       = null;
    [SerializeField]			private	SpriteText						amountTitle_     = null;


    private	GameObject						detailView_ = null;
    private	GameObject						itemObj_    = null;
    private	ItemTableAccessor				itemTable_  = null;
    private	UIButton						selectedBtn_ = null;
    /// <summary>
    /// Rows taken from objectPool_. clearList and removeItem call freeItemObj on a row and then
    /// hand it back to the pool, removing or clearing it here.
    /// </summary>
    private	List<InboxObject>				objs_ = null;
    /// <summary>
    /// Receives the hashtables built in updateView and fullyCallback; it is set by
    /// setEventCallback, and informEvent does nothing while it is null.
    /// </summary>
    private System.Action<Hashtable>		eventCallback_ = null;

	//アイテム情報を保持しておくリスト
    private	List<inboxItem>					inboxItemList_ = null;


	//カテゴリ毎の一括受取ウインドウ
    private	inboxCategoryReceiveMenu		categoryReceiveMenu_	= null;
	/// <summary>
	/// Default z of the category receive button, read in Start and restored by closeCategoryList.
	/// </summary>
	private	float							categoryReceiveButtonDefaultPriority_	= 0.0f;
	/// <summary>
	/// Z offset used both for the category menu's position and, while the menu is open, added to
	/// the button's default z.
	/// </summary>
	private	float							adjustCategoryReceiveButtonPriority_	= -630.0f;


    private	GameObjectPool<InboxObject>		objectPool_ = null;

    /// <summary>
    /// Index into inboxItemList_ of the selected item, or -1 for none. Because it is an index,
    /// removeItem has to shift or reset it when rows are removed.
    /// </summary>
    private	int								selectedId_ = -1;
    /// <summary>
    /// Set when a list is requested or built. updateList does nothing while it is true, and
    /// clearList does nothing while it is false.
    /// </summary>
    private	bool							isCreate_   = false;


	public ItemReceivePanel()
	{
	}

    /// <summary>
    /// Number of listed items; it is 0 before createList has run.
    /// </summary>
    public int objectCount
    {
        get { return inboxItemList_ == null ? 0 : inboxItemList_.Count; }
    }


    // lifecycle
    //------------------------------------------
    private void Start()
    {
        objs_ = new List<InboxObject>();

        // The detail view is built once here. createList returns early while detailView_ is null,
        // and close destroys it and sets it back to null.
        var	prefab	= SceneResources.load<GameObject>("globalAssets.unity3d", "inboxDetail");
        detailView_ = (GameObject)Instantiate(prefab);
        detailView_.gameObject.transform.parent        = detailRoot_.gameObject.transform;
        detailView_.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, -140f);

        MessageTableAccessor	messageTable = Singleton<MessageTableAccessor>.Instance;
        DefinesTableAccessor	define = Singleton<DefinesTableAccessor> .Instance;
        // The limit is divided by 3600 and then by 24 to turn seconds into days, and the int cast
        // truncates: 129600 gives 1.5, shown as 1.
        infomationText_.Text = StringUtil.format(messageTable.getMessage("SystemMsg_InboxInfo"), (int)((float)define.getValue("inboxTimeLimit") / 3600 / 24));
        objectPool_ = ServiceLocator<InboxMailViewObjectPool >.Instance.InboxObjectPool;

        // createList runs when inbox_.init finishes, so the bulk buttons and the count stay hidden
        // until then.
        StartCoroutine(inbox_.init(this.createList));

		//ボタンのローカライズ
        btnLabel_.Text     = messageTable.getMessage("SystemMsg_DoAllReceive");
        emptyText_.Text    = messageTable.getMessage("SystemMsg_Empty_InboxList");
        emptyText_.gameObject.SetActive(false);

        amountTitle_.Text  = messageTable.getMessage("SystemMsg_InboxItemCount");
        amountText_.gameObject.SetActive(false);
        allReceiveButton_   .gameObject.SetActive(false);
        categoryReceiveButton_.gameObject.SetActive(false);


		//カテゴリ毎に一括受取ボタン
		this.categoryReceiveButtonLabel_.Text = messageTable.getMessage("SystemMsg_Btn_Mailbox_Pickup_Category");
		// Must run before showCategoryList, which offsets the button's z from this stored value.
		this.categoryReceiveButtonDefaultPriority_ = categoryReceiveButton_.transform.localPosition.z;

        //全て受取ボタンを契約する
        HudUtil.setButtonDelegate(this.allReceiveButton_, "nt_sys_000", this.allReceive, false);
		//カテゴリ毎に全て受取ボタンを契約する
        HudUtil.setButtonDelegate(this.categoryReceiveButton_, "nt_sys_000", this.showCategoryList, false);


        //ボタンのテキストの大きさを言語毎に調整する
        localizeTextScale.LangScale[] allReceiveButtonLocalizeTextScale = {
			new localizeTextScale.LangScale("de", 0.7f),
			new localizeTextScale.LangScale("fr", 0.65f),
			new localizeTextScale.LangScale("es", 0.6f),
		};
        // getScale chooses the text scale for the current language from this table of language
        // codes and factors.
        this.allReceiveButton_.spriteText.transform.localScale = (Vector3)localizeTextScale.Instance.getScale(allReceiveButtonLocalizeTextScale, this.allReceiveButton_.spriteText.transform);


        localizeTextScale.LangScale[] categoryReceiveButtonLocalizeTextScale = {
			new localizeTextScale.LangScale("fr", 0.65f),
			new localizeTextScale.LangScale("es", 0.65f),
		};
        this.categoryReceiveButton_.spriteText.transform.localScale = (Vector3)localizeTextScale.Instance.getScale(categoryReceiveButtonLocalizeTextScale, this.categoryReceiveButton_.spriteText.transform);
    }


	//一覧リストを更新する
    public void updateList()
    {
        // The flag is set as soon as the request starts, so repeated calls before clearList do
        // nothing even while the coroutine is still running.
        if (this.isCreate_) return;
        StartCoroutine(this.inbox_.getInboxList(this.createList));

        this.isCreate_ = true;
    }

	//一覧リストを初期化する
    public void clearList()
    {
        // Returns every row to the pool and empties inboxItemList_; objs_ itself is kept and
        // reused by the next createList.
        if (!this.isCreate_) return;

        // 破棄
        scrollList_.ClearList(false); // リストはここでは削除しない
        if (this.objs_ != null)
        {
            for (int i = 0; i < this.objs_.Count; i++)
            {
                // freeItemObj runs before the row goes back to the pool, the same order removeItem
                // uses.
                this.objs_[i] .freeItemObj();
                this.objectPool_ .free(this.objs_[i]);
            }
            this.objs_.Clear();
        }

        this.isCreate_ = false;

        // クリア
        if (this.inboxItemList_ != null)
            inboxItemList_.Clear();
    }

	//一覧リストの作成
    private	void	createList()
    {
		//一度閉じているかとDetailViewが作られていないときは、リストが作られていない
        if (this.detailView_ == null) return;


        // The selection is reset because the rebuilt list need not hold the same items at the same
        // indices.
        this.selectedId_ = -1;
        // A new list is made from BoxItems, so removals from inboxItemList_ do not change the
        // collection it came from.
        this.inboxItemList_ = new List<inboxItem>(this.inbox_.BoxItems);

        // サイズ
        int boxCount = this.inboxItemList_.Count;
		//最大項目数と現在の項目数比較。項目数が小さかったら項目数を使う。
		//出現させている項目を制限することでメモリ使用量も軽減できる。
        for (int i = 0; i < Mathf.Min(boxCount, listItemCountMax_); i++)
        {
            // Only the first min(count, 5) items get rows. For example, 12 items give 5 rows, and
            // setMaxItemNum(12) afterwards tells the scroll list the real total.
            var obj = objectPool_ .alloc();
            // The last argument marks the row as selected; it is false here because no selection
            // exists yet.
            obj.setup(this.inboxItemList_ [i], this.recieveItem, this.selectItem, false);

			//スクロールにアイテムを追加
            scrollList_.AddItem(obj.Container);
            this.objs_.Add(obj);
        }

		//項目数がリストの最大項目数を超えた場合にリストが制御できなくなるため、設定する
        scrollList_.setMaxItemNum(boxCount, true);

		//スライダーも再計算する
        scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
        // An empty inbox leaves both bulk buttons disabled; a list with items sets them back
        // to normal.
        if (this.inboxItemList_ .Count == 0)
        {
            allReceiveButton_   .SetControlState(UIButton.CONTROL_STATE.DISABLED);
            categoryReceiveButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            allReceiveButton_   .SetControlState(UIButton.CONTROL_STATE.NORMAL);
            categoryReceiveButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }

		//スクロールリストが切り替わるときのイベント処理
        scrollList_.switchItemCallback = this.switchItemCallback;
		//最大項目数を設定
        scrollList_.MaxObjCount = listItemCountMax_;

        allReceiveButton_   .gameObject.SetActive(true);
        this.categoryReceiveButton_.gameObject.SetActive(true);
        
        // updateView fills in the "n / max" text and the empty text before the count is made
        // visible.
        updateView(false);
        amountText_.gameObject.SetActive(true);
        this.isCreate_ = true;
    }

	//スクロールリストが切り替わるときの処理
    private void switchItemCallback(IUIListObject obj, int id)
    {
        GameObject work = obj.gameObject;
        InboxObject objCom = work.GetComponent<InboxObject>();
        // Rebinds a recycled row to the item at list index id. The selection flag compares
        // indices, so the highlight follows the item rather than the row object.
        objCom.setup(this.inboxItemList_[id], this.recieveItem, this.selectItem, id == this.selectedId_);
    }

    // button events
    //------------------------------------------
	//現在選択しているアイテムの受け取り処理
    private void recieveItem(inboxItem item)
    {
		//受け取り処理
        this.inbox_.receiveInbox(item, (List<int> lastInfoIdList) =>
        {
			//受取ができている場合にリストから削除する
            if (lastInfoIdList != null)
            {
                // The item is removed only when the id list given to the callback contains its Id
                // parsed as an integer. Otherwise its row stays in the list.
                if (lastInfoIdList.Contains(int.Parse(item.Id)))
                    this.removeItem(item);
            }



			//スライダーを再計算する
            scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
            // Both bulk buttons are disabled once the last item has been received.
            if (this.inboxItemList_ .Count == 0)
            {
                allReceiveButton_   .SetControlState(UIButton.CONTROL_STATE.DISABLED);
                categoryReceiveButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            allReceiveButton_   .gameObject.SetActive(true);

			//項目数の表示などを更新する
            updateView(true);
        }
        , this.fullyCallback);
    }

	//アイテムを売却する
    private void sellItem(inboxItem item)
    {
        // Only items that return monster data can be sold; for any other item nothing is shown.
        summonMonsterStatus	st = item.monsterData();
        if (st == null) return;

        MessageTableAccessor	msgTable = Singleton<MessageTableAccessor>.Instance;

		//ウインドウに表示する売却価格
		//※ウインドウのロジック側で足し算するため、一つのアイテムに対する価格のみ
        int sellPrice = item.sellPrice();


		//売却確認用ウインドウを表示する
        commonWindow.pushUseResourceOrItemWindow(
        	msgTable.getMessage("WindowMsg_065_Title"),
        	msgTable.getMessage("WindowMsg_065_Body"),
        	msgTable.getMessage("WindowMsg_065_Body2"),
			DataModel.MoneyType.Gold,					//現在の仕様はゴールド
			sellPrice,
			string.Empty,
			0,
			null,

			new SceneManager.PrefabEndCallback(
				(System.Collections.Hashtable	ha) =>
				{
					//「はい」なら
					if( ha != null && commonWindow_ContentYesNo.isResultYes( ha ) )
					{
						// Rarity 3 or higher gets a second confirmation window before the sale
						// goes ahead.
						bool	isRare = (3 <= st.Rare);
						var		walletGold	= UserDataHolder.Own.Status.WalletGold;
						// Computed when the first window is answered yes. For example, 990 held
						// plus a price of 20 is 1010, which exceeds a capacity of 1000, so
						// goldCheckWindow asks again before selling.
						bool	isOver	= (( walletGold.Value + sellPrice > walletGold.Capacity ));


						//希少な場合は、更に売却確認ウインドウを表示する
						if( isRare )
						{
							commonWindow.pushUseResourceOrItemWindow(
								msgTable.getMessage("WindowMsg_066_Title"),
								msgTable.getMessage("WindowMsg_066_Body"),
								msgTable.getMessage("WindowMsg_066_Body2"),
								DataModel.MoneyType.Gold,				//ゴールド
								sellPrice,
								string.Empty,
								0,
								null,
								//売却確認用ウインドウで「はい」（売却する）と言ったら、売却する
								new SceneManager.PrefabEndCallback(
									(System.Collections.Hashtable	hashTable) =>
									{
										//売却する場合
										if (hashTable != null && commonWindow_ContentYesNo.isResultYes(hashTable))
										{
											//所持金が一杯の場合
											if (isOver)
												this.goldCheckWindow(item);
												//通常の売却
											else
												this.sell(item);
										}
									}
								)
							);
						}
						else
						{
							//所持金が一杯の場合
							if (isOver)
								this.goldCheckWindow(item);
							//通常の売却
							else
								this.sell(item);
						}
					}
				}
			)
        );
    }

	//所持金確認用のウインドウを表示する処理
    private void goldCheckWindow(inboxItem item)
    {
        MessageTableAccessor	messageTable = Singleton<MessageTableAccessor>.Instance;
        string	title = messageTable.getMessage("WindowMsg_070_Title");
        string	body =  messageTable.getMessage("WindowMsg_070_Body2");
        // sell runs only when this window is answered yes; any other answer leaves the item in
        // place.
        commonWindow.pushYesNoWindow(
			title,
			body,
			null,
			new SceneManager.PrefabEndCallback(
            	(Hashtable r) =>
            	{
            		if (commonWindow_ContentYesNo.isResultYes(r))
            		{
            			this.sell(item);
            		}
            	}
            ),
            0.0f, null, string.Empty, string.Empty
            );
    }

	//売却処理
    private void sell(inboxItem item)
    {
        //成功失敗に関わらず、通信処理中のグルグルを表示する
        var	connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        // The spinner shown here is hidden in the completion callback, after the row is removed.
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
        this.inbox_.sellInbox(item.Id, () =>
		{
			// The row is removed first so that calcSize and updateView see the shorter list.
			this.removeItem(item);

            //scrollList のサイズ変更
            scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
            
            this.updateView(true);
            connectingPanel.onDisable();
        }
		);
    }

	//一覧からアイテムを削除する
	//受取ボタン / 売却ボタンを押されたときのみの処理
    private void removeItem(inboxItem item)
    {
		//削除するインデックスを確保する
        int index = this.inboxItemList_.IndexOf(item);
        // Items no longer in the list, for example already removed, are ignored.
        if (index < 0) return;


		//選択していた項目なら、選択を解除する
        if (this.selectedId_ == index)
        {
            // selectedId_ is compared by index only; a selection after the removed row is shifted
            // down by one below so it stays on the same item.
            this.selectedId_ = -1;
        }
        else if (this.selectedId_ > index)
        {
            this.selectedId_--;
        }


        //リスト削除
        IUIListObject listObject = scrollList_.getListItem(index);
        InboxObject work = null;
        // When no row object is found for the index, RemoveItem is still called with null so the
        // scroll list's count changes anyway.
        if (listObject != null) work = listObject.gameObject.GetComponent<InboxObject>();

        bool update = false;
        if (null != work)
        {
            IUIListObject listObj = work.GetComponent<IUIListObject>();
            // The count passed is taken before inboxItemList_.Remove, so it still includes the
            // item being removed; the returned flag decides forceScroll below.
            update = scrollList_.RemoveItem(listObj, false, index, this.inboxItemList_ .Count);
        }
        else
            update = scrollList_.RemoveItem(null, false, index, this.inboxItemList_ .Count);
		

		//引数で処理したい一覧の対象アイテムを削除する
        this.inboxItemList_.Remove(item);


		//アイテム一覧の項目数を再設定する
        scrollList_.setMaxItemNum(this.inboxItemList_ .Count, false);
        

		//ビューのオブジェクトの個数よりもアイテムリストの値の方が小さいか
        if (null != work && this.inboxItemList_ .Count < listItemCountMax_)
        {
			//項目数が削除されて最大値よりも小さくなったタイミングで削除する
            var work2 = work.GetComponent<InboxObject>();
            // A row is freed only when fewer than five items remain. With 5 items, removing one
            // leaves 4, so one row is surplus and returns to the pool. With 8 items, 7 remain and
            // the row stays for reuse.
            work2.freeItemObj();
            this.objectPool_ .free(work2);
            this.objs_.Remove(work2);
        }
        
        
		//間の項目数を削除したときは要素が追加されて、Viewが更新されるため、初期表示位置に戻す。
		//最下層を削除した時は何も表示が起こらないため戻さない。
        if (update) scrollList_.forceScroll();
        // Runs after every removal, whether or not the view was scrolled back.
        scrollList_.updateReuseActive();
    }

	//アイテムを選択したときの処理
	//boxの初めで作るときの選択では使われない
    private void selectItem(UIButton button, InboxObject inbox)
    {
		//現在の選択解除
        if (null != selectedBtn_) selectedBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        selectedBtn_ = button;


        // The chosen button is disabled as the selection mark; the previous one was set back to
        // normal above.
        button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        // The detail view receives recieveItem and sellItem, so its buttons act on this item
        // through the same paths as the list.
        detailView_.GetComponent<InboxDetail>().setup(inbox, this.recieveItem, this.sellItem);

        // Stored as an index so switchItemCallback can restore the highlight when rows are
        // recycled.
        selectedId_ = this.inboxItemList_.IndexOf(inbox.InboxItem);
    }

    // 全て受け取りボタンを押したときの処理
    public void allReceive()
    {
        ConnectingPanel	connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
        // Sends the whole list. allReceiveCallback then gets either null, handled by clearing
        // everything, or the items to remove one by one.
        StartCoroutine(this.inbox_.allReceive(this.inboxItemList_, this.allReceiveCallback, this.fullyCallback));
    }


	//アイテムのカテゴリを比較して、受け取る
	public	void	allReceiveInCondition(System.Predicate<inboxItem> match, string category)
	{
		//安全のために、match条件から外れるアイテムを削除しておく
		//これをしないと、削除対象ではないものまで全て削除する処理が走ったりする。
		var	items	= new List<inboxItem>(this.inboxItemList_);		//破壊するため別のリストに入れておく
		// The predicate marks items to drop, so what remains is the chosen category. For gold, a
		// param item with subcategory gold gives false and is kept, while a monster item gives
		// true and is removed.
		items.RemoveAll(match);


		//削除するものがあったら
		if( 0 < items.Count )
		{
			//表示するメッセージを表示する
			MessageTableAccessor	messageTable = Singleton<MessageTableAccessor>.Instance ;
			// The window appears only when at least one item remains; with none, nothing is sent
			// and the menu simply closes.
			commonWindow.pushYesNoWindow (
				messageTable.getMessage("WindowMsg_568_Title"),
				StringUtil.format(messageTable.getMessage("WindowMsg_568_Body"), category),
				null,
				new SceneManager.PrefabEndCallback(
					(Hashtable	hashTable) =>
					{
						//「はい」なら
						if (hashTable != null && commonWindow_ContentYesNo.isResultYes(hashTable))
						{
							ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );

							//成功失敗に関わらず、通信処理中のグルグルを表示する
							var	connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
							// The spinner is hidden again by allReceiveCallback or fullyCallback.
							connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);


							//条件に合うものを全て受け取る処理を走らせる
							StartCoroutine(this.inbox_.allReceive(items, this.allReceiveCallback, this.fullyCallback));
						}
					}
				),
				0,
				null, string.Empty, string.Empty
			);
		}
		

		// Runs in every case, right after the window is pushed and before it is answered.
		this.closeCategoryList();
	}



	//モンスター
	public	void	allReceiveMonster()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		// Keeps only items whose category is monster. The button label is lowercased and inserted
		// into the confirmation text.
		this.allReceiveInCondition(	(item) => (itemTable.getCategory(item.ItemId) != "monster"),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Char").ToLower()
									);
	}
	
	//マナ（エーテル）
	public	void	allReceiveMana()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		// A kept item needs category param and subcategory mana; failing either check drops it.
		this.allReceiveInCondition(	(item) => ( (itemTable.getCategory(item.ItemId) != "param") || (itemTable.getSubCategory(item.ItemId) != "mana") ),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Mana").ToLower()
									);
	}
	
	//ゴールド
	public	void	allReceiveGold()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		this.allReceiveInCondition(	(item) => ( (itemTable.getCategory(item.ItemId) != "param") || (itemTable.getSubCategory(item.ItemId) != "gold") ),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Gold").ToLower()
									);
	}
	
	//宝石（フェアリージェム、有料のジェム）
	public	void	allReceiveGem()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		// Keeps param items whose subcategory is fgem or pgem.
		this.allReceiveInCondition(	(item) => ( (itemTable.getCategory(item.ItemId) != "param") || (itemTable.getSubCategory(item.ItemId) != "fgem" && itemTable.getSubCategory(item.ItemId) != "pgem") ),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Gem").ToLower()
									);
	}
	
	//グランナイト
	public	void	allReceiveGranMana()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		// Keeps param items whose subcategory is gran.
		this.allReceiveInCondition(	(item) => ( (itemTable.getCategory(item.ItemId) != "param") || (itemTable.getSubCategory(item.ItemId) != "gran") ),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Gran").ToLower()
									);
	}
	
	//その他（アイテム）
	public	void	allReceiveItem()
	{
		var	itemTable	= Singleton<ItemTableAccessor>.Instance;

		// Keeps everything whose category is neither monster nor param.
		this.allReceiveInCondition(	(item) => ( (itemTable.getCategory(item.ItemId) == "monster") || (itemTable.getCategory(item.ItemId) == "param") ),
									Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Btn_Mailbox_Item").ToLower()
									);
	}





	//受取実行
    private void allReceiveCallback(List<inboxItem> removeItems)
    {
        // Called after allReceive finishes, so the spinner from allReceive or
        // allReceiveInCondition is hidden first.
        var	connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onDisable();

		//全て削除の場合
		if (removeItems == null)
		{
			//リストを全て初期化
            clearList();
            // A null list means everything was received: clearList empties the list and pool rows,
            // and both bulk buttons are disabled.
            allReceiveButton_.SetControlState (UIButton.CONTROL_STATE.DISABLED);
            categoryReceiveButton_.SetControlState (UIButton.CONTROL_STATE.DISABLED);
		}
		//指定カテゴリのみ削除の場合
		else
		{
			//削除対象のアイテムリストを削除する
	        for (int i = 0; i < removeItems.Count ; i++)
	        {
	            // Each removal goes through removeItem, so the selection index, pool rows and
	            // scroll list stay in step.
	            this.removeItem(removeItems[i]);
	        }
		}


        if (this.inboxItemList_ .Count == 0)
        {
            allReceiveButton_   .SetControlState(UIButton.CONTROL_STATE.DISABLED);
            categoryReceiveButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();


		//項目数表示更新
        this.updateView(true);
        // All rows become selectable again and the selection is cleared after a bulk receive.
        for (int i = 0; i < objs_.Count; i++)
        {
            objs_[i].setSelectable(true);
        }
        this.selectedId_ = -1;
    }

	//一括受取時、ページ遷移が必要な場合に成功したとき呼び出されるコールバック
    private void fullyCallback(Hashtable hash)
    {
        var	connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onDisable();


        // An empty hashtable is still sent when "ans" is missing or is none of the three handled
        // values, so the owner hears about every call.
        Hashtable work = new Hashtable();
        if (hash != null && hash.ContainsKey("ans"))
        {
            switch (hash["ans"].ToString())
            {
                case "sell":
                    work["eventType"] = InboxMailViewRoot.EventType.ChangeView_Sell;
                    break;

                case "powerUp":
                    work["eventType"] = InboxMailViewRoot.EventType.ChangeView_PowerUp;
                    break;

                case "addSpace":
                    work["eventType"] = InboxMailViewRoot.EventType.ChangeView_AddSpace;
                    break;
            }
        }

        this.informEvent(work);
    }

	//所持数と受取履歴の更新
    private void updateView(bool panelUpdate)
    {
        DefinesTableAccessor	defaultTabel   = Singleton<DefinesTableAccessor>.Instance;
        // The text shows the current count over the inboxMax define, for example 3 items as "3 / "
        // followed by that value.
        this.amountText_.Text = this.inboxItemList_ .Count.ToString() + " / " + defaultTabel.getValue("inboxMax");
        detailView_.GetComponent<InboxDetail>().clear();

        if (this.inboxItemList_ .Count == 0)
        {
            // The detail placeholder text differs between an empty list and a list with items.
            detailView_.GetComponent<InboxDetail>().setSelectText("SystemMsg_Empty_InboxSelect1");
        }
        else
        {
            detailView_.GetComponent<InboxDetail>().setSelectText("SystemMsg_Empty_InboxSelect2");
        }

		//受取履歴の更新
        Hashtable work = new Hashtable();
        // Each updateView asks the owner to refresh the receive record, so receiving or selling is
        // reflected in the history.
        work["eventType"] = InboxMailViewRoot.EventType.UpdateItemReceiveRecord;
        this.informEvent(work);

        emptyText_.gameObject.SetActive(0 == this.inboxItemList_ .Count);
    }

    // event
    //------------------------------------------
    public void close()
    {
        // After close, createList returns early because detailView_ is null.
        this.clearList();
        if (null != detailView_)
        {
            detailView_.GetComponent<InboxDetail>().freeItemObj();
            Destroy(detailView_);
            detailView_ = null;
        }
    }

    public void setEventCallback(System.Action<Hashtable> callBack) { eventCallback_ = callBack; }
    private void informEvent(Hashtable hash)
    {
        // With no callback set, events are dropped.
        if (eventCallback_ != null) eventCallback_.Invoke(hash);
    }

	private void showCategoryList()
	{
		//カテゴリ一括受取メニューを作成してなかったら作る
		if (categoryReceiveMenu_ == null)
		{
		    // The menu is created on first open and kept; later opens reuse it.
		    var	prefab	= SceneResources.load<GameObject>("inboxCategoryReceiveMenu");
		    var	go	= (GameObject)Instantiate(prefab);
		    categoryReceiveMenu_ = go.GetComponent<inboxCategoryReceiveMenu>();
	        categoryReceiveMenu_.transform.parent        = this.transform;
	        // The y value cancels this panel's own local y, and z uses the same offset that is
	        // added to the button while the menu is open.
	        categoryReceiveMenu_.transform.localPosition = new Vector3(0.0f, -this.transform.localPosition.y, this.adjustCategoryReceiveButtonPriority_);
	        categoryReceiveMenu_.setup(this, this.categoryReceiveButton_.transform.localPosition.y);
		}

		//メニューを開く
		this.categoryReceiveMenu_.open();
		// The button moves by the same offset while the menu is open; closeCategoryList puts it
		// back at the stored default.
		this.categoryReceiveButton_.transform.SetLocalPosZ(this.categoryReceiveButtonDefaultPriority_ + this.adjustCategoryReceiveButtonPriority_);
	}

	public	void	closeCategoryList()
	{
		if (this.categoryReceiveMenu_ != null)
		{
			//メニューを閉じる
			this.categoryReceiveMenu_.close();
		}


		// Restored even when the menu was never created.
		this.categoryReceiveButton_.transform.SetLocalPosZ(this.categoryReceiveButtonDefaultPriority_);
	}
    
}
