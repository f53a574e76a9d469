/*
 * Keeps a scrolling inventory of buildings grouped by BuildingGradeId. addBuilding pushes onto a
 * per-id stack; popBuilding pops and reports each building through the pull callback. Three
 * collections stay in step: the stack per id, a sorted count per id, and an id list in the same
 * sorted order whose index is the list row. Up to 14 row objects come from a pool, and the scroll
 * list reuses them through switchItem and insertSwitchItem to rebind a row to the id at its index.
 * start must run before any add or pop.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoliticHudLayoutModeInventory : MonoBehaviour
{
	private const int inventoryHeight_ = 160;

	private SortedList<string, int> scrollItemInfo_ = new SortedList<string, int> ();
	private List<string> scrollItemIdList_ = new List<string> ();
	private const int listItemCountMax_ = 14;	//!< List表示1画面分
	private SortedList<string, Stack<PoliticBuilding>> buildingDic_;
	private List<PoliticHudLayoutModeInventoryItem> scrollItemObjects_;
	private PoliticHudLayoutMode.pullBuildingCallback callback_;
	private System.Action tapCallback_;

	[SerializeField] BTButton	bg_;
	[SerializeField] UIScrollListEx	inventory_;
	private GameObject scrollItemObj_;
	private GameObjectPool<PoliticHudLayoutModeInventoryItem>	inventoryItemPool_;

	// ---------------------------------------------------------------- 

	private void OnEnable() 
	{
		Camera camera = Camera.main;
		// The width is the orthographic view width in world units, truncated. The list and
		// background are raised half the fixed height so their bottom edge sits at this object's
		// origin.
		inventory_.viewableArea = new Vector2((int)(camera.aspect*camera.orthographicSize*2), inventoryHeight_);
		inventory_.transform.localPosition = new Vector3(0,inventoryHeight_/2, inventory_.transform.localPosition.z);
		bg_.transform.localPosition = new Vector3(0,inventoryHeight_/2, bg_.transform.localPosition.z);

		inventory_.switchItemCallback = switchItem;
		inventory_.insertSwitchItemCallback = insertSwitchItem;
		inventory_.setReuseAreaRatio(0.75f, 0.75f);
		inventory_.MaxObjCount = listItemCountMax_;
	}

	// ---------------------------------------------------------------- 

	private void switchItem(IUIListObject obj, int id)
	{
		PoliticHudLayoutModeInventoryItem item = obj.gameObject.GetComponent<PoliticHudLayoutModeInventoryItem>();
		if ( null != item ){
			item.Move = false;
			// id indexes scrollItemIdList_, which has the same sorted order as scrollItemInfo_, so
			// the count lookup matches the row.
			string strKey = scrollItemIdList_[id];
			item.setup(strKey, tapCallback_, onPullBuilding, true);
			item.Count = scrollItemInfo_[strKey];
			item.name = strKey;
			item.transform.SetLocalPosY(0);
		}
	}

	// ---------------------------------------------------------------- 

	private void insertSwitchItem(IUIListObject obj, int id, bool addItem)
	{
		PoliticHudLayoutModeInventoryItem item = obj.gameObject.GetComponent<PoliticHudLayoutModeInventoryItem>();
		if ( null != item ){
			string strKey = scrollItemIdList_[id];
			// A newly inserted row gets count 1. Move is set only when the row's position lies
			// inside the visible list rectangle, so setup arms the fall-in animation just for rows
			// on screen.
			if ( addItem ) {
				// ドロップ時
				Rect listArea;
				{
					Vector3 listPos = inventory_.transform.position;
					listArea = new Rect(listPos.x - inventory_.viewableArea.x / 2, (inventory_.transform.position.y) - inventory_.viewableArea.y / 2, inventory_.viewableArea.x, inventory_.viewableArea.y);
				}
				Vector3 pos = item.transform.position;
				if ( listArea.Contains(new Vector2(pos.x, item.transform.position.y))) {
					item.Move = true;
				}
				else {
					
					item.Move = false;
				}
				// Here isReset is false, so setup zeroes the count before it is set to 1.
				item.setup(strKey, tapCallback_, onPullBuilding, !addItem);
				item.Count = 1;
			}
			else {
				// スクロール時
				item.Move = false;
				// Rebinding on scroll passes isReset true and restores the stored count.
				item.setup(strKey, tapCallback_, onPullBuilding, !addItem );
				item.Count = scrollItemInfo_[strKey];
			}
			item.name = strKey;
		}
	}

	// ---------------------------------------------------------------- 

	public void start()
	{	
		buildingDic_ = new SortedList<string, Stack<PoliticBuilding>>();
		scrollItemObjects_ = new List<PoliticHudLayoutModeInventoryItem>();
		scrollItemObj_ = SceneResources.load<GameObject>("globalAssets.unity3d", "politicLayoutInventoryItem");
		if ( null == inventoryItemPool_ ) {
			inventoryItemPool_ = new GameObjectPool<PoliticHudLayoutModeInventoryItem>();
			inventoryItemPool_.setup(listItemCountMax_, scrollItemObj_, transform);
		}
	}

	// ---------------------------------------------------------------- 

	public void setInventoryTapCallbcak( System.Action tapCallback ) 
	{
		this.tapCallback_ = tapCallback;
	}

	// ---------------------------------------------------------------- 

	public void setCallback(PoliticHudLayoutMode.pullBuildingCallback callback)
	{
		this.callback_ = callback;
	}

	// ---------------------------------------------------------------- 

	private void createScrollItem(string buildingId)
	{
		// Itemを作る
		buildingDic_.Add(buildingId, new Stack<PoliticBuilding>());
		scrollItemInfo_.Add(buildingId, 1);
		// SortedList keeps the ids ordered, so the new key's index is where it goes in the id list
		// and where the row is inserted. For example, A and C plus B give index 1.
		int keyIndex = scrollItemInfo_.IndexOfKey(buildingId);
		scrollItemIdList_.Insert(keyIndex, buildingId );
		
		IUIListObject data = null;
		{
			// A pooled row is allocated only while there are at most 14 ids. Beyond that,
			// InsertItem receives null.
			if ( listItemCountMax_ >= buildingDic_.Count ) {
				PoliticHudLayoutModeInventoryItem script = inventoryItemPool_.alloc();
				data = script.GetComponent<IUIListObject>();
				scrollItemObjects_.Add(script);
			}
		}
		{
			IUIListObject obj = inventory_.InsertItem(data, keyIndex, buildingDic_.Count, false);
			if( null != obj ){
				obj.gameObject.name = buildingId;
			}
		}
	}

	// ---------------------------------------------------------------- 

	private PoliticHudLayoutModeInventoryItem getScrollListItem(string buildingId)
	{
		// リスト内に対象のアイテムがあるかどうかを調べて、あったらオブジェクトを返す
		
		int key = scrollItemIdList_.IndexOf(buildingId);
		if ( 0 <= key ){
			// The id's sorted index minus the list's top index gives its slot among the live rows.
			// For example, index 20 with top 10 gives slot 10; ids outside the range return null.
			int baseIndex = key;
			int topIndex = inventory_.getTopItemIndex();
			int viewIndex = baseIndex - topIndex;
			if ( 0 <= viewIndex && viewIndex < inventory_.Count) {
				var script = inventory_.GetItem(viewIndex).gameObject.GetComponent<PoliticHudLayoutModeInventoryItem>();
				return script;
			}
		}
		return null;
	}

	// ---------------------------------------------------------------- 

	public void addBuilding(PoliticBuilding building)
	{
		string buildingId = building.BuildingGradeId;
		PoliticHudLayoutModeInventoryItem script = null;
		// A new id starts with count 1 from createScrollItem. An existing id bumps the stored
		// count and, when its row is on screen, the row's count and pulse animation.
		if ( !buildingDic_.ContainsKey(buildingId) ){
			createScrollItem(buildingId);
			{
				script = getScrollListItem(buildingId);
			}
		}
		else {
			script = getScrollListItem(buildingId);
			if (null != script) {
				script.AddMove();
				script.Count += 1;
			}
			scrollItemInfo_[buildingId] = scrollItemInfo_[buildingId] + 1;
		}

		// The push runs in both branches, so each stack's size matches its stored count.
		buildingDic_[buildingId].Push(building);
	}

	// ---------------------------------------------------------------- 
	
	private void onPullBuilding(string buildingId) 
	{
		popBuilding(buildingId);
	}

	// ---------------------------------------------------------------- 

	public PoliticBuilding popBuilding(string buildingId)
	{
		Stack<PoliticBuilding> stack;
		if ( !buildingDic_.TryGetValue(buildingId, out stack) ){
			return null;
		}

		// A stack is removed as soon as it empties, so any stack still present here holds at least
		// one building.
		PoliticBuilding building = stack.Pop() as PoliticBuilding;
		if ( 0 >= stack.Count ){
			int index = scrollItemIdList_.FindIndex(id => id == buildingId);
			
			PoliticHudLayoutModeInventoryItem item = getScrollListItem(buildingId);

			IUIListObject obj = null;
			if( null != item ){
				obj = item.GetComponent<IUIListObject>();
			}

			// RemoveItem receives the row (null when it is off screen), the id's index and the id
			// count before removal. Its result decides the forceScroll below.
			bool needsScroll = inventory_.RemoveItem(obj, false, index, buildingDic_.Count);
			
			// This mirrors createScrollItem's at-most-14 condition, checked before the id is
			// removed.
			if (listItemCountMax_ >= buildingDic_.Count && null != item) {			
				inventoryItemPool_.free(item);
				scrollItemObjects_.Remove(item);
			}
			
			buildingDic_.Remove(buildingId);
			scrollItemInfo_.Remove(buildingId);
			if ( 0 <= index ){
				scrollItemIdList_.RemoveAt(index);
			}

			// The list is given the new id count only after all three collections have dropped the
			// id.
			inventory_.setMaxItemNum(buildingDic_.Count, false);
			if ( needsScroll ) {
				inventory_.forceScroll();
			}

			inventory_.updateReuseActive();
		}
		else {
			scrollItemInfo_[buildingId] = scrollItemInfo_[buildingId] - 1;
			var item = getScrollListItem(buildingId);
			if (null != item) {
				item.Count -= 1;
			}
		}

		// Both drag pulls through onPullBuilding and direct popBuilding calls report the building
		// here.
		if (null != callback_) {
			callback_(building);
		}

		return building;
	}

	// ---------------------------------------------------------------- 

	public int countBuilding(string buildingId)
	{
		Stack<PoliticBuilding> stack;
		if ( !buildingDic_.TryGetValue(buildingId, out stack) ){
			return 0;
		}
		
		return stack.Count;
	}


	// ---------------------------------------------------------------- 

	public bool IsEmpty{
		get{ return scrollItemInfo_.Count == 0; }
	}
	
	// ---------------------------------------------------------------- 

	public void clear()
	{
		// Every pooled row is returned before the three collections are emptied.
		inventory_.ClearList(false);

		for(int i = 0; i < scrollItemObjects_.Count; ++i){
			inventoryItemPool_.free(scrollItemObjects_[i]);
		}
		scrollItemObjects_.Clear();

		buildingDic_.Clear();
		scrollItemInfo_.Clear();
		scrollItemIdList_.Clear();
	}

	private void OnDestroy()
	{
		if(inventoryItemPool_!=null)
			inventoryItemPool_.clear();
	}
}
