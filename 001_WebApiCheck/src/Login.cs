using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class Login : MonoBehaviour
{
	private	static readonly string	assetsFileName_g = "assets.json.txt";					// データベースデータの登録情報

	private static readonly string startSceneName_g = "install";

	public	const	string	result_g					= "result";
	public	const	string	langOk_g					= "langOk";
	public	const	string	langList_g					= "langList";
	public	const	string	voiceList_g					= "voiceList";

	private static readonly string	bgmFileName_g1				= "object/audio/nt_bgm_mas_001";

	private enum	AndroidPermissionState
	{
		Idle = 0,
		OpenSettings,
		RequestPermission,
		Complete,
	}

	private AndroidPermissionState curAndroidPermissionState_;

	Hashtable confInfo_;

	List<Hashtable> hostList_;

	public static string RevisionName { get { return Rev.Android.Revision.name_g; } }

	[SerializeField]
	private GUISkin guiSkin_;

	private	string					prevLang_	= string.Empty;

	private GameObject permissionStorageWnd_;

	private static readonly string googlePlayServicesKey_g = "google_play_services";
	private static readonly string nonSupportedDevicesKey_g = "non_supported_devices";

	// ===========================================================================

	// ---------------------------------------------------------------------------
	// Messages
	// ---------------------------------------------------------------------------

	//! 初期化
	private	void	Awake()
	{
		if (!Configs.IsCacheDownLoad)
		{
			Caching.CleanCache();
		}

		OmotePlugin							cpPlugin = null;

		if(cpPlugin == null)
		{
			string							country	= NestUtil.getCyPushLangCodeFromString(ServiceLocator<Configs>.Instance.DispLanguage);
			GameObject						obj     = GameObject.Find("cyPush");

			if(obj == null)
			{
				obj = new GameObject("cyPush");
				GameObject.DontDestroyOnLoad(obj);
				cpPlugin = obj.AddComponent<OmotePlugin>();
			}
			else
			{
				cpPlugin = obj.GetComponent<OmotePlugin>();
			}
			cpPlugin.country = country;
			cpPlugin.SendSession();
		}

		// uScriptを配置する
		if(!GameObject.Find("_uScript"))
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("jp/object/Prefab/_uScript"));
			go.name = "_uScript";
		}

		// スクリーンショット禁止
		SmartBeat.SmartBeat.disableScreenshot();
		// ログ出力
		SmartBeat.SmartBeat.enableLog();

		FoxPlugin.sendConversion("default");
		FoxPlugin.sendStartSession();

		InitLandscapeSupport();

		Configs.setUnhandledException();

		Configs								configs	= ServiceLocator<Configs>.Instance;
		SingletonClassCollection.registConstraintType(typeof(TableAccessor));
		SingletonClassCollection.registConstraintType(typeof(TableAccessorCore));
		SingletonClassCollection.registConstraintType(typeof(ITableAccessorReleasable));
		SingletonClassCollection.registConstraintType(typeof(PoliticEffectParameterCache));
		SingletonClassCollection.registConstraintType(typeof(DamageParameterCache));
		SingletonClassCollection.registConstraintType(typeof(MessageTableAccessor));
		SingletonClassCollection.registConstraintType(typeof(TimeFormatter));
		SingletonClassCollection.registConstraintType(typeof(MPLocalNotificationServices));
		SingletonClassCollection.registConstraintType(typeof(GemconvertTableCache));
		SingletonClassCollection.registConstraintType(typeof(InsertEventParameter));
		SingletonClassCollection.registConstraintType(typeof(DragonDataContainer));
		SingletonClassCollection.registConstraintType(typeof(GuildBattleMain));
		SingletonClassCollection.registConstraintType(typeof(GuildBattleDataHolder));
		SingletonClassCollection.registConstraintType(typeof(PoliticQuestSettings));
		SingletonClassCollection.registConstraintType(typeof(QuestAreaDataHolder));
		SingletonClassCollection.registConstraintType(typeof(Linklist_settingsTableAccessor));
		SingletonClassCollection.registConstraintType(typeof(monsterIconSyncData));

		ClockTimer							clockTimer		= ServiceLocator<ClockTimer>.Instance;
		clockTimer.setTime(ClockTimer.getUnixTime(DateTime.Now));
		clockTimer.setRestartable(false);

		Loader								loader			= ServiceLocator<Loader>.Instance;

		RegularGarbageCollector				garbageCollector= ServiceLocator<RegularGarbageCollector>.Instance;

		DeviceVolumeBind.SetUpVolumeNotification();
		BatteryLevels.setupBatteryInfo();
		Signalinfo.setupSignalStrength();

		var iabEventListener = ServiceLocator<Prime31.GoogleIABEventListener>.Instance;
		iabEventListener.init ();

		AndroidDeviceList deviceList = ServiceLocator<AndroidDeviceList>.Instance;
		if (deviceList.isAllowedImmersiveMode())
		{
			ImmersiveModeEnabler immersiveModeEnabler = ServiceLocator<ImmersiveModeEnabler>.Instance;
		}

		deviceList=null;

		if (!FB.IsInitialized)
		{
			FB.Init(InitCallback, OnHideUnity);
		}
		else
		{
			FB.ActivateApp();
		}

		isFirstTimePvPInfoAPI = true;
	}

	private IEnumerator loadConfigError()
	{
		Fader fader = ServiceLocator<Fader>.Instance;
		fader.play(0.0f, 0.0f);
		bool isConfirm = false;

		LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
		ErrorMessageTableAccessor errorTable = Singleton<ErrorMessageTableAccessor>.Instance;
		loadingRoot.createOneButtonWindow(errorTable.getMessage("ErrorMsg_ErrorTitle"), errorTable.getMessage("ErrorMsg_NetworkDisconnect"), errorTable.getMessage("permissionStorageBtn"), result => { isConfirm = true; });

		while (!isConfirm)
		{
			yield return null;
		}
	}



	private	IEnumerator	Start()
	{
		UnityEngine.Caching.compressionEnabled = false;

		LoadingRoot			loadingRoot		= ServiceLocator<LoadingRoot>.Instance;
		loadingRoot.setup();
		loadingRoot.hidePanel(false);

		loadingRoot.addUiCameraToUiManager();

		bool checkAutoLogin = false;
		if (firstLogin == true)
		{
			Configs.ScreenSizeInit();
			firstLogin = false;
			checkAutoLogin = true;
		}

		yield return null;
		Configs					configs			= ServiceLocator<Configs>.Instance;
		
		if(NestAndroidPermissionSupport.isCheckPermission())
		{
			checkStoragePermission();

			while(curAndroidPermissionState_ != AndroidPermissionState.Complete)
			{
				yield return null;
			}

			configs.reloadPrefs(true);
		}

		Fader				fader			= ServiceLocator<Fader>.Instance;
			fader.setColor(1.0f, 1.0f, 1.0f);
			fader.play(1.0f, 0.0f);

		// MAT初期化ここから
		MATBinding.Init(Configs.MATsdk_AdvertiserID, Configs.MATsdk_ConversionKey);
		MATBinding.SetPackageName(Configs.MATsdk_BundleID);
		MATBinding.MeasureSession();
		// MAT初期化ここまで

		//Settings キャッシュサイズ≒0.2MB前提の設定でモバフラが使われたので削除
		if (BestHTTP.Caching.HTTPCacheService.GetCacheSize() > 0)
		{
			BestHTTP.Caching.HTTPCacheService.BeginClear();
		}

#if !UNITY_EDITOR
		BestHTTP.HTTPManager.IsCachingDisabled = true;
#endif


		SoundPlayer			sound			= ServiceLocator<SoundPlayer>.Instance;

		yield return new WaitForEndOfFrame();

		bool isbgmplayed = false;


		LoginSceneResources			loginSceneRecources		= Singleton<LoginSceneResources>.Instance;
		loginSceneRecources.unload(true);
		PrimarySceneResources		primarySceneRecources	= Singleton<PrimarySceneResources>.Instance;
		primarySceneRecources.unload(true);
		primarySceneRecources.unloadFont(true);


		do
		{
			IEnumerator loadConfig = ConfigurationLoader.process(loadConfigError);
			while (loadConfig.MoveNext())
			{
				yield return null;
			}
			hostList_ = loadConfig.Current as List<Hashtable>;
		}while(hostList_ == null);


		if(configs.AssetFlush)
		{
			AssetInstaller.uninstall();
			while(Caching.ready == false)
			{
				yield return null;
			}
		}

		IEnumerator primaryDataLoadEnumrator = loadPrimaryData();
		while (primaryDataLoadEnumrator.MoveNext())
		{
			yield return null;
		}


		loadingRoot.setupMsgTable();

		loadingRoot.reloadFonts();

		bool setLanguage = false;
		// appstore申請対応
		// 言語設定ダイアログ表示
		StartCoroutine(setLanguageFirst((bool languageChanged) => {
			if (languageChanged)
			{
				// 言語を変更したらここで再読み込み
				UnityEngine.SceneManagement.SceneManager.LoadScene("login");
				loadingRoot.removeCameras();
				setLanguage = false;//あんまりきれいじゃないけど変更されていたら再ロードさせる
			}
			else
			{
				setLanguage = true;
			}
		}));
		while (!setLanguage){ yield return null; }


		IEnumerator loadingEnumrator = loginSceneRecources.loadBundle();
		while (loadingEnumrator.MoveNext())
		{
			yield return null;
		}

		if(loginSceneRecources.isAssetLoaded())
		{
			bool success = loadingRoot.setLoadedLayout(loginSceneRecources);
			if( !success )
			{
				loadingRoot.setDefaultLayout(loginSceneRecources);
			}
		}
		else
		{
			loadingRoot.setDefaultLayout(loginSceneRecources);
		}


		loadingRoot.addUiCameraToUiManager();

		loadingRoot.reactivate();

		yield return new WaitForEndOfFrame();

		fader.play(1.0f, 0f);
		yield return null;

		if(isbgmplayed == false)
		{
			isbgmplayed = true;
			AudioClip					bgmFile				= Resources.Load((configs.Language + "/" + bgmFileName_g1)) as AudioClip;
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.bgmPlay(bgmFile, 0f, 0.7f, false, 
				delegate()
				{
				}				
			);
		}
		fader.play(0.0f, 0.25f);
		do
		{
			yield return null;
		} while(fader.IsRunning);


		//GPSの対応端末を算出-----------------------------
		string deviceModel = SystemInfo.deviceModel;
		if (isNonSupportedGpsDevice(deviceModel))
		{
			if (configs.GpsLoginStatus == 0)
			{
				bool isConfirm = false;
				GameObject msgWnd = loadingRoot.createMessageWindow(
																	"gpsWarningWndTitle",
																	"gpsWarningWndBody",
																	"gpsWarningWndBtn",
																	0,
																	delegate(Hashtable hash)
																	{
																		isConfirm = true;
																	});

				while (!isConfirm)
				{
					yield return null;
				}
				configs.GpsLoginStatus = 1;
			}
			configs.IsGpsSupportDevice = false;
		}
		else
		{
			configs.IsGpsSupportDevice = true;
		}
		//GPSの対応端末を算出-----------------------------

		if (checkAutoLogin && SocialServiceUtilityInterface.Instance.isAutoLogin())
		{
			SocialServiceUtilityInterface.Instance.login((bool result) =>
			{
			});
		}


		titleLogin();
	}


	IEnumerator loadPrimaryData()
	{
		PrimarySceneResources			primarySceneRecources	= Singleton<PrimarySceneResources>.Instance;

		Configs							configs					= ServiceLocator<Configs>.Instance;

		int								assetVer				= 0;
		int								tableVersion			= 0;

		// APIバージョンの取得
		{
			bool isFinish = false;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender) {
				WebApiClient wac = (WebApiClient)sender;
				wac.getVersion(delegate(System.Object getVersionResult) {
					var hash = new HashAccessor((Hashtable)getVersionResult);
					assetVer = hash.getInt("asset_v");
					tableVersion = hash.getInt("table_v");
					configs.LoginAssetVersion = assetVer;
					configs.LoginTbaleVersion = tableVersion;
					isFinish = true;
				});
			});
			while (!isFinish)
			{
				yield return null;
			}
		}

		// 展開するファイルの確認
		List<object> installFiles = null;
		var installer = ServiceLocator<AssetInstaller>.Instance;
		{
			bool isFinish = false;
			string assetsListURL = configs.UrlBase + configs.DownloadAssetsBase + assetVer + "/" + Configs.Platform + "/" + assetsFileName_g;
			installer.getNotInstalledFiles(assetsListURL, assetVer, false, delegate(System.Collections.Generic.List<System.Object> table) {
				installFiles = table;
				isFinish = true;
			},
			AssetInstaller.LoadTiming.Primary);
			while (!isFinish)
			{
				yield return null;
			}
		}


		{
			bool isFinish = false;
			installer.install(assetVer, installFiles, null, delegate() {
				isFinish = true;
			});
			while (!isFinish)
			{
				yield return null;
			}
		}

		IEnumerator primaryLoadingEnumrator = primarySceneRecources.loadBundle();
		while (primaryLoadingEnumrator.MoveNext())
		{
			yield return null;
		}
		yield break;
	}

	IEnumerator loadGlobalData(string sceneName)
	{
		Configs							configs					= ServiceLocator<Configs>.Instance;

		string							cleanCacheKey			= configs.CleanCacheKey;
		if(cleanCacheKey != null && !PlayerPrefs.HasKey(cleanCacheKey))
		{
			AssetInstaller.uninstall();
			while(Caching.ready == false)
			{
				yield return null;
			}
		}

		HashSet<string>					buildinScene			= new HashSet<string>(){ "login", "install", "game"};
		if(buildinScene.Contains(sceneName))
		{
			ServiceLocator<SceneChanger>.Instance.process(sceneName, 0f);
		}
		else
		{
			ServiceLocator<StreamingSceneChanger>.Instance.process(sceneName, 0f, null);
		}
		yield break;
	}

	private	void	transitionScene(string name)
	{
		StartCoroutine("loadGlobalData", name);
	}

	void checkStoragePermission()
	{
		if(!NestAndroidPermissionSupport.checkStoragePermission())
		{
			LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
			ErrorMessageTableAccessor errortable = Singleton<ErrorMessageTableAccessor>.Instance;

			if(!NestAndroidPermissionSupport.checkStoragePermissionRationale())
			{
				curAndroidPermissionState_ = AndroidPermissionState.OpenSettings;
				permissionStorageWnd_ = loadingRoot.createOneButtonWindow(
					errortable.getMessage("permissionStorageTitle"),
					errortable.getMessage("permissionStorageBody1"),
					errortable.getMessage("permissionStorageBtn"),
					result => { NestAndroidPermissionSupport.openSettingsWindow(); }
				);
			}
			else
			{
				curAndroidPermissionState_ = AndroidPermissionState.RequestPermission;
				permissionStorageWnd_ = loadingRoot.createOneButtonWindow(
					errortable.getMessage("permissionStorageTitle"),
					errortable.getMessage("permissionStorageBody2"),
					errortable.getMessage("permissionStorageBtn"),
					result => { NestAndroidPermissionSupport.requestStoragePermission(); }
				);
			}
		}
		else
		{
			curAndroidPermissionState_ = AndroidPermissionState.Complete;
		}
	}

	public	void	login()
	{
		Singleton<LoginSceneResources>.Instance.unload(false);
		ServiceLocator<LoadingRoot>.Instance.start();
		ServiceLocator<SessionKeeper>.Instance.login(onFinishLoginApi, delegate() {
			ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
		});
	}

	private string getHostIpAddress(string host)
	{
		IPAddress ip;
		if (!IPAddress.TryParse(host, out ip))
		{
			var entry = Dns.GetHostEntry(host);
			if (entry != null)
			{
				if (0 < entry.AddressList.Length)
				{
					return entry.AddressList[0].ToString();
				}
			}
		}

		return host;
	}

	protected void titleLogin()
	{
		login();
	}

	void onFinishLoginApi(bool isSucceded)
	{
		if (isSucceded)
		{
			getSystemDefines();
		}
	}

	void getSystemDefines()
	{
		Singleton<NestSystemDefines>.Instance.load(x => goInstallScene());
	}

	void goInstallScene()
	{
		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
		clockTimer.setRestartable(true);
		ServiceLocator<LoadingRoot>.Instance.LoadingPanelParts.updateUserIdText();

		Install.nextSceneName_g = "game";

		transitionScene(startSceneName_g);
	}

	private static bool isNonSupportedGpsDevice(string deviceModel)
	{
		var gpsSettings = getNonSupportedGpsDevices();
		var osVersion = Configs.AndroidApiLevel;

		// リストにマッチしているかチェック
		foreach (var da in gpsSettings)
		{
			var r = new Regex(da.Key);
			if (!r.IsMatch(deviceModel))
			{
				continue;
			}

			if (da.Value == null || da.Value.Count <= 0)
			{
				// リストアップされていないバージョンはgpsログインを行わない
				return true;
			}

			foreach (var i in da.Value)
			{
				if (i == osVersion)
				{
					return true;
				}
			}
		}

		return false;
	}

	// gps対応をしていないデバイスリストを取得
	private static Dictionary<string, List<int>> getNonSupportedGpsDevices()
	{
		var configs = ServiceLocator<Configs>.Instance;

		var dict = new Dictionary<string, List<int>>();

		// キーとなっている機種名とOSバージョンを取得して登録
		var jsonPath = configs.Language + "/ErrorDialog/" + nonSupportedDevicesKey_g;
		var json = Resources.Load(jsonPath) as TextAsset;
		var dataTable = MiniJSON.JsonDecode(json.text) as Hashtable;
		if (dataTable.ContainsKey(googlePlayServicesKey_g))
		{
			var gps = dataTable[googlePlayServicesKey_g] as Hashtable;
			if (gps != null)
			{
				addNonSupportedDevices(gps, ref dict);
			}
		}

		// データテーブルから上書きされた機種名とOSバージョンを取得して登録
		var nonSupportedDevices = configs.getSettingTableValue<Hashtable>(nonSupportedDevicesKey_g);
		if (nonSupportedDevices != null)
		{
			var gps = nonSupportedDevices[googlePlayServicesKey_g] as Hashtable;
			if (gps != null)
			{
				addNonSupportedDevices(gps, ref dict);
			}
		}

		return dict;
	}

	private static void addNonSupportedDevices(Hashtable gps, ref Dictionary<string, List<int>> dict)
	{
		foreach (DictionaryEntry pair in gps)
		{
			var key = (string)pair.Key;
			List<int> osVersion = null;

			var array = pair.Value as ArrayList;
			if (array != null)
			{
				osVersion = new List<int>();
				foreach (var ver in array)
				{
					if (ver != null)
					{
						osVersion.Add((int)(double)ver);
					}
				}
			}

			dict[key] = osVersion;
		}
	}

	void OnApplicationPause(bool pause)
	{
		if (pause == false)
		{
			InitLandscapeSupport();

			switch(curAndroidPermissionState_)
			{
			case AndroidPermissionState.OpenSettings:
			case AndroidPermissionState.RequestPermission:
				if(NestAndroidPermissionSupport.checkStoragePermission())
				{
					// アセットのアプリ領域書き込みがデフォルトで出来るようになっているが、パーミッションを許可しないとしかめるがありうるので
					// 再起動をする
					LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
					ErrorMessageTableAccessor errortable = Singleton<ErrorMessageTableAccessor>.Instance;
					permissionStorageWnd_ = loadingRoot.createOneButtonWindow(
						errortable.getMessage("RestartMsg_Title"),
						errortable.getMessage("RestartMsg_Body"),
						errortable.getMessage("permissionStorageBtn"),
						result => { NestAndroidPermissionSupport.restartActivity(); }
					);
				}
				else
				{
					checkStoragePermission();
				}
				break;
			}
		}
		else
		{
			if (null != permissionStorageWnd_)
			{
				LoadingYesNoWindow comp = permissionStorageWnd_.GetComponent<LoadingYesNoWindow>();
				if (null != comp)
				{
					comp.close();
					permissionStorageWnd_ = null;
				}
			}
		}
	}
	void OnApplicationFocus(bool pause)
	{
		if (pause == false)
		{
			InitLandscapeSupport();
		}
	}


	void InitLandscapeSupport()
	{
	}

	private void InitCallback()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
	}
	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// Pause the game - we will need to hide
			Time.timeScale = 0;
		}
		else
		{
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}

	IEnumerator setLanguageFirst(Action<bool> endCallback)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		Fader fader = ServiceLocator<Fader>.Instance;

		bool languageChanged = false;

		LoadingRoot				loadingRoot		= ServiceLocator<LoadingRoot>.Instance;
		if (configs.IsFirstLoadLanguage)
		{
			fader.play(0.0f, 0.0f);

			// 言語確定のウィンドウ
			bool isFinish = false;
			while (isFinish != true)
			{
				bool isConfirm = false;

				// 言語確定前に取っておく
				string curLanguage = configs.DispLanguage;

				// 言語変更ウィンドウ
				StartCoroutine(langSetting(() =>
				{
					isConfirm = true;

					// 表示する言語が変わっていればフォント
					if (curLanguage != configs.DispLanguage)
					{
						loadingRoot.reloadFonts();
						languageChanged = true;
					}
				}));

				while (!isConfirm)
				{
					yield return null;
				}


				// 変更した言語で確定するか聞く
				isConfirm = false;
				string code = configs.VoiceLanguage;
				var ti = ServiceLocator<Configs>.Instance.CurrentCulture.TextInfo;
				string voiceName = ServiceLocator<LoadingRoot>.Instance.getMessage("languageVoiceName" + ti.ToTitleCase(code));
				loadingRoot.createYesNoWindow(
					loadingRoot.getMessage("languageConfirmWindowTitle"),
					StringUtil.format(loadingRoot.getMessage("languageConfirmWindowBody"), loadingRoot.getMessage("selectedLanguage"), voiceName),
					loadingRoot.getMessage("languageConfirmWindowBtnYes"),
					loadingRoot.getMessage("languageConfirmWindowBtnNo"),
					hash =>
					{
						if (hash.ContainsKey("ans"))
						{
							isFinish = hash["ans"].ToString() == "yes";
						}

						isConfirm = true;
					}
				);

				while (!isConfirm)
				{
					yield return null;
				}
			}


			// 決定
			configs.changeDispLanguage(configs.DispLanguage, true);
			configs.changeVoiceLanguage(configs.VoiceLanguage, true);

			fader.play(1.0f, 0.0f);
		}

		if (endCallback != null)
		{
			endCallback(languageChanged);
		}
	}

	IEnumerator langSetting(Action callback)
	{
		LoadingRoot				loadingRoot	= ServiceLocator<LoadingRoot>.Instance;
		Configs					configs		= ServiceLocator<Configs>.Instance;

		// 変更用に保持する
		prevLang_ = configs.DispLanguage;

		// 言語確定のウィンドウ
		bool isFinish = false;
		while (isFinish != true)
		{
			bool	isConfirm	= false;
			string	type		= langOk_g;

			loadingRoot.createFirstLanguageSelectWindow(hash => {
				HashAccessor	hashAccessor	= new HashAccessor(hash);	
				type					= hashAccessor.getString(result_g);
				isConfirm				= true; }
			);

			while(!isConfirm)
			{
				yield return null;
			}

			// 選択言語の確認ウィンドウ
			isConfirm			= false;
			bool	isContinu	= false;
			switch (type)
			{
				case langList_g:{
					// 表示言語選択
					loadingRoot.createLanguageSelectWindow(
															loadingRoot.getMessage("language_setting_WindowSubTitle1"),
															loadingRoot.getMessage("languageSelectWindowBtn"), 
															"langText",
															delegate(Hashtable hash){
																if (hash != null)
																{
																	loadingRoot.reloadFonts();
																	isContinu = true;
																}
																else
																{
																	// キャンセル
																	configs.changeDispLanguage(prevLang_, false);
																	isContinu = true;
																}
															},
															false,
															true);
					}break;

				case voiceList_g:{
					// 音声言語選択
					loadingRoot.createLanguageSelectWindow(
															loadingRoot.getMessage("language_setting_WindowSubTitle2"),
															loadingRoot.getMessage("languageSelectWindowBtn"), 
															"langVoice", 
															delegate(Hashtable hash){
																isContinu = true;
															},
															false,
															true);
					}break;

				case langOk_g:{
					// 言語確定
					isConfirm	= true;
					isFinish	= true;	// ウィンドウ全てを終了させる
					}break;

				default:{
					}break;
			}

			while(isConfirm == false)
			{
				if(isContinu)
				{
					break;
				}

				yield return null;
			}

			if(isContinu)
			{
				continue;
			}
		}

		callback();
		yield break;
	}


	//! 1回目のログイン時のみtrueになっている
	private static bool firstLogin = true;

	public static bool isFirstTimePvPInfoAPI = true;
}
