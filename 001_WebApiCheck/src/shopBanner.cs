/*
 * In Start, fills the attached scroll list with one banner object per enabled shop banner entry
 * whose image frame exists in the banner UV cache. Each banner's sprite gets its material, UV rect
 * and a fixed 900 by 340 size. OnDestroy hides the created objects and detaches their textures.
 */
using UnityEngine;
using System.Collections.Generic;

public class shopBanner : MonoBehaviour {

	private UIScrollList scrollList_;
	private List<GameObject> bannerObjs_;
	static readonly Vector2 bannerSize = new Vector2(900, 340);

	void Start () {
		scrollList_ = GetComponent<UIScrollList>();
		bannerObjs_ = new List<GameObject>();

		GameObject obj = SceneResources.load<GameObject>("globalAssets.unity3d", "shopAdBoard");
		ShopbannerTableAccessor banner = Singleton<ShopbannerTableAccessor>.Instance;
		bannerUvCache cache = ServiceLocator<bannerUvCache>.Instance;

		string[] keys = banner.Keys;

		// The list is created before this check, so if the prefab fails to load, OnDestroy still
		// finds an empty list.
		if(obj == null) {
			return;
		}

		// スクロールリストに追加
		for(int i = 0; i < keys.Length; i++) {
			string bannerName = banner.getBannerImageName(keys[i]);
			// 表示しないのは追加しない
			if(! banner.getEnable(keys[i]) ||
				! cache.containsFrame( bannerName ) ) {
				continue;
			}
			GameObject go = Instantiate(obj) as GameObject;
			SimpleSprite bannerSprite = go.GetComponent<SimpleSprite>();
			bannerSprite.SetMaterial(cache.getMaterial( bannerName ));
			bannerSprite.SetUVsFromPixelCoords(cache.getUvCoords( bannerName ));
			bannerSprite.SetSize(bannerSize);
			bannerObjs_.Add(go);
			scrollList_.AddItem(go.GetComponent<UIListItemContainer>());
		}
	}

	private void OnDestroy()
	{					
		foreach(GameObject obj in bannerObjs_) {
			// フラグメントに入っているとき参照切れになることがあるので
			obj.renderer.enabled = false;
			obj.renderer.material.mainTexture = null;
		}
		bannerObjs_.Clear();
		bannerObjs_ = null;
	}
}
