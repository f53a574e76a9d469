/*
 * Drives a HUD screen that shows three ark and three guild map layout slots and lets the player
 * select one, equip it, edit its comment, copy one slot onto another, copy a guild member's map
 * into a slot, or start a mock battle on it. onStart reads options from the init hashtable, builds
 * the six items, waits for the server's layout info, then marks the equipped slots and the slot
 * being viewed. Item clicks go through choice to a handler picked by mode_, and setMode also
 * decides which buttons are shown. Each server call goes through RpcQueue and a wait flag polled
 * once per frame, wrapped in the loading panel and, for most calls, an input lock. choiceItem_ and
 * copyTargetItem_ hold the selected item and the copy destination, and later steps read both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MapLayoutSelectView : HudScenePrefab
{
	/// <summary>
	/// Init hash key read by onStart; when its bool is true, a thumbnail of the viewed map is
	/// captured before the screen starts.
	/// </summary>
	public static readonly string doScreenCaptureKey_g = "doCapture";
	public static readonly string toLayoutKey_g = "toLayoutEdit";

	public static readonly string layoutNumberKey_g = "selectLayout";

	public static readonly string fromKey_g = "from";

	/// <summary>
	/// Optional init key holding a LayoutType; it overrides the tab chosen from the viewed map and
	/// reselects the equipped item of that tab.
	/// </summary>
	public static readonly string defaultTabKey_g = "defaultTab";

	/// <summary>
	/// Optional init key holding a Mode; without it the screen opens in Select mode.
	/// </summary>
	public static readonly string defaultMode_g = "defaultMode";

	/// <summary>
	/// Read only in CopyFromGuildMember mode. The user id is parsed with int.Parse when copying,
	/// and the map type value 0 or 1 picks the view mode used by visitPlayer.
	/// </summary>
	public static readonly string userId_g = "userId";
	public static readonly string mapType_g = "mapType";

	[SerializeField]
	private GameObject objectRoot_;

	[SerializeField]
	private UIPanelTab arkTab_;

	[SerializeField]
	private UIPanelTab guildTab_;

	[SerializeField]
	private UIButton equipButton_;

	[SerializeField]
	private UIButton layoutButton_;

	[SerializeField]
	private UIButton copyButton_;

	[SerializeField]
	private UIButton copyRunButton_;

	[SerializeField]
	private UIButton copyCancelButton_;

	[SerializeField]
	private UIButton battleStart_;

	[SerializeField]
	private SpriteText descriptionText_;

	[SerializeField]
	private Transform arkLayoutItemsRoot_;

	[SerializeField]
	private Transform guildLayoutItemsRoot_;

	/// <summary>
	/// Filled by initLayoutItems with one item per slot, so index i pairs with arkMapManageIds_[i]
	/// and guildMapManageIds_[i].
	/// </summary>
	private MapLayoutSelectItem[] arkLayoutItems_;

	private MapLayoutSelectItem[] guildLayoutItems_;

	/// <summary>
	/// Maximum comment length passed to the input window.
	/// </summary>
	private readonly int commentLength_g = 12;

	/// <summary>
	/// Slots per tab. Loops use it to index both the item arrays and the id lists, so each list
	/// must hold at least this many ids.
	/// </summary>
	private readonly int aTypeItemCount_g = 3;

	private MapLayoutSelectView.Mode mode_;

	/// <summary>
	/// Items whose ids match the user's current ark and guild maps. The guild one stays null if no
	/// guild id matches, and saveCurrentSettingGuildMap and the guild default-tab branch check for
	/// that.
	/// </summary>
	private MapLayoutSelectItem curEquipArkMapLayoutItem_;

	private MapLayoutSelectItem curEquipGuildMapLayoutItem_;

	/// <summary>
	/// Selected item. It is highlighted, equip, edit and mock battle act on it, and in Copy mode it
	/// is the copy source.
	/// </summary>
	private MapLayoutSelectItem choiceItem_;

	/// <summary>
	/// Destination item picked in either copy mode; copyCancel clears it back to null.
	/// </summary>
	private MapLayoutSelectItem copyTargetItem_;
	private int copyMapType_;

	/// <summary>
	/// Local offsets for the first and third item in each row; the second item sits at the origin.
	/// </summary>
	private Vector3 leftXpos = new Vector3(-292f, 0f, 0f);

	private Vector3 rightXpos = new Vector3(292f, 0f, 0f);

	/// <summary>
	/// Map id whose comment edit is in progress, or -1 when there is none. Any positive value
	/// blocks another edit from opening.
	/// </summary>
	private int commentEditingMapManageId_ = -1;

	public enum LayoutType
	{
		None,
		Ark,
		Guild,
		League
	}

	public enum Mode
	{
		Select,
		Copy,
		MockBattle,
		CopyFromGuildMember
	}
 
	/// <summary>
	/// Fixed slot ids. getLayoutTypeByMapManageId maps an id to a tab by list membership, so id 12
	/// gives Guild and id 2 gives Ark.
	/// </summary>
	private List<int> arkMapManageIds_ = new List<int>{1, 2, 3};
	private List<int> guildMapManageIds_ = new List<int>{11, 12, 13};

	/// <summary>
	/// Set only when the screen was opened to copy from a guild member. While it is set, onBack
	/// returns to that player's map instead of closing the screen.
	/// </summary>
	private string copyUserId_ = string.Empty;
	 
 
	/// <summary>
	/// Runs setup as a coroutine: header and back key first, then buttons and items, then the
	/// server fetch, then selection and tabs. setMode must run before the item loop, because
	/// setupLayoutItem checks mode_ for MockBattle.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The layout-end callback reads mode_ when it fires, which is after setMode below, and
		// turns the header back button on again in guild-member copy mode.
		HudMain.Instance.pushLayout("header", delegate(HudLayoutSwitcher.LayoutEndEvent evt) {
			if(mode_ == MapLayoutSelectView.Mode.CopyFromGuildMember){
				HudMain.Instance.Generic.BackButtonEnable = true;
			}
		});

		// The returned id is kept so onClose can pop the same back key action.
		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.onBack);

		// The arrays are allocated here, and initLayoutItems then fills them.
		arkLayoutItems_ = new MapLayoutSelectItem[aTypeItemCount_g];
		guildLayoutItems_ = new MapLayoutSelectItem[aTypeItemCount_g];

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		descriptionText_.Text = string.Empty;

		arkTab_.Text = msgTa.getMessage("SystemMsg_LayoutSelfArk");
		guildTab_.Text = msgTa.getMessage("SystemMsg_LayoutGuildBattle");
		// German, French and Spanish scale factors; the guild tab label takes whatever scale
		// getScale returns from this list.
		localizeTextScale.LangScale[] langList = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("de", 0.85f),
			new localizeTextScale.LangScale("fr", 0.8f),
			new localizeTextScale.LangScale("es", 0.7f),
		};
		guildTab_.spriteText.transform.localScale 
		= (localizeTextScale.Instance.getScale(langList, guildTab_.spriteText.transform));

		equipButton_.Text = msgTa.getMessage("SystemMsg_LayoutEquip");
		HudUtil.setButtonDelegate(equipButton_, "nt_sys_000", this.equip);

		layoutButton_.Text = msgTa.getMessage("SystemMsg_LayoutEdit");
		// Opens the layout editor for choiceItem_. The callbacks hide this screen's objects on
		// entry, show them on return, reselect the item through choice, and turn the back button
		// on again when a guild member's id is set. The last argument is false here and true in
		// copyFromGuildMemberRoutine.
		HudUtil.setButtonDelegate(layoutButton_, "nt_sys_000", delegate {
			layoutButton_.GetComponent<EditMapLayoutButton>().editMap(choiceItem_, delegate {
				objectRoot_.SetActive(false);
			}, delegate {
				objectRoot_.SetActive(true);
			}, delegate {
				this.choice(choiceItem_);
			}, delegate(HudLayoutSwitcher.LayoutEndEvent evt) {
				if(copyUserId_ != string.Empty){
					HudMain.Instance.Generic.BackButtonEnable = true;
				}
			}, false);
		});

		copyButton_.Text = msgTa.getMessage("SystemMsg_LayoutCopy");
		HudUtil.setButtonDelegate(copyButton_, "nt_sys_000", this.copy);

		copyRunButton_.Text = msgTa.getMessage("SystemMsg_LayoutCopyRun");
		HudUtil.setButtonDelegate(copyRunButton_, "nt_sys_000", this.copyRun);

		copyCancelButton_.Text = msgTa.getMessage("SystemMsg_LayoutCopyCancel");
		HudUtil.setButtonDelegate(copyCancelButton_, "nt_sys_000", this.copyCancel);

		battleStart_.Text = msgTa.getMessage("SystemMsg_MockBattleBtn");
		HudUtil.setButtonDelegate(battleStart_, "nt_sys_000", this.startMockBattle);

		// Items must exist before the server result is applied to them in the loop below.
		this.initLayoutItems();

		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

		UserStatus userStatus = UserDataHolder.Own.Status;

		// Starts on Ark; the slot loop and the defaultTab key may change it.
		LayoutType defaultTabType = LayoutType.Ark;
		int viewMapManageId = 0;
		
		PoliticMapEdit mapEdit = PoliticMap.Instance.Edit;
		// In layout mode the map being edited is the one to highlight, otherwise the current map.
		if (mapEdit.IsLayoutMode) {
			viewMapManageId = userStatus.EditMap;
		} else {
			viewMapManageId = userStatus.CurrentMap;
		}

		HashAccessor initHa = new HashAccessor(initHash);
		string headerTitle = string.Empty;
		if(initHa.hasKey(MapLayoutSelectView.defaultMode_g))
		{
			MapLayoutSelectView.Mode mode = initHa.get<MapLayoutSelectView.Mode>(MapLayoutSelectView.defaultMode_g);
			this.setMode(mode);

			// Select and both copy modes share one header with a help button; MockBattle uses its
			// own title and passes no help callback.
			switch(mode){
			case MapLayoutSelectView.Mode.Select:
			case MapLayoutSelectView.Mode.Copy:
			case MapLayoutSelectView.Mode.CopyFromGuildMember:
				headerTitle = Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_080");
				HudMain.Instance.Generic.setupHeader(headerTitle, this.onBack
					, this.onHome
					, delegate {
						HudMain.Instance.Generic.openHelpWindow("Html_Guide48");
					});
				break;
			case MapLayoutSelectView.Mode.MockBattle:
				headerTitle = Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_106");
					HudMain.Instance.Generic.setupHeader(headerTitle, this.onBack
					, this.onHome
					, null);
				break;
			}
		}
		else
		{
			this.setMode(MapLayoutSelectView.Mode.Select);
			headerTitle = Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_080");
			HudMain.Instance.Generic.setupHeader(headerTitle, this.onBack
				, this.onHome
				, delegate {
					HudMain.Instance.Generic.openHelpWindow("Html_Guide48");
				});
		}

		// サムネ再取得可能なら撮影（レイアウトモードから入った場合）
		if (initHa.getBool(MapLayoutSelectView.doScreenCaptureKey_g, false)) {
			// Capture finishes before the fetch starts, because the coroutine is awaited.
			yield return StartCoroutine(GetComponent<MapThumbnailUtil>().captureThumbnail(viewMapManageId, this.getLayoutTypeByMapManageId(viewMapManageId)));
		}

		HudMain.Instance.CallbackHolder.SceneStartCallback();

		// レイアウト情報を取得
		HashAccessor infoListHa = null;
		// The callback clears isWait for a null result as well as a real one, so the loop below
		// always ends once the callback runs. On null, infoListHa stays null and is passed to each
		// item as null.
		bool isWait = true;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				client.getLayoutInfoAll(delegate (object result) {
					if(result == null){
						isWait = false;
						return;
  					}
					
					HashAccessor response = new HashAccessor((Hashtable)result);
					// A response without an info entry becomes an empty hashtable rather than
					// null.
					infoListHa = response.getHashAccessor("info", new HashAccessor(new Hashtable()));
					isWait = false;
				});
			}
		);

		while(isWait) {
			yield return null;
		}
		
		connectingPanel.onDisable();



		GameObject arrowPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "arrow");

		// For slot i the ark item gets arkMapManageIds_[i] and the guild item gets
		// guildMapManageIds_[i]; for example, i = 1 gives ids 2 and 12. A slot matching the
		// current map gets the equip mark, and a slot matching viewMapManageId becomes the
		// selection and sets the default tab.
		for (int i = 0; i < aTypeItemCount_g; ++i)
		{
			int mapManageId = 0;
			MapLayoutSelectItem item = this.arkLayoutItems_[i];
			mapManageId = arkMapManageIds_[i];
			this.setupLayoutItem(item, MapLayoutSelectView.LayoutType.Ark, mapManageId, arrowPrefab, infoListHa);

			if (userStatus.CurrentMap == mapManageId) {
				this.curEquipArkMapLayoutItem_ = item;
				this.curEquipArkMapLayoutItem_.EquipMap = true;
			}
			
			if(viewMapManageId == mapManageId) {
				this.choiceActionModeSelect(item);
				defaultTabType = LayoutType.Ark;
			}

			item = this.guildLayoutItems_[i];
			mapManageId = guildMapManageIds_[i];
			this.setupLayoutItem(item, MapLayoutSelectView.LayoutType.Guild, mapManageId, arrowPrefab, infoListHa);

			if (userStatus.CurrentGuildMap == mapManageId) {
				this.curEquipGuildMapLayoutItem_ = item;
				this.curEquipGuildMapLayoutItem_.EquipMap = true;
			}
			
			if (viewMapManageId == mapManageId) {
				this.choiceActionModeSelect(item);
				defaultTabType = LayoutType.Guild;
			}
		}

		// When this key is present it overrides the tab found above and reselects. Ark selects the
		// equipped ark item. Guild selects the equipped guild item, or the first guild slot if
		// none is equipped.
		if(initHa.hasKey(MapLayoutSelectView.defaultTabKey_g))
		{
			MapLayoutSelectView.LayoutType type = 
				initHa.get<MapLayoutSelectView.LayoutType>(MapLayoutSelectView.defaultTabKey_g);
			switch(type)
			{
			case LayoutType.Ark:
				defaultTabType = LayoutType.Ark;
				this.choiceActionModeSelect(this.curEquipArkMapLayoutItem_);
				break;
			case LayoutType.Guild:
			{
				defaultTabType = LayoutType.Guild;
				MapLayoutSelectItem item 
					= (null != this.curEquipGuildMapLayoutItem_) ? this.curEquipGuildMapLayoutItem_ : this.guildLayoutItems_[0];
				this.choiceActionModeSelect(item);
			}	break;
			}
		}
		// The tab set to state 0 has its panel brought in. None and League leave both tabs
		// unchanged.
		switch(defaultTabType)
		{
		case LayoutType.Ark:
			arkTab_.SetState(0);
			guildTab_.SetState(1);
			arkTab_.panelManager.BringIn(arkTab_.panel);
			break;
		case LayoutType.Guild:
			arkTab_.SetState(1);
			guildTab_.SetState(0);
			guildTab_.panelManager.BringIn(guildTab_.panel);
			break;
		}


		// A tab switch selects that tab's first slot only in Select or MockBattle mode; in the
		// copy modes the current selection is kept.
		arkTab_.SetValueChangedDelegate(delegate(IUIObject obj) {
			UIPanelTab tab = (UIPanelTab)obj;
			if (tab.Value) {
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				if ((MapLayoutSelectView.Mode.Select == this.mode_)
				    || (MapLayoutSelectView.Mode.MockBattle == this.mode_)) {
					this.choiceActionModeSelect(this.arkLayoutItems_[0]);
				}
			}
		});
		guildTab_.SetValueChangedDelegate(delegate(IUIObject obj) {
			UIPanelTab tab = (UIPanelTab)obj;
			if (tab.Value) {
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				if ((MapLayoutSelectView.Mode.Select == this.mode_)
				    || (MapLayoutSelectView.Mode.MockBattle == this.mode_)) {
					this.choiceActionModeSelect(this.guildLayoutItems_[0]);
				}
			}
		});

		// In guild-member copy mode this unlocks input, stores the user id and map type, shows
		// arrows on free slots, shows a one-button notice and calls playSettingBgm.
		if(MapLayoutSelectView.Mode.CopyFromGuildMember == mode_){
			UIManager.instance.UnlockInput();
			if(initHa.hasKey(MapLayoutSelectView.userId_g)){
				copyUserId_ = initHa.getString(MapLayoutSelectView.userId_g);
			}
			if(initHa.hasKey(MapLayoutSelectView.mapType_g)){
				copyMapType_ = initHa.getInt(MapLayoutSelectView.mapType_g);
			}
			this.copyFromGuildMember();
			commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_635_Title"),
				msgTa.getMessage("WindowMsg_635_Body"),
				msgTa.getMessage("SystemMsg_OK")
				);
			ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1, true);
		}
	} 
	 
	/// <summary>
	/// Resets an item to unequipped, unhighlighted and with its arrow hidden. It then points the
	/// item's choice and comment callbacks at this view and fills the item from infoListHa. In
	/// MockBattle mode comment editing is turned off and checkCanMockBattle runs.
	/// </summary>
	private void setupLayoutItem(MapLayoutSelectItem item, MapLayoutSelectView.LayoutType type, int mapManageId, GameObject arrowPrefab, HashAccessor infoListHa) {
		item.MapManageId = mapManageId;
		item.LayoutType = type;
		item.EquipMap = false;
		item.setBg(false);

		item.setChoiceCallback(this.choice);
		item.setCommentEditCallback(this.commentEdit);

		item.instantiateArrow(arrowPrefab);
		item.ArrowActive = false;

		item.updateLayoutItem(infoListHa);

		if(mode_ == MapLayoutSelectView.Mode.MockBattle){
			item.disableCommentEdit();
			item.checkCanMockBattle();
		}
	}

	/// <summary>
	/// Switches the edit map to the equipped ark map, then pops the back key action and the layout
	/// pushed in onStart and clears the layout-mode end callback.
	/// </summary>
	protected override IEnumerator onClose()
	{
		changeMap(curEquipArkMapLayoutItem_.MapManageId);

		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
		HudMain.Instance.popLayout(null);
		HudMain.Instance.LayoutModeHud.EndCallback = null;
		yield break;
	}

	/// <summary>
	/// If a guild member's id is set, back reloads that player's map; otherwise it deletes this
	/// screen.
	/// </summary>
	private void onBack()
	{
		if(copyUserId_ != string.Empty)
		{
			visitPlayer();
		}
		else
		{
			this.onDelete(null);
		}
	}

	private void onHome()
	{
		HudMain.Instance.Generic.goHome();
	}

	/// <summary>
	/// Instantiates the item prefab three times under each tab's root. Index 0 goes to leftXpos, 1
	/// to the origin, and 2 or higher to rightXpos, and init runs on each item. The guild loop
	/// bound is guildLayoutItems_.Length, which onStart sizes to aTypeItemCount_g.
	/// </summary>
	private void initLayoutItems()
	{
		for (int i = 0; i < this.aTypeItemCount_g; ++i) {
			GameObject itemObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "mapLayoutItem"));
			itemObject.transform.parent = this.arkLayoutItemsRoot_;

			if (0 == i) {
				itemObject.transform.localPosition = this.leftXpos;
			}
			if (1 == i) {
				itemObject.transform.localPosition = Vector3.zero;
			}
			if (1 < i) {
				itemObject.transform.localPosition = this.rightXpos;
			}
			MapLayoutSelectItem item = itemObject.GetComponent<MapLayoutSelectItem>();
			this.arkLayoutItems_[i] = item;
			this.arkLayoutItems_[i].init();

		}
		for (int j = 0; j < this.guildLayoutItems_.Length; ++j) {
			GameObject itemObject2 = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "mapLayoutItem"));
			itemObject2.transform.parent = this.guildLayoutItemsRoot_;

			if (0 == j) {
				itemObject2.transform.localPosition = this.leftXpos;
			}
			if (1 == j) {
				itemObject2.transform.localPosition = Vector3.zero;
			}
			if (1 < j) {
				itemObject2.transform.localPosition = this.rightXpos;
			}
			MapLayoutSelectItem item2 = itemObject2.GetComponent<MapLayoutSelectItem>();
			this.guildLayoutItems_[j] = item2;
			this.guildLayoutItems_[j].init();

		}
	}

	/// <summary>
	/// Ids in neither list also return Ark; for example, 0 and 5 both give Ark.
	/// </summary>
	private LayoutType getLayoutTypeByMapManageId(int mapManageId)
	{
		if (this.arkMapManageIds_.Contains(mapManageId)) {
			return MapLayoutSelectView.LayoutType.Ark;
		}
		
		if (this.guildMapManageIds_.Contains(mapManageId)) {
			return MapLayoutSelectView.LayoutType.Guild;
		}
		
		return MapLayoutSelectView.LayoutType.Ark;
	}

	/// <summary>
	/// Ignores the request in either copy mode, when the item's status is no-edit, or while another
	/// comment edit holds the lock.
	/// </summary>
	private void commentEdit(MapLayoutSelectItem item)
	{
		if ((this.mode_ == MapLayoutSelectView.Mode.Copy)
		    || (mode_ == MapLayoutSelectView.Mode.CopyFromGuildMember)
		    || item.isMapStatusNoEdit()
		    || (0 < this.commentEditingMapManageId_))
		{
			return;
		}
		// The lock is taken before the input window opens. It is released on No, or when the
		// server returns a result of zero or less.
		this.commentEditingMapManageId_ = item.MapManageId;
		
		this.commentEdit(item, item.Comment);
	}

	/// <summary>
	/// Opens the comment input prefilled with defaultComment. This overload is also the retry path
	/// after the server rejects a comment.
	/// </summary>
	private void commentEdit(MapLayoutSelectItem item, string defaultComment)
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushInputWindow(
			msgTa.getMessage("WindowMsg_331_Title"),
			msgTa.getMessage("WindowMsg_331_Body"),
			defaultComment,
			this.commentLength_g,
			null,
			delegate(Hashtable hash) {
				if (commonWindow_ContentYesNo.isResultYes(hash))
				{
					HashAccessor ha = new HashAccessor(hash);
					string comment = ha.getString(commonWindow.messageKey_g);
					// The lock stays held here; setCommentRoutine releases it only if the server
					// accepts the comment.
					this.StartCoroutine(this.setCommentRoutine(item, comment));
				}
				else
				{
					this.commentEditingMapManageId_ = -1;
				}
			},
			"Yes",
			"No",
			-1f,
			true);
	}

	/// <summary>
	/// Sends the comment with the loading panel up and input locked, then waits for the callback.
	/// </summary>
	private IEnumerator setCommentRoutine(MapLayoutSelectItem item, string comment)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		bool isWait = true;
		HashAccessor resultHa = null;
		int resultCode = 0;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				client.setHomeMapComment(item.MapManageId, comment, delegate (object result) {
					// A result of 0 or less counts as success: the item's comment is updated and
					// the lock released. A positive code keeps the lock and is reported after the
					// wait.
					resultHa = new HashAccessor((Hashtable)result);
					resultCode = resultHa.getInt("result");
					if (resultCode <= 0) {
						item.Comment = comment;
						this.commentEditingMapManageId_ = -1;
					}
					
					isWait = false;
					return;
				});
			}
		);
		
		while(isWait) {
			yield return null;
		}
		
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		if (0 < resultCode) {
			MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
			string title = string.Empty;
			string body = string.Empty;
			switch (resultCode) {
			case 1: // 文字数
				title = "WindowMsg_322_Title";
				body = "WindowMsg_322_Body";
				break;
			}
			// Closing the window reopens the input with the rejected text, and the edit lock is
			// still held for this item.
			commonWindow.pushOneButtonWindow(
				msgTa.getMessage(title),
				msgTa.getMessage(body),
				msgTa.getMessage("SystemMsg_Confirmation"),
				null,
				delegate (Hashtable hash)
				{
					this.commentEdit(item, comment);
				});
		}
	}

	/// <summary>
	/// Stores the mode and shows only that mode's buttons. Select shows equip, edit and copy. Both
	/// copy modes show copy-run and cancel. MockBattle shows only battle start.
	/// </summary>
	private void setMode(MapLayoutSelectView.Mode mode)
	{
		this.mode_ = mode;
		switch (this.mode_)
		{
		case MapLayoutSelectView.Mode.Select:
			this.equipButton_.gameObject.SetActive(true);
			this.layoutButton_.gameObject.SetActive(true);
			this.copyButton_.gameObject.SetActive(true);
			this.copyRunButton_.gameObject.SetActive(false);
			this.copyCancelButton_.gameObject.SetActive(false);
			this.battleStart_.gameObject.SetActive(false);
			break;
		case MapLayoutSelectView.Mode.Copy:
			this.equipButton_.gameObject.SetActive(false);
			this.layoutButton_.gameObject.SetActive(false);
			this.copyButton_.gameObject.SetActive(false);
			this.copyRunButton_.gameObject.SetActive(true);
			this.copyCancelButton_.gameObject.SetActive(true);
			this.battleStart_.gameObject.SetActive(false);
			break;
		case MapLayoutSelectView.Mode.CopyFromGuildMember:
			this.equipButton_.gameObject.SetActive(false);
			this.layoutButton_.gameObject.SetActive(false);
			this.copyButton_.gameObject.SetActive(false);
			this.copyRunButton_.gameObject.SetActive(true);
			this.copyCancelButton_.gameObject.SetActive(true);
			this.battleStart_.gameObject.SetActive(false);
			break;
		case MapLayoutSelectView.Mode.MockBattle:
			this.equipButton_.gameObject.SetActive(false);
			this.layoutButton_.gameObject.SetActive(false);
			this.copyButton_.gameObject.SetActive(false);
			this.copyRunButton_.gameObject.SetActive(false);
			this.copyCancelButton_.gameObject.SetActive(false);
			this.battleStart_.gameObject.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Entry point for item clicks, dispatched by mode_; Select and MockBattle share the same
	/// handler.
	/// </summary>
	private void choice(MapLayoutSelectItem item)
	{
		switch (this.mode_) {
		case MapLayoutSelectView.Mode.Select:
		case MapLayoutSelectView.Mode.MockBattle:
			this.choiceActionModeSelect(item);
			break;
		case MapLayoutSelectView.Mode.Copy:
			this.choiceActionModeCopy(item);
			break;
		case MapLayoutSelectView.Mode.CopyFromGuildMember:
			this.choiceActionModeCopyFromGuildMember(item); 
			break;
		}
	}

	/// <summary>
	/// Moves the highlight to item and rewrites the description. Equip is enabled only if the item
	/// isn't equipped and its status is none. Copy is enabled unless the status is no-edit. Battle
	/// start is enabled only when the status is none.
	/// </summary>
	private void choiceActionModeSelect(MapLayoutSelectItem item)
	{
		if (null != this.choiceItem_) {
			this.choiceItem_.setBg(false);
		}
		this.choiceItem_ = item;
		this.choiceItem_.setBg(true);

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		this.descriptionText_.Text = StringUtil.format(msgTa.getMessage("SystemMsg_LayoutDescSelecting"), new string[]{ this.choiceItem_.Name, });
		bool state = !this.choiceItem_.EquipMap && this.choiceItem_.isMapStatusNone();
		HudUtil.setButtonControlState(this.equipButton_, state, null);

		state = !this.choiceItem_.isMapStatusNoEdit();
		HudUtil.setButtonControlState(this.copyButton_, state, null);

		state = this.choiceItem_.isMapStatusNone();
		HudUtil.setButtonControlState(this.battleStart_, state, null);
	}

	/// <summary>
	/// Copy is blocked only when the target is equipped and either the target is an ark slot with a
	/// guild source, or the source status isn't none. For example, an equipped ark target with a
	/// guild source blocks the copy and shows the current-error text in red.
	/// </summary>
	private void choiceActionModeCopy(MapLayoutSelectItem item)
	{
		if (null != this.copyTargetItem_) {
			this.copyTargetItem_.setBg(false);
		}
		this.copyTargetItem_ = item;
		this.copyTargetItem_.setBg(true);
		bool sameServerType = (this.copyTargetItem_.LayoutType == LayoutType.Ark) && (LayoutType.Guild == this.choiceItem_.LayoutType);
		bool state = this.copyTargetItem_.EquipMap
			&& (sameServerType || !this.choiceItem_.isMapStatusNone());
		state = !state;
		HudUtil.setButtonControlState(this.copyRunButton_, state, null);
		
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		if (state) {
			this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescCopyDecide");
			this.descriptionText_.Color = ColorTmp.Black_;
		}
		else if (sameServerType) {
			this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescCopyCurrentError");
			this.descriptionText_.Color = ColorTmp.Red_;
		}else{
			this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescCopyError");
			this.descriptionText_.Color = ColorTmp.Red_;
		}
	}

	/// <summary>
	/// Any target that isn't equipped can receive a guild member's copy.
	/// </summary>
	private void choiceActionModeCopyFromGuildMember(MapLayoutSelectItem item)
	{
		if (null != this.copyTargetItem_) {
			this.copyTargetItem_.setBg(false);
		}
		this.copyTargetItem_ = item;
		this.copyTargetItem_.setBg(true);

		bool state = !this.copyTargetItem_.EquipMap;
		HudUtil.setButtonControlState(this.copyRunButton_, state, null);
		
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		if (state) {
			this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescCopyDecide");
			this.descriptionText_.Color = ColorTmp.Black_;
		}else{
			this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescCopyCurrentError2");
			this.descriptionText_.Color = ColorTmp.Red_;
		}
	}

	/// <summary>
	/// 表示にするボタンイベント
	/// </summary>
	private void equip()
	{
		// Sends the save request for the selected item's tab; an id in neither list is treated as
		// Ark.
		MapLayoutSelectView.LayoutType type = this.getLayoutTypeByMapManageId(this.choiceItem_.MapManageId);
		switch (type)
		{
		case MapLayoutSelectView.LayoutType.Ark:
			this.StartCoroutine(this.saveCurrentSettingArkMap());
			break;
		case MapLayoutSelectView.LayoutType.Guild:
			this.StartCoroutine(this.saveCurrentSettingGuildMap());
			break;
		}
	}

	/// <summary>
	/// コピーにするボタンイベント
	/// </summary>
	private void copy()
	{
		// Enters Copy mode. The source loses its highlight and gets its mask, copy-run stays
		// disabled until a target is picked, and arrows show on every item except the source.
		this.setMode(MapLayoutSelectView.Mode.Copy);

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescSelectCopyTarget");

		this.choiceItem_.setBg(false);
		this.choiceItem_.MaskActive = true;

		HudUtil.setButtonControlState(this.copyRunButton_, false, null);

		for (int i = 0; i < this.aTypeItemCount_g; ++i){
			this.arkLayoutItems_[i].ArrowActive = true;
			this.guildLayoutItems_[i].ArrowActive = true;
		}
		this.choiceItem_.ArrowActive = false;
	}

	/// <summary>
	/// コピーを実行（mode・モードにより処理を変化させる）
	/// </summary>
	private void copyRun()
	{
		// Runs the copy coroutine that matches the current copy mode; in any other mode it does
		// nothing.
		if (mode_ == MapLayoutSelectView.Mode.Copy) {
			this.StartCoroutine(copyRoutine());
		} else if (mode_ == MapLayoutSelectView.Mode.CopyFromGuildMember) {
			this.StartCoroutine(copyFromGuildMemberRoutine());
		}
	}

	/// <summary>
	/// コピーを実行
	/// </summary>
	private IEnumerator copyRoutine()
	{
		// Both ids are captured before the wait, so later steps use the pair chosen at click time.
		int choiceMapManageId = this.choiceItem_.MapManageId;
		int targetMapManageId = this.copyTargetItem_.MapManageId;
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		bool isWait = true;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				// The callback ignores the result's content; any response ends the wait.
				client.copyMap(choiceMapManageId, targetMapManageId, delegate (object result) {
					isWait = false;
				});
			}
		);

		while(isWait) {
			yield return null;
		}

		PoliticMapEdit edit = PoliticMap.Instance.Edit;

		// The local map copy runs only after the server has answered.
		edit.copyMap(choiceMapManageId, targetMapManageId);

		// サムネイルをコピー
		if (null != this.choiceItem_.ThumbnailTexture) {
			// choiceCanPut is computed for the target id and targetCanPut for the source id; only
			// whether they match is used. If they match, the source texture is copied; if not, the
			// target map is drawn and captured again.
			bool choiceCanPut = PoliticMapEdit.canPutObstacleMap(targetMapManageId);
			bool targetCanPut = PoliticMapEdit.canPutObstacleMap(choiceMapManageId);
			if (choiceCanPut == targetCanPut) {
				GetComponent<MapThumbnailUtil>().copyThumbnail(targetMapManageId, this.choiceItem_.ThumbnailTexture, this.copyTargetItem_.LayoutType);
			} else {
				// サーバーのタイプが違う場合はコピー先の再描画
				int nowEdit = UserDataHolder.Own.Status.EditMap;
				edit.enabled = false;
				if (null != HudMain.Instance.CallbackHolder.DefaultSceneEndCallback) {
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
				if (nowEdit != targetMapManageId) {
					edit.changeEditMap(targetMapManageId);
				}
				yield return new WaitForEndOfFrame();
				yield return StartCoroutine(this.copyTargetItem_.GetComponent<MapThumbnailUtil>().captureThumbnail(targetMapManageId, this.copyTargetItem_.LayoutType));
				if (nowEdit != targetMapManageId) {
					edit.changeEditMap(nowEdit);
				}
				if (null != HudMain.Instance.CallbackHolder.SceneStartCallback) {
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
				edit.enabled = true;
			}
		} else {
			// With no source texture, the target's stored thumbnail is deleted.
			GetComponent<MapThumbnailUtil>().deleteThumbnail(targetMapManageId, this.copyTargetItem_.LayoutType);
		}

		// Status and thumbnail are reread after the copy, so the item shows what was stored for
		// the target.
		PoliticMapEdit.MapStatus mapStatus = edit.getMapStatus(targetMapManageId);
		this.copyTargetItem_.setMapStatus(mapStatus);

		Texture2D thumbnail = GetComponent<MapThumbnailUtil>().getThumbnail(targetMapManageId, this.copyTargetItem_.LayoutType);
		this.copyTargetItem_.setThumbnail(thumbnail);
	
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		// コメントタイマーの再計算
		this.copyTargetItem_.Comment = this.copyTargetItem_.Comment;
		this.copyTargetItem_.setLastUpdateTime(ServiceLocator<ClockTimer>.Instance.ServerSec);
		this.copyTargetItem_.setCommentEditCallback(MapLayoutSelectView.Mode.Select);
		
		// Ends Copy mode the same way the cancel button does.
		this.copyCancel();

		yield break;
	}

	/// <summary>
	/// コピーモードのキャンセル
	/// </summary>
	private void copyCancel()
	{
		if (null != this.copyTargetItem_) {
			this.copyTargetItem_.setBg(false);
			this.copyTargetItem_ = null;
		}

		this.choiceItem_.setBg(true);
		this.choiceItem_.MaskActive = false;

		this.setMode(MapLayoutSelectView.Mode.Select);

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		this.descriptionText_.Text = StringUtil.format(msgTa.getMessage("SystemMsg_LayoutDescSelecting"), new string[]{ this.choiceItem_.Name, });
		this.descriptionText_.Color = ColorTmp.Black_;

		for (int i = 0; i < this.aTypeItemCount_g; ++i){
			this.arkLayoutItems_[i].ArrowActive = false;
			this.guildLayoutItems_[i].ArrowActive = false;
		}
	}

	/// <summary>
	/// Prepares the guild-member copy: arrows show only on unequipped items, all highlights are
	/// cleared, and copy-run stays disabled until a target is picked.
	/// </summary>
	private void copyFromGuildMember()
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		this.descriptionText_.Text = msgTa.getMessage("SystemMsg_LayoutDescSelectCopyTarget");
		
		HudUtil.setButtonControlState(this.copyRunButton_, false, null);

		for (int i = 0; i < this.aTypeItemCount_g; ++i){
			bool equiped = this.arkLayoutItems_[i].EquipMap;
			this.arkLayoutItems_[i].ArrowActive = !equiped;
			this.arkLayoutItems_[i].setBg(false);
			equiped = this.guildLayoutItems_[i].EquipMap;
			this.guildLayoutItems_[i].ArrowActive = !equiped;
			this.guildLayoutItems_[i].setBg(false);
		}
	}

	/// <summary>
	/// Copies the guild member's map into the chosen slot, then opens the editor on that slot.
	/// </summary>
	private IEnumerator copyFromGuildMemberRoutine()
	{
		int targetMapManageId = this.copyTargetItem_.MapManageId;
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		PoliticMapEdit edit = PoliticMap.Instance.Edit;
		// The position list for the target slot is built before the server call replaces its
		// contents.
		edit.layoutState.createNowBuildingPosList(targetMapManageId);

		bool isWait = true;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				// copyUserId_ is parsed to an int here. The local map is updated from the response
				// before isWait is cleared.
				client.copyMapFromUser(int.Parse(copyUserId_), copyMapType_, targetMapManageId, delegate (object result) {
					if(result == null){
						return;
					}
					
					HashAccessor hash = new HashAccessor((Hashtable)result);
					
					edit.copyMapFromUser(hash, targetMapManageId);
					isWait = false;
				});
			}
		);
		
		while(isWait) {
			yield return null;
		}
		
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
		
		// コメントタイマーの再計算
		this.copyTargetItem_.Comment = this.copyTargetItem_.Comment;
		this.copyTargetItem_.setLastUpdateTime(ServiceLocator<ClockTimer>.Instance.ServerSec);
		this.copyTargetItem_.setCommentEditCallback(MapLayoutSelectView.Mode.Select);
		
		// The copied slot becomes the selection, so the editor and the later choice callback both
		// act on it.
		this.choiceItem_ = this.copyTargetItem_;

		// Opens the editor straight away; on entry copyCancel runs, which returns the screen to
		// Select mode. The last argument is true here and false for the Edit button.
		this.layoutButton_.GetComponent<EditMapLayoutButton>().editMap(this.copyTargetItem_, delegate{
			objectRoot_.SetActive(false);
			this.copyCancel();
		}, delegate{
			objectRoot_.SetActive(true);
		}, delegate {
			this.choice(choiceItem_);
		}, delegate(HudLayoutSwitcher.LayoutEndEvent evt) {
			HudMain.Instance.Generic.BackButtonEnable = true;
		}, true);
		yield break;
	}
	
	/// <summary>
	/// Does nothing when no PoliticMapLoader is registered. Otherwise it sets BattlePoint.Use to
	/// zero and loads the player's own map in MockBattleVsSelf for the selected slot; the load
	/// callback clears scenes, back key actions and layouts.
	/// </summary>
	private void startMockBattle()
	{
		PoliticMapLoader pml = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
		if (null != pml) {
			UserDataHolder.Own.Status.BattlePoint.Use = 0;
			pml.loadFromPlayer(UserDataHolder.Own.Status.UserId,
				delegate {
					ServiceLocator<SceneManager>.Instance.removeAll();
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
					HudMain.Instance.BldgEventMenu.clearButtons();
					HudMain.Instance.clearAndroidBackKeyAction();
					HudMain.Instance.clearLayout();
				}, null,
				PoliticMap.MapMode.MockBattleVsSelf, false,
				this.choiceItem_.MapManageId);
		}
	}

	/// <summary>
	/// Saves the selected item as the current ark map on the server and, if that succeeds, moves
	/// the equip mark to it locally.
	/// </summary>
	private IEnumerator saveCurrentSettingArkMap()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		int resultCode = 0;
		bool isWait = true;

		int newCurrentMapManageId = this.choiceItem_.MapManageId;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				client.setCurrentMap(newCurrentMapManageId, delegate (object result) {
					if(result == null){
						return;
					}
					
					HashAccessor hash = new HashAccessor((Hashtable)result);
					// This call reads result_code, while the comment call reads result; zero means
					// success here.
					resultCode = hash.getInt("result_code");
					isWait = false;
				});
			}
		);

		while(isWait) {
			yield return null;
		}

		// On a non-zero result the connecting panel is hidden, input is unlocked and the coroutine
		// returns early.
		if (resultCode != 0) {
			connectingPanel.onDisable();
			UIManager.instance.UnlockInput();
			yield break;
		}

		// Local state changes only after success: status update, equip mark swap, then reselection
		// so the button states reflect the new equip.
		UserDataHolder.Own.Status.CurrentMap = newCurrentMapManageId;
		this.choiceItem_.EquipMap = true;
		this.curEquipArkMapLayoutItem_.EquipMap = false;
		this.curEquipArkMapLayoutItem_ = this.choiceItem_;
		this.choiceActionModeSelect(this.choiceItem_);

		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		yield break;
	}

	/// <summary>
	/// Guild version of the ark save, using setCurrentGuildMap and CurrentGuildMap.
	/// </summary>
	private IEnumerator saveCurrentSettingGuildMap()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		int resultCode = 0;
		bool isWait = true;

		int newCurrentGuildMapManageId = this.choiceItem_.MapManageId;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				client.setCurrentGuildMap(newCurrentGuildMapManageId, delegate (object result) {
					if(result == null){
						return;
					}
					HashAccessor hash = new HashAccessor((Hashtable)result);
					resultCode = hash.getInt("result_code");
					isWait = false;
				});
			}
		);
		
		while(isWait) {
			yield return null;
		}
		
		if (resultCode != 0) {
			connectingPanel.onDisable();
			UIManager.instance.UnlockInput();
			yield break;
		}

		UserDataHolder.Own.Status.CurrentGuildMap = newCurrentGuildMapManageId;
		this.choiceItem_.EquipMap = true;
		// No guild item may be equipped yet, so the old mark is cleared only if one exists.
		if (null != this.curEquipGuildMapLayoutItem_) {
			this.curEquipGuildMapLayoutItem_.EquipMap = false;
		}
		this.curEquipGuildMapLayoutItem_ = this.choiceItem_;
		this.choiceActionModeSelect(this.choiceItem_);
		
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		yield break;
	}

	/// <summary>
	/// Switches the edit map only when PoliticMap has an Edit instance.
	/// </summary>
	private void changeMap(int mapManageId)
	{
		PoliticMapEdit edit = PoliticMap.Instance.Edit;
		if (edit != null) {
			edit.changeEditMap(mapManageId);
		}
	}

	/// <summary>
	/// Map type 0 loads the guild member in View mode and 1 in GuildPvpView; for any other value
	/// nothing is loaded.
	/// </summary>
	private void visitPlayer()
	{
		PoliticMapLoader pml = ServiceLocator<PoliticMapLoader>.Instance;
		if(copyMapType_ == 0){
			pml.loadFromPlayer(copyUserId_,
			               		delegate {
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
			}, null, PoliticMap.MapMode.View, false, -1);
		}else if(copyMapType_ == 1){
			pml.loadFromPlayer(copyUserId_,
			               		delegate {
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
			}, null, PoliticMap.MapMode.GuildPvpView, false, -1);
		}
	}
}
