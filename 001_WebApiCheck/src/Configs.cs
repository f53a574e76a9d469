/*
 * Holds the client's runtime configuration as a Unity component: host-specific server settings,
 * saved user preferences, cached version data, login credentials and estimates of what the device
 * can do. Awake creates the Android plugin helpers, runs the parameterless setup and then
 * reloadPrefs. Later, setupList supplies the host setting tables, and setup(hostId) or
 * setupWithDefault picks one of them and reloads the preferences under that host's name. Most URL
 * and flag properties read the selected settingTable_, while preferences, versions and file lists
 * go to PlayerPrefs and are saved at once. Timeouts and retry counts are read lazily from the
 * defines table, with fixed defaults until that table is available.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using UnityEngine;
using Kayac;


public class Configs : MonoBehaviour
{
	public const float bootSettingFileRequestTimeOut = 20.0f;

	/// <summary>
	/// Public and not backed by the defines table, so it keeps its inspector or initializer value
	/// and is never refreshed the way the properties below are.
	/// </summary>
	public int webRequestRetryCount_ = 2;
	/// <summary>
	/// A value of -1 means "not yet read from the defines table". getDefinesValueF treats any
	/// negative value as unloaded and any non-negative value as cached.
	/// </summary>
	private float downloadTimeOut_ = -1.0f;
	private float joinNetworkTimeOut_ = -1.0f;
	public float DownloadTimeOut
	{
		get
		{
			// Returns 900 until the defines table holds a "DownloadTimeOut" entry. After the first
			// successful read the value is cached in the backing field and the table is not
			// consulted again.
			return getDefinesValueF( "DownloadTimeOut", ref downloadTimeOut_, 900.0f );
		}
	}
	public float JoinNetworkTimeOut
	{
		get
		{
			return getDefinesValueF( "JoinNetworkTimeOut", ref joinNetworkTimeOut_, 10.0f );
		}
	}

	private float webRequestTimeOut_ = -1.0f;
	public float WebRequestTimeOut
	{
		get
		{
			return getDefinesValueF( "WebRequestTimeOut", ref webRequestTimeOut_, 30.0f );
		}
	}

	private float webRequestTimeOutInterval_ = -1.0f;
	public float WebRequestTimeOutInterval
	{
		get
		{
			return getDefinesValueF( "WebRequestTimeOutInterval", ref webRequestTimeOutInterval_, 2.0f );
		}
	}

	private int forceOneBossDamageRate_ = -1;
	public int ForceOneBossDamageRate
	{
		get
		{
			// Uses the same negative-means-unloaded scheme as the float settings, with -1 as the
			// start value and 0 as the fallback while the defines table lacks the key.
			return getDefinesValueI( "ForceOneBossDamageRate", ref forceOneBossDamageRate_, 0 );
		}
	}

	public bool isForceDisconnect_;
	public bool isDeviceRooted;
	public bool isAttacked;
	public string attackedUserId = string.Empty;

	private int webAPIErrorRetryMode_ = -1;
	public int WebAPIErrorRetryMode
	{
		get
		{
			return getDefinesValueI( "WebAPIErrorRetryMode", ref webAPIErrorRetryMode_, 0 );
		}
	}

	private int webAPIErrorRetryCount_ = -1;
	public int WebAPIErrorRetryCount
	{
		get
		{
			return getDefinesValueI( "WebAPIErrorRetryCount", ref webAPIErrorRetryCount_, 3 );
		}
	}

	private int webAPIErrorRetryCountEx_ = -1;
	public int WebAPIErrorRetryCountEx
	{
		get
		{
			return getDefinesValueI( "WebAPIErrorRetryCountEx", ref webAPIErrorRetryCountEx_, 3 );
		}
	}

	private int pathFinderType_ = -1;
	public int PathFinderType
	{
		get
		{
			// The key is lower camel case, unlike the other defines keys in this class, so the
			// defines table entry must use exactly this spelling.
			return getDefinesValueI( "pathFinderType", ref pathFinderType_, 0 );
		}
	}

	/// <summary>ストレージの最小空き容量.</summary>
	public long MinimumDiskFreeSpace
	{
		get
		{
			// 20 MiB, that is 20 × 1024 × 1024 = 20,971,520 bytes.
			return 20 * 1024 * 1024;
		}
	}

	public string playingBgmName { get; private set; }

	/// <summary>
	/// An empty name means "use the home map's own BGM", taken from the PoliticMap service. Any
	/// other name is used as given. Either way the choice is played at once and then saved under
	/// setting_bgm, so loadBgm restores it on the next launch.
	/// </summary>
	public void changeBgm( string bgmFileName )
	{
		if ( bgmFileName == string.Empty )
		{
			// InstanceOrNull can return null, and the next line dereferences it without a check,
			// so an empty name is only valid once that service exists.
			PoliticMap politicMap = ServiceLocator<PoliticMap>.InstanceOrNull;
			playingBgmName = politicMap.OwnerUser.HomeMap.PoliticBgmName;
		}
		else
		{
			playingBgmName = bgmFileName;
		}

		playSettingBgm();
		saveBgm( playingBgmName );
	}

	/// <summary>
	/// BGM設定解放のネスト進行度（城レベル）
	/// </summary>
	public const int bgmSettingOpenNestGrade = 10;

	/// <summary>
	/// サーバーの対応言語設定
	/// jpは必須
	/// </summary>
	public static readonly List<string> supportLanguages_g = new List<string>() 
	{
		"jp",
		"en",
		"cs", // zh_cn
		"ct", // zh_tw
		"de",
		"fr",
		"es",
	};

	/// <summary>
	/// サーバーの対応言語設定
	/// 音声言語（jp, enのみ）
	/// </summary>
	public static readonly List<string> supportVoiceLanguages_g = new List<string>()
	{
		"jp",
		"en",
	};

	/// <summary>
	/// 表示言語設定
	/// </summary>
	public string DispLanguage { get; private set; }

	/// <summary>
	/// 現在時のCultureInfo
	/// </summary>
	public CultureInfo CurrentCulture { get; private set; }

	/// <summary>
	/// 言語設定がされていないかのチェック.
	/// </summary>
	public bool IsFirstLoadLanguage { get; set; }

	/// <summary>
	/// Backing field for Language. Its setter is private and nothing in the class calls it, so the
	/// value stays "jp". DispLanguage is the property that tracks the chosen display language.
	/// </summary>
	private string language_ = "jp";

	public string Language
	{
		get
		{
			return language_;
		}
		private set
		{
			language_ = value;
		}
	}

	/// <summary>
	/// Nestロケーション. 
	/// </summary>
	public int Location { get; private set; }

	// テストスクリーンサイズ.
	public int screenWidth_ = 960;
	public int screenHeight_ = 640;

	/// <summary>
	/// Holds the same "HostName" text as hostNameKeyName_g. Only hostNameKeyName_g is read in this
	/// class.
	/// </summary>
	private static readonly string hostSettingTypeKeyName_g = "HostName";

	/// <summary>
	/// PlayerPrefs keys below are combined with a prefix by their users: platform settings use
	/// "Android:", while per-host credentials use the host name plus ":". The keychain keys use the
	/// host name with no separator.
	/// </summary>
	private const bool isUseLukeycahin_ = true;

	private static readonly string assetResolutionKeyName_g = "AssetResolution";
	private static readonly string assetFlushKeyName_g = "AssetFlush";
	public string debugLoginId_ = string.Empty;

	private static readonly string bgmSettingKeyName_g = "BgmTypeSettting";
	private static readonly string batteryModeKeyName_g = "BatteryMode";
	private static readonly string hostNameKeyName_g = "HostName";
	private static readonly string saveHostKeyName_g = "SaveHost";
	private static readonly string debugLoginIdKeyName_g = "debugLoginId";
	private static readonly string loginIdKeyName_g = "loginId";
	private static readonly string passCodeKeyName_g = "passCode";
	private static readonly string cleanCacheKey_g = "CleanCache";
	
	private static readonly string pvpMatchTypeKeyName_g = "pvpMatchType";
	private static readonly string visibleDamageKeyName_g = "visibleDamage";
	private static readonly string multiTapKeyName_g = "multiTap";
	private static readonly string enableVibrateKeyName_g = "enableVibrate";
	private static readonly string apiHostKeyName_g = "api";
	private static readonly string chatApiHostKeyName_g = "chat_api";
	private static readonly string assetBaseKeyName_g = "assets";
	private static readonly string tableBaseKeyName_g = "tables";

	private static readonly string photonHostKeyName_g = "photon";
	private static readonly string photonAppKeyName_g = "phapp";
	private static readonly string photonLoadBalancerHostKeyName_g = "photon.loadbalancer.host";
	private static readonly string photonLoadBalancerAppKeyName_g = "photon.loadbalancer.app";

	private static readonly string apiServerPrefix_g = "apipre";
	
	private static readonly string bootModeKeyName_g = "boot";
	
	private static readonly string urlBaseKeyName_g = "url_base";

	private static readonly string serverHealth_g = "server_health";
	private static readonly string serverAppVersion_g = "server_appver";
	private static readonly string sendWebApiError_g = "send_webapi_error";
	
	private static readonly string cleanAbCachingKey_g = "clean_ab_caching_key";
	private static readonly string abCachingMaximumAvailableDiskSpaceKey_g = "ab_caching_maximum_available_disk_space";
	private static readonly string abCachingExpirationDelayKey_g = "ab_caching_expiration_delay";

	private static readonly string dispLanguageKeyName_g = "disp_language";
	private static readonly string tosVersionKeyName_g = "tos_ver";
	private static readonly string policyVersionKeyName_g = "policy_ver";
	
	private static readonly string settingBgm_g = "setting_bgm";
	
	private static readonly string voiceLanguageKeyName_g = "voice_language";
	
	private static readonly string tableVersion_g = "tableVersion";
	private static readonly string tableLocalVersion_g = "tableLocalVersion";
	private static readonly string tableHash_g = "tableHash";
	private static readonly string tableJSONKeyName_g = "table.json";
	
	private static readonly string assetVersion_g = "assetVersion";
	private static readonly string assetsJSONKeyName_g = "assets.json";
	private static readonly string assetsRecordJSONKeyName_g = "assets_list.json";
	
	// MATsdkの広告主ID
	public static readonly string MATsdk_AdvertiserID = "YOUR_MAT_ADVERTISER_ID";
	// MATsdkの会員管理番号生成キー
	public static readonly string MATsdk_ConversionKey = "YOUR_MAT_CONVERSION_KEY";
	// MATsdk広告計測対象アプリのバンドルID
	public static readonly string MATsdk_BundleID = "jp.co.vallanix.littlenoah";

	public enum BatteryMode
	{
		Low,
		Middle,
		High,
	}

	public enum SwitchType
	{
		Off,
		On,
	}

	public enum PvpMatchType
	{
		NonDummyUser,
		UseDummyUser,
	}

	public enum VisibleDamage
	{
		Visible,
		InVisible
	}

	// マルチタップ設定。
	public enum MultiTapEnable
	{
		Enable,
		Disable
	}

	/// <summary>
	/// サーバーアクセス先
	/// </summary>
	public enum LoadTarget
	{
		LocalHost,
		StreamingAssets,
		Server,
	}
	
	/// <summary>
	/// These field initializers hold only until loadPerfs runs. For pvpMatchMode_ in particular,
	/// loadPerfs falls back to NonDummyUser when no value is stored, not to the UseDummyUser set
	/// here.
	/// </summary>
	private SwitchType bgmSetting_ = SwitchType.On;
	private BatteryMode batteryMode_ = BatteryMode.High;
	private PvpMatchType pvpMatchMode_ = PvpMatchType.UseDummyUser;
	private VisibleDamage visibleDamageMode_ = VisibleDamage.Visible;	// 表示ダメージの切り替え
	private MultiTapEnable multiTapMode_ = MultiTapEnable.Enable;		// マルチタップの切り替え.
	private bool enableVibrateMode_ = false;
	
	public static readonly float iPhoneRetinaDPI_g = 326f;
	
	/// <summary>
	/// Caps the downscale in ScreenSizeInit: screenRate never goes below 1/√2 ≈ 0.707, so each
	/// screen side shrinks by at most about 29%.
	/// </summary>
	public static readonly float maxScreenSizeAdjustmentRate_g = Mathf.Sqrt(2f);
	private static float screenRate = 1f;
	/// <summary>
	/// Captured once when the class is first used. ScreenSizeInit changes screenRate but never this
	/// field, so ScreenDPI keeps reporting the device's raw DPI.
	/// </summary>
	private static float screenDPI = Screen.dpi;
	
	public static float ScreenRate { get { return screenRate; } }
	public static float ScreenDPI { get { return screenDPI; } }

	public static readonly int baseScreenWidth_g = 960;
	public static readonly int baseScreenHeight_g = 640;
	public static readonly float baseAspect_g = ( float )baseScreenWidth_g / ( float )baseScreenHeight_g;

	private string hostName_;
	private string photonHost_;
	private string photonApp_;
	private string photonCoopHost_;
	private string photonCoopApp_;

	private string appVer_;
	private string bundleVer_;

	private ImmersiveModeEnabler ImmersiveModeEnabler_;

	//プラグインクラス
	private AndroidPackageInfo androidPackageInfo_;
	
	//プラグインクラス
	private AndroidPath androidPath_;

	//プラグインクラス
	private LUkeychainBind luKeyChainBind_;

	//プラグインクラス
	private StorageFreeSpace storageFreeSpace_;

	/// <summary>
	/// settingTable_ is the one entry of settings_ chosen by setupList or setup(hostId). Every
	/// getSettingTableValue call reads from it.
	/// </summary>
	private Hashtable settingTable_;
	private List<Hashtable> settings_;

	/// <summary>バッテリーモードの設定値から目標フレームレートを求める。</summary>
	/// <returns>バッテリーモードに従った目標フレームレート。</returns>
	public int TargetFrameRate
	{
		get{
			// Maps battery mode to frames per second: Low gives 15, Middle gives 30, and High or
			// any out-of-range stored integer gives 60.
			switch( BatteryModeSetting )
			{
			case BatteryMode.Low:
				return 15;
			case BatteryMode.Middle:
				return 30;
			default:	// BatteryMode.High
				return 60;
			}
		}
	}

	/// <summary>
	/// Serializes the current credentials as a JSON object with login_id and pass_code.
	/// setSessionJSON accepts the same shape.
	/// </summary>
	public string getSessionJSON()
	{
		Hashtable session = new Hashtable
		{
			{ "login_id", this.LoginId },
			{ "pass_code", this.PassCode },
		};
		return MiniJSON.JsonEncode( session );
	}

	/// <summary>
	/// Returns false and changes nothing unless the JSON decodes to an object holding both keys.
	/// Otherwise the values are converted with ToString and passed to updateLoginIdPassCode, which
	/// writes only when something differs.
	/// </summary>
	public bool setSessionJSON( string json )
	{
		Hashtable session = MiniJSON.JsonDecode( json ) as Hashtable;
		if ( session == null || !session.ContainsKey( "login_id" ) || !session.ContainsKey( "pass_code" ) )
		{
			return false;
		}

		string loginId = session[ "login_id" ].ToString();
		string passCode = session[ "pass_code" ].ToString();
		updateLoginIdPassCode( loginId, passCode );
		return true;
	}
	
	//プラフォーム用
	private static readonly string platform_g = "Android";
	
	public static string Platform
	{
		get
		{
			return platform_g;
		}
	}
	
	public string thisPlatform
	{
		get
		{
			return "Android";
		}
	}
	
	public int PlatformId
	{
		get
		{
			return ( int )Protocol.PLATFORM_ID.ANDROID;
		}
	}

	//------------------------------
	/// <summary>
	/// 画面サイズの初期化
	/// </summary>
	//画面サイズの初期化
	public static void ScreenSizeInit()
	{
		// Only screens denser than 326 DPI are scaled down. Example at 489 DPI: 326/489 ≈ 0.667 is
		// below the 0.707 floor, so screenRate = 0.707, and a 1080×1920 screen becomes 763×1357 in
		// fullscreen.
		float screenDpi = Screen.dpi;
		if ( screenDpi <= iPhoneRetinaDPI_g)
		{
			return;
		}

		screenRate = Mathf.Max(iPhoneRetinaDPI_g / screenDpi, 1f / maxScreenSizeAdjustmentRate_g);
		screenDpi = screenDpi * screenRate;

		int newWidth = (int)(Screen.width * screenRate);
		int newHeight= (int)(Screen.height * screenRate);
		
		// The third argument keeps fullscreen. screenRate stays set, so ScreenRate reports the
		// factor actually applied. On screens at or below 326 DPI it keeps its initial 1.
		Screen.SetResolution( newWidth, newHeight, true );
	}

	//画面サイズの初期化
	public static void LobiScreenSizeInit()
	{
		float screenDpi = Screen.dpi;
		if ( screenDpi <= iPhoneRetinaDPI_g)
		{
			return;
		}

		screenRate = Mathf.Max(iPhoneRetinaDPI_g / screenDpi, 1f / maxScreenSizeAdjustmentRate_g);
		screenDpi = screenDpi * screenRate;

		int newWidth = (int)(Screen.width * screenRate);
		int newHeight= (int)(Screen.height * screenRate);

		Kayac.Lobi.SDK.LobiRec.SetResolution(newWidth, newHeight);
	}

	//画面サイズ
	public Vector2 ScreenSize
	{
		get
		{
			return new Vector2(screenWidth_, screenHeight_);
		}
	}

	//デバッグを入れるかどうか.
	private bool isDebugEnable_;
	private const float debugSwitchBtnDownSec_g = 2.0f;
	private Rect debugSwitchBtnRect_;
	private float debugSwitchBtnDownSec_;
	/// <summary>
	/// The getter always returns false whatever the backing field holds. The private setter, used
	/// by setup(), also toggles the debug menu root's GameObject, so that object must exist when
	/// setup() runs in Awake.
	/// </summary>
	public bool IsEnableDebugMenu
	{
		get{
			return false;
		}
		private set
		{
			isDebugEnable_ = value;
			DebugMenuRoot.Instance.gameObject.SetActive( value );
		}
	}

	//アプリバージョン
	public string AppVer
	{
		get
		{
			if ( appVer_ == null )
			{
				// The text asset "appVer" must exist under Resources. The trimmed text is cached,
				// so the file is read at most once per instance.
				TextAsset resVer = UnityEngine.Resources.Load( "appVer" ) as TextAsset;
				appVer_ = resVer.text.Trim();
			}
			return appVer_;
		}
	}

	//バンドルバージョン
	public string BundleVer
	{
		get
		{
			if ( bundleVer_ == null )
			{
				// Relies on androidPackageInfo_, which Awake creates, so reading this before Awake
				// fails.
				bundleVer_ = androidPackageInfo_.VersionName;
			}
			return bundleVer_;
		}
	}

	//リビジョン
	public int RevisionNo
	{
		get;
		private set;
	}

	//テーブルリビジョン
	public int TableRevisionNo
	{
		get;
		private set;
	}

	//クライアントリビジョン
	public int ClientRevisionNo
	{
		get;
		private set;
	}

	//サーバーリビジョン
	public int ServerRevisionNo
	{
		get;
		private set;
	}

	//ユーザのID
	public string UserId
	{
		get;
		set;
	}

	//通信のデータ形式に関するフラグ　Josn or MsgPack
	public bool IsUseMessagePack
	{
		get;
		set;
	}
	public bool IsEncryption
	{
		get;
		set;
	}

	//テーブルバージョン ログインレスポンスで設定される
	public int LoginTbaleVersion
	{
		get;
		set;
	}
	//アセットのバージョン ログインレスポンスで設定される
	public int LoginAssetVersion
	{
		get;
		set;
	}

	private int tableVersion_;

	/// <summary>
	/// A cached value of 0 or less counts as "not loaded" and is read again from PlayerPrefs on
	/// every get. Text that does not parse gives 0. The setter updates the cache and saves at once.
	/// </summary>
	public int tableVersion
	{
		get
		{
			if ( tableVersion_ <= 0 )
			{
				string versionStr = PlayerPrefs.GetString( Platform + ":" + tableVersion_g, "0" );

				int temp = 0;
				int.TryParse( versionStr, out temp );

				tableVersion_ = temp;
			}
			return tableVersion_;
		}

		set
		{
			tableVersion_ = value;
			PlayerPrefs.SetString( Platform + ":" + tableVersion_g, value.ToString() );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Unlike tableVersion this has no in-memory cache. Every get reads and parses PlayerPrefs
	/// again, and an unparsable value gives 0.
	/// </summary>
	public int tableLocalVersion
	{
		get
		{
			string versionStr = PlayerPrefs.GetString( Platform + ":" + tableLocalVersion_g, "0" );
						
			int temp = 0;
			int.TryParse( versionStr, out temp );
			return temp;
		}

		set
		{
			PlayerPrefs.SetString( Platform + ":" + tableLocalVersion_g, value.ToString() );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Stored as decimal text because PlayerPrefs has no unsigned integer type. An unparsable or
	/// missing value gives 0.
	/// </summary>
	public uint tableHash
	{
		get
		{
			string versionStr = PlayerPrefs.GetString( Platform + ":" + tableHash_g, "0" );
								
			uint temp = 0;
			uint.TryParse( versionStr, out temp );

			return temp;
		}

		set
		{
			PlayerPrefs.SetString( Platform + ":" + tableHash_g, value.ToString() );
			PlayerPrefs.Save();
		}
	}

	public string TableListJSON
	{
		get
		{
			return PlayerPrefs.GetString( Platform + ":" + tableJSONKeyName_g, string.Empty );
		}

		set
		{
			// An empty string is ignored, so the stored list can be replaced but never cleared
			// through this setter.
			if ( value == string.Empty )
			{
				return;
			}

			PlayerPrefs.SetString( Platform + ":" + tableJSONKeyName_g, value );
			PlayerPrefs.Save();
		}
	}

	private int assetVersion_;

	public int assetVersion
	{
		get
		{
			// Lazy loading works the same way as tableVersion: a value of 0 or less triggers a
			// fresh PlayerPrefs read on every get.
			if ( assetVersion_ <= 0 )
			{
				string versionStr = PlayerPrefs.GetString( Platform + ":" + assetVersion_g, "0" );

				int temp = 0;
				int.TryParse( versionStr, out temp );

				assetVersion_ = temp;
			}
			return assetVersion_;
		}

		set
		{
			assetVersion_ = value;
			PlayerPrefs.SetString( Platform + ":" + assetVersion_g, value.ToString() );
			PlayerPrefs.Save();
		}
	}

	public string AssetVer
	{
		get
		{
			// Returns an empty string when no table is selected or the key is missing. A present
			// value must be a string, or the cast throws.
			return settingTable_ != null && settingTable_.ContainsKey( "asset_ver" ) ? ( string )settingTable_[ "asset_ver" ] : string.Empty;
		}
	}

	public string FileListJSON
	{
		get
		{
			return PlayerPrefs.GetString( Platform + ":" + assetsJSONKeyName_g, string.Empty );
		}

		set
		{
			if ( value == string.Empty )
			{
				return;
			}

			PlayerPrefs.SetString( Platform + ":" + assetsJSONKeyName_g, value );
			PlayerPrefs.Save();
		}
	}

	public string LoadedFileListJSON
	{
		get
		{
			return PlayerPrefs.GetString( Platform + ":" + assetsRecordJSONKeyName_g, string.Empty );
		}

		set
		{
			if ( value == string.Empty )
			{
				return;
			}

			PlayerPrefs.SetString( Platform + ":" + assetsRecordJSONKeyName_g, value );
			PlayerPrefs.Save();
		}
	}

	public bool IsGpsSupportDevice
	{
		get;
		set;
	}

	private static readonly string gpsLoginStatusKeyName_g = "gpsLoginStatus";

	public int GpsLoginStatus
	{
		get
		{
			return PlayerPrefs.GetInt( Platform + ":" + gpsLoginStatusKeyName_g, 0 );
		}

		set
		{
			PlayerPrefs.SetInt( Platform + ":" + gpsLoginStatusKeyName_g, value );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// SystemInfo.systemMemorySize is in megabytes, so devices under 1 GB of RAM are limited to the
	/// "L" resolution.
	/// </summary>
	public bool IsSupportAssetResolutionN
	{
		get
		{
			return 1024 <= SystemInfo.systemMemorySize;
		}
	}

	public string AssetResolution
	{
		get
		{
			// Low-memory devices always get "L", even if an "N" preference was stored earlier.
			if ( !IsSupportAssetResolutionN )
			{
				return "L";
			}

			if ( PlayerPrefs.HasKey( assetResolutionKeyName_g ) )
			{
				return PlayerPrefs.GetString( assetResolutionKeyName_g );
			}
			else
			{
				// On first use the default is saved right away. API level 17 or higher gives "N",
				// anything lower gives "L". The IsSupportAssetResolutionN test repeats one already
				// passed above.
				string defVariant = AndroidApiLevel >= 17 && IsSupportAssetResolutionN ? "N" : "L";
				PlayerPrefs.SetString( assetResolutionKeyName_g, defVariant );
				PlayerPrefs.Save();
				return defVariant;
			}
		}

		set
		{
			// Anything other than "L", including null or unexpected text, is stored as "N". The
			// flush flag is raised so AssetFlush reports true until finishedAssetFlush clears it.
			string aa_variant = value != "L" ? "N" : "L";
			PlayerPrefs.SetString( assetResolutionKeyName_g, aa_variant );
			PlayerPrefs.SetInt( assetFlushKeyName_g, 1 );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Marks the host's clean-cache key as done, if the settings define one, and clears the flush
	/// flag raised by the AssetResolution setter. Both are saved together.
	/// </summary>
	public void finishedAssetFlush()
	{
		// CleanCacheKey reads settingTable_ without a null check, so setupList or setup must have
		// run first.
		string key = CleanCacheKey;
		if ( key != null )
		{
			PlayerPrefs.SetInt( key, 1 );
		}

		PlayerPrefs.SetInt( assetFlushKeyName_g, 0 );
		PlayerPrefs.Save();
	}

	public bool AssetFlush
	{
		get
		{
			// True only when the flush flag exists and is non-zero, which means a resolution
			// change is pending.
			return PlayerPrefs.HasKey( assetFlushKeyName_g ) && PlayerPrefs.GetInt( assetFlushKeyName_g ) != 0;
		}
	}

	/// <summary>
	/// Writes the version and the file list in one save so the two stay consistent. An empty json
	/// returns early and leaves the version unchanged too.
	/// </summary>
	public void setAssetVersion( int version, string json )
	{
		if ( json == string.Empty )
		{
			return;
		}

		assetVersion_ = version;
		PlayerPrefs.SetString( Platform + ":" + assetVersion_g, version.ToString() );
		PlayerPrefs.SetString( Platform + ":" + assetsJSONKeyName_g, json );
		PlayerPrefs.Save();
	}

	/// <summary>
	/// 切断時にリロードを行う前に最新状況をチェックを行ったり、
	/// ログアウト時のタイトル登場時にboot.txtの再取得を行うかのフラグ（ショップ向け）
	/// </summary>
	public bool IsDurtyCheckEnabled
	{
		get;
		set;
	}

	private bool isDurtyAssetVersion_ = false;
	/// <summary>
	/// The dirty flags are only ever raised by durtyAssetVersion and durtyTableVersion. Only
	/// setup() lowers them again, and it runs in Awake.
	/// </summary>
	public bool IsDurtyAssets
	{
		get
		{
			return isDurtyAssetVersion_;
		}
	}

	private bool isDurtyTableVersion_ = false;
	public bool IsDurtyTable
	{
		get
		{
			return isDurtyTableVersion_;
		}
	}

	public void durtyAssetVersion()
	{
		isDurtyAssetVersion_ = true;
	}

	public void durtyTableVersion()
	{
		isDurtyTableVersion_ = true;
	}

	private int restartFlag_;

	public string DebugLoginId
	{
		get
		{
			return debugLoginId_;

		}
		// The value is stored under "<host>:debugLoginId". Setting the same value again skips the
		// write and the save.
		set
		{
			if ( value == debugLoginId_ )
			{
				return;
			}
					
			PlayerPrefs.SetString( hostName_ + ":" + debugLoginIdKeyName_g, value );
			PlayerPrefs.Save();
						
			debugLoginId_ = value;
		}
	}

	private string loginId_ = string.Empty;
	private string passCode_ = string.Empty;

	public string LoginId
	{
		get
		{
			return loginId_;
		}
	}

	public string PassCode
	{
		get
		{
			return passCode_;
		}
	}

    /// <summary>
    /// Compares against the cached values and calls saveLoginIdPassCode only when the login id or
    /// the pass code differs.
    /// </summary>
    public void updateLoginIdPassCode( string loginId, string passCode )
    {
        if ( loginId_ != loginId || passCode_ != passCode )
        {
            saveLoginIdPassCode( loginId,passCode );
        }
    }


	/// <summary>
	/// Writes the pair to the keychain helper (key is the host name joined directly to the name)
	/// and to PlayerPrefs (key is "&lt;host&gt;:name"). Both must agree, or loadPerfs treats the
	/// keychain as authoritative on the next load.
	/// </summary>
	public void saveLoginIdPassCode( string loginId, string passCode )
	{
				
		luKeyChainBind_.setStringData( hostName_ + loginIdKeyName_g, loginId );
		luKeyChainBind_.setStringData( hostName_ + passCodeKeyName_g, passCode );
		
		PlayerPrefs.SetString( hostName_ + ":" + loginIdKeyName_g, loginId );
		PlayerPrefs.SetString( hostName_ + ":" + passCodeKeyName_g, passCode );
		PlayerPrefs.Save();

		loginId_ = loginId;
		passCode_ = passCode;
	}

	/// <summary>
	/// The old credentials are copied first. saveLoginIdPassCode then blanks the current ones, and
	/// its PlayerPrefs.Save also persists the preLoginID and prePassCode keys, since
	/// savePreviosAccountInfo does not save on its own.
	/// </summary>
	public void clearLoginIdPassCode()
	{
		savePreviosAccountInfo();
		saveLoginIdPassCode( string.Empty, string.Empty );
	}
	
	private void savePreviosAccountInfo()
	{
		PlayerPrefs.SetString( "preLoginID", LoginId );
		PlayerPrefs.SetString( "prePassCode", PassCode );            
	}

	public SwitchType BgmSetting
	{
		get
		{
			return bgmSetting_;
		}
		private set
		{
			bgmSetting_ = value;

			PlayerPrefs.SetInt( bgmSettingKeyName_g, ( int )bgmSetting_ );
			PlayerPrefs.Save();
		}
	}

	public bool EnableVibrateSetting
	{
		get
		{
			return enableVibrateMode_;
		}
		set
		{
			enableVibrateMode_ = value;

			PlayerPrefs.SetInt( enableVibrateKeyName_g, enableVibrateMode_ ? 1 : 0 );
			PlayerPrefs.Save();
		}
	}
	public BatteryMode BatteryModeSetting
	{
		get
		{
			return batteryMode_;
		}
		set
		{
			batteryMode_ = value;

			PlayerPrefs.SetInt( batteryModeKeyName_g, ( int )batteryMode_ );
			PlayerPrefs.Save();
		}
	}

	public PvpMatchType PvpMatchTypeSetting
	{
		get
		{
			return pvpMatchMode_;
		}
		set
		{
			pvpMatchMode_ = value;

			PlayerPrefs.SetInt( pvpMatchTypeKeyName_g, ( int )pvpMatchMode_ );
			PlayerPrefs.Save();
		}
	}

	public MultiTapEnable MultiTapSetting
	{
		get
		{
			return multiTapMode_;
		}
		set
		{
			multiTapMode_ = value;

			PlayerPrefs.SetInt( multiTapKeyName_g, ( int )multiTapMode_ );
			PlayerPrefs.Save();
		}
	}

	public VisibleDamage VisibleDamageSetting
	{
		get
		{
			return visibleDamageMode_;
		}
		set
		{
			visibleDamageMode_ = value;

			PlayerPrefs.SetInt( visibleDamageKeyName_g, ( int )visibleDamageMode_ );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Plays playingBgmName unless the home nest grade is below bgmSettingOpenNestGrade (10). In
	/// that case the grade-based BGM wins, so grade 7 always hears its own track whatever the
	/// setting holds. Requires UserDataHolder.Own and the SoundPlayer service to exist.
	/// </summary>
	public void playSettingBgm( float sec = 0.25f, float volume = -1.0f, bool isLoop = true )
	{
		string bgm = playingBgmName;

		UserDataHolder userData = UserDataHolder.Own;
		int nestGrade = userData.HomeMap.NestGrade;
		if ( Configs.bgmSettingOpenNestGrade > nestGrade )
		{
			bgm = UserHomeMap.getPoliticBgmNameByNestGrade( nestGrade );
		}

		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop( bgm, sec, volume, isLoop );
	}

	public string VoiceLanguage { get; private set; }
	public static Configs.LoadTarget AssetLoadTarget
	{
		get
		{
			return Configs.LoadTarget.Server;
		}
	}
	public static Configs.LoadTarget TableLoadTarget
	{
		get
		{
			return Configs.LoadTarget.Server;
		}
	}
	public static bool IsCacheDownLoad
	{
		get
		{
			return true;
		}
	}
	public bool IsFirstTime { get; set; }

	// GPU性能分類
	public const int gpuLevelPoor_g = 0;
	public const int gpuLevelNormal_g = 1;
	public const int gpuLevelGood_g = 2;
	public const int gpuLevelVeryGood_g = 3;
	public static int AndroidApiLevel
	{
		get
		{
			// A value of -1 means not yet queried. The SDK_INT static field of
			// android.os.Build.VERSION is read once through JNI and then cached for the process.
			if ( androidApiLevel_g <= 0 )
			{
				using ( AndroidJavaClass jc = new AndroidJavaClass( "android.os.Build$VERSION" ) )
				{
					androidApiLevel_g = jc.GetStatic<int>( "SDK_INT" );
				}
			}
			return androidApiLevel_g;
		}
	}

	public static int GpuLevel
	{
		get
		{
			// The plugin string is split on '|' into vendor, renderer and version. It is cached
			// only when non-empty, so an empty result is queried again on every read.
			if ( glStrs_g == null )
			{
				string str = AppPlugin.PluginFunction_getGlString();
				if ( !string.IsNullOrEmpty( str ) )
				{
					glStrs_g = str.Split( '|' );
				}
			}
			if ( glStrs_g == null || glStrs_g.Length < 3 )
			{
				// When fewer than three parts are available, the level defaults to Good rather
				// than Poor.
				return Configs.gpuLevelGood_g;
			}
			string vendor = glStrs_g[ 0 ];
			string renderer = glStrs_g[ 1 ];
			string version = glStrs_g[ 2 ];
			if ( vendor == null || renderer == null || version == null )
			{
				return -1;
			}
			return getAndroidGpuLevel( vendor, renderer, version );
		}
	}

	/// <summary>
	/// 端末のAndroid GPU性能と、openglのvendorとrendererとversionを取得
	/// 
	/// </summary>
	/// <param name="vendor"></param>
	/// <param name="renderer"></param>
	/// <param name="version"></param>
	/// <returns></returns>
	private static int getAndroidGpuLevel( string vendor, string renderer, string version )
	{
		// 分からないので小文字に統一、先頭、末尾のスペース除去
		vendor   = vendor.Trim().ToLower();
		renderer = renderer.Trim().ToLower();
		version  = version.Trim().ToLower();
		// do/while(false) is used so that break can leave the vendor checks early. Any vendor
		// branch that does not return, whether by break or by falling through, ends up in the
		// OpenGL version check after the loop.
		do
		{
			// qualcomm
			if ( vendor.StartsWith( "qualcomm" ) )
			{
				string[] elm = renderer.Split( ' ' );
				if ( ( 1 <= elm.Length ) && ( elm[ 0 ] == "adreno" ) )
				{
					// The last word of the renderer is taken as the model number. Example: a
					// renderer ending in "330" gives 330, which is at least 320 and below 400, so
					// the result is Good. A non-numeric last word falls through to the version
					// check.
					string adrenoModel = elm[ elm.Length - 1 ];
					int version_number = 0;
					if ( int.TryParse( adrenoModel, out version_number  ) )
					{
						if ( version_number < 300 )
						{
							return gpuLevelPoor_g;
						}
						if ( version_number < 320 )
						{
							return gpuLevelNormal_g;
						}
						if ( version_number < 400 )
						{
							return gpuLevelGood_g;
						}
						return gpuLevelVeryGood_g;
					}
				}
			}
			// imagination
			else if ( vendor.StartsWith( "imagination" ) )
			{
				string[] elm = renderer.Split( ' ' );
				if ( 3 <= elm.Length && elm[ 0 ] == "powervr" && elm[ 1 ] == "sgx" )
				{
					int i;
					// Counts the leading digits of the third renderer word. Example: "544mp" keeps
					// "544", which is above 540 and below 550, so Normal. 554 or higher is not
					// classified here and falls through to the version check.
					for ( i = 0; i < elm[ 2 ].Length; i++ )
					{
						char c = elm[ 2 ][ i ];
						if ( c < '0' || '9' < c )
						{
							break;
						}
					}
					int version_number = 0;
					if ( 0 < i && int.TryParse( elm[ 2 ].Substring( 0, i ), out version_number ) )
					{
						if ( version_number <= 540 )
						{
							return gpuLevelPoor_g;
						}
						if ( version_number < 550 )
						{
							return gpuLevelNormal_g;
						}
					}
				}
			}
		
			// apple
			else if ( vendor.StartsWith( "apple" ) )
			{
				break;
			}
			// arm
			else if ( vendor.StartsWith( "arm" ) )
			{
				// Only renderers starting with "mali-400" are fixed at Normal. Other renderers
				// from this vendor go to the version check.
				if ( renderer.StartsWith( "mali-400" ) )
				{
					return gpuLevelNormal_g;
				}
			}
			// nvidia
			else if ( vendor.StartsWith( "nvidia" ) )
			{
				// Only these two exact renderer strings are downgraded. Any other renderer from
				// this vendor reaches the version check.
				if ( renderer == "nvidia tegra" || renderer == "nvidia tegra 3" )
				{
					// Tegra2/Tegra3は性能低いとして下げる
					return gpuLevelPoor_g;
				}
			}
			// intel
			else if ( vendor.StartsWith( "intel" ) )
			{
				break;
			}
			// huawei
			else if ( vendor.StartsWith( "hisilicon" ) )
			{
				break;
			}
			// vivante
			else if ( vendor.StartsWith( "vivante" ) )
			{
				break;
			}
			// ziiLABS
			else if ( vendor.StartsWith( "ziiLABS" ) )
			{
				break;
			}
		} while ( false );

		// Expects something like "opengl es 3.0 ...", where word three is the version. It passes
		// when that word parses as 3 or more or starts with "3." or "4.". Example: "opengl es 3.1
		// v@..." gives VeryGood, while "opengl es 2.0" ends at Normal.
		string[] strver = version.Split( ' ' );
		double flver;
		if ( 3 <= strver.Length && strver[ 0 ] == "opengl" )
		{
			if ( ( double.TryParse( strver[ 2 ], out flver ) && 3 <= flver ) || ( strver[ 2 ].StartsWith( "3." ) || strver[ 2 ].StartsWith( "4." ) ) )
			{
				return gpuLevelVeryGood_g;
			}
		}

		return gpuLevelNormal_g;
	}

	// CPU性能分類
	public const int cpuLevelPoor_g = 0;
	public const int cpuLevelNormal_g = 1;
	public const int cpuLevelGood_g = 2;
	public const int cpuLevelVeryGood_g = 3;

	static int androidApiLevel_g = -1;
	static string[] glStrs_g;
	static int androidCpuClock_g = 0;

	public bool CanAssetBundleUnloadFalse
	{
		get
		{
			return true;
		}
	}

	public static int CpuLevel
	{
		get
		{
			// The clock is measured once and cached in a static. A failed measurement stores 1,
			// which stays above the <= 0 check, so the files are never read again.
			if ( androidCpuClock_g <= 0 )
			{
				// CPU個数
				int cpu_num = 0;
				int i;
				// Each line of /proc/cpuinfo that starts with "processor" counts as one core. If
				// the file cannot be read or lists none, one core is assumed.
				string[] list = AndroidCpu.readSystemFile( "/proc/cpuinfo" );
				if ( list != null )
				{
					for ( i = 0; i < list.Length; i++ )
					{
						string str = list[ i ].Trim().ToLower();
						if ( str.StartsWith( "processor" ) )
						{
							cpu_num++;
						}
					}
				}
				if ( cpu_num < 1 )
				{
					cpu_num = 1;
				}

				// 最高クロック値
				int clock = 0;
				for ( i = 0; i < cpu_num; i++ )
				{
					// Reads cpuinfo_max_freq for cores 0 to n-1 and keeps the highest value. The
					// values are in kHz, so 1,700,000 means 1.7 GHz. Unreadable or unparsable
					// entries are skipped.
					string[] clock_list = AndroidCpu.readSystemFile( "/sys/devices/system/cpu/cpu" + i + "/cpufreq/cpuinfo_max_freq" );
					if ( ( clock_list == null ) || ( clock_list.Length <= 0 ) )
					{
						continue;
					}
					string str = clock_list[ 0 ];
					if ( string.IsNullOrEmpty( str ) )
					{
						continue;
					}
					int i_clock;
					if ( int.TryParse( str, out i_clock ) && ( clock < i_clock ) )
					{
						clock = i_clock;
					}
				}
				if ( clock < 1 )
				{
					clock = 1;
				}
				androidCpuClock_g = clock;
			}

			// クロック値で分類
			do
			{
				// An unknown clock (stored as 1) leaves the loop through break and is rated
				// VeryGood, not Poor.
				if ( androidCpuClock_g <= 1 )
				{
					// 取れなかった
					break;
				}
				// Thresholds in kHz: below 1.5 GHz is Poor, below 1.8 GHz is Normal, below 1.95
				// GHz is Good, and anything higher is VeryGood. Example: 1,700,000 gives Normal.
				if ( androidCpuClock_g < 1500000 )
				{
					return cpuLevelPoor_g;
				}
				if ( androidCpuClock_g < 1800000 )
				{
					return cpuLevelNormal_g;
				}
				if ( androidCpuClock_g < 1950000 )
				{
					return cpuLevelGood_g;
				}
			}
			while ( false );

			return cpuLevelVeryGood_g;
		}
	}


	public void applicationWillTerminate( string mess )
	{
		Application.Quit();
	}
	
	private static bool isSetUnhandledException_ = false;

	/// <summary>
	/// The static flag keeps the handler from being attached more than once, however often this is
	/// called.
	/// </summary>
	public static void setUnhandledException()
	{
		if ( isSetUnhandledException_ )
		{
			return;
		}

		// Unity デバッグログに出力されないところで発生した例外も出力する.
		AppDomain.CurrentDomain.UnhandledException += exceptionHandler;
				
		isSetUnhandledException_ = true;
	}
	
	private static void exceptionHandler( object sender, UnhandledExceptionEventArgs args )
	{
		if ( args == null )
		{
			return;
		}
				
		Exception ex = ( Exception )args.ExceptionObject;
				
		// Exceptions without a message or stack trace are dropped without output.
		if ( ex == null || ex.Message == null || ex.StackTrace == null )
		{
			return;
		}
				
		Console.WriteLine( "Exception: " + ex.Message );
		Console.WriteLine( ex.StackTrace );
	}
	
	public static void openURL( string url )
	{
		// Null or empty URLs are ignored rather than handed to Application.OpenURL.
		if ( url == null || string.Empty == url )
		{
			return;
		}
				
		Application.OpenURL( url );
	}

	public string InquiryURL()
	{
		// Appends the inquiry path to the settings' "official_url". If that key is missing the
		// string is simply concatenated onto nothing.
		return this.getSettingTableValue<string>( "official_url" ) + "/sp/inquiry/?fromapp&";
	}

	public string CleanCacheKey
	{
		get
		{
			// Returns null when the settings define no clean_ab_caching_key. Otherwise the key is
			// "CleanCache:<host>:<value>", so each host and each server-side value gets its own
			// completion flag. settingTable_ must already be set.
			if ( !settingTable_.ContainsKey( cleanAbCachingKey_g ) )
			{
				return null;
			}

			return cleanCacheKey_g + ":" + HostName + ":" + ( string )settingTable_[ cleanAbCachingKey_g ];
		}
	}

	public string formatErrorMemo( string typ, string src )
	{
		Configs config = this;
		ClockTimer clockTimer	= ServiceLocator<ClockTimer>.InstanceOrNull;
		// Uses a fixed all-zero timestamp when no ClockTimer service is registered.
		string date				= ( null == clockTimer ) ? "0000-00-00 00:00:00" : ServiceLocator<ClockTimer>.Instance.formatForDebug( clockTimer.ServerDate );
		string[] lists = new string[]{ 
			"errorMemoType", typ, 
			"date", date,
			"revisionNo", config.RevisionNo.ToString(), 
			"deviceModel", SystemInfo.deviceModel, 
			"deviceName", SystemInfo.deviceName, 
			"userId", config.UserId, 
			"debugLoginId", config.DebugLoginId, 
			"recordData", src
		};
		StringBuilder strBuilder = new StringBuilder();
		// The array holds key and value pairs side by side. Stopping at Length - 1 and stepping by
		// 2 reads all 8 pairs. Output looks like "errorMemoType:<typ>\tdate:<date>\t..." with a
		// trailing tab.
		int max = lists.Length - 1;
		string key;
		string val;
		for ( int idx = 0; idx < max; idx += 2 )
		{
			key	= lists[ idx ];
			val	= lists[ idx + 1 ];
			strBuilder.Append( key ).Append( ":" ).Append( val ).Append( "\t" );
		}
		return strBuilder.ToString();
	}

	private static float getDefinesValueF( string key, ref float val, float defautlValue )
	{
		// A non-negative value is already cached and returned directly. Negative means unloaded.
		if ( 0.0f <= val )
		{
			return val;
		}
				
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.InstanceOrNull;
		if ( definesTable != null && definesTable.ContainsKey( key ) )
		{
			ParameterTable.Map map = definesTable.get( key );
			if ( map != null )
			{
				// The entry's "value" must be a boxed double, as the double cast shows; otherwise
				// the unboxing throws InvalidCastException. The default is not cached, so every
				// call retries until the table has the key.
				val = ( float )( double )map[ "value" ];
				return val;
			}
		}
		
		return defautlValue;
	}

	private static int getDefinesValueI( string key, ref int val, int defautlValue )
	{
		if ( 0 <= val )
		{
			return val;
		}
				
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.InstanceOrNull;
		if ( definesTable != null && definesTable.ContainsKey( key ) )
		{
			ParameterTable.Map map = definesTable.get( key );
			if ( map != null )
			{
				// Truncates the stored double toward zero, so 2.9 becomes 2. A value read as
				// negative keeps the field unloaded, so the table is consulted again on every
				// call.
				val = ( int )( double )map[ "value" ];
				return val;
			}
		}
		
		return defautlValue;
	}

	public static string StreamingAssetsWWWAccessPath
	{
		get
		{
			// On Android Application.dataPath is the APK path, so this builds a jar URL that
			// points into the package's assets folder.
			return "jar:file://" + Application.dataPath + "!/assets/";
		}
	}
	public static string WebViewStreamingAssetsWWWAccessPath
	{
		get
		{
			// androidではjarのアセットに対してfile://...
			return "file:///android_asset";
		}
	}
	public static string LocalHostTablePath( bool hasWWWAccessiblePath )
	{
		// Points two directory levels above the data path. With the flag set it gets a "file:"
		// prefix so it can be used as a URL.
		string path = Application.dataPath + "/../../table";
				
		return !hasWWWAccessiblePath ? path : "file:" + path;
	}
	public static string LocalHostAssetBundlePath( bool hasWWWAccessiblePath )
	{
		string path = Application.dataPath + "/../../tmp";
				
		return !hasWWWAccessiblePath ? path : "file:" + path;
	}
	public string getRenderTexPath()
	{
		return Application.persistentDataPath + "/";
	}

	/// <summary>
	/// Runs from Awake before the plugin helpers exist. It sets all four revision numbers to the
	/// same value, turns on MessagePack and encryption, and clears the debug and dirty state.
	/// </summary>
	private void setup()
	{
		RevisionNo = 20652;
		ServerRevisionNo = 20652;
		ClientRevisionNo = 20652;
		TableRevisionNo = 20652;
		IsUseMessagePack = true;
		IsEncryption = true;
		debugLoginId_ = string.Empty;
		IsEnableDebugMenu = false;
		isDurtyAssetVersion_ = false;
		isDurtyTableVersion_ = false;
		restartFlag_ = 0;
	}

	/// <summary>
	/// A host name saved in PlayerPrefs overrides the hostId argument, so the argument only matters
	/// on a device that has never stored a host.
	/// </summary>
	public void setupWithDefault( string hostId )
	{
		if ( PlayerPrefs.HasKey( hostNameKeyName_g ) )
		{
			hostId = PlayerPrefs.GetString( hostNameKeyName_g );
		}
		setup( hostId );
	}

	public void setup( string hostId )
	{
		Hashtable tmp = null;
		// settings_ must be set by setupList beforehand, or this foreach throws. The first entry
		// whose "name" equals hostId is selected.
		foreach ( Hashtable tmpSettings in settings_ )
		{
			if ( tmpSettings.ContainsKey( "name" ) && ( string )tmpSettings[ "name" ] == hostId )
			{
				tmp = tmpSettings;
				break;
			}
		}
		if ( tmp == null )
		{
			// When nothing matches, the first entry is used and its own name becomes hostName_.
			// This needs settings_ to hold at least one entry.
			settingTable_ = settings_[ 0 ];
			hostName_ = ( string )settingTable_[ "name" ];
		}
		else
		{
			settingTable_ = tmp;
			hostName_ = hostId;
		}

		if ( SaveHost )
		{
			// Stores the requested hostId even when no entry matched and the first entry was taken
			// instead.
			PlayerPrefs.SetString( hostNameKeyName_g, hostId );
			PlayerPrefs.Save();
		}
		// 設定系の初期化
		loadPerfs();

		if ( settingTable_.ContainsKey( "dbglog" ) )
		{
			string json = MiniJSON.JsonEncode( settingTable_ );
		}

		// AB Cachingについての設定
		if ( settingTable_.ContainsKey( abCachingMaximumAvailableDiskSpaceKey_g ) )
		{
			// The setting is read as a boxed double and truncated to whole bytes before being
			// applied to Unity's Caching.
			long maximumAvailableDiskSpaceBytes = ( long )( double )settingTable_[ abCachingMaximumAvailableDiskSpaceKey_g ];
			Caching.maximumAvailableDiskSpace = maximumAvailableDiskSpaceBytes;
		}

		if ( settingTable_.ContainsKey( abCachingExpirationDelayKey_g ) )
		{
			int expirationDelaySeconds = ( int )( double )settingTable_[ abCachingExpirationDelayKey_g ];
			Caching.expirationDelay = expirationDelaySeconds;
		}
	}

	/// <summary>
	/// An empty list replaces settings_ but leaves the earlier settingTable_ in place. A non-empty
	/// list selects its first entry until setup(hostId) picks another.
	/// </summary>
	public void setupList( List<Hashtable> list )
	{
		settings_ = list;
		if ( list.Count > 0 )
		{
			settingTable_ = list[ 0 ];
		}
	}

	private Hashtable nameMap_ = new Hashtable();

	/// <summary>
	/// The name is hashed with MD5. If setHashedName registered a replacement under that hash, the
	/// replacement is returned; otherwise the hash itself is.
	/// </summary>
	public string getHashedName( string name )
	{
		string hashedName = MD5.Compute( name );

		if ( nameMap_.ContainsKey( hashedName ) )
		{
			return ( string )nameMap_[ hashedName ];
		}

		return hashedName;
	}

	public void setHashedName( string key, string name )
	{
		nameMap_[ key ] = name;
	}

	private Hashtable infoMap_ = new Hashtable();

	/// <summary>
	/// The file name without its extension goes through getHashedName. setBundleInfo entries
	/// therefore have to be stored under that same resulting name to be found.
	/// </summary>
	public Hashtable getBundleInfo( string path )
	{
		string fileName = System.IO.Path.GetFileNameWithoutExtension( path );
		string hashedName = getHashedName( fileName );

		if ( infoMap_.ContainsKey( hashedName ) )
		{
			return ( Hashtable )infoMap_[ hashedName ];
		}

		return null;
	}

	/// <summary>
	/// Stores version and hash as boxed uint in a new table, replacing any earlier entry with the
	/// same name.
	/// </summary>
	public void setBundleInfo( string name, uint ver, uint hash )
	{
		Hashtable target = new Hashtable();
		target[ "ver" ] = ver;
		target[ "hash" ] = hash;
		infoMap_[ name ] = target;
	}

	public bool IsFirstLoad
	{
		get;
		set;
	}

	public Type getSettingTableValue<Type>( string key )
	{
		// A missing key gives null from the Hashtable. For reference types that becomes null, but
		// a value type such as bool would throw. Use getSettingTableValueWithKeyCheck for those.
		return settingTable_ != null ? ( Type )settingTable_[ key ] : default( Type );
	}

	public Type getSettingTableValueWithKeyCheck<Type>( string key )
	{
		// Returns default(Type) when either the table or the key is missing, so SendWebApiError is
		// false when the key is absent.
		return ( settingTable_ != null && settingTable_.ContainsKey( key ) ) ? ( Type )settingTable_[ key ] : default( Type );
	}

	public AndroidPath AndroidPath
	{
		get
		{
			return androidPath_;
		}
	}

	public ImmersiveModeEnabler ImmersiveModeEnabler
	{
		get
		{
			return ImmersiveModeEnabler_;
		}
	}

	public StorageFreeSpace StorageFreeSpace
	{
		get
		{
			return storageFreeSpace_;
		}
	}

	public LUkeychainBind LUkeychainBind
	{
		get
		{
			return luKeyChainBind_;
		}
	}

	public string UrlBase
	{
		get
		{
			// Only the three listed host names get https. Any other host, including a null
			// hostName_, gets http.
			switch ( hostName_ )
			{
			case "qa01":
			case "qa03":
			case "pub":
				return "https://";
			}
			return "http://";
		}
	}

	public string ServerBase
	{
		get
		{
			return this.getSettingTableValue<string>( apiHostKeyName_g );
		}
	}

	public string ChatServerBase
	{
		get
		{
			return this.getSettingTableValue<string>( chatApiHostKeyName_g );
		}
	}

	public string DownloadAssetsBase
	{
		get
		{
			return this.getSettingTableValue<string>( assetBaseKeyName_g );
		}
	}

	public string DownloadTablesBase
	{
		get
		{
			return this.getSettingTableValue<string>( tableBaseKeyName_g );
		}
	}

	public string PhotonBase
	{
		get
		{
			return this.getSettingTableValue<string>( photonHostKeyName_g );
		}
	}

	public string PhotonAppBase
	{
		get
		{
			return this.getSettingTableValue<string>( photonAppKeyName_g );
		}
	}

	public string PhotonHost
	{
		get
		{
			// Filled lazily from the settings. A null or empty value is looked up again on each
			// get, so assigning an empty string restores the table value.
			if ( string.IsNullOrEmpty( photonHost_ ) )
			{
				photonHost_ = this.getSettingTableValueWithKeyCheck<string>( photonLoadBalancerHostKeyName_g );
			}
			return photonHost_;
		}
		set
		{
			photonHost_ = value;
		}
	}

	public string PhotonApp
	{
		get
		{
			if ( string.IsNullOrEmpty( photonApp_ ) )
			{
				photonApp_ = this.getSettingTableValueWithKeyCheck<string>( photonLoadBalancerAppKeyName_g );
			}
			return photonApp_;
		}
		set
		{
			photonApp_ = value;
		}
	}

	public string PhotonCoopHost
	{
		get
		{
			if ( string.IsNullOrEmpty( photonCoopHost_ ) )
			{
				// Reads the same load-balancer key as PhotonHost. Only an explicit assignment
				// makes the coop host differ from it.
				photonCoopHost_ = this.getSettingTableValueWithKeyCheck<string>( photonLoadBalancerHostKeyName_g );
			}
			return photonCoopHost_;
		}
		set
		{
			photonCoopHost_ = value;
		}
	}

	public string PhotonCoopApp
	{
		get
		{
			if ( string.IsNullOrEmpty( photonCoopApp_ ) )
			{
				photonCoopApp_ = this.getSettingTableValueWithKeyCheck<string>( photonLoadBalancerAppKeyName_g );
			}
			return photonCoopApp_;
		}
		set
		{
			photonCoopApp_ = value;
		}
	}

	public string ApiServerPrefix
	{
		get
		{
			return this.getSettingTableValue<string>( apiServerPrefix_g );
		}
	}

	public bool IsDevMode
	{
		get
		{
			// Dev mode only when the settings' "boot" value is exactly "dev".
			return this.getSettingTableValue<string>( bootModeKeyName_g ) == "dev";
		}
	}

	public string WebViewPlace
	{
		get
		{
			return this.getSettingTableValue<string>( urlBaseKeyName_g );
		}
	}

	public string getFormattedWebViewPlace( string place )
	{
		// Adds lang with the right separator. Example with DispLanguage "en": "/news" becomes
		// WebViewPlace + "/news?lang=en", and "/a?x=1" becomes WebViewPlace + "/a?x=1&lang=en".
		string query = "lang=" + DispLanguage;
		if ( place.Contains( "?" ) )
		{
			query = "&" + query;
		}
		else
		{
			query = "?" + query;
		}
		return WebViewPlace + place + query;
	}

	public string ServerHealth
	{
		get
		{
			return this.getSettingTableValue<string>( serverHealth_g );
		}
	}

	public bool IsServerHealthOK
	{
		get
		{
			// Only the exact lowercase "ok" counts as healthy. A missing value compares as null
			// and gives false.
			return "ok" == ServerHealth;
		}
	}

	public string ServerAppVersion
	{
		get
		{
			return this.getSettingTableValue<string>( serverAppVersion_g );
		}
	}

	public bool SendWebApiError
	{
		get
		{
			return this.getSettingTableValueWithKeyCheck<bool>( sendWebApiError_g );
		}
	}

	public string TosVersion
	{
		get
		{
			return this.getSettingTableValue<string>( tosVersionKeyName_g );
		}
	}

	public string PolicyVersion
	{
		get
		{
			return this.getSettingTableValue<string>( policyVersionKeyName_g );
		}
	}

	/// <summary>
	/// Compares dot-separated parts from left to right, numerically when both parts parse and
	/// otherwise with string.Compare. App "1.2.10" against server "1.2.9" gives true at the third
	/// part. Versions with different part counts always give false, and identical versions give
	/// true.
	/// </summary>
	public bool IsLatestVersion()
	{
		// Needs server_appver in the selected settings, because a null value would throw on Split.
		string[] serverVersions = ServerAppVersion.Split( '.' );
		string[] appVersions = AppVer.Split( '.' );
		if ( appVersions.Length != serverVersions.Length )
		{
			return false;
		}

		for ( int i = 0; i < serverVersions.Length; i++ )
		{
			int appNumber;
			int serverNumber;
			if ( int.TryParse( appVersions[ i ], out appNumber ) && int.TryParse( serverVersions[ i ], out serverNumber ) )
			{
				if ( appNumber < serverNumber )
				{
					return false;
				}
				if ( appNumber > serverNumber )
				{
					return true;
				}
			}
			else
			{
				int compared = string.Compare( appVersions[ i ], serverVersions[ i ] );
				if ( compared < 0 )
				{
					return false;
				}
				if ( compared > 0 )
				{
					return true;
				}
			}
		}

		return true;
	}

	public string HostName
	{
		get
		{
			return hostName_;
		}
		// Assignments are ignored. hostName_ changes only through setup(hostId).
		set
		{
		}
	}

	public void saveHostName()
	{
		// Skips the write when the stored host already matches, which avoids a needless save.
		if ( PlayerPrefs.HasKey( hostNameKeyName_g ) && PlayerPrefs.GetString( hostNameKeyName_g ) == hostName_ )
		{
			return;
		}

		PlayerPrefs.SetString( hostNameKeyName_g, hostName_ );
		PlayerPrefs.Save();
	}

	public bool SaveHost
	{
		get
		{
			return PlayerPrefs.GetInt( saveHostKeyName_g, 0 ) != 0;
		}
		set
		{
			PlayerPrefs.SetInt( saveHostKeyName_g, value ? 1 : 0 );
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Unsupported codes fall back to "jp". DispLanguage is changed, but CurrentCulture is not;
	/// only setCulture updates it. With isSave the code goes to the keychain only, not to
	/// PlayerPrefs.
	/// </summary>
	public void changeDispLanguage( string langCode, bool isSave = false )
	{
		if ( !supportLanguages_g.Contains( langCode ) )
		{
			langCode = defaultDispLanguage_;
		}

		DispLanguage = langCode;

		if ( isSave )
		{
			saveLanguage( langCode );
		}
	}

	public void changeVoiceLanguage( string langCode, bool isSave = false )
	{
		if ( !supportVoiceLanguages_g.Contains( langCode ) )
		{
			// An unsupported voice code falls back to the saved voice preference, or to the
			// helper's default when none is saved. That fallback is not checked against the
			// supported list.
			langCode = PlayerPrefs.GetString( voiceLanguageKeyName_g, NestUtil.getDefaultVoiceLanguage() );
		}

		VoiceLanguage = langCode;

		if ( isSave )
		{
			PlayerPrefs.SetString( voiceLanguageKeyName_g, langCode );
			PlayerPrefs.Save();
		}
	}

	readonly string defaultDispLanguage_ = "jp";
	readonly string defaultVoiceLanguage_ = "jp";

	public string getLanguageAssetName()
	{
		return getLanguageAssetName( "languageAssets" );
	}

	/// <summary>
	/// With langCode, the name is built directly using CurrentCulture's title casing:
	/// "languageAssets" and "en" give "languageAssetsEn.unity3d". Without it, FileDataBase is asked
	/// using a zero-based index, so "de" maps to 5 - 1 = 4.
	/// </summary>
	public string getLanguageAssetName( string assetName, string langCode = null )
	{
		string langAssetName = string.Empty;

		if ( langCode != null )
		{
			TextInfo textInfo = ServiceLocator<Configs>.Instance.CurrentCulture.TextInfo;
			langAssetName = assetName + textInfo.ToTitleCase( langCode );
		}
		else
		{
			FileDataBase fileDataBase = Singleton<FileDataBase>.Instance;
			langAssetName = fileDataBase.getLanguageAssetName( assetName, getLangCodeFromString( DispLanguage ) - 1 );
		}
		
		return langAssetName + ".unity3d";
	}

	/// <summary>
	/// Codes follow the order of supportLanguages_g starting at 1. Unknown or null input gives 1,
	/// the same as "jp".
	/// </summary>
	public int getLangCodeFromString( string langCode )
	{
		switch ( langCode )
		{
		case "jp": return 1;
		case "en": return 2;
		case "cs": return 3; // zh_cn
		case "ct": return 4; // zh_tw
		case "de": return 5;
		case "fr": return 6;
		case "es": return 7;
		}

		return 1;
	}

	public int getCurrentLangCode()
	{
		return getLangCodeFromString(DispLanguage);
	}

	public void loadPerfs()
	{
		// Enum values come back as raw integers with no range check, so an out-of-range stored
		// number becomes an undefined enum value.
		bgmSetting_ = ( SwitchType )PlayerPrefs.GetInt( bgmSettingKeyName_g, ( int )SwitchType.On );
		batteryMode_ = ( BatteryMode )PlayerPrefs.GetInt( batteryModeKeyName_g, ( int )BatteryMode.High );
		pvpMatchMode_ = ( PvpMatchType )PlayerPrefs.GetInt( pvpMatchTypeKeyName_g, ( int )PvpMatchType.NonDummyUser );
		visibleDamageMode_ = ( VisibleDamage )PlayerPrefs.GetInt( visibleDamageKeyName_g, ( int ) VisibleDamage.Visible );
		multiTapMode_ = ( MultiTapEnable )PlayerPrefs.GetInt( multiTapKeyName_g, ( int )MultiTapEnable.Enable );
		enableVibrateMode_ = PlayerPrefs.GetInt( enableVibrateKeyName_g, 0 ) == 1 ? true : false;
				
		// エラー回避
		if ( string.IsNullOrEmpty( hostName_ ) )
		{
			debugLoginId_ = string.Empty;
			loginId_ = string.Empty;
			passCode_ = string.Empty;
		}
		else
		{
			debugLoginId_ = PlayerPrefs.GetString( hostName_ + ":" + debugLoginIdKeyName_g, string.Empty );

			loginId_ = PlayerPrefs.GetString( hostName_ + ":" + loginIdKeyName_g, string.Empty );
			passCode_ = PlayerPrefs.GetString( hostName_ + ":" + passCodeKeyName_g, string.Empty );
					
			bool revived = false;
					
			// Reconciles the keychain and PlayerPrefs copies of the login id. If only PlayerPrefs
			// has it, it is copied into the keychain. If only the keychain has it, or the two
			// differ, the keychain value wins and is written back to PlayerPrefs. If neither has
			// it, the id is empty.
			string ckstr = luKeyChainBind_.getStringData( hostName_ + loginIdKeyName_g );
			string pfstr = PlayerPrefs.GetString( hostName_ + ":" + loginIdKeyName_g, string.Empty );
					
			if ( string.IsNullOrEmpty( ckstr ) )
			{
				if ( string.IsNullOrEmpty( pfstr ) )
				{
					loginId_ = string.Empty;
				}
				else
				{
					loginId_ = pfstr;
					luKeyChainBind_.setStringData( hostName_ + loginIdKeyName_g, pfstr );
				}
			}
			else
			{
				if ( string.IsNullOrEmpty( pfstr ) )
				{
					loginId_ = ckstr;
					PlayerPrefs.SetString( hostName_ + ":" + loginIdKeyName_g, ckstr );
					revived = true;
				}
				else
				{
					if ( ckstr == pfstr )
					{
						loginId_ = ckstr;
					}
					else
					{
						loginId_ = ckstr;
						PlayerPrefs.SetString( hostName_ + ":" + loginIdKeyName_g, ckstr );
						revived = true;
					}
				}
			}
					
			// The pass code follows the same rules as the login id. revived records whether
			// PlayerPrefs was repaired from the keychain, so one save covers both writes.
			string ckpcode = luKeyChainBind_.getStringData( hostName_ + passCodeKeyName_g );
			string pfpcode = PlayerPrefs.GetString( hostName_ + ":" + passCodeKeyName_g, string.Empty );
					
			if ( string.IsNullOrEmpty( ckpcode ) )
			{
				if ( string.IsNullOrEmpty( pfpcode ) )
				{
					passCode_ = string.Empty;
				}
				else
				{
					passCode_ = pfpcode;
					luKeyChainBind_.setStringData( hostName_ + passCodeKeyName_g, pfpcode );
				}
			}
			else
			{
				if ( string.IsNullOrEmpty( pfpcode ) )
				{
					passCode_ = ckpcode;
					PlayerPrefs.SetString( hostName_ + ":" + passCodeKeyName_g, ckpcode );
					revived = true;
				}
				else
				{
					if ( ckpcode == pfpcode )
					{
						passCode_ = ckpcode;
					}
					else
					{
						passCode_ = ckpcode;
						PlayerPrefs.SetString( hostName_ + ":" + passCodeKeyName_g, ckpcode );
						revived = true;
					}
				}
			}
					
			if ( revived )
			{
				PlayerPrefs.Save();
			}
		}
		
		// Runs on both the empty-host path and the loaded path, attaching the current host
		// (possibly null) and client revision to crash reports.
		SmartBeat.SmartBeat.addExtraData( "Server", hostName_ );
		SmartBeat.SmartBeat.addExtraData( "Revisin", ClientRevisionNo.ToString() );
	}
	
	// On Appアプリケーション最小化時に呼びされます（ホームキーの押下、アプリの切りかえ、着信）
	private void OnApplicationPause( bool pause )
	{
		// Unity calls this with true on pause and false on resume, and the argument is not
		// checked, so the tracking values are sent both times. Level, crown and core level are
		// skipped when zero. The rotation lock check runs only when the tracking holder exists.
		TrackingDataHolder tdh = Singleton<TrackingDataHolder>.InstanceOrNull;
		if ( null != tdh )
		{
			if ( 0 != tdh.UserLevel )
			{
				MATBinding.MeasureActionWithRefId( "User_level", tdh.UserLevel.ToString() );
			}
			if ( 0 != tdh.Crown )
			{
				MATBinding.MeasureActionWithRefId( "Crown", tdh.Crown.ToString() );
			}
			if ( 0 != tdh.CoreSymbolLevel )
			{
				MATBinding.MeasureActionWithRefId( "Core_level", tdh.CoreSymbolLevel.ToString() );
			}
			MATBinding.MeasureActionWithRefId( "Quest_reached", tdh.AttainedStageId );
			if ( tdh.IsJoinGuild )
			{
				MATBinding.MeasureActionWithRefId( "Guild_status", "Joined" );
			}
			else
			{
				MATBinding.MeasureActionWithRefId( "Guild_status", "UnJoined" );
			}
			rotationLockUtil_g.ChechAndroidlock();
		}
	}

	// On Appアプリケーション最小化時に呼びされます（フォーカス）
	private void OnApplicationFocus( bool pause )
	{
		// Unity passes false when the application loses focus, and only that case runs the
		// rotation lock check.
		if ( pause )
		{
		}
		else
		{
			rotationLockUtil_g.ChechAndroidlock(); 
		}

	}

	private int doRestert_;

	public void callfromJava( string mess )
	{
		// int.Parse throws FormatException on non-numeric text. The parsed value is read back by
		// RestertFromLock.
		doRestert_ = int.Parse( mess );
	}

	public void devicerotation( string mess )
	{
	}

	private int RestertFromLock()
	{
		return doRestert_;
	}


	private static AndroidRotationLockUtil rotationLockUtil_g = null;

	public LocationDetail SupportLocationData;

	// Use this for initialization
	private void Awake()
	{
		// Awake order matters. setup() runs before the helpers exist, the keychain helper is
		// created and pointed at the files directory before reloadPrefs reads from it, and
		// hostName_ is still unset, so loadPerfs takes its empty-host path here.
		Location = ( int )global::Location.TYPE_DOMESTIC;

		isDeviceRooted = AndroidRoot.isDeviceRooted();

		setup();
                 
		UnityEngine.ScreenOrientation orientation = UnityEngine.Screen.orientation;

		luKeyChainBind_ = new LUkeychainBind();
		androidPackageInfo_ = new AndroidPackageInfo();
		androidPath_ = new AndroidPath();
		storageFreeSpace_ = new StorageFreeSpace( androidPath_ );
		luKeyChainBind_.reset( androidPath_.getDir( AndroidPath.Dir.FILES ) );

		// The rotation lock object is static and created only once, so a second Configs instance
		// reuses the existing one.
		if ( null == rotationLockUtil_g )
		{
			rotationLockUtil_g = new GameObject( "RotationLockUtil" ).AddComponent<AndroidRotationLockUtil>();
			rotationLockUtil_g.checkreceiver();
		}

		reloadPrefs( false );

		SupportLocationData = new LocationDetail( null );
	}

	public void finishAndroidPermissionCheck()
	{
		luKeyChainBind_.setStringData( "rp", "1" );
	}

	/// <summary>
	/// Reloads the simple preferences, the BGM name and the display language. With skipFirstCheck
	/// false, IsFirstLoadLanguage becomes true when no display language was stored anywhere. The
	/// voice language comes from PlayerPrefs or the helper default.
	/// </summary>
	public void reloadPrefs( bool skipFirstCheck = false )
	{
		loadPerfs();
		loadBgm();

		var complete = loadLanguage(); //キーチェーンを初読み込みして表示言語が問題無いか判定

		if ( skipFirstCheck == false )
		{
			IsFirstLoadLanguage = !complete;
		}

		VoiceLanguage = PlayerPrefs.GetString( voiceLanguageKeyName_g, NestUtil.getDefaultVoiceLanguage() );
	}

	#region SettingNest

	/// <summary>
	/// An unset value leaves playingBgmName empty, and changeBgm treats empty as "use the home map
	/// BGM".
	/// </summary>
	private void loadBgm()
	{
		string loadbgm = string.Empty;
		loadbgm = PlayerPrefs.GetString( settingBgm_g, string.Empty );
		if ( loadbgm != string.Empty )
		{
			playingBgmName = loadbgm;
		}
		else
		{
			playingBgmName = string.Empty;
		}
	}

	public void saveBgm( string bgm )
	{
		PlayerPrefs.SetString( settingBgm_g, bgm );
		PlayerPrefs.Save();
	}

	private bool loadLanguage()
	{
		bool is_first_load = false;

		string lang = string.Empty;

		//初回起動言語設定
		lang = luKeyChainBind_.getStringData( dispLanguageKeyName_g );
		if (lang == string.Empty)
		{
			lang = PlayerPrefs.GetString( dispLanguageKeyName_g, string.Empty );
			if ( lang != string.Empty)
			{
				saveLanguage(lang);
			}
		}
		
		if ( lang == string.Empty )
		{
			lang = NestUtil.getDefaultLanguage();
		}
		else
		{
			// Set when a saved language was found in either store. reloadPrefs inverts the result,
			// so a device with no saved language is flagged for first-time language selection.
			is_first_load = true;   // 2回目の起動では表示言語が記録されているのでtrue
		}

		DispLanguage = lang;
		setCulture( DispLanguage );

		return is_first_load;
	}

	public void saveLanguage( string lang )
	{
		luKeyChainBind_.setStringData( dispLanguageKeyName_g, lang );
	}

	public bool IsJapaneseLanguage()
	{
		return DispLanguage == "jp";
	}

	public void setLocation(int locationCode)
	{
		Location = locationCode;
	}

	public void setCulture( string lang )
	{
		// Indexed by getLangCodeFromString, which returns 1 to 7. The empty entry at index 0 is
		// never reached: "jp" gives index 1 and "ja-JP", and any unknown code also gives "ja-JP".
		string[] cultureStrArray =
		{
			string.Empty,
			"ja-JP",
			"en-US",
			"zh-CN",
			"zh-TW",
			"de-DE",
			"fr-FR",
			"es-ES"
		};
		int index = getLangCodeFromString( lang );

		CurrentCulture = new CultureInfo( cultureStrArray[ index ] );
	}
#endregion
}
