using UnityEngine;

namespace DebugMenuPages
{
    public class DebugInfo
    {
        public DebugInfo()
        {
        }

        public void gui()
        {
            string info = string.Empty;

            info += "\n\n" + "deviceModel: " + SystemInfo.deviceModel;
            info += "\n" + "deviceName: " + SystemInfo.deviceName;
            info += "\n" + "deviceType: " + SystemInfo.deviceType;
            info += "\n" + StringUtil.format("ScreenSize: {0} x {1}", Screen.width, Screen.height);

            Configs config = ServiceLocator<Configs>.Instance;

            info += "\n\n" + "RevisionNo: " + config.RevisionNo;
            info += "\n" + "HostName: " + config.HostName;
            info += "\n" + "ServerBase: " + config.ServerBase;
            info += "\n" + "ChatServerBase: " + config.ChatServerBase;
            info += "\n" + "DownloadAssetsBase: " + config.DownloadAssetsBase;
            info += "\n" + "DownloadTablesBase: " + config.DownloadTablesBase;
            info += "\n" + "UserId: " + config.UserId;
            info += "\n" + "DebugLoginId: " + config.DebugLoginId;
            info += "\n" + "CanAssetBundleUnloadFalse: " + config.CanAssetBundleUnloadFalse;
            info += "\n" + "IsCacheDownLoad: " + Configs.IsCacheDownLoad;
            info += "\n" + "USE_JSON_TABLE: " +
#if USE_JSON_TABLE
                true
#else
 false
#endif
            ;
            info += "\n" + "USE_PLUGIN_TABLEACCESSOR: " +
#if USE_PLUGIN_TABLEACCESSOR
                true
#else
 false
#endif
            ;
            info += "\n" + "ENABLE_MESSAGE_PACK: " +
#if ENABLE_MESSAGE_PACK
                true
#else
 false
#endif
            ;

            // TimeFormatterの動作確認
            System.DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;
            info += "\n\nTimeFormatter test\n"
             + "YMD_to_HM unixEpoch: " + TimeFormatter.Instance.formatDateTime_YMD_to_HM(ClockTimer.unixEpoch_g) + "\n"
             + "YMD_to_HM now: " + TimeFormatter.Instance.formatDateTime_YMD_to_HM(now) + "\n"
             + "YMD_to_MD unixEpoch: " + TimeFormatter.Instance.formatDateTime_YMD_to_MD(ClockTimer.unixEpoch_g) + "\n"
             + "YMD_to_MD now: " + TimeFormatter.Instance.formatDateTime_YMD_to_MD(now);

            info += "\n\n" + "persistentDataPath: " + Application.persistentDataPath;
            info += "\n" + "streamingAssetsPath: " + Application.streamingAssetsPath;
            info += "\n" + "temporaryCachePath: " + Application.temporaryCachePath;
            info += "\n" + "dataPath: " + Application.dataPath;
            info += "\n" + "absoluteURL: " + Application.absoluteURL;

            AndroidPath ap = config.AndroidPath;
            info += "\n\n" + "ActivityFiles: " + ap.getDir(AndroidPath.Dir.ActivityFiles);
            info += "\n" + "ActivityCache: " + ap.getDir(AndroidPath.Dir.ActivityCache);
            info += "\n" + "ActivityExternalFiles: " + ap.getDir(AndroidPath.Dir.ActivityExternalFiles);
            info += "\n" + "ActivityExternalCache: " + ap.getDir(AndroidPath.Dir.ActivityExternalCache);
            info += "\n" + "EnvData: " + ap.getDir(AndroidPath.Dir.EnvData);
            info += "\n" + "EnvDownloadCache: " + ap.getDir(AndroidPath.Dir.EnvDownloadCache);
            info += "\n" + "EnvExternalStorage: " + ap.getDir(AndroidPath.Dir.EnvExternalStorage);
            info += "\n" + "EnvtRoot: " + ap.getDir(AndroidPath.Dir.EnvtRoot);

            GUILayout.Label(info);
        }
    }
}
