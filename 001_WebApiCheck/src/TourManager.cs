/*
 * Drives the exploration ("tour") screens for the resource and story tour kinds. Each network
 * coroutine queues a WebApiClient call on RpcQueue and yields one frame at a time until the
 * callback sets isEnd. A result of 0 then updates TourState, TouringInfo and the per-kind windows;
 * any other result leaves the data alone and closes the top window through TourHud. Shared state
 * is indexed by (int)assort in two-slot arrays. setup must run first, and getTourData must run
 * before accepting, receiving or cancelling, because it creates tourState.
 */
using UnityEngine;
using System.Collections;

// This class is responsible for functions of web API such as download of exploration data from server,
// display of exploration reward screen, and display of confirmation dialog of exploration departure.
// TourManager class もサーバとの通信を担当しますが、毎回毎回破棄されるオブジェクトです。
// 永続性のあるデータは TourState クラスや summonMonsterCache クラスに置かれています。
public class TourManager : MonoBehaviour
{
	// if you create new member variables, add a new close process in free().
	private const int IS_INIT_GET_DATA_FROM_SERVER = -99;
	/// <summary>
	/// Value of the server's "result" field that counts as success; every other value is passed to
	/// makeErrorWindow.
	/// </summary>
	private static readonly int IS_SUCCESS_GET_DATA_FROM_SERVER = 0;
	/// <summary>
	/// Number of monster ids sent with acceptTour. The selected deck's MonsterIds must hold at
	/// least this many entries, or the copy loop indexes past its end.
	/// </summary>
	private static readonly int MAX_NUM_TOURISTS = 6;
	
	/// <summary>
	/// Top window given to setup. Every failure branch and every top-button or message-box update
	/// goes through its TourHud component, so setup must be called before any other method here.
	/// </summary>
	private GameObject tourHud = null;
	/// <summary>
	/// Created the first time getTourData succeeds and reused on later refreshes. Methods that read
	/// it directly need that call to have completed first.
	/// </summary>
	private TourState tourState = null;
	/// <summary>
	/// Created only by createSelectTouristData. Until then the selection getters return NONE, 0 or
	/// null, and setSelectTourData is ignored.
	/// </summary>
	private SelectedTourData selectedTourData = null;
	/// <summary>
	/// Built by getTourListFromServer for the resource kind and released when the resource list
	/// window closes.
	/// </summary>
	private ResourceTourListData resourceTourListData = null;
	/// <summary>
	/// Built by getTourListFromServer for the story kind and released when the story list window
	/// closes.
	/// </summary>
	private StoryTourListData storyTourListData = null;
	/// <summary>
	/// Per-kind progress info indexed by (int)assort, so any assort used here must cast to 0 or 1.
	/// A slot is filled only while that kind is not in select state.
	/// </summary>
	private TouringInfo[] touringInfo = new TouringInfo[2];
	/// <summary>
	/// Per-kind touring window that sits under that kind's top button. A slot is null when no tour
	/// of that kind is shown.
	/// </summary>
	private GameObject[] tourTopAddInWindow = new GameObject[2];
	/// <summary>
	/// Set by createTourConfirmWindow. Both branches of acceptTourFromServer free it, destroy it
	/// and null it after a 0.1 s wait.
	/// </summary>
	private GameObject tourConfirmWindow = null;
	/// <summary>
	/// Holds the reward detail window for both tour kinds, despite the field's name.
	/// </summary>
	private GameObject resourceTourRewardDetailWindow = null;

	public void setup(GameObject tourTopWindow)
	{
		if (tourTopWindow == null) {
			// error
		};
		tourHud = tourTopWindow;
	}

	/// <summary>
	/// Maps the server's negative result codes -1 to -8 to title and body message keys. The key
	/// numbers do not follow the code order: -5 uses 453 and -6 uses 452. Any other code falls back
	/// to the -1 pair.
	/// </summary>
	private void makeErrorWindow(int result)
	{
		MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
		string strTitle = null;
		string strBody = null;
		switch (result)
		{
		case -1:
			strTitle = accessor.getMessage("WindowMsg_447_Title");
			strBody = accessor.getMessage("WindowMsg_447_Body");
			break;
		case -2:
			strTitle = accessor.getMessage("WindowMsg_448_Title");
			strBody = accessor.getMessage("WindowMsg_448_Body");
			break;
		case -3:
			strTitle = accessor.getMessage("WindowMsg_449_Title");
			strBody = accessor.getMessage("WindowMsg_449_Body");
			break;
		case -4:
			strTitle = accessor.getMessage("WindowMsg_450_Title");
			strBody = accessor.getMessage("WindowMsg_450_Body");
			break;
		case -5:
			strTitle = accessor.getMessage("WindowMsg_453_Title");
			strBody = accessor.getMessage("WindowMsg_453_Body");
			break;
		case -6:
			strTitle = accessor.getMessage("WindowMsg_452_Title");
			strBody = accessor.getMessage("WindowMsg_452_Body");
			break;
		case -7:
			strTitle = accessor.getMessage("WindowMsg_456_Title");
			strBody = accessor.getMessage("WindowMsg_456_Body");
			break;
		case -8:
			strTitle = accessor.getMessage("WindowMsg_457_Title");
			strBody = accessor.getMessage("WindowMsg_457_Body");
			break;
		default:
			strTitle = accessor.getMessage("WindowMsg_447_Title");
			strBody = accessor.getMessage("WindowMsg_447_Body");
			break;
		}
		// Only pushes a one-button dialog and returns, so the calling coroutine carries on with
		// its own failure cleanup while the dialog is shown.
		commonWindow.pushOneButtonWindow(strTitle, strBody, 
		                                 accessor.getMessage ("SystemMsg_OK"));
	}

	/// <summary>
	/// Fetches the whole tour state. On success it loads it into TourState and builds TouringInfo
	/// for both kinds from the same table.
	/// </summary>
	public IEnumerator getTourData()
	{
		var isEnd = false;
		int result = IS_INIT_GET_DATA_FROM_SERVER;
		Hashtable toursDataTable = null;
		
		// sequential only queues the function, and the response arrives later in the callback. The
		// closure writes result, toursDataTable and isEnd, which the coroutine reads after its
		// wait loop.
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( delegate(object sender)
		{
			                                                          var apiClient = (WebApiClient)sender;
			                                                          apiClient.getTourState( delegate( object r ) { 
				// When r is null, no error window appears, but isEnd is still set. result stays at
				// -99, so the top window is closed below.
				if ( r != null ) {
					var ha = new HashAccessor( (Hashtable)r );
					result = ha.getInt( "result" );
					if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
						toursDataTable = (Hashtable)r; 
					} else { 
						this.makeErrorWindow(result);
					}
				}
				isEnd = true; } );      
		} ) );
		// Yields one frame per check. If the callback never runs, this coroutine never ends.
		while( !isEnd )
			yield return null;
		
		if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
			if(tourState == null) {
				tourState = new TourState();
			}
			// Must come before the two createTouringInfoData calls, because they ask tourState
			// whether each kind is in select state.
			tourState.setTourStateData(toursDataTable);
			// Only kinds not in select state get TouringInfo. For example, if just the story tour
			// is running, only slot (int)STORY_TOUR is filled.
			createTouringInfoData(toursDataTable, tourAssort.RESOURCE_TOUR);
			createTouringInfoData(toursDataTable, tourAssort.STORY_TOUR);
		} else {
			// Any failure, including a null response, closes the whole top window.
			tourHud.GetComponent<TourHud>().forceDeleteTourTopWindow();
		}
	}

	// "リソース探索 一覧" または "ストーリー探索 一覧" をサーバから取得する
	public IEnumerator getTourListFromServer(tourAssort assort)
	{
		// Same request-and-poll pattern as getTourData. The returned table is kept only on
		// success.
		var isEnd = false;
		int result = IS_INIT_GET_DATA_FROM_SERVER;
		Hashtable data = null;

		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( delegate(object sender)
		{
			var apiClient = (WebApiClient)sender;
			apiClient.getTourList( assort, delegate( object r ) { 
				if ( r != null ) {
					var ha = new HashAccessor( (Hashtable)r );
					result = ha.getInt( "result" );
					if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
						data = (Hashtable)r; 
					} else { 
						this.makeErrorWindow(result);
					}
				}
				isEnd = true; } );      
		} ) );
		while( !isEnd )
			yield return null;

		if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
			// Replaces the list field for the requested kind with one built from the response. For
			// other assort values nothing is stored.
			if(assort == tourAssort.RESOURCE_TOUR) {
				resourceTourListData = new ResourceTourListData(data);
			} else if(assort == tourAssort.STORY_TOUR) {
				// The story list is given the TourManager component found on this GameObject.
				storyTourListData = new StoryTourListData(data, gameObject.GetComponent<TourManager>());
			}
		} else {
			// A failed list request closes the top window, as the state fetch does.
			tourHud.GetComponent<TourHud>().forceDeleteTourTopWindow();
		}
	}

	// "出発する"ボタンが押下された時にServerからデータを取得する
	public IEnumerator acceptTourFromServer()
	{
		// Locks input and shows the loading panel. Each branch below disables the panel and
		// unlocks input again.
		UIManager.instance.LockInput ();
		ConnectingPanel connPanel = ServiceLocator<ConnectingPanel>.Instance;
		connPanel.onEnable( ConnectingPanel.PanelType.Loading );

		var isEnd = false;
		Hashtable data = null;

		// マスター探索ID の取得
		tourAssort assort = this.getSelectedTourAssort();
		// Resolves the selected list row into a master mission id. The result is 0 when there is
		// no selection or the list has not been loaded.
		int missionId = this.getSelectedMissionId();
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		// Chooses the deck by (int)assort and copies its first six monster ids into an ArrayList
		// with capacity six.
		DeckData deck = monsterCache.TourDeckList[ (int)assort ];
		ArrayList arrayMonsterIds = new ArrayList( MAX_NUM_TOURISTS );
		for( var i = 0; i < MAX_NUM_TOURISTS; ++i ) {
			arrayMonsterIds.Add( deck.MonsterIds[i] );
		}

		int result = IS_INIT_GET_DATA_FROM_SERVER;
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( delegate(object sender)
		{
			var apiClient = (WebApiClient)sender;
			apiClient.acceptTour( missionId, arrayMonsterIds, assort, delegate( object r ) { 
				if ( r != null ) {
					var ha = new HashAccessor( (Hashtable)r );
					result = ha.getInt( "result" );
					if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
						data = (Hashtable)r; 
					} else { 
						this.makeErrorWindow(result);
					}
				}
				isEnd = true; } );      
		} ) );
		while( !isEnd )
			yield return null;

		if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) {
			// Must run before createTouringInfoData and createTopAddInWindow, which both skip a
			// kind that is still in select state.
			tourState.setTouringState(assort);
			createTouringInfoData(data, assort);
			yield return null;
			// Waits until the touring window has been created and displayed before the message
			// box, deck lock and top button are updated.
			yield return StartCoroutine(createTopAddInWindow(assort));

			updateMessageBoxTopWindow();
			// Reads the TouringInfo built two steps earlier and returns silently if it is missing.
			setLockTour(assort);
			setDisactiveTopBtn(assort);

			// Input is unlocked before the mask is built and before the 0.1 s wait below.
			connPanel.onDisable ();
			UIManager.instance.UnlockInput ();

			// 戻るときのマスク作成
			GameObject maskTex;
			// Instantiates the mask as a child of this object and sizes its UIButton to the full
			// screen. For example, a ScreenWidthHalf of 480 and ScreenHeightHalf of 270 give a 960
			// × 540 mask.
			maskTex = Instantiate(SceneResources.load<GameObject>( "globalAssets.unity3d", "mask" )) as GameObject;
			maskTex.transform.parent = this.transform;
			maskTex.transform.localPosition = Vector3.forward * -1050.0f;
			
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			Vector2 bgSize = new Vector2( hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f );
			UIButton maskButton = maskTex.GetComponent< UIButton >();
			maskButton.SetSize( bgSize.x, bgSize.y );
			// 戻るボタン表示
			backTourTopWindow();

			yield return new WaitForSeconds( 0.1f );
			// free runs before Destroy so the component can release its data while its object
			// still exists. The field is then nulled so backTourTopWindow does nothing later.
			tourConfirmWindow.GetComponent<TourConfirmWindow>().free();
			Destroy(tourConfirmWindow);
			tourConfirmWindow = null;
			Destroy( maskTex );
		} else {
			// The failure path unlocks input, removes the party selection window and waits. It
			// then relocks input while destroying the confirm window, and closes the top window
			// last.
			connPanel.onDisable ();
			UIManager.instance.UnlockInput ();
			backTourTopWindow();
			yield return new WaitForSeconds( 0.1f );
			UIManager.instance.LockInput();
			tourConfirmWindow.GetComponent<TourConfirmWindow>().free();
			Destroy(tourConfirmWindow);
			tourConfirmWindow = null;
			UIManager.instance.UnlockInput();
			tourHud.GetComponent<TourHud>().forceDeleteTourTopWindow();
		}
	}

	// ボタン「報酬を受け取る」押下後、サーバから獲得したモンスターを含むデータを受け取る
	public IEnumerator recieveReward(bool doesUseRuby, tourAssort assort)
	{
		// Input is unlocked and the panel is hidden as soon as the response arrives, before the
		// branch, so both outcomes continue with input enabled.
		UIManager.instance.LockInput();
		ConnectingPanel connPanel = ServiceLocator<ConnectingPanel>.Instance;
		connPanel.onEnable( ConnectingPanel.PanelType.Loading );

		var isEnd = false;
		int result = IS_INIT_GET_DATA_FROM_SERVER;
		Hashtable rewardData = null;
		var clock = ServiceLocator<ClockTimer>.Instance;

		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( delegate(object sender)
		{
			var apiClient = (WebApiClient)sender;
			// Sends the paid-currency flag, the current server seconds from ClockTimer and the
			// tour kind.
			apiClient.receiveRewardTour( doesUseRuby, clock.ServerSec, assort, delegate( object r ) { 
				if ( r != null ) {
					var ha = new HashAccessor( (Hashtable)r );
					result = ha.getInt( "result" );
					if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) { 
						rewardData = (Hashtable)r; 
					} else { 
						this.makeErrorWindow(result);
					}
				}
				isEnd = true; } );      
		} ) );
		while( !isEnd )
			yield return null;
		
		connPanel.onDisable ();
		UIManager.instance.UnlockInput ();
		
		if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) {
			// Returns this kind to select state, so later refreshes skip its TouringInfo and
			// touring window.
			tourState.setSelectState(assort);
			// The result window's close callback shows the top background again, which this call
			// hides.
			createTourResultWindow(rewardData, assort);
			// Only when paid currency was used and the response has resources.gem is the wallet
			// set. The value is absolute, not a delta: a gem of 120 makes WalletGem 120.
			if(doesUseRuby && rewardData != null) {
				var ha = new HashAccessor( rewardData );
				if(ha.hasKey( "resources" ) && ha.getHashAccessor( "resources" ).hasKey( "gem" )) {
					int gemAfterChange = ha.getHashAccessor( "resources" ).getInt( "gem" );
					UserDataHolder.Own.Status.WalletGem.Value = gemAfterChange;
				}
			}
			yield return null;
			
			// データの初期化
			tourTopAddInWindow[(int)assort].GetComponent<TouringWindow>().free();
			// Expects the touring window for this kind to exist. After destroying it, the slot is
			// nulled so createTopAddInWindow instantiates a fresh one next time.
			Destroy(tourTopAddInWindow[(int)assort]);
			tourTopAddInWindow[(int)assort] = null;
			
			// The message box refresh reads the state changed above. Then the deck lock is
			// released and the top button re-enabled.
			updateMessageBoxTopWindow();
			releaseLockTour(assort);
			setActiveTopBtn(assort);
		} else {
			tourHud.GetComponent<TourHud>().forceDeleteTourTopWindow();
		}
	}

	// タイトル「リソース探索」押下後、「キャンセルする」ボタンの処理
	public IEnumerator cancelTour(tourAssort assort)
	{
		// Unlike recieveReward, the loading panel and input lock stay up until the end, after both
		// branches.
		UIManager.instance.LockInput ();
		ConnectingPanel connPanel = ServiceLocator<ConnectingPanel>.Instance;
		connPanel.onEnable( ConnectingPanel.PanelType.Loading );

		var isEnd = false;
		int result = IS_INIT_GET_DATA_FROM_SERVER;
		
		ServiceLocator<RpcQueue>.Instance.sequential( new RpcQueue.Function( delegate(object sender)
		{
			var apiClient = (WebApiClient)sender;
			apiClient.cancelTour( assort, delegate( object r ) { 
				if ( r != null ) {
					var ha = new HashAccessor( (Hashtable)r );
					result = ha.getInt( "result" );
					// A successful cancel response is not kept; only its result code is used.
					if(result != IS_SUCCESS_GET_DATA_FROM_SERVER) { 
						this.makeErrorWindow(result);
					}
				}
				isEnd = true; } );      
		} ) );
		while( !isEnd )
			yield return null;
		
		if(result == IS_SUCCESS_GET_DATA_FROM_SERVER) {
			// On success the teardown is the same as after receiving a reward: back to select
			// state, touring window removed, deck unlocked and button re-enabled.
			tourState.setSelectState(assort);
			
			// データの初期化
			tourTopAddInWindow[(int)assort].GetComponent<TouringWindow>().free();
			Destroy(tourTopAddInWindow[(int)assort]);
			tourTopAddInWindow[(int)assort] = null;
			
			updateMessageBoxTopWindow();
			releaseLockTour(assort);
			setActiveTopBtn(assort);
		} else {
			tourHud.GetComponent<TourHud>().forceDeleteTourTopWindow();
		}
		
		connPanel.onDisable ();
		UIManager.instance.UnlockInput ();
	}
	
	// タイトルボタン_探索ボタン押下後のStateを遷移する
	public void createResourceTourListWinodow( System.Action< Hashtable > onDelete, System.Action toBack)
	{
		// Pushes the resource list window over the current scene. The window receives this
		// GameObject so it can call back into the manager.
		SceneManager sceneMan = ServiceLocator<SceneManager>.Instance;

		// トップに戻れるバックボタン(Android用システムボタン)を有効にします
		HudMain.Instance.Generic.BackButtonEnable = true;

		// In the close callback, "toMap" forwards the table to onDelete and "toTop" disables the
		// back button and calls toBack; if both keys are present, both run. A null table is
		// treated as going back.
		sceneMan.pushScenePrefab_visiblePrev( SceneResources.load<GameObject>( "globalAssets.unity3d", "resourceTourListWindow" ), null,
            delegate(GameObject inst){
				                  inst.GetComponent<ResourceTourListWindow>().setup(transform.gameObject);
			                  },
			delegate(System.Collections.Hashtable hashTable){
				                  if(hashTable != null)
				                  {
					                  if(hashTable.ContainsKey("toMap"))
					                  {
						                  onDelete.Invoke(hashTable);
					                  }
					                  if(hashTable.ContainsKey("toTop"))
					                  {
						                  HudMain.Instance.Generic.BackButtonEnable = false;
						                  toBack.Invoke();
					                  }
				                  }
				                  else
				                  {
					                  HudMain.Instance.Generic.BackButtonEnable = false;
					                  toBack.Invoke();
				                  }

				                  // The resource list data is released whichever way the window
				                  // closed, so the next opening needs a fresh
				                  // getTourListFromServer.
				                  if(resourceTourListData != null) {
					                  resourceTourListData.destroyAllData();
					                  resourceTourListData = null;
				                  }
			                  } );
	}
	/// <summary>
	/// Mirrors the resource list window for the story list prefab and storyTourListData, and also
	/// releases the list data on every close.
	/// </summary>
	public void createStoryTourListWinodow( System.Action< Hashtable > onDelete, System.Action toBack)
	{
		SceneManager sceneMan = ServiceLocator<SceneManager>.Instance;

		// トップに戻れるバックボタン(Android用システムボタン)を有効にします
		HudMain.Instance.Generic.BackButtonEnable = true;

		sceneMan.pushScenePrefab_visiblePrev( SceneResources.load<GameObject>( "globalAssets.unity3d", "storyTourListWindow" ), null,
            delegate(GameObject inst){
				                  inst.GetComponent<StoryTourListWindow>().setup(transform.gameObject);
			                  },
			delegate(System.Collections.Hashtable hashTable){
				                  if(hashTable != null)
				                  {
					                  if(hashTable.ContainsKey("toMap"))
					                  {
						                  onDelete.Invoke(hashTable);
					                  }
					                  if(hashTable.ContainsKey("toTop"))
					                  {
						                  HudMain.Instance.Generic.BackButtonEnable = false;
						                  toBack.Invoke();
					                  }
				                  }
				                  else
				                  {
					                  HudMain.Instance.Generic.BackButtonEnable = false;
					                  toBack.Invoke();
				                  }
				                  storyTourListData.destroyAllData();
				                  storyTourListData = null;
			                  } );
	}

	// タイトル「リソース探索」か「ストーリー探索」が押下されたとき、探索に赴くメンバーを選択するためのDataを作る
	public void createSelectTouristData()
	{
		// Created once; later calls keep the existing selection.
		if (selectedTourData == null) {
			selectedTourData = new SelectedTourData ();
		}
	}

	// タイトルボタン_探索ボタン押下後「リソース探索」か「ストーリー探索」が押下された時の、探索に赴くメンバーを選択するWindowを作る
	public void createSelectTouristWinodow( System.Action< Hashtable > onDelete, System.Action toBack )
	{
		// Builds a one-entry table that tells the summon window which tour kind it serves. For
		// other assort values the table stays null.
		tourAssort assort = getSelectedTourAssort();
		Hashtable hashtable = null;
		if(assort == tourAssort.RESOURCE_TOUR) {
			hashtable = new Hashtable();
			hashtable.Add( "ResourceTour", true );
		} else if(assort == tourAssort.STORY_TOUR) {
			hashtable = new Hashtable();
			hashtable.Add( "StoryTour", true );
		}

		var sceneMan = ServiceLocator<SceneManager>.Instance;
		sceneMan.pushScenePrefab_visiblePrev( SceneResources.load<GameObject>( "globalAssets.unity3d", "summonMonsterTour" ), hashtable,
			delegate(GameObject inst){
				                  inst.GetComponent<SummonMonsterTour>().firstSetup(transform.gameObject);
			                  },
 			delegate(System.Collections.Hashtable hashTable){
				                  // "toMap" and "toTop" both hand the table to onDelete; only
				                  // "toTop" also disables the back button. A null table calls
				                  // toBack only when toBack was given.
				                  if(hashTable != null)
				                  {
					                  if(hashTable.ContainsKey("toMap"))
					                  {
						                  onDelete.Invoke(hashTable);
					                  }
					                  if(hashTable.ContainsKey("toTop"))
					                  {
						                  HudMain.Instance.Generic.BackButtonEnable = false;
						                  onDelete.Invoke(hashTable);
					                  }
				                  }
				                  else if(toBack != null)
				                  {
					                  toBack.Invoke();
				                  }
			                  } );
	}

	// 指定された探索タスクを出発させるためのConfirmWindowを作る
	public IEnumerator createTourConfirmWindow( System.Action< Hashtable > onDelete )
	{
		// Input stays locked from instantiation until one frame after setup.
		UIManager.instance.LockInput ();

		GameObject tourConfirmWindowPrefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "tourConfirmWindow" );
		tourConfirmWindow = Instantiate(tourConfirmWindowPrefab) as GameObject; 
		tourConfirmWindow.transform.parent = transform;
		tourConfirmWindow.transform.localPosition = new Vector3( 0.0f, 0.0f, -990.0f );
		
		// setup runs one frame after Instantiate, so the new object's start-up has already run
		// before setup is called.
		yield return null;		
		tourConfirmWindow.GetComponent< TourConfirmWindow >().setup(transform.gameObject, onDelete);
		
		yield return null;
		UIManager.instance.UnlockInput ();
	}
	
	// タイトルボタン_探索ボタン押下後「リソース探索」か「ストーリー探索」の表示、進行状況を表すWindowを作る
	public IEnumerator createTopAddInWindow( tourAssort assort )
	{
		// Does nothing for a kind in select state. Otherwise it reuses an existing window,
		// instantiating only when the slot is empty, and always refreshes the display from the
		// current tourState entry.
		if(!tourState.isSelectState(assort)) {
			if(tourTopAddInWindow[(int)assort] == null) {
				GameObject touringWindowPrefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "touringWindow" );
				tourTopAddInWindow[(int)assort] = Instantiate( touringWindowPrefab ) as GameObject; 
				
				// The window is parented under that kind's top tour button, taken from TourHud.
				tourTopAddInWindow[(int)assort].transform.parent = tourHud.GetComponent<TourHud>().getTransformTopTourBtn( assort );
				tourTopAddInWindow[(int)assort].transform.localPosition = Vector3.back * 10.0f;
				
				// setup is called one frame after Instantiate, as with the confirm window.
				yield return null; 
				tourTopAddInWindow[(int)assort].GetComponent< TouringWindow >().setup(transform.gameObject, assort);
			}
			yield return null; 
			tourTopAddInWindow[(int)assort].GetComponent< TouringWindow >().display( tourState.tourState[(int)assort] );
		}
	}

	// サーバから受け取ったデータを元に、探索の結果を表示する
	public void createTourResultWindow( Hashtable hashtable, tourAssort assort )
	{
		// Enables the back button and pushes the result window with the reward table. Closing it
		// disables the back button again and shows the top background.
		SceneManager sceneMan = ServiceLocator<SceneManager>.Instance;

		// トップに戻れるバックボタン(Android用システムボタン)を有効にします
		HudMain.Instance.Generic.BackButtonEnable = true;

		sceneMan.pushScenePrefab_visiblePrev( SceneResources.load<GameObject>( "globalAssets.unity3d", "tourResultWindow" ), null,
			delegate(GameObject inst){
				                  inst.GetComponent<TourResultWindow>().setup(transform.gameObject, assort, hashtable);
			                  },
			delegate(System.Collections.Hashtable r){
				                  HudMain.Instance.Generic.BackButtonEnable = false;
				                  tourHud.GetComponent<TourHud>().displayTopBg();
			                  } );
		// Hides the top background right after the push call; the close callback above undoes
		// this.
		tourHud.GetComponent<TourHud>().hideTopBg();
	}
	
	// サーバから受け取ったデータを元に、探索の情報を表示する
	public void createTouringInfoData( Hashtable hashtable, tourAssort assort )
	{
		// Skipped in select state. Each kind's TouringInfo object is created once and then
		// refreshed in place from each new table.
		if(!tourState.isSelectState (assort)) {
			if(touringInfo[(int)assort] == null)
			{
				touringInfo[(int)assort] = new TouringInfo();
			}
			touringInfo[(int)assort].setTouringInfo(hashtable, assort);
		}
	}
	/// <summary>
	/// Same lock, instantiate, wait, setup and unlock pattern as createTourConfirmWindow, passing
	/// the kind and the calling window.
	/// </summary>
	public IEnumerator createTourRewardDetailWindow(tourAssort assort, TourRewardDetailWindow.calledWindow window)
	{
		UIManager.instance.LockInput ();

		GameObject tourRewardDetailWindowPrefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "tourRewardDetailWindow" );
		resourceTourRewardDetailWindow = Instantiate(tourRewardDetailWindowPrefab) as GameObject; 
		resourceTourRewardDetailWindow.transform.parent = transform;
		resourceTourRewardDetailWindow.transform.localPosition = new Vector3( 0.0f, 0.0f, -990.0f );
		
		yield return null;		
		resourceTourRewardDetailWindow.GetComponent< TourRewardDetailWindow >().setup(transform.gameObject, assort, window);
		
		yield return null;
		UIManager.instance.UnlockInput ();
	}
	/// <summary>
	/// Returns null until the resource list has been loaded.
	/// </summary>
	public ResourceTourData getResourceTourData( int index )
	{
		if ( resourceTourListData != null )
		{
			return resourceTourListData.getTourData( index );
		}
		
		return null;
	}
	/// <summary>
	/// Returns null until the story list has been loaded.
	/// </summary>
	public StoryTourData getStoryTourData( storyTourTab tab, int index )
	{
		if( storyTourListData != null )
		{
			return storyTourListData.getTourData( tab, index );
		}
		
		return null;
	}
	/// <summary>
	/// Returns 0 when no resource list is loaded, so callers see an empty list.
	/// </summary>
	public int getResourceTourDataLength()
	{
		if ( resourceTourListData != null )
		{
			return resourceTourListData.getTourDataLength();
		}
		
		return 0;
	}
	/// <summary>
	/// Returns 0 when no story list is loaded, so callers see an empty tab.
	/// </summary>
	public int getStoryTourDataLength( storyTourTab tab)
	{
		if ( storyTourListData != null )
		{
			return storyTourListData.getTourDataLength( tab );
		}
		
		return 0;
	}
	
	/// <summary>
	// 指定された探索タスクを出発させるため、メンバー選択Windowから"探索に行く"ボタンが押下された時のConfirmWindowを削除する
	/// </summary>
	public void backTourTopWindow()
	{
		// Does nothing when no confirm window is open.
		if(tourConfirmWindow != null) {
			tourConfirmWindow.GetComponent<TourConfirmWindow>().deleteTourPartySelectWindow ();
		}
	}
	
	/// <summary>
	/// Gets the tour state for top message.
	/// </summary>
	/// <returns>The tour state for top message.</returns>
	public TourState.state getTourStateForTopMessage()
	{
		// Needs tourState, so it must not be called before getTourData has succeeded.
		return tourState.getTourStateForTopMessage ();
	}
	public TouringInfo getTouringInfo( tourAssort assort )
	{
		if(touringInfo[(int)assort] != null) {
			return touringInfo[(int)assort];
		}
		return null;
	}
	
	/// <summary>
	/// Sets the state of the tour state reward passed time limit.
	/// </summary>
	/// <param name="assort">Assort.</param>
	public void setTourStateRewardPassedTimeLimit(tourAssort assort)
	{
		// Switches the kind to reward state, then refreshes the message box, which reads the tour
		// state.
		tourState.setRewardState(assort);
		updateMessageBoxTopWindow();
	}

	/// <summary>
	/// tourStete を取得して上画面の "メッセージボックスを表示、非表示" を切り替える
	/// </summary>
	public void updateMessageBoxTopWindow()
	{
		tourHud.GetComponent<TourHud>().updateMessageBox ();
	}
	public void setActiveTopBtn(tourAssort assort)
	{
		tourHud.GetComponent<TourHud>().setActiveTopBtn(assort);
	}
	public void setDisactiveTopBtn(tourAssort assort)
	{
		tourHud.GetComponent<TourHud>().setDisactiveTopBtn(assort);
	}

	/// <summary>
	/// 探索完了する前に出発の指令を受け取った時の、ボタンロックを解除
	/// </summary>
	/// <param name="assort">Assort.</param>
	private void releaseLockTour(tourAssort assort)
	{
		// Chooses the deck cache for the kind; other assort values change nothing.
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		if(assort == tourAssort.RESOURCE_TOUR) {
			monsterCache.ResourceTourDeck.releaseLockTour();
		} else if(assort == tourAssort.STORY_TOUR) {
			monsterCache.StoryTourDeck.releaseLockTour();
		}
	}

	/// <summary>
	/// 探索完了する前に出発の指令を受け取った時の、探索に赴いたメンバーを選択する画面へ遷移しないようロック
	/// </summary>
	/// <param name="assort">Assort.</param>
	private void setLockTour(tourAssort assort)
	{
		// Needs TouringInfo for the kind. It passes the mission id and the start and limit times,
		// both in Unix UTC seconds, to the matching deck.
		if(touringInfo[(int)assort] == null) return; 
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		if(assort == tourAssort.RESOURCE_TOUR) {
			monsterCache.ResourceTourDeck.setLockTour( touringInfo[ (int)assort ].missionId, 
			                                          touringInfo[ (int)assort ].startTimeSecUnixUtc, touringInfo[ (int)assort ].timeLimitSecUnixUtc );
		} else if(assort == tourAssort.STORY_TOUR) {
			monsterCache.StoryTourDeck.setLockTour( touringInfo[ (int)assort ].missionId, 
			                                       touringInfo[ (int)assort ].startTimeSecUnixUtc, touringInfo[ (int)assort ].timeLimitSecUnixUtc );
		}
	}

	/// <summary>
	///  タイトル「リソース探索」か「ストーリー探索」のどちらが選択されているかを取得する
	/// </summary>
	public tourAssort getSelectedTourAssort()
	{
		// Returns NONE while nothing has been selected.
		if(selectedTourData != null) {
			return selectedTourData.missionAssort;
		}
		return tourAssort.NONE;
	}
	public storyTourTab getSelectedStoryTourTab()
	{
		if(selectedTourData != null) {
			return selectedTourData.missionTab;
		}
		return storyTourTab.NONE;
	}
	/// <summary>
	/// 一覧の中の何行目を表示しているかをインデックスで管理した上で、
	/// サーバ→CSV→ダウンロードした画像サーバの確認まではアレイのindexを用いて行う
	/// </summary>
	/// <returns>The selected tour index.</returns>
	public int getSelectedTourIndex()
	{
		// Returns 0 with no selection, which is the same value as the first row.
		if(selectedTourData != null) {
			return selectedTourData.missionIndex;
		}
		return 0;
	}
	/// <summary>
	/// 探索データと同時に取得できた探索DispIDから、マスターの探索データの情報の探索IDを割り出す
	/// StoryTourList.csv と Resource_tour.csv は他の CSV と違って同じ探索ID内で重複するDispIDが無いことが前提
	/// </summary>
	/// <returns>The selected mission identifier.</returns>
	public int getSelectedMissionId()
	{
		// For a resource tour it resolves the selected index; for a story tour, the tab and index.
		// For example, index 3 on tab T becomes storyTourListData.getMissionId(T, 3). It yields 0
		// when the selection or the list is missing, or the kind is neither.
		if(selectedTourData == null) {
			return 0;
		}
		tourAssort assort = selectedTourData.missionAssort;
		int id = 0;
		if(assort == tourAssort.RESOURCE_TOUR) {
			int index = selectedTourData.missionIndex;
			if(resourceTourListData != null) {
				id = resourceTourListData.getMissionId(index);
			}else {
				id = 0;
			}
		} else if(assort == tourAssort.STORY_TOUR) {
			int index = selectedTourData.missionIndex;
			storyTourTab tab = selectedTourData.missionTab;
			if(storyTourListData != null) {
				id = storyTourListData.getMissionId(tab, index);
			}else {
				id = 0;
			}
		}
		return id;
	}
	/// <summary>
	/// Returns null unless both a selection and the resource list exist. The lookup then uses only
	/// missionIndex.
	/// </summary>
	public ResourceTourData getSelectedResourceTourData()
	{
		if(selectedTourData == null) {
			return null;
		}
		if(resourceTourListData == null) {
			return null;
		}
		int index = selectedTourData.missionIndex;
		return resourceTourListData.getTourData( index );
	}
	/// <summary>
	/// Returns null for a resource selection, for a missing story list or for any other kind.
	/// </summary>
	public StoryTourData getSelectedStoryTourData()
	{
		if(selectedTourData == null) {
			return null;
		}
		tourAssort assort = selectedTourData.missionAssort;
		if(assort == tourAssort.RESOURCE_TOUR) {
			return null;
		}
		if(assort == tourAssort.STORY_TOUR) {
			if(storyTourListData == null) {
				return null;
			}
			int index = selectedTourData.missionIndex;
			storyTourTab tab = selectedTourData.missionTab;
			return storyTourListData.getTourData( tab, index );
		}
		return null;
	}
	/// <summary>
	/// Returns 0 until the story list is loaded.
	/// </summary>
	public int getClearNumPerTab(storyTourTab tab)
	{
		if(storyTourListData == null) {
			return 0;
		}
		return storyTourListData.getClearNumPerTab(tab);
	}
	/// <summary>
	/// Returns 0 until the story list is loaded.
	/// </summary>
	public int getMissionNumPerTab(storyTourTab tab)
	{
		if(storyTourListData == null) {
			return 0;
		}
		return storyTourListData.getMissionNumPerTab (tab);
	}
	/// <summary>
	/// ガチャ報酬報酬表示ウィンドウでの使用（受け取った後には削除）
	/// </summary>
	/// <returns>The reward01 tour identifier.</returns>
	/// <param name="lotteryId">Lottery identifier.</param>
	public string getReward01TourId(int lotteryId)
	{
		// Delegates to tourState, so getTourData must have succeeded first.
		return tourState.getReward01TourId(lotteryId);
	}

	/// <summary>
	/// 現在の状態が探索選択中かどうかを戻す
	/// </summary>
	/// <returns><c>true</c>, if select state <c>false</c> otherwise.</returns>
	/// <param name="assort">Assort.</param>
	public bool isSelectState(tourAssort assort)
	{
		return tourState.isSelectState (assort);
	}


	/// <summary>
	/// Ignored until createSelectTouristData has created the selection object.
	/// </summary>
	public void setSelectTourData(tourAssort assort, int index, storyTourTab tab)
	{
		if(selectedTourData == null) {
			return;
		}
		selectedTourData.setSelectTourData (assort, index, tab);
	}

	/// <summary>
	/// 探索IDから、配置されている場所の名前（表示用の文字列）を取得する
	/// </summary>
	/// <returns>The name of the tree.</returns>
	/// <param name="missionId">Mission identifier.</param>
	/// <param name="isLater28">If set to <c>true</c> is later28.</param>
	public string getResourceTreeName(string missionId, bool isLater28)
	{
		// isLater28 selects the name table: true reads Tour_list_dispTableAccessor and false reads
		// Tour_list_dispatchTableAccessor, both keyed by the mission id string.
		if(isLater28) {
			Tour_list_dispTableAccessor accessor = Singleton< Tour_list_dispTableAccessor >.Instance;
			return accessor.getTourName( missionId );
		} else {
			Tour_list_dispatchTableAccessor accessor = Singleton< Tour_list_dispatchTableAccessor >.Instance;
			return accessor.getTourName( missionId );
		}

	}
	/// <summary>
	/// A function to be called when this window are destroy.
	/// </summary>
	public void free()
	{
		// Drops the state, selection and TouringInfo references, and calls free on whichever
		// touring windows still exist.
		tourState = null;
		selectedTourData = null;
		for(int i = 0; i < touringInfo.Length; i++) {
			touringInfo[i] = null;
		}
		if(tourTopAddInWindow[0] != null) {
			tourTopAddInWindow[0].GetComponent< TouringWindow >().free();
		}
		if(tourTopAddInWindow[1] != null) {
			tourTopAddInWindow[1].GetComponent< TouringWindow >().free();
		}
	}
	
	/// <summary>
	/// report window displays complete mask (prepare to translate)
	/// </summary>
	/// <returns>The report size of the window picture size of the complete message</returns>
	/// <param name="langCode">Lang code.</param>
	public static Vector3 getCompleteMaskMsgSize(string langCode)
	{
		// "jp" keeps full scale; "en" and any other code shrink x and y to 0.9 and keep z at 1.
		switch (langCode)
		{
		case "jp":
			return Vector3.one;
		case "en":
			return new Vector3(0.9f, 0.9f, 1.0f);
		default:
			break;
		}
		return new Vector3(0.9f, 0.9f, 1.0f);
	}
}
