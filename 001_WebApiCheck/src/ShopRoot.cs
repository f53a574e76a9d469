/*
 * Runs one shop screen, set up from a category passed in the start hash. The category's entry in
 * shopCategoryTypes decides whether item boards come from the shop item table (createList) or from
 * a hash supplied by the caller (createPackageList). The Resource category also asks the server
 * for extra resource items and beginner-limited packs. It waits on flags that the RpcQueue
 * callbacks set, and adds those boards to the same list. Every board is kept in itemList_ by id,
 * so rebuilding after a purchase refreshes or removes existing boards instead of duplicating them.
 * Item callbacks show and hide the mask_ collider around each rebuild, and every exit path passes
 * onDelete a hash whose "toMap" flag isResultToMap reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// ショップ画面本体.
/// </summary>
public class ShopRoot : HudScenePrefab {
	// データを取得して表示する場合の特殊文字列.
	const string extendMonsterKey = "9999";
	/// <summary>
	/// This and the key above are compared with each package key in createPackageList. A match adds
	/// the friend-slot or monster-slot board in place of a normal package board.
	/// </summary>
	const string extendFriendKey = "9998";
	/// <summary>
	/// Prefixed to the server's extra-resource keys so they cannot collide in itemList_ with table
	/// ids.
	/// </summary>
	const string prefixResourceEx = "resource_ex_";
	/// <summary>
	/// ショップカテゴリ.
	/// </summary>
	public enum ShopCategory {
		/// <summary>
		/// 資源生成施設.
		/// </summary>
		Produce = 0,
		/// <summary>
		/// 防衛戦力.
		/// </summary>
		Army,
		/// <summary>
		/// 装飾施設.
		/// </summary>
		Decorate,
		/// <summary>
		/// 占領無効.
		/// </summary>
		Shield,
		/// <summary>
		/// 資源購入.
		/// </summary>
		Resource,
		/// <summary>
		/// 特殊パッケージ.
		/// </summary>
		Package,
		/// <summary>
		/// 王冠ドロワーのモンスター.
		/// </summary>
		MasterCrown,
		/// <summary>
		/// ショップカテゴリが分からない.
		/// </summary>
		None,
	}
	/// <summary>
	/// Settings for one category. Properties are only set by the constructor.
	/// </summary>
	public class shopCategoryType {
		/// <summary>
		/// Prefabの名前.
		/// </summary>
		public string FillingName  { get; private set; }
		/// <summary>
		/// データテーブルのキー, string.Empty: テーブルのデータは初期化情報から受け取る.
		/// </summary>
		public string TableKey { get; private set; }
		/// <summary>
		/// 建物のリスト取得に使用. true: 建物の情報処理を行う.
		/// </summary>
		public bool IsBuilding { get; private set; }
		/// <summary>
		/// 建物を作成後に地図に戻るかどうか.
		/// </summary>
		public bool DecideToMap { get; private set; }
		/// <summary>
		/// ヘッダーに表示するメッセージのID.
		/// </summary>
		public string HeaderMsgId { get; private set; }
		/// <summary>
		/// 建物を作成した後にMapに返すKEY.
		/// </summary>
		public string MapReturnKey { get; private set; }

		/// <summary>
		/// ヘルプWebViewのキー.
		/// </summary>
		public string HtmlKey { get; private set; }

		public System.Action<string> mainCallback_;

		/// <summary>
		/// Leaves every property null or false.
		/// </summary>
		public shopCategoryType(){}

		/// <summary>
		/// The parameter order differs from the property order: the two flags come first, then the
		/// prefab name, table key, header message, map return key and help key.
		/// </summary>
		public shopCategoryType(bool isBuilding, bool decideReturnMap,
				string name, string key, string headerMsg, string returnMapKey,
				string htmlGuideKey){
			this.FillingName = name;
			this.TableKey = key;
			this.IsBuilding = isBuilding;
			this.HeaderMsgId = headerMsg;
			this.DecideToMap = decideReturnMap;
			this.MapReturnKey = returnMapKey;
			this.HtmlKey = htmlGuideKey;
		}
	}
	/// <summary>
	/// ShopCategory.None has no entry, so a lookup with it throws KeyNotFoundException. Package and
	/// MasterCrown have an empty TableKey, which sends onStart down the createPackageList path.
	/// </summary>
	public static readonly Dictionary<ShopCategory, shopCategoryType> shopCategoryTypes = new Dictionary<ShopCategory, shopCategoryType> {
		{ShopCategory.Produce	, new shopCategoryType(true , true , "shopFillingProducts", "shop_product", "HeaderMsg_030" , "buildingId", "Html_Guide23") },
		{ShopCategory.Army		, new shopCategoryType(true , true , "shopFillingDefense" , "shop_defense" , "HeaderMsg_032" , "buildingId", "Html_Guide24") },
		{ShopCategory.Resource	, new shopCategoryType(false, false, "shopFillingResources", "shop_resource", "HeaderMsg_031" , "buildingId", "Html_Guide21") },
		{ShopCategory.Decorate	, new shopCategoryType(true , true , "shopFillingDecorates", "shop_decorate", "HeaderMsg_033" , "buildingId", "Html_Guide25") },
		{ShopCategory.Shield	, new shopCategoryType(false, true , "shopFillingShield"   , "shop_shield"  , "HeaderMsg_034" , "shieldId"  , "Html_Guide22") },
		{ShopCategory.Package	, new shopCategoryType(false, false, "shopFillingPackage"  , string.Empty   , "SystemMsg_ShopCharacter" , "buildingId", "Html_Guide39")},
		{ShopCategory.MasterCrown   , new shopCategoryType(false, false, "shopFillingMasterCrown"  , string.Empty   , "SystemMsg_MasterCrownShop_title" , "buildingId", "Html_Guide73")},
	};
	/// <summary>
	/// The start hash must hold a ShopCategory value under this key, because onStart casts it
	/// directly.
	/// </summary>
	const string categoryKey_ = "category";
	/// <summary>
	/// 資源購入確認ダイアログの「はい」を押した時のコールバックで受けてもらう時に引数で渡す値.
	/// </summary>
	public static readonly string noGemMessage_g = "noGem";
	/// <summary>
	/// 共通の値を受けて処理する.
	/// </summary>
	public static readonly string errorMessage_g = "error";
	/// <summary>
	/// ショップのカテゴリを指定する
	/// </summary>
	public static readonly string categoryKey_g = categoryKey_;
	static readonly string scrollListName_ = "shopItemScrollList";
	/// <summary>
	/// The same key carries the package hash for Package and MasterCrown, but the beginner-limited
	/// hash for Resource.
	/// </summary>
	public static readonly string itemsHashKey_g = "itemsHash";
	static readonly string monsterKey_g = "monster";
	static readonly string friendKey_g = "friend";
	/// <summary>
	/// Returned to the caller by onBack. It becomes true once addResourceCallbackBody has refetched
	/// the packages.
	/// </summary>
	public static readonly string packageUpdatedKey_g = "packageUpdated";

	[SerializeField] UIScrollList list_;
	[SerializeField] Camera shopRootCamera_;
	[SerializeField] Camera scrollCamera_;
	[SerializeField] BoxCollider scrollMainCameraCollider_;
	[SerializeField] GameObject shopBg_;
	[SerializeField] GameObject shopSlider_;
	// ドロワーの登場キャラ表示ページ
	[SerializeField] ShopRootMasterCrownPanel masterCrownPanel_;

	ShopCategory category_ = ShopCategory.Produce;
	/// <summary>
	/// Keys are table ids, "monster" and "friend", "resource_ex_" keys or package keys. A key
	/// present here means its board is already in list_.
	/// </summary>
	Dictionary<string, ShopItemObjRoot> itemList_ = new Dictionary<string, ShopItemObjRoot>();
	bool isBuilding_ = false;
	/// <summary>
	/// Saved at the start of each rebuild so the callbacks can restore the scroll position
	/// afterwards.
	/// </summary>
	float scrollPos_ = 0.0f;
	/// <summary>
	/// モンスター枠追加項目のオブジェクト名.
	/// </summary>
	string extendMonsterName = string.Empty;
	/// <summary>
	/// フレンド枠追加項目のオブジェクト名.
	/// </summary>
	string extendFriendName = string.Empty;
	/// <summary>
	/// A screen-sized collider made at the end of onStart. It starts inactive, and tapCallback
	/// turns it on to block other taps while a purchase is handled.
	/// </summary>
	GameObject mask_;
	/// <summary>
	/// Holds the caller's package hash, or after a server fetch the extra-resource response read by
	/// addListExResource.
	/// </summary>
	HashAccessor itemsHash_ = null;
	/// <summary>
	/// Holds the "limited" sub-hash of the package response, or the hash the caller passed for
	/// Resource.
	/// </summary>
	HashAccessor beginnerItemsHash_ = null;
	bool packageUpdated_ = false;

	/// <summary>
	/// ショップの開始
	/// </summary>
	/// <returns>The start.</returns>
	/// <param name="initHash">Init hash.</param>
	protected override IEnumerator onStart(Hashtable initHash) {
		// Renamed to this fixed name on every start.
		this.list_.gameObject.name = scrollListName_;

		// カテゴリ情報を初期化情報から取得する.
		category_ = (ShopCategory)initHash[ShopRoot.categoryKey_g];
		// Only the MasterCrown category uses the drawer panel; every other category hides it.
		if(this.category_ == ShopCategory.MasterCrown){
			this.masterCrownPanel_.Setup();
		}else{
			this.masterCrownPanel_.SetActive(false);
		}

		// 表示するアイテムリストを作成.
		string keyName = shopCategoryTypes[category_].TableKey;
		// An empty key reads the items from the start hash. If that entry is missing, itemsHash_
		// is null and createPackageList builds nothing.
		if(0 < keyName.Length) { // PackageとMasterCrown以外.
			createList();
		} else {
			itemsHash_ = (HashAccessor)initHash[ShopRoot.itemsHashKey_g];
			createPackageList();
		}
		// 資源タブは追加要素があるのでここで処理する.
		if(this.category_ == ShopCategory.Resource) {

			//徳用アイテムをサーバーに取りに行く
			bool wait = true;
			// The lambda clears wait when the response arrives, and the loop below yields one
			// frame at a time until then. If the callback never runs, onStart does not finish.
			ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient client = (WebApiClient)sender;
				client.shopGetResourcesEx((object result) => {
					//返却値をもとにリストを作りなおす
					itemsHash_ = new HashAccessor((System.Collections.Hashtable)result);
					// New extra-resource boards are inserted at the front, ahead of the table
					// boards createList has already added.
					addListExResource();
					wait = false;
				});
			});
			while(wait) { yield return null; }

			// A hash supplied by the caller takes precedence. The server is asked only when none
			// was given and the beginner shop is available.
			if(initHash.ContainsKey(ShopRoot.itemsHashKey_g)){
				this.beginnerItemsHash_ = (HashAccessor)initHash[ShopRoot.itemsHashKey_g];
			}else if( UserDataHolder.Own.Status.isBeginnerShopAvailable(false)){
				//限定アイテム(初心者)ショップの処理を取りに行く
				wait = true;
				ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
					WebApiClient wclient = (WebApiClient)sender;
					wclient.shopGetPackages((object result) => {
						HashAccessor ha = new HashAccessor((Hashtable)result);
						this.beginnerItemsHash_ = ha.getHashAccessor("limited");
						
						wait = false;
					});
				});
				while(wait) { yield return null; }	
			}

			//日本のみのポリシーBOXを作成
			if(NestUtil.IsJapaneseStore()){
				// This board is added to list_ but not to itemList_, so rebuilds and free() do not
				// touch it.
				GameObject policyBase = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingPolicyBoard");
				GameObject newPolicy = GameObject.Instantiate(policyBase) as GameObject;
				list_.AddItem( newPolicy );
			}

			//初心者アイテムショップの作成
			if( UserDataHolder.Own.Status.isBeginnerShopAvailable(false)){
				// Runs after the fetch above, so beginnerItemsHash_ is filled in whenever the shop
				// is available.
				addBeginnerLimitedItems();
			}
		}

		// Yields one more frame before the header is set up.
		yield return null;

		// ヘッダー設定.
		string headerTitle = Singleton<MessageTableAccessor>.Instance.getMessage(shopCategoryTypes[category_].HeaderMsgId);
		// The header back button and the Android back key both go to onBack. The returned id is
		// kept so onClose can pop the same action.
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(headerTitle, onBack, toHome, delegate {
			HudMain.Instance.Generic.openHelpWindow(shopCategoryTypes[category_].HtmlKey);
		});
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( this.onBack );

		// 表示配置設定.
		if(this.category_ == ShopCategory.Shield) { // 最初に表示される位置を中央に.
			// Shield centres its few boards.
			this.list_.alignment = UIScrollList.ALIGNMENT.CENTER;
			list_.transform.localPosition += new Vector3(32.0f, 0.0f, 0.0f); // The center is slightly misaligned.
		} else {
			this.list_.alignment = UIScrollList.ALIGNMENT.LEFT;
		}
		if( this.category_ == ShopCategory.Resource ){
			// Resource clears the list's x and y, keeping z. It then shifts the list, background
			// and slider by each camera's x offset from the main camera, so they fall inside the
			// dedicated cameras that setCamera configures.
			list_.transform.localPosition = Vector3.forward * list_.transform.localPosition.z;
			list_.transform.localPosition
				+= Vector3.right * (scrollCamera_.transform.position.x - Camera.main.transform.position.x);
			shopBg_.transform.localPosition
				+= Vector3.right * (shopRootCamera_.transform.position.x - Camera.main.transform.position.x);
			shopSlider_.transform.localPosition
				+= Vector3.right * (shopRootCamera_.transform.position.x - Camera.main.transform.position.x);
			setCamera();
		}else{
			// Other categories keep both cameras off. onClose checks scrollCamera_.enabled, so it
			// removes cameras only for Resource.
			scrollCamera_.enabled = false;
			shopRootCamera_.enabled = false;
		}

		//カメラカバー.
		HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		// Placed 15 units toward the viewer in local z and sized to the full screen from the half
		// extents, e.g. 480 by 320 halves give 960 by 640.
		mask_ = new GameObject("maskCollider");
		BoxCollider collider = mask_.AddComponent<BoxCollider>();
		collider.transform.parent = this.transform;
		collider.transform.localPosition = Vector3.back * 15.0f;
		collider.size = new Vector3(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f, 1.0f);
		mask_.SetActive(false);
	}
	
	protected override IEnumerator onClose() {
		// Pops the back-key action first, then frees the fillings, then unregisters the cameras
		// when setCamera registered them.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		free();
		if(scrollCamera_.enabled){
			removeScrollCamera();
		}
		return base.onClose();
	}

	void onBack() {
		// Ignored unless this scene is in front and not already being deleted, so repeated back
		// presses do nothing.
		if(!IsFowardScene || isDeleting) { return; }
		GameObject.Destroy(mask_);
		// onDelete waits until the header layout has finished popping, and passes packageUpdated_
		// on to the caller.
		HudMain.Instance.popLayout(delegate(HudLayoutSwitcher.LayoutEndEvent evt) {
			Hashtable hash = new Hashtable();
			hash.Add(packageUpdatedKey_g, packageUpdated_);
			onDelete(hash);
		});
	}

	void endShop() {
		GameObject.Destroy(mask_);
		Hashtable hash = new Hashtable();
		hash.Add("toMap", shopCategoryTypes[category_].DecideToMap);
		onDelete(hash);
	}

	/// <summary>
	/// Used as the item callback for non-Resource categories. For example, a Produce purchase
	/// returns toMap true and buildingId set to the id, while Shield returns the id under
	/// "shieldId".
	/// </summary>
	void  endShop(string buildingId){
		GameObject.Destroy(mask_);
		Hashtable hash = new Hashtable();
		hash.Add("toMap", shopCategoryTypes[category_].DecideToMap);
		hash.Add(shopCategoryTypes[category_].MapReturnKey, buildingId);
		onDelete(hash);
	}

	/// <summary>
	/// Always requests the map, whatever DecideToMap says for the category.
	/// </summary>
	void toHome() {
		GameObject.Destroy(mask_);
		Hashtable hash = new Hashtable();
		hash.Add("toMap", true);
		onDelete(hash);
	}

	/// <summary>
	/// マップに遷移できる場合は、trueを返す. 
	/// </summary>
	/// <param name="table">Table.</param>
	public static bool isResultToMap(Hashtable table) {
			// Returns false for a null table or a missing key. A present key must hold a bool, or
			// the cast throws.
			if(table != null && table.Contains("toMap") && (bool)table["toMap"]){
				return true;
			}
		return false;
	}

	/// <summary>
	/// OnDestroy this instance.
	/// </summary>
	void OnDestroy() {
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update() {

	}

	void setCamera() {
		// The root camera copies the main camera's size. The scroll camera's orthographic size is
		// half the collider's height, so its view is exactly as tall as the collider.
		shopRootCamera_.orthographicSize = Camera.main.orthographicSize;
		scrollCamera_.orthographicSize = scrollMainCameraCollider_.size.y / 2.0f;
		// Both cameras draw beneath the main camera, with the scroll camera above the root camera.
		shopRootCamera_.depth = Camera.main.depth - 2.0f;
		scrollCamera_.depth = Camera.main.depth - 1.0f;
		// The collider bounds are projected through the root camera to get the scroll camera's
		// viewport. For example, min (0.1, 0.2) and max (0.9, 0.7) give a rect at x 0.1, y 0.2
		// with width 0.8 and height 0.5.
		Vector3 min = shopRootCamera_.WorldToViewportPoint(scrollMainCameraCollider_.bounds.min);
		Vector3 max = shopRootCamera_.WorldToViewportPoint(scrollMainCameraCollider_.bounds.max);
		Rect rect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		scrollCamera_.rect = rect;
		// Both cameras are registered with the ray depth of the first UI camera, so list taps are
		// raycast through them.
		float rayDepth = UIManager.instance.uiCameras[0].rayDepth;
		UIManager.instance.AddCamera(shopRootCamera_, shopRootCamera_.cullingMask, rayDepth, 1);
		UIManager.instance.AddCamera(scrollCamera_, scrollCamera_.cullingMask, rayDepth, 1);
	}

	void removeScrollCamera(){
		// Removes by position, higher index first, so removing position 2 does not shift position
		// 1.
		UIManager.instance.RemoveCamera(2);
		UIManager.instance.RemoveCamera(1);
	}

	#region ShopItem基本設定
	void free() {
		// Frees only the fillings of boards held in itemList_.
		foreach(ShopItemObjRoot itemObj in itemList_.Values) {
			itemObj.Filling.free();
		}
	}
	#endregion // ShopItem基本設定

	#region リストアイテム

	/// <summary>
	/// The count is non-zero only for Decorate while a map with a building manager exists;
	/// otherwise it is 0.
	/// </summary>
	int getCurObstacleCnt() {
		int curObstacleCnt = 0;
		if(category_ == ShopCategory.Decorate
		   && ServiceLocator<PoliticMap>.Valid) {
			PoliticBuildingManager manager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
			if(manager != null) {
				curObstacleCnt = manager.getObstacleCount();
			}
		}
		return curObstacleCnt; 
	}

	/// <summary>
	/// Decorate reads "obstacleMax" from the defines table; every other category gets 0.
	/// </summary>
	int getObstacleLimit() {
		int obstacleLimit = 0;
		if(category_ == ShopCategory.Decorate) {
			DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
			obstacleLimit = (int)definesTable.getValue("obstacleMax");
		}
		return obstacleLimit;
	}

	/// <summary>
	/// Resource boards report purchases to addResourceCallback and taps to tapCallback. All other
	/// categories report to endShop(string) with no tap callback, so they never raise the mask.
	/// Decorate boards also show the obstacle count against the limit.
	/// </summary>
	void setFilling(ShopItemObjRoot itemObj, GameObject fillingObj, string id, int curObstacleCnt, int obstacleLimit) {
		switch(category_) {
		case ShopCategory.Resource:
			itemObj.setFilling(fillingObj, id, addResourceCallback, tapCallback);
			break;
		case ShopCategory.Decorate:
			itemObj.setFilling(fillingObj, id, endShop, null);
			ShopItemObjFillingDecorates fillingDecorate = (ShopItemObjFillingDecorates)itemObj.Filling;
			fillingDecorate.DisplayForObstacleCnt(curObstacleCnt, obstacleLimit);
			break;
		default:
			itemObj.setFilling(fillingObj, id, endShop, null);
			break;
		}
	}
	
	void createList() {
		// Clears the NEW markers for this table key, then lists building ids or item ids depending
		// on IsBuilding.
		scrollPos_ = list_.ScrollPosition;
		// 新着情報(NEW)表示を消去.
		string keyName = shopCategoryTypes[category_].TableKey;
		string fillingName = shopCategoryTypes[category_].FillingName;
		Singleton<HudNewMarkerManager>.Instance.removeShopNewItem(keyName);
		// アイテムリスト作成.
		ShopitemTableAccessor shopItemTable = Singleton<ShopitemTableAccessor>.Instance;
		isBuilding_ = shopCategoryTypes[category_].IsBuilding;
		ParameterTable.Array idArr;
		if(isBuilding_) {
			idArr = shopItemTable.getBuildingIds(keyName);
		} else {
			idArr = shopItemTable.getItemIds(keyName);
		}
		GameObject fillingFile = SceneResources.load<GameObject>("globalAssets.unity3d", fillingName);
		GameObject itemBase = SceneResources.load<GameObject>("globalAssets.unity3d", "shopItemBoard");
		int curObstacleCnt = getCurObstacleCnt();
		int obstacleLimit = getObstacleLimit();
		// Ids already in itemList_ are refreshed in place; new ids get a fresh board appended to
		// the end.
		for(int i = 0; i < idArr.Count; i++) {
			string id = idArr[i].ToString();
			if(itemList_.ContainsKey(id)) {
				setFilling(itemList_[id], fillingFile, id, curObstacleCnt, obstacleLimit);
			} else {
				// Not show until Nest gran SaveDate is completed.
				if(category_ == ShopCategory.Resource
				   && id.StartsWith(DataModel.MoneyType.Gran.Name)
				   && (false == UserDataHolder.Own.Status.isSaveGran())) {
					// The skipped id is not recorded, so a later createList call adds it once
					// isSaveGran returns true.
					continue;
				}
				GameObject item = Instantiate(itemBase) as GameObject;
				ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
				setFilling(itemObj, fillingFile, id, curObstacleCnt, obstacleLimit);
				list_.AddItem(item);
				itemList_.Add(id, itemObj);
			}
		}
	}
	/// <summary>
	/// Reuses the board stored under "monster" when one exists. A new board's object name is
	/// recorded so buyPackageCallback can recognise it.
	/// </summary>
	void setMonsterFilling(GameObject itemBase) {
		// ドロワーのモンスター選択ページに項目追加はしなくてよい
		if(this.category_ != ShopCategory.MasterCrown){
			GameObject fillingAddFile = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingAddMonsterBox");
			if(itemList_.ContainsKey(monsterKey_g)) {
				itemList_[monsterKey_g].setFilling(fillingAddFile, monsterKey_g, buyPackageCallback, tapCallback);
			} else {
				GameObject item = Instantiate(itemBase) as GameObject;
				ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
				itemObj.setFilling(fillingAddFile, monsterKey_g, buyPackageCallback, tapCallback);
				list_.AddItem(item);
				itemList_.Add(monsterKey_g, itemObj);
				extendMonsterName = item.name;
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the monster slot, using the "friend" key and the name kept in
	/// extendFriendName.
	/// </summary>
	void setFriendFilling(GameObject itemBase) {
		// ドロワーのモンスター選択ページに項目追加はしなくてよい
		if(this.category_ != ShopCategory.MasterCrown){
			GameObject fillingAddFile = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingAddFriend");
			if(itemList_.ContainsKey(friendKey_g)) {
				itemList_[friendKey_g].setFilling(fillingAddFile, friendKey_g, buyPackageCallback, tapCallback);
			} else {
				GameObject item = Instantiate(itemBase) as GameObject;
				ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
				itemObj.setFilling(fillingAddFile, friendKey_g, buyPackageCallback, tapCallback);
				list_.AddItem(item);
				itemList_.Add(friendKey_g, itemObj);
				extendFriendName = item.name;
			}
		}
	}

	/// <summary>
	/// ドロワーと課金ショップで適切なソート方法を取得する
	/// </summary>
	List<string> getSortedKey() {
		// Both comparisons subtract sort values, giving ascending order; for example, sorts 3 and
		// 1 return 2, so the key with sort 1 comes first.
		List<string> keyList = this.itemsHash_.getKeyList();
		if(this.category_ != ShopCategory.MasterCrown){
			// Tableのソート順で並べる
			Shop_packageTableAccessor shopPackageTable = Singleton<Shop_packageTableAccessor>.Instance;
			keyList.Sort((x, y) => (int)shopPackageTable.getSort(x) - (int)shopPackageTable.getSort(y));
		}else{
			// ドロワーはデータのsortの値で並べる
			keyList.Sort((x, y) => this.itemsHash_[x].getInt("sort") - this.itemsHash_[y].getInt("sort"));
		}
		return keyList;
	}
	
	/// <summary>
	/// Chooses the check that matches the filling type for the current category.
	/// </summary>
	bool isNoLimitTime(long endTime) {
		if(this.category_ != ShopCategory.MasterCrown){
			return ShopItemObjFillingPackage.isNoLimitTime(endTime);
		}else{
			return ShopItemObjFillingMasterCrown.isNoLimitTime(endTime);
		}
	}

	/// <summary>
	/// Both setData overloads cast the filling to the type for the current category, so the prefab
	/// named by FillingName must carry that filling.
	/// </summary>
	void setData(string key){
		if(this.category_ != ShopCategory.MasterCrown){
			((ShopItemObjFillingPackage)itemList_[key].Filling).setData(this.itemsHash_[key]);
		}else{
			((ShopItemObjFillingMasterCrown)itemList_[key].Filling).setData(this.itemsHash_[key]);
		}
	}

	void setData(ShopItemObjRoot itemObj, string key){
		if(this.category_ != ShopCategory.MasterCrown){
			((ShopItemObjFillingPackage)itemObj.Filling).setData(itemsHash_[key]);
		}else{
			((ShopItemObjFillingMasterCrown)itemObj.Filling).setData(itemsHash_[key]);
		}
	}
	
	/// <summary>
	/// Each key is routed to the slot boards, refreshed, created or removed according to its time
	/// window and purchase count.
	/// </summary>
	void createPackageList() {
		if(itemsHash_ == null) {
			return;
		}
		scrollPos_ = list_.ScrollPosition;
		GameObject itemBase = SceneResources.load<GameObject>("globalAssets.unity3d", "shopItemBoard");
		List<string> sortKeyList = getSortedKey();
		string fillingName = shopCategoryTypes[category_].FillingName;
		GameObject fillingFile = SceneResources.load<GameObject>("globalAssets.unity3d", fillingName);
		for(int i = 0; i < sortKeyList.Count; i++) {
			if(sortKeyList[i] == extendMonsterKey) {
				setMonsterFilling(itemBase);
				continue;
			} if(sortKeyList[i] == extendFriendKey) {
				setFriendFilling(itemBase);
				continue;
			}
			// 引数を反映して項目の生成か変更を行う.
			long startTime = itemsHash_[sortKeyList[i]].getLong("p_start");
			long endTime = itemsHash_[sortKeyList[i]].getLong("p_end");
			bool startFlag = (startTime <= ServiceLocator<ClockTimer>.Instance.ServerSec) && (!(endTime < ServiceLocator<ClockTimer>.Instance.ServerSec));
			int maxCount = itemsHash_[sortKeyList[i]].getInt("max_cnt");
			// Outside MasterCrown, a package whose isNoLimitTime check passes is hidden once cnt
			// reaches max_cnt, e.g. cnt 3 against max_cnt 3. A max_cnt of 0 never hides it this
			// way.
			bool finishFlag = startFlag && isNoLimitTime(endTime) && (maxCount != 0) && (itemsHash_[sortKeyList[i]].getInt("cnt") >= maxCount) && (this.category_ != ShopCategory.MasterCrown);
			if(finishFlag) {
				startFlag = false;
			}
			// 設定の生成か変更を行う.
			if(itemList_.ContainsKey(sortKeyList[i])) {
				// A board that is no longer active is removed from both list_ and itemList_. The
				// next rebuild recreates it if the package becomes active again.
				if(!startFlag) {
					list_.RemoveItem(itemList_[sortKeyList[i]].GetComponent<UIListItemContainer>(), true);
					itemList_.Remove(sortKeyList[i]);
					continue;
				} else {
					itemList_[sortKeyList[i]].setFilling(fillingFile, sortKeyList[i], buyPackageCallback, tapCallback);
					setData(sortKeyList[i]);
				}
			} else {
				if(!startFlag) {
					continue;
				}
				GameObject item = Instantiate(itemBase) as GameObject;
				ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
				itemObj.setFilling(fillingFile, sortKeyList[i], buyPackageCallback, tapCallback);
				setData(itemObj, sortKeyList[i]);
				list_.AddItem(item);
				itemList_.Add(sortKeyList[i], itemObj);
			}
		}
	}
	#endregion // リストアイテム

	#region 資源購入専用項目

	/// <summary>
	/// set 販売アイテム data
	/// </summary>
	int addListExResource() {
		// is_buy is passed to every board as resourceFree, together with the current pgem count.
		// Keys are visited in integer order. The return value counts the boards kept or added, and
		// the callbacks use it to scroll past them.
		GameObject fillingFile = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingResources_ex");
		GameObject itemBase = SceneResources.load<GameObject>("globalAssets.unity3d", "shopItemBoard");
		bool resourceFree = this.itemsHash_.getBool("is_buy");
		HashAccessor ha_normal = this.itemsHash_["resources"];
		int currentPgem = ha_normal.getInt("pgem");
		HashAccessor resourceExHa = this.itemsHash_["shop_resources_ex"];
		List<string> resourceExKeyList = resourceExHa.getSortedIntStringKeys();
		long serverSec =  ServiceLocator<ClockTimer>.Instance.ServerSec;
		int relocationCnt = 0;
		foreach(string key in resourceExKeyList){
			string itemKey = prefixResourceEx + key; //インクリメンタルキー (0,ではなく resource_ex_0)
			if(this.itemList_.ContainsKey( itemKey ) ){//アイテムがすでにある場合
				// A board expires only once now is past "end"; it is still shown when now equals
				// end.
				if(serverSec > resourceExHa[key].getLong("end") ){
					this.list_.RemoveItem(this.itemList_[itemKey].GetComponent<UIListItemContainer>(), true);
					this.itemList_.Remove(itemKey);
					continue;
				}else{
					this.itemList_[itemKey].setFilling(fillingFile, itemKey, addResourceExCallback, tapCallback);
					((ShopItemObjFillingExResources)this.itemList_[itemKey].Filling).setData(resourceExHa[key], resourceFree, currentPgem);
					relocationCnt++;
				}
			}else{//アイテムがない場合
				if(serverSec > resourceExHa[key].getLong("end") ){
					continue;
				}
				// 徳用(2回目以降) 資源追加アイテムのみの場合
				if( (false == ha_normal.hasKey("gran")) &&
				   resourceExHa[key]["add"].hasKey("gran")){
					continue;
				}

				//↑～ここまでは各アイテムIDで判定・登録を行っている
				//↓条件付きのアイテムのみ新たに項目を追加している

				GameObject item = Instantiate(itemBase) as GameObject;
				ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
				itemObj.setFilling(fillingFile, itemKey, addResourceExCallback, tapCallback);
				((ShopItemObjFillingExResources)itemObj.Filling).setData(resourceExHa[key], resourceFree, currentPgem);
				// Each new board goes to the front, so keys 0, 1 and 2 end up in the order 2, 1,
				// 0.
				list_.InsertItem(item.GetComponent<UIListItemContainer>(), 0);
				this.itemList_.Add(prefixResourceEx + key, itemObj);
				relocationCnt++;
			}//else end
		}//foreach ends
		return relocationCnt;
	}
	#endregion // 資源購入専用項目
		
	//初心者資源パックのList
	void addBeginnerLimitedItems(){
		GameObject fillingFile = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingResources");
		GameObject itemBase = SceneResources.load<GameObject>("globalAssets.unity3d", "shopItemBoard");
		
		string keyName = shopCategoryTypes[category_].TableKey;
		ShopitemTableAccessor shopItemTable = Singleton<ShopitemTableAccessor>.Instance;
		PurchaseitemTableAccessor pItemTable = Singleton<PurchaseitemTableAccessor>.Instance;
		
		ParameterTable.Array idArr = shopItemTable.getLimitedItemIds(keyName);
		for(int i = 0; i < idArr.Count; i++) {
			
			string id = idArr[i].ToString();
			// The id must have at least three '_' parts, or indexing throws. For example, "a_b_c"
			// gives "b_c" as the purchase-item key.
			string[] ids = id.Split('_');
			string keyId = ids[1]+"_"+ids[2];
			
			string packegeId = pItemTable.getPackage_id( keyId ).ToString();
			
			// A pack is shown only when its package id is in the beginner hash; with a null hash
			// nothing is added.
			if( (this.beginnerItemsHash_ != null) && this.beginnerItemsHash_.hasKey( packegeId ) ){
				string newKey = idArr[i].ToString();
				if( false == itemList_.ContainsKey(newKey)){
					GameObject item = Instantiate(itemBase) as GameObject;
					ShopItemObjRoot itemObj = item.GetComponent<ShopItemObjRoot>();
					itemObj.setFilling(fillingFile, newKey, addResourceCallback, tapCallback);
					
					// Each board is inserted at its index in the table order, ahead of the boards
					// already there.
					list_.InsertItem(item.GetComponent<UIListItemContainer>(), i);
					itemList_.Add(newKey, itemObj);
					
					((ShopItemObjFillingResources)itemObj.Filling).setData(
						this.beginnerItemsHash_[ packegeId ], itemObj);
				}else{
					// Existing boards are refreshed and also get their detail button re-enabled.
					ShopItemObjRoot itemObj = itemList_[newKey];
					itemObj.setFilling(fillingFile, newKey, addResourceCallback, tapCallback);
					((ShopItemObjFillingResources)itemObj.Filling).setData(
						this.beginnerItemsHash_[ packegeId ], itemObj);
					((ShopItemObjFillingResources)itemObj.Filling).setDetailBtnActive(true);

				}
			}//if ends.
		}//for ends
	}//method ends
	//タップした場合に他のボタンのコールバックを一時不能にする
	void tapCallback(string name) {
		list_.ScrollPosition = list_.ScrollPosition;
		// Activates the full-screen mask and calls setMask on every list entry that has a
		// ShopItemObjRoot.
		mask_.SetActive(true);
		for(int i = 0; i < list_.Count; ++i) {
			GameObject item = list_.GetItem(i).gameObject;
			ShopItemObjRoot itemRoot = item.GetComponent<ShopItemObjRoot>();
			if(null != itemRoot) {
				item.GetComponent<ShopItemObjRoot>().setMask(null, false);				
			}
		}
	}
	/// <summary>
	/// set 資源ボタンをタップした時の処理
	/// </summary>
	void addResourceExCallback(string name) {
		// "noGem" and "error" are sentinel results. Any other non-empty name counts as a purchase,
		// and setting is_buy makes the rebuilt boards receive resourceFree true.
		bool noGemMessage = (noGemMessage_g == name);
		bool errorMessage = (errorMessage_g == name);
		if((false == noGemMessage) && (false == errorMessage)
		   && (0 < name.Length)) {
			itemsHash_.Hashtable["is_buy"] = true; // 同じ処理を行わないように、フラグを立てる.
		}
		mask_.SetActive(false);
			// createList saves scrollPos_ before rebuilding, and the branches below restore it.
			createList(); // 次の処理で & の処理で値が戻る項目を初期化して整合性を合わせておく.
			//初心者資源パックのリストを作成
			if( UserDataHolder.Own.Status.isBeginnerShopAvailable(true)){
				addBeginnerLimitedItems();
			}
			if(errorMessage) {
				// On error the extra-resource data is fetched again and the boards are rebuilt
				// from it. Scroll is restored only after the response arrives.
				ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
					WebApiClient client = (WebApiClient)sender;
					client.shopGetResourcesEx((object result) => {
						//返却値をもとにリストを作りなおす
						itemsHash_ = new HashAccessor((System.Collections.Hashtable)result);
						addListExResource();
						list_.ScrollPosition = scrollPos_;
					});
				});
				return; // エラーの場合は、広告ボタン自体が生成し直されているので、処理の必要がない.
			} else {
				int relocationCnt  = addListExResource();
				list_.ScrollPosition = scrollPos_;
				if(noGemMessage) { // リストの目玉を広告から宝石に変更する.
					// With 2 extra-resource boards, relocationCnt is 2, so the list scrolls to
					// index 3 over 0.3 seconds.
					list_.ScrollToItem(relocationCnt + 1, 0.3f); // 3番目に表示されている広告から宝石に変わるボタンを表示する Time.
				}
			}
	}

	void addResourceCallback(string name) {
		// The item callback has to return void, so the waiting work runs as a coroutine.
		StartCoroutine( addResourceCallbackBody(name) ); 
	}
	
	IEnumerator addResourceCallbackBody(string name){
		
		//初心者パックを取りに行く
		bool isFinish1 = false;
		// Both requests run independently, and each sets its own flag. A request that is not
		// needed sets its flag at once, so the loop below waits only for the requests actually
		// sent.
		if( UserDataHolder.Own.Status.isBeginnerShopAvailable(false) ){
			ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient wclient = (WebApiClient)sender;
				wclient.shopGetPackages((object result) => {
					
					HashAccessor ha = new HashAccessor((Hashtable)result);
					this.beginnerItemsHash_ = ha.getHashAccessor("limited");

					isFinish1 = true;
			
					this.packageUpdated_ = true;
				
					// Recomputes the remaining beginner-pack count from the fresh response.
					updateShopLimitedItems(this.beginnerItemsHash_);
				});
			});
		}else{
			isFinish1 = true;
		}		
		
		
		//宝石を取りに行く
		bool isFinish2 = false;
		// The extra-resource data is refetched only after a gem purchase.
		if(name == DataModel.MoneyType.Gem.Name) {
			ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
				WebApiClient client = (WebApiClient)sender;
				client.shopGetResourcesEx((object result) => {
					//返却値をもとにリストを作りなおす
					this.itemsHash_ = new HashAccessor((System.Collections.Hashtable)result);
					addListExResource();
					isFinish2 = true;
					return;
				});
			});
		}else{
			isFinish2 = true;
		}

		while( (!isFinish1) || (!isFinish2) ) { 
			yield return null; 
		}

		// Rebuilds the table boards, then the beginner packs, then the extra-resource boards, in
		// that order.
		createList(); // 次の処理で & の処理で値が戻る項目を初期化して整合性を合わせておく.
		//初心者アイテムのアイコンを作り直す
		if( UserDataHolder.Own.Status.isBeginnerShopAvailable(true)){
			addBeginnerLimitedItems();
		}

		int exCount = addListExResource();
		// The list scrolls past the extra-resource boards only for the noGem result; otherwise the
		// saved position is restored.
		if((name != DataModel.MoneyType.Gem.Name) && (noGemMessage_g == name)) { // リストの目玉を広告から宝石に変更する.
			list_.ScrollToItem(exCount + 1, 0.3f); // 3番目に表示されている広告から宝石に変わるボタンを表示する Time.
		}else{
			list_.ScrollPosition = scrollPos_;		
		}
		// The mask stays up until every rebuild has finished, so other boards cannot be tapped in
		// the meantime.
		mask_.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Sums max_cnt minus cnt over every limited pack and stores the total on the user status. For
	/// example, packs at 1/3 and 0/2 give 2 + 2 = 4.
	/// </summary>
	void updateShopLimitedItems( HashAccessor limitedHa ){
		UserStatus status = UserDataHolder.Own.Status;
	
		List<string> keyList = limitedHa.getKeyList();
		int totalItemCountCanBuy = 0;
		for(int i=0; i<keyList.Count; i++){
		
			HashAccessor ha = limitedHa.getHashAccessor( keyList[i] );
			int curCnt = ha.getInt("cnt");
			int maxCnt = ha.getInt("max_cnt");
			
			totalItemCountCanBuy +=(maxCnt-curCnt);
			
		}//for ends.
		status.BeginnerShopItemCountCanBuy = totalItemCountCanBuy;
	}
	
	/// <summary>
	/// A null or empty id skips the rebuild but still releases the masks below.
	/// </summary>
	void buyPackageCallback(string id) {
		mask_.SetActive(false);
		if(id != null && id.Length >0){
			createPackageList();
			list_.ScrollPosition = scrollPos_;
		}
		
		// タップのマスクを解除する処理
		for(int i = 0; i < list_.Count; ++i) {
			GameObject item = list_.GetItem(i).gameObject;
			ShopItemObjRoot itemRoot = item.GetComponent<ShopItemObjRoot>();
			if(null != itemRoot) {
				if(this.category_ != ShopCategory.MasterCrown){
					// Package boards whose filling reports hasNeedMask keep their mask, except the
					// monster and friend slot boards, which are recognised by their recorded
					// object names. MasterCrown boards keep their mask under the same hasNeedMask
					// check.
					if(item.name != this.extendMonsterName && item.name != this.extendFriendName
					   && ((ShopItemObjFillingPackage)itemRoot.Filling).hasNeedMask()){
						continue;
					}
				}else if(((ShopItemObjFillingMasterCrown)itemRoot.Filling).hasNeedMask()){
					continue;
				}
				item.GetComponent<ShopItemObjRoot>().unsetMask();				
			}
		}
		// ドロワーの場合は未所持のキャラ数を更新する.
		if(this.category_ == ShopCategory.MasterCrown){
			// Refreshes the drawer panel's count after every MasterCrown callback.
			this.masterCrownPanel_.UpdateMasterCrownNum();
		}
	}
}
