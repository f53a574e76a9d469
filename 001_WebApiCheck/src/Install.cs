/*
 * Runs the start-up install as a coroutine chain. It waits for login and shows a ban notice when
 * needed, then loads tutorial event state and asks AssetInstaller for the assets not yet
 * installed. After the player confirms the download size, it starts the install. When the install
 * finishes, or nothing needs installing, _transitionScene records the new bundles in Configs,
 * loads the tables from the server or StreamingAssets, frees memory on small devices and changes
 * to nextSceneName_g. Start fills progressBuncher_ with one element per file and table, the table
 * steps update it, and Update reports it to LoadingRoot each frame. Each wait yields null until a
 * callback sets a local flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
\brief インストーラ

起動直後、ローカルストレージにアセットを展開します。
既に展開済みかつ適切なサイズであることが確認された場合は
すぐにインストールを終了しインストール範囲の確認をスキップします。
起動したら "install" シーンに遷移させてください。
 */
public class Install : MonoBehaviour
{
	/// <summary>
	/// Name of the asset list file, appended after the asset version and platform to build the list
	/// URL.
	/// </summary>
	const string assetsFileName_g = "assets.json.txt";
	/// <summary>
	/// Name of the table list file; also the key of its progress element in progressBuncher_.
	/// </summary>
	const string tablesFileName_g = "tables.json.txt";

		/// <summary>
		/// Key of the table asset progress element; it names no file and is only used with
		/// progressBuncher_.
		/// </summary>
		const string tableAssetsName_g = "tableAssets";
		/// <summary>
		/// Fixed sizes registered for the two table progress elements in place of measured sizes;
		/// 6291456 is 6 × 1024 × 1024.
		/// </summary>
		const int tablesFileSize_g = 4096;
		const int tableAssetsFileSize_g = 6291456;	// 6MB
		/// <summary>
		/// Table version from the login data, set in Start and compared with the saved
		/// Configs.tableVersion to choose between the saved table list and a fresh download.
		/// </summary>
		private int tableVersion_ = 0;

		/// <summary>
		/// Created in Start and set back to null at the end of _transitionScene.
		/// </summary>
		private ProgressBuncher	progressBuncher_ = null;
		/// <summary>
		/// Update reports 0 until this is set just before the install call.
		/// </summary>
		private bool isEnableProgress_ = false;

	/// <summary>
	/// Public and static, so the target scene can be changed before this scene runs.
	/// </summary>
	public static string nextSceneName_g = "game";

	IEnumerator Start ()
	{
				Application.targetFrameRate = 60;
				var	configs		 = ServiceLocator<Configs>.Instance;

				// The confirm sound sits in a language folder under Resources, so the path starts
				// with the language setting.
				AudioClip	sysOkclip	= (AudioClip)Resources.Load( ServiceLocator<Configs>.Instance.Language + "/object/audio/nt_sys_000" );

				LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
				loadingRoot.addUiCameraToUiManager();
				// On a storage access error the player confirms a message and a restart is
				// requested. The endless loop afterwards keeps the rest of Start from running.
				if(configs.LUkeychainBind.HasStorageAccessError)
				{
						bool isConfirm = false;
						loadingRoot.createMessageWindow( "noExternalStorageWndTitle", "noExternalStorageWndBody", "noExternalStorageWndBtn", 0, (hash) => {
								ServiceLocator<SoundPlayer>.Instance.sePlayWithClip( sysOkclip );
								isConfirm = true;
						});
						while(isConfirm == false) yield return null;
						ServiceLocator< GameRestarter >.Instance.transitionRestart(true);

						while(true) yield return null;
				}

				// 通信禁止ユーザのチェック
				yield return StartCoroutine( this.checkBan() );

			
				// 初回起動時にチュートリアルの進行状態をサーバから取得する処理追加
				int	assetVer = configs.LoginAssetVersion;
				// Both versions come from the login data; tableVersion_ is kept for
				// _transitionScene.
				tableVersion_ = configs.LoginTbaleVersion;
								
				// Must finish before the asset list request, because it sets Configs.IsFirstLoad,
				// which is passed to getNotInstalledFiles below.
				yield return StartCoroutine(this.loadUnreadEventFromServer()); 

				// プレイ状態送信クラス
				var gameStateSender = Singleton< GameStateSender >.Instance;
				// エラー送信
				// 状態クリア
				gameStateSender.sendAndClearErrors();
				// 新しい状態で状態保存
				gameStateSender.saveState();
				
				// スリープ不可に
				Screen.sleepTimeout = SleepTimeout.NeverSleep;

				// 進捗表示を作る
				this.progressBuncher_ = new ProgressBuncher();
				
				// 「ダウンロードされていないもの」を抜き出したリストを取得。
				var installFiles = null as List< object >;		// アセット一覧
				var installer = ServiceLocator< AssetInstaller >.Instance;

				{
						bool isFinish = false;



						// 最新ベンダーアセットバージョン
						var assetsListURL = configs.UrlBase + configs.DownloadAssetsBase
							+ assetVer.ToString() 
							+ "/" + Configs.Platform + "/" + assetsFileName_g;

						// The callback stores the list of files still to install. Each entry is a
						// Hashtable read below for name and size.
						installer.getNotInstalledFiles
						(
								assetsListURL,
								assetVer,
								configs.IsFirstLoad,
								table => 
						{
										installFiles = table;
										
										isFinish = true;
								},
								AssetInstaller.LoadTiming.Normal
						);
						while( !isFinish )
						{
							yield return null;
						}
				}

				// キャッシュダウンロードしないモードならば、インストール完了
				if(Configs.IsCacheDownLoad == false)
				{
						// With cache download off, the size check and install are skipped.
						// onFinish goes straight to _transitionScene, which still loads the
						// tables.
						this.onFinish();
						yield break;
				}
				
				// このシーンの戻り値がおかしい場合はリトライ
				if( null == installFiles )
				{
						// A null list ends this coroutine and hands control to
						// GameRestarter.notifyForce.
						ServiceLocator< GameRestarter >.Instance.notifyForce( null, string.Empty, "no" );
						yield break;
				}
				
				// テーブル用進捗表示
				if(Configs.TableLoadTarget == Configs.LoadTarget.Server)
				{

						// The table list element is added only when the saved table version
						// differs from the login version. The table asset element is added
						// whenever tables come from the server.
						if( configs.tableVersion != this.tableVersion_ )
						{
								this.progressBuncher_.addElm( tablesFileName_g, tablesFileSize_g, true );
						}
						this.progressBuncher_.addElm( tableAssetsName_g, tableAssetsFileSize_g, true );
				}

				// 既にインストールされているのでシーン遷移する
				if( 0 == installFiles.Count )
				{
						// Nothing to download, so the table load and scene change start at once.
						// isEnableProgress_ stays false here, so Update keeps the bar at 0 until
						// _transitionScene sets the final ratio.
						this.transitionScene ();

						// タイトルを開けたことを伝える
						loadingRoot.changeState( LoadingRoot.State.Donwloaded );
						yield break;
				}
				
			loadingRoot.createBook();


				// ダウンロードサイズを集計、進捗表示を作る
				long	downloadSize = 0;
				foreach( var it in installFiles ){
						// Sizes are stored as boxed doubles, so they are unboxed as double before
						// the int cast. The total is a long.
						var	h		= (it as System.Collections.Hashtable);
						
						var	name	= (string)h[ "name" ];
						var	size	= (int)(double)h[ "size" ];
						downloadSize	+= size;
						
						this.progressBuncher_.addElm( name, size );
				}

       // ダウンロード確認
        {
							bool isConfirm = false;
							// Whole megabytes, rounded down, with a floor of 1. For example,
							// 1,500,000 bytes gives 1, and 300,000 bytes gives 0, which is raised
							// to 1.
							var downloadSizeMB = (int)(downloadSize / (1024L * 1024L));
							if( downloadSizeMB <= 0 ){
								downloadSizeMB	= 1;
							}

							// The body text is formatted with the megabyte count. The install
							// starts only after the player presses the button.
							loadingRoot.createMessageWindowDirect
							(
									loadingRoot.getMessage( "dataDownloadWndTitle" ),
									StringUtil.format( loadingRoot.getMessage( "dataDownloadWndBody" ), downloadSizeMB ),
									loadingRoot.getMessage( "dataDownloadWndBtn" ),
									1,
									(hash) => {
											ServiceLocator< SoundPlayer >.Instance.sePlayWithClip( sysOkclip );
											isConfirm = true;
									}
							);

							while(isConfirm == false)
							{
								yield return null;
							}
				}
				loadingRoot.changeState(LoadingRoot.State.Donwload);


				// From here Update reports progressBuncher_.Progress instead of 0.
				isEnableProgress_ = true;

				// インストール開始
				installer.install
				(
						assetVer,
						installFiles,
						this.progressBuncher_,
						this.onFinish
				);
		}

		/**
		\brief インストール完了

		シーン遷移によって次シーンを開始する
		 */
		void onFinish()
		{
				this.transitionScene();
		}
		
		/**
		\brief シーン遷移

		シーン遷移によって次シーンを開始する
		 */
		void transitionScene()
		{
				this.StartCoroutine( "_transitionScene" );
		}

		/// <summary>
		/// 進捗値を更新する。
		/// </summary>
		void Update()
		{
				// Progress is set only while InstanceOrNull returns an installer.
				var	installer = ServiceLocator<AssetInstaller>.InstanceOrNull;
				if( installer != null ){

						float	progress;
						if( !isEnableProgress_ ){
							progress	= 0.0f;
						}else{
							// Once _transitionScene has set progressBuncher_ to null, the bar
							// reads 1.0, that is full.
							progress	= ( progressBuncher_ == null ) ? 1.0f : this.progressBuncher_.Progress;
						}
						ServiceLocator< LoadingRoot >.Instance.setProgressRatio( progress );
				}
		}
		
		IEnumerator _transitionScene()
		{
				var configs		 = ServiceLocator<Configs>.Instance;
				if( Configs.IsCacheDownLoad )
				{
					configs.IsDurtyCheckEnabled = true;
				}
				var installer = ServiceLocator< AssetInstaller >.Instance;
				
				// インストール完了リストを登録
				foreach( var o in installer.newList )
				{
						// Each newList entry holds name and id strings plus lv and hash stored as
						// doubles. Each entry is passed to Configs as bundle info and as an id
						// with its name.
						var node = o as System.Collections.Hashtable;
						configs.setBundleInfo
						(
								(string)node[ "name" ],
								(uint)(double)node[ "lv" ],
								(uint)(double)node[ "hash" ]
						);
						configs.setHashedName(
								(string)node[ "id" ],
								(string)node[ "name" ]
						);
				}
				installer.newList = null;

		//===================================================================================
		//	テーブルJSONのデータ整合性をURLから取得したハッシュで確認する
		//===================================================================================
				uint	hash = 0;

				// On the server path hash is read from the table list. On the StreamingAssets path
				// it stays 0 and is passed to TableLoad.setup as is.
				if( Configs.TableLoadTarget == Configs.LoadTarget.Server )
				{
						//===================================================================================
						// テーブルJSON格納用
						string jsonText = string.Empty;
						
						// ローカルを参照してバージョンが同じならローカルのものを使う
						// バージョンが異なる場合はサーバから取得する
						if(configs.tableVersion == tableVersion_ && ((string.IsNullOrEmpty(configs.TableListJSON) == false) ))
						{
								// The saved table list is reused only when the version matches and
								// a non-empty list was saved. Otherwise it is downloaded and saved
								// in its place.
								jsonText = configs.TableListJSON;
						}
						else
						// バージョンが異なる場合はサーバから取得する
						{
								// The table list is fetched from the URL for tableVersion_ with
								// cache reading off. Each frame its download progress is copied
								// into the table list element, once more after completion.
								int	version = tableVersion_;
								
								bool	isFinish = false;
								var loader = ServiceLocator< Loader >.Instance;
								var url = Loader.getTableBaseServerUrl( version ) + tablesFileName_g;
								var downloadStatus = new Loader.DownLoadStatus();
								loader.load
								(
										this.GetType().Name,
										string.Empty,
										url,
										0,
										0,
										false,
										false, // tableはキャッシュ読み込みしない
										false,
										( assetName, json ) => {
												jsonText = json as string;
												isFinish = true;
										},
										downloadStatus
								);
								
								while (!isFinish)
								{
										this.progressBuncher_.setElmProgress( tablesFileName_g, downloadStatus.progress_ );
										yield return null;
								}
								// 読み込み率を100%に
								this.progressBuncher_.setElmProgress( tablesFileName_g, downloadStatus.progress_ );

								// ローカルにセーブ
								configs.TableListJSON = jsonText;
						}

						// The decoded list is keyed by the MD5 of TableResources.TableFileId. That
						// entry's hash goes to TableLoad.setup and is saved as Configs.tableHash.
						var objects = MiniJSON.JsonDecode( jsonText ) as System.Collections.Hashtable;
						
			        //  "tableLocal_Core.unity3d"のMD5ハッシュ計算で名前解決
			        var subObject = (System.Collections.Hashtable)objects[ MD5.Compute( TableResources.TableFileId ) ];
						
						// "hash"取得
						hash = (uint)(double)subObject[ "hash" ];
						
						// AssetInstallerのインスタンスクリア
						ServiceLocator< AssetInstaller >.clear();

		//===================================================================================

						// 現在、テーブルのロードはインストール中にのみ行われるため
						// インストール中に不整合を起こしたとしても、表示前に再度読み込みを促すような処理は入らない
						// タイトルからの遷移の場合は別

						//テーブルロード
						TableLoad tableLoad = new GameObject().AddComponent<TableLoad>();
						TableResources tableResources = ServiceLocator<TableResources>.Instance;
						bool isLoading = true;
						tableLoad.setup( tableVersion_, hash, () => { isLoading = false; } );
						// Each frame TableResources.Progress moves the table asset element until
						// TableLoad's callback clears isLoading.
						while( isLoading )
						{
								this.progressBuncher_.setElmProgress( tableAssetsName_g , tableResources.Progress );
								yield return null;
						}
						// 読み込み率を100%に
						this.progressBuncher_.setElmProgress( tableAssetsName_g, tableResources.Progress );

						// テーブルのバージョン保存
						configs.tableVersion = tableVersion_;

						// テーブルのハッシュ保存
						configs.tableHash = hash;
				}
				else if( Configs.TableLoadTarget == Configs.LoadTarget.StreamingAssets )
				{
						//テーブルロード
						TableLoad tableLoad = new GameObject().AddComponent<TableLoad>();
						// The StreamingAssets path waits for TableLoad without updating any
						// progress element.
						bool isLoading = true;
						tableLoad.setup( tableVersion_, hash, () => { isLoading = false; } );
						while( isLoading ){ yield return null; }
				}

				//=====重要==
				//	(チュートリアルで使用する) インサートイベント系のデータは、テーブルロード終了後に利用可能となる。
				//=============
				
		
				// 低Android端末では開始前にもGCしておく。
				if( SystemInfo.systemMemorySize <= 1 * 1024 )
				{
						// Unity gives systemMemorySize in megabytes, so devices with 1024 MB or
						// less unload resources and wait for the callback before going on.
						bool isGoNext = false;
						ServiceLocator<RegularGarbageCollector>.Instance.unloadResources( () => { isGoNext = true; }, true );
						
						while( !isGoNext ){
								yield return null;
						}
				}
				
				// スリープ設定を戻す
				Screen.sleepTimeout = SleepTimeout.SystemSetting;

				// The final ratio is sent once and the buncher is set to null, so Update reports
				// 1.0 from then on. The end-of-frame wait comes before the scene change.
				if( progressBuncher_ != null )
				{
					ServiceLocator< LoadingRoot >.Instance.setProgressRatio( this.progressBuncher_.Progress );
					this.progressBuncher_ = null;
					yield return new WaitForEndOfFrame();
				}
				ServiceLocator<SceneChanger>.Instance.process( nextSceneName_g, 0.0f );
		}
		
		/// <summary>
		/// Waits until the session is logged in. If the last login reason is 81, it shows the ban
		/// window when a LoadingRoot exists and requests a restart after confirmation; the final
		/// endless loop keeps Start from going on.
		/// </summary>
		IEnumerator checkBan()
		{
				SessionKeeper	keeper	= ServiceLocator< SessionKeeper >.Instance;
				
				while( keeper.IsLogined == false )
				{
						yield return null;
				}
				
				if( keeper.LastLoginReason == 81 )
				{
						bool				isConfirm			= false;
						LoadingRoot			loading_root		= ServiceLocator<LoadingRoot>.InstanceOrNull;
						if( loading_root != null )
						{
								ServiceLocator<LoadingRoot>.Instance.createMessageWindow
								(	
									"banUserWndTitle",
									"banUserWndBody",
									"banUserWndBtn",
									0,
									(hash)=>{
											isConfirm = true;
									}
								);
						}
						
						while (isConfirm == false)
						{
								yield return null;
						}
						ServiceLocator< GameRestarter >.Instance.transitionRestart( true );

						while( true ){ yield return null; }
				}
		}
	
		 /// <summary>
		// 起動時にチュートリアルの進行状態をサーバから取得する処理追加
		// 非常に重くなっている、処理が終わるまで幕を下げることで乗り切る
		/// </summary>
		IEnumerator loadUnreadEventFromServer()
		{
			// Waits for the group list callback after starting InsertEventManager. IsFirstLoad
			// ends up true only when the first tutorial is unfinished and IsDivDownLoad is true;
			// for example, an unfinished tutorial with IsDivDownLoad false gives false.
			bool isWait = true;
			var manager = ServiceLocator<InsertEventManager>.Instance;
			manager.start();
			manager.loadShowTutorialFinishWindowFlag();
			manager.loadGroupList(() => isWait = false);
			while(isWait) yield return null;

			// チュートリアルが完了していない場合はロード時間が長い別のマップJSONを見に行くため、ダウンロードにかかった時間とロードにかかる時間がバラけてしまうためにFirstLoadを切る
			bool isFinishedTutorial = ServiceLocator<InsertEventManager>.Instance.IsFinishedFirstTutorial();
			bool isFirstLoad = isFinishedTutorial == false;
			if(Singleton<NestSystemDefines>.Instance.IsDivDownLoad == false)
			{
				isFirstLoad = false;
			}
			ServiceLocator<Configs>.Instance.IsFirstLoad = isFirstLoad;
		}
}
