/*
 * Runs the resource-gathering list screen. onStart sets up the header and back-key handler and
 * loads the row prefab. The list itself is built only after setup hands over the TourManager
 * object, which createList asks to fetch data from the server before instantiating one
 * ResourceTour row per entry. Tapping a row forwards its index to TourManager to open party
 * selection. Closing the screen frees each row's pooled icon and destroys the rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResourceTourListWindow : HudScenePrefab{

	#region SerializeFields
	[SerializeField]
	private UIScrollList scrollList_;		/// <summary> クエストキー一覧のスクロールリスト </summary>
	[SerializeField]
	private ScrollListSlider slider_;		/// <summary> スクロールバー </summary>
	[SerializeField]
	private SpriteText emptyText_;          /// <summary> 未発見時のテキスト </summary>
	[SerializeField]
	private SpriteText fotterText_;			/// <summary> 下部テキスト </summary>
	#endregion
	
	#region MemberVariables
	/// <summary>
	/// Loaded in onStart and instantiated once per row in createList.
	/// </summary>
	private GameObject elementPrefab=null;  /// <summary> リストの要素用のプレハブ </summary>
	private GameObject tourManager=null;    /// <summary> TourManagerのオブジェ </summary>
	#endregion

	/// <summary>
	/// シーン開始
	/// </summary>
	/// <param name="initHash">初期化に使用するハッシュテーブル</param>
	protected override IEnumerator onStart( Hashtable initHash ){
		HudMain.Instance.pushLayout( "header", null );
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		fotterText_.Text = msgTable.getMessage("TourMsg_FooterDispatch");
		emptyText_.Text = msgTable.getMessage("TourMsg_EmptyDispatch");
		// The empty message stays hidden until createList finds zero entries.
		emptyText_.gameObject.SetActive(false);
		
		//リスト要素のプレハブを読み込む
		elementPrefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "resourceTour" );
		
		yield return null;

		//ヘッダーを設定
		HudMain.Instance.Generic.setupHeader(
			Singleton<MessageTableAccessor>.Instance.getMessage( "HeaderMsg_092" ),
			toBack,
			toHome,
			() =>
			{
				HudMain.Instance.Generic.openHelpWindow(
					"Html_Guide54"
				);
			}
		);
		
		//アンドロイドの戻るを定義
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack );
	}
	
	/// <summary>
	/// TourManagerを受け取り、リストの生成を開始する
	/// </summary>
	/// <param name="manager">TourManagerのオブジェ</param>
	public void setup(GameObject manager)
	{
		tourManager = manager;
		// The list is built in a coroutine because it has to wait on the server request.
		StartCoroutine(createList());
	}
	
	/// <summary>
	/// キー一覧リストの生成
	/// </summary>
	/// <returns>イテレータ</returns>
	private IEnumerator createList()
	{
		//処理中はタッチを禁止
		UIManager.instance.LockInput();
		
		//ローディング表示開始
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		// The input lock and the loading panel are both released only at the end of createList,
		// after all rows exist.
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		
		//リストのリロード完了まで待つ
		yield return StartCoroutine(this.tourManager.GetComponent<TourManager>().getTourListFromServer(tourAssort.RESOURCE_TOUR));
		// One more frame passes after the fetch finishes before the row count is read.
		yield return null;
		int count = this.tourManager.GetComponent<TourManager>().getResourceTourDataLength();
		
		//要素を必要なだけ生成する
		for (int i = 0; i < count; i++)
		{
			GameObject element = Instantiate(elementPrefab) as GameObject;
			
			// Each row gets its position i and the data at that position. When tapped, it calls
			// selectScrollObj back with the same i.
			element.GetComponent<ResourceTour>().setup(i, this.tourManager.GetComponent<TourManager>().getResourceTourData(i),selectScrollObj);
			scrollList_.AddItem(element);
			
		}
		// The slider is resized after all rows are added, so it reflects the full list length.
		slider_.calcSize();
		
		//クエストがない時は、「未発見」テキストを表示する
		if(count == 0){
			emptyText_.gameObject.SetActive( true );
		}
		
		//ローディング表示完了
		connectingPanel.onDisable();
		
		//操作してよいことを宣言
		UIManager.instance.UnlockInput();
	}

	/// <summary>
	/// スクロールリストの項目が選ばれたときに呼ばれる
	/// </summary>
	/// <param name="index">選択された項目の要素番号</param>
	private void selectScrollObj(int index){
		// The row index is passed on with RESOURCE_TOUR and no story tab, and onDelete is handed
		// to the party window as its callback.
		TourManager scr = tourManager.GetComponent<TourManager>();
		//パーティ選択にジャンプ
		scr.setSelectTourData( tourAssort.RESOURCE_TOUR, index, storyTourTab.NONE );
		scr.createSelectTouristWinodow( onDelete, null );
	}
	
	/// <summary>
	/// HudSceneの機能　
	/// 画面遷移を開始する時に呼ばれる処理
	/// </summary>
	/// <returns>コルーチンクラス</returns>
	protected override IEnumerator onClose(){
		// The rows are cleared before the layout is popped.
		close();
		HudMain.Instance.popLayout( null );

		//アンドロイドのお戻るボタンの処理を削除
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );

		yield break;
	}
	
	/// <summary>
	/// ヘッダーの戻るボタン
	/// </summary>
	private void toBack(){
		// 前進遷移済みかつ削除中でない時のみ動作する
		if( !IsFowardScene || isDeleting )
		{
			// Does nothing unless the forward transition has finished and no deletion is under
			// way, so repeated back presses don't delete twice.
			return;
		}
		onDelete(null);
	}
	/// <summary>
	/// ヘッダーのホームボタン
	/// </summary>
	private void toHome(){
		// Unlike toBack, this path passes toMap true to onDelete.
		Hashtable exparam = new Hashtable();
		// マップに戻るかのフラグ
		exparam.Add( "toMap", true );
		onDelete(exparam);
	}
	
	/// <summary>
	/// 終了時に呼ばれる処理
	/// </summary>
	private void close(){
		clearScrollList();
	}
	
	/// <summary>
	/// スクロールリストの項目の削除をする
	/// </summary>
	private void clearScrollList()
	{
		// Components are gathered first and removed afterwards, because removing inside this loop
		// would shift the indices it walks.
		List<ResourceTour> eraseList = new List<ResourceTour>();
		for (int i = 0; i < scrollList_.Count; i++)
		{
			var item = scrollList_.GetItem(i);
			var questKeyElement = item.gameObject.GetComponent<ResourceTour>() as ResourceTour;
			eraseList.Add(questKeyElement);
		}
		
		removeItem(scrollList_, eraseList);
		
		slider_.calcSize();
		scrollList_.ClearList(false);
	}
	
	/// <summary>
	/// スクロールリスト要素のフリー処理をする
	/// </summary>
	/// <param name="list">削除したいスクロールリスト</param>
	/// <param name="erase">表示回収リストクラスの要素</param>
	private void removeItem( UIScrollList list, List<ResourceTour> erase )
	{
        // リストリソースの解放
		for (int i = 0; i < erase.Count; i++)
		{
			// Each row is taken out of the list, then free returns its icon, then its GameObject
			// is destroyed. free must come before Destroy: the icon is parented under the row and
			// would otherwise be destroyed along with it.
			list.RemoveItem(erase[i].GetComponent<UIListItemContainer>(), false);
			erase[i].free();
			Destroy(erase[i].gameObject);
		}
		
		slider_.calcSize();
	}
}
