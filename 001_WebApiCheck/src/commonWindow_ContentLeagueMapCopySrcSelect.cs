/*
 * Lets the player pick a source map whose layout is copied onto the map item passed under "item".
 * Candidates come from a fixed id list, kept only if the hash has an entry for the id and the map
 * is neither disabled nor read-only. choice highlights one item and enables the copy button. Copy
 * calls CopyMapLayoutButton.copyMap and closes with toBack(null). The list is drawn by its own
 * camera, clipped to a collider's screen area, which replaces UI camera 0 while the main camera
 * stops drawing the list's layer. OnDestroy restores both and destroys the list items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentLeagueMapCopySrcSelect : commonWindow_ContentBase
{

	[SerializeField]
	private UIScrollList list;

	[SerializeField]
	private Camera scrollCamera;

	[SerializeField]
	private BoxCollider scrollSizeCollider;

	[SerializeField]
	private GameObject scrollBar;

	[SerializeField]
	private UIButton copyBtn;

	[SerializeField]
	private UIButton cancelBtn;

	/// <summary>
	/// Layer of the scroll list. It is hidden from the main camera while the window exists and
	/// restored in OnDestroy.
	/// </summary>
	int scrollLayer;

	/// <summary>
	/// Set only once setScrollCameraSize has installed the camera, so OnDestroy removes a camera
	/// only when one was added.
	/// </summary>
	bool scrollCameraInstalled = false;

	/// <summary>
	/// 0 means nothing is selected. The copy button stays disabled until choice sets an id.
	/// </summary>
	int selectedMapManageId = 0;

	/// <summary>
	/// Candidate map ids. Their order is the order of the rows in the list.
	/// </summary>
	int[] canSelectMap = { 1, 2, 3, 11, 12, 13 };
	public override void setup(Hashtable hash, toBackCall toBack)
	{
		MessageTableAccessor msgAccessor = Singleton<MessageTableAccessor>.Instance;

		HudMain.MultiTouchEnable = false;

		// Title,Text差し替え
		titleText_.Text = msgAccessor.getMessage("MiniRankingMsg_SelectCopyMapTitle");
		textText_.Text = msgAccessor.getMessage("MiniRankingMsg_SelectCopyMapText");

		HashAccessor infoListHa = new HashAccessor(hash);
		// Without the "item" copy target, setup returns before building the list or wiring any
		// button.
		if (!infoListHa.hasKey("item")) return;

		// データを取得してScrollList生成
		PoliticMapEdit editHelper = PoliticMap.Instance.Edit;
		for (int i = 0; i < canSelectMap.Length; ++i)
		{
			// Each candidate needs an entry in the hash under its id as a string. The item reads
			// its display data from the same hash.
			if (!infoListHa.hasKey(canSelectMap[i].ToString())) continue;

			PoliticMapEdit.MapStatus mapSt = editHelper.getMapStatus(canSelectMap[i]);

			// 使用可の存在しないマップでなければ
			if (((int)PoliticMapEdit.MapStatus.DISABLED & (int)mapSt) > 0
			 || ((int)PoliticMapEdit.MapStatus.READ_ONLY & (int)mapSt) > 0) continue;

			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mapLayoutItem");
			GameObject obj = GameObject.Instantiate(prefab) as GameObject;
			obj.transform.localPosition = Vector3.zero;

			MapLayoutSelectItem item = obj.GetComponent<MapLayoutSelectItem>();
			item.init();
			item.setIds(canSelectMap[i]);
			item.updateLayoutItem(infoListHa);
			item.setChoiceCallback(choice);
			item.disableCommentEdit();
			//デフォルト装備の場合チェック画像表示
			if (UserDataHolder.Own.Status.CurrentMap == canSelectMap[i] ||
				UserDataHolder.Own.Status.CurrentGuildMap == canSelectMap[i]) item.EquipMap = true;
			list.AddItem(obj);
		}
		// スライダー
		list.slider.GetComponent<ScrollListSlider>().calcSize();
		list.UpdateCamera();

		// Captured before setScrollCameraSize, which moves the list onto this layer and removes it
		// from the main camera.
		scrollLayer = list.gameObject.layer;
		// 描画領域\ちらつき防止に拡大の前にセット
		setScrollCameraSize();

		// 複写 ボタン
		copyBtn.Text = msgAccessor.getMessage("MiniRankingMsg_Btn_Decide");
		CopyMapLayoutButton copyMapLayoutButton = copyBtn.GetComponent<CopyMapLayoutButton>();
		// Without this component setup returns here, so neither the copy nor the cancel button
		// gets a delegate.
		if(copyMapLayoutButton == null) return;
		HudUtil.setButtonDelegate( copyBtn.GetComponent<UIButton>(), "nt_sys_000",
			delegate()
			{
				// 複写処理
				copyMapLayoutButton.copyMap(selectedMapManageId, infoListHa.get<MapLayoutSelectItem>("item"),
					()=>{ toBack(null);});
			}
		);
		// 複写ボタン 非暗転\下準備
		copyBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);

		// キャンセル ボタン
		cancelBtn.Text = msgAccessor.getMessage("MiniRankingMsg_Btn_Cancel");
		HudUtil.setButtonDelegate( cancelBtn.GetComponent<UIButton>(), "nt_sys_000",
			delegate()
			{
				// キャンセル処理
				toBack(null);
			}
		);
	}

	/// <summary>
	/// Selecting the already-selected map does nothing. Otherwise the previous item's highlight is
	/// cleared by a scan of the list, the new item is highlighted and copying is enabled.
	/// </summary>
	void choice(MapLayoutSelectItem item)
	{
		if(selectedMapManageId == item.MapManageId)return;
		if(selectedMapManageId != 0)
		{
			for(int i = 0; i < this.list.Count; i++)
			{
				MapLayoutSelectItem comItem = this.list.GetItem(i).gameObject.GetComponent<MapLayoutSelectItem>();
				if(comItem.MapManageId == selectedMapManageId)
				{
					comItem.setBg(false);
					break;
				}
			}
		}
		selectedMapManageId = item.MapManageId;
		item.setBg(true);

		copyBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	void setScrollCameraSize()
	{
		// Places the scroll camera behind the list at the same z distance as the main camera is
		// from this window. For example, a window at z 0 and a camera at z -10 put it 10 units
		// behind the list.
		scrollCamera.transform.position = list.transform.position + Vector3.back * (this.transform.position.z - Camera.main.transform.position.z);

		// Half the collider's height, so the collider's full height fills the orthographic view.
		scrollCamera.orthographicSize = scrollSizeCollider.size.y / 2;
		scrollCamera.depth = Camera.main.depth + 1;

		// 描画位置、サイズを計算
		Vector3 min = Camera.main.WorldToViewportPoint(scrollSizeCollider.bounds.min);
		Vector3 max = Camera.main.WorldToViewportPoint(scrollSizeCollider.bounds.max);
		Rect scrollRect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y );

		scrollCamera.rect = scrollRect;

		float rayDepth = UIManager.instance.uiCameras[0].rayDepth;

		UIManager.instance.AddCamera( scrollCamera, scrollCamera.cullingMask, rayDepth );

		// Masking with 0x1F keeps the shift within 0 to 31, so the bit matches the list's layer.
		Camera.main.cullingMask &= ~(1 << (scrollLayer & 0x1F));

		// Moves the whole list subtree onto the layer so only the scroll camera draws it.
		NestUtil.setLayerWithChildren(list.transform, scrollLayer);

		UIManager.instance.ReplaceCamera(0, scrollCamera);
		scrollCameraInstalled = true;
	}

	void OnDestroy()
	{
		// The camera is removed only when it was installed and UIManager still exists. The main
		// camera's mask is restored in either case.
		if(scrollCameraInstalled && UIManager.instance != null)UIManager.instance.RemoveCamera(0);
		Camera.main.cullingMask |= 1 << (scrollLayer & 0x1F);

		clearScrollList();
	}

	/// <summary>
	/// Components are gathered first and removed in a separate pass, because removing items changes
	/// the list's Count and indices.
	/// </summary>
	void clearScrollList()
	{
		List<MapLayoutSelectItem> items = new List<MapLayoutSelectItem>();
		for(int i = 0; i < this.list.Count; i++)
		{
			MapLayoutSelectItem comItem = this.list.GetItem(i).gameObject.GetComponent<MapLayoutSelectItem>();
			items.Add(comItem);
		}

		removeItem(this.list, items);
		this.list.slider.GetComponent<ScrollListSlider>().calcSize();
		this.list.ClearList();
	}

	/// <summary>
	/// Takes each item out of the list and destroys its GameObject, then resizes the slider.
	/// </summary>
	void removeItem(UIScrollList list, List<MapLayoutSelectItem> erase)
	{
		for(int i = 0; i < erase.Count; i++)
		{
			list.RemoveItem(erase[i].GetComponent<UIListItemContainer>());
			GameObject.Destroy(erase[i].gameObject);
		}
		// スライダー
		list.slider.GetComponent<ScrollListSlider>().calcSize();
	}
}
