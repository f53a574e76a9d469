/*
 * Shows a scrollable mini gem shop. It first fetches package data from the server through RpcQueue
 * and WebApiClient.shopGetPackages, storing it in packages_ and updating the user's beginner-item
 * count. It then builds the list: limited beginner items, regular gem items and, in the Japanese
 * store, a billing policy board. A separate scroll camera clips the list to a collider's bounds. A
 * purchase blocks input with a full-screen collider, disables every button, runs
 * BuyResourceFlow.buyGemProcess and can show a package detail window. finishBuyProcess then undoes
 * the blocking, reports the amount and fetches the limited items again. OnDestroy removes the
 * scroll camera and restores the main camera's culling mask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PoliticMapEditModules;

public class commonWindow_ContentMiniShop : commonWindow_ContentBase
{
	private static readonly string shopKey_g = "shop_mini";
	private const float width_ = 934.0f;
	private const float height_ = 522.0f;

	private void setupList(Hashtable hash, toBackCall toBack)
	{
		// Limited items are added to list_ before the regular items. Every button added here must
		// exist before setScrollCameraSize moves all list children onto the scroll layer.
		this.setupLimitedList(false);

		var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "miniShopGemButton");
		PurchaseitemTableAccessor purchaseItemTable = Singleton<PurchaseitemTableAccessor>.Instance;
		ShopitemTableAccessor shopTable = Singleton<ShopitemTableAccessor>.Instance;
		ParameterTable.Array arr = shopTable.getItemIds(shopKey_g);

		for (int i = 0, max = arr.Count;i < max; ++i)
		{
			// Each item id is split on '_' into at least four parts. For example, "s_gem_100_3"
			// gives shopType "gem_100" and amount 3, and the first part is ignored. Ids with fewer
			// parts, or a non-numeric fourth part, throw.
			string key = arr[i].ToString();
			var spl = key.Split(new char[]{'_'});
			string shopType = spl[1] + "_" + spl[2];
			// The gem count shown is the sum of the two gem values in the purchase table, each
			// cast to int.
			int gemAmount = (int)purchaseItemTable.getPgem(shopType) + (int)purchaseItemTable.getFgem(shopType);
			GameObject obj = Instantiate(prefab) as GameObject;
			commonWindow_MiniShopButton button = obj.GetComponent<commonWindow_MiniShopButton>();
			var amount = int.Parse (spl [3]);
			var pid = BuyResourceFlow.getPurchaseProductId (shopType);
			button.setup(shopType, pid, gemAmount, amount, appBilling);
			list_.AddItem(obj);
		}

		if (NestUtil.IsJapaneseStore())
		{
			//課金関係を掲示させられる
			var objFilling = SceneResources.load<GameObject>("globalAssets.unity3d", "shopFillingPolicyBoard");
			GameObject objSh = Instantiate (objFilling) as GameObject;
			list_.AddItem (objSh);
		}

		if (hash.ContainsKey("windowCloseCallback"))
		{
			// This callback is optional. Only when it is set does finishBuyProcess report the
			// bought amount back.
			callback_ = (Action)hash["windowCloseCallback"];
		}

		scrollLayer_ = list_.gameObject.layer;

		setScrollCameraSize();
	}

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		titleText_.Text = string.Empty;
		base.setup(hash, toBack);

		// The list is built only after the package data arrives, because setupLimitedList reads
		// packages_.
		StartCoroutine(getShopPackageData(()=>{
			setupList(hash, toBack);
		}));
	}

	private void resetLimitedItemList()
	{
		// This runs after a purchase: it fetches the packages again, then refreshes limited items
		// with ignoreCount set to true.
		StartCoroutine(getShopPackageData(()=>{
			setupLimitedList(true);
		}));
	}

	/// <summary>
	/// Maps each shopType to its limited-item button, so a refresh updates existing buttons instead
	/// of adding duplicates.
	/// </summary>
	private Dictionary<string, commonWindow_MiniShopButton> limitedItemList_ = new Dictionary<string, commonWindow_MiniShopButton>();

	private void setupLimitedList(bool ignoreCount = false)
	{
		HudMain.MultiTouchEnable = false;

		ShopitemTableAccessor shopTable = Singleton<ShopitemTableAccessor>.Instance;
		PurchaseitemTableAccessor purchaseItemTable = Singleton<PurchaseitemTableAccessor>.Instance;

		var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "miniShopGemButton");

		if(UserDataHolder.Own.Status.isBeginnerShopAvailable(ignoreCount))
		{
			// Only limited ids whose package id is a key of the "limited" package table get a
			// button.
			ParameterTable.Array arr = shopTable.getLimitedItemIds(shopKey_g);
			var item = Singleton<PurchaseitemTableAccessor>.Instance;
			HashAccessor packages = new HashAccessor(packages_);
			HashAccessor limitedItem = packages ["limited"];

			for (int i = 0, max = arr.Count; i < max; ++i) {
				string key = arr [i].ToString ();
				var spl = key.Split (new char[]{ '_' });
				string shopType = spl [1] + "_" + spl [2];
				string packageId = item.getPackage_id (shopType).ToString ();

				if (limitedItem.hasKey (packageId)) {
                    if (!limitedItemList_.ContainsKey(shopType))
                    {
                        var gemAmount = (int)purchaseItemTable.getPgem(shopType) + (int)purchaseItemTable.getFgem(shopType);
                        GameObject obj = Instantiate(prefab) as GameObject;
                        commonWindow_MiniShopButton button = obj.GetComponent<commonWindow_MiniShopButton>();
                        var amount = int.Parse(spl[3]);
                        var pid = BuyResourceFlow.getPurchaseProductId(shopType);
                        button.setup(shopType, pid, gemAmount, amount, appBilling);
                        button.setData(limitedItem[packageId]);
                        list_.AddItem(obj);
                        limitedItemList_.Add(shopType, button);
                    }
                    else
                    {
                        // If the button already exists, only its data is refreshed. Buttons are
                        // never removed here.
                        limitedItemList_[shopType].setData(limitedItem[packageId]);
                    }
				}
			}
		}
	}

	private void setScrollCameraSize()
	{
		// The scroll camera sits at the list's position, moved back by the distance between this
		// window and the main camera on z.
		scrollCamera_.transform.position = list_.transform.position + Vector3.back * (transform.position.z - Camera.main.transform.position.z);
		// An orthographic size of half the collider height makes the camera's view exactly as tall
		// as the collider.
		scrollCamera_.orthographicSize = scrollSizeCollider_.size.y / 2.0f;
		scrollCamera_.depth = Camera.main.depth + 1.0f;

		// The collider's world bounds are projected through the main camera to viewport space, so
		// the scroll camera draws only inside that rectangle.
		Vector3 min = Camera.main.WorldToViewportPoint(scrollSizeCollider_.bounds.min);
		Vector3 max = Camera.main.WorldToViewportPoint(scrollSizeCollider_.bounds.max);
		Rect rect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		scrollCamera_.rect = rect;

		float depth = UIManager.instance.uiCameras[0].rayDepth;
		// The scroll camera is registered for UI input at the same ray depth as the first UI
		// camera. isAddedCamera_ records this so OnDestroy can undo it.
		UIManager.instance.AddCamera(scrollCamera_, scrollCamera_.cullingMask, depth);
		isAddedCamera_ = true;

		// Clearing the scroll layer's bit stops the main camera from drawing the list. For layer
		// 8, bit 256 is cleared. The & 31 keeps the shift within 0 to 31.
		Camera.main.cullingMask &= ~(1 << (scrollLayer_ & 31));
		NestUtil.setLayerWithChildren(list_.transform, scrollLayer_);

		UIManager.instance.ReplaceCamera(0, scrollCamera_);
	}

	protected override void setText()
	{
		MessageTableAccessor msgTable =  Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgTable.getMessage("WindowMsg_027_Title");
	}

	private Hashtable packages_;
	private int emptyGem_;
	private Action callback_;
	private int scrollLayer_;
	private bool isAddedCamera_;

	/// <summary>
	/// 処理
	/// </summary>
	private void appBilling(string purchaseId, string productId, int num, int amount, commonWindow_MiniShopButton btn)
	{
		//タップ出来ないようにckeck
		var hud = ServiceLocator<HudRoot>.InstanceOrNull;
		// A full-screen box collider at local z -15 catches taps while the purchase runs.
		var collider = new GameObject("maskCollider").AddComponent<BoxCollider>();
		collider.transform.parent = this.transform;
		collider.transform.localPosition = Vector3.back * 15.0f;

		collider.size = new Vector3(hud.ScreenWidthHalf * 2.0f, hud.ScreenHeightHalf * 2.0f, 1.0f);

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		for(var i = 0; i < this.list_.Count; i++)
		{
			var objDetail = this.list_.GetItem(i).gameObject;
			commonWindow_MiniShopButton detail = objDetail.GetComponent<commonWindow_MiniShopButton>();
			if(null != detail)
			{
				// Every shop button is disabled and masked. Entries without a shop button, such as
				// the policy board, are skipped.
				objDetail.GetComponent<commonWindow_MiniShopButton>().Button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				objDetail.GetComponent<commonWindow_MiniShopButton>().setMask(string.Empty);
			}
		}

		var clockTimer = ServiceLocator<ClockTimer>.Instance;
		// The clock timer is kept from restarting during the purchase. Each path through the
		// result callback reaches finishBuyProcess, which turns restarting back on.
		clockTimer.setRestartable(false);

		StartCoroutine (BuyResourceFlow.buyGemProcess (this, purchaseId, productId, num, amount, (name, success)=> {
			if(success)
			{
				var detailInfos = btn.getDetailInfos();
				if(null != detailInfos)
				{
					// When the bought item has detail infos, the detail window is pushed and
					// cleanup waits until that window returns.
					ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("shopPackageDetailWindow"), detailInfos, null, result=>{
						finishBuyProcess(amount, collider);
					});
				}
				else
				{
					finishBuyProcess(amount, collider);
				}
			}
			else
			{
				finishBuyProcess(amount, collider);
			}
		}, null));
	}

	void finishBuyProcess(int amount, BoxCollider collider)
	{
		var clockTimer = ServiceLocator<ClockTimer>.Instance;
		clockTimer.setRestartable(true);

		if (callback_ != null)
		{
			Hashtable result = new Hashtable();
			//こっちが生き返る
			result.Add("ans", amount);
			toBackCallback_(result);
			callback_();
		}

		// Purchase counts may have changed, so the package data is fetched again and the limited
		// buttons are refreshed.
		this.resetLimitedItemList();

		//消す
		Destroy(collider.gameObject);
		for(var i = 0; i < this.list_.Count; i++)
		{
			var objDetail = this.list_.GetItem(i).gameObject;
			commonWindow_MiniShopButton detail = objDetail.GetComponent<commonWindow_MiniShopButton>();
			if(null != detail)
			{
				objDetail.GetComponent<commonWindow_MiniShopButton>().Button.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				// The button's scale is reset to Vector3.one along with its state and mask.
				objDetail.GetComponent<commonWindow_MiniShopButton>().Button.gameObject.transform.localScale = Vector3.one;
				objDetail.GetComponent<commonWindow_MiniShopButton>().unsetMask();
			}
		}
	}

	void OnDestroy()
	{
		if(isAddedCamera_ && UIManager.instance != null)
		{
			// Removes the camera at index 0 of UIManager's list, the slot setScrollCameraSize
			// replaced with the scroll camera.
			UIManager.instance.RemoveCamera(0);
		}

		// Puts the scroll layer back into the main camera's culling mask.
		Camera.main.cullingMask |= (1 << (scrollLayer_ & 31));
	}

    private IEnumerator getShopPackageData(Action callback)
	{
		bool loadPackage = false;
		// The request is queued, and the coroutine polls once per frame until the response sets
		// loadPackage. If no response arrives, callback is never run.
		ServiceLocator<RpcQueue>.Instance.sequential(
			obj => {
				((WebApiClient)obj).shopGetPackages(
				(result) => {
					packages_ = (Hashtable)result;
					loadPackage = true;
					updateShopLimitedItems (new HashAccessor(packages_) ["limited"]);
				});
			}
		);

		while (!loadPackage)
		{
			yield return null;
		}

		callback();
	}

	/// <summary>
	/// Sums max_cnt minus cnt over every limited package. For example, max 3 with cnt 1 and max 1
	/// with cnt 1 gives 2 + 0 = 2. The sum is stored as the number of beginner items still
	/// purchasable.
	/// </summary>
	private void updateShopLimitedItems(HashAccessor limitedHa)
	{
		var userStatus = UserDataHolder.Own.Status;
		var list = limitedHa.getKeyList ();
		var cnt = 0;
		for (int i = 0, max = list.Count; i < max; ++i) {
			var limitedHaca = limitedHa.getHashAccessor (list[i]);
			int itemCnt = limitedHaca.getInt ("cnt");
			int itemMaxCnt = limitedHaca.getInt ("max_cnt");
			cnt += itemMaxCnt - itemCnt;
		}

		userStatus.BeginnerShopItemCountCanBuy = cnt;
	}

	#region event

	[SerializeField] private UIScrollList list_;
	[SerializeField] private Camera scrollCamera_;
	[SerializeField] private BoxCollider scrollSizeCollider_;

	#endregion
}
