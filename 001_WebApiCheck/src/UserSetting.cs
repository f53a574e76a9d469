/*
 * Keeps the player's settings: notification and payment options loaded from server hashes,
 * function switches keyed by integer id, and a hash of device-local options gathered from other
 * services to send. The constructor fills defaults, and the load methods then overwrite them with
 * server values without replacing the option objects or the switch dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataModel;

/// <summary>
/// ユーザー設定
/// Player settings.
/// </summary>
public partial class UserSetting
{

	/// <summary>
	/// 通知設定を格納しているクラス。オブジェクトを置き換えて使用するのではなく、プロパティ内部を置き換えて利用すること
	/// </summary>
	public NotificationOptions notificationOptions_;
	
	/// <summary>
	/// 支払い設定を格納しているクラス
	/// </summary>
	public PaymentOptions paymentOptions_;

	/// <summary>
	/// 機能設定を格納している辞書。オブジェクトを置き換えて使用するのではなく、内部を置き換えて利用すること
	/// </summary>
	public Dictionary<int, bool> functionSettings_;
	
	/// <summary>
	/// 機能設定のID.
	/// </summary>
	public enum FunctionIds: int {
		/// <summary>
		/// ミニランキング
		/// </summary>
		MiniRanking = 1,
	}

	public UserSetting() {
		notificationOptions_ = new NotificationOptions();
		paymentOptions_ = new PaymentOptions();
		functionSettings_ = new Dictionary<int, bool>();
		// Every FunctionIds member starts enabled, so a switch absent from server data counts as
		// on.
		Array values = Enum.GetValues( typeof( FunctionIds ) );
		foreach ( FunctionIds m in values ) {
			functionSettings_.Add((int)m, true);
		}
	}
	
	public void loadByHash( HashAccessor ha ) {
		var notification_options = ha[ "notification_options" ];
		if ( notification_options != null ) {
			notificationOptions_.loadByHash( notification_options );
		}
		var payment_options = ha[ "payment_options" ];
		if ( payment_options != null ) {
			paymentOptions_.loadByHash( payment_options );
		}
	}
	
	public void functionSettingLoadByHash(HashAccessor ha) {
		// Keys must parse as integers or int.Parse throws; a value of 1 enables the switch, any
		// other value disables it, and ids outside the enum are added.
		foreach (string key in ha.Keys) {
			int v = ha.getInt(key);
			int k = int.Parse(key);			
			if (functionSettings_.ContainsKey(k)) {
				functionSettings_[k] = (v == 1);
			} else {
				functionSettings_.Add(k, (v == 1));
			}
		}
	}
	
	/// <summary>
	/// 指定したプッシュ通知IDが通知するかどうかを判断する
	/// Returns true if the ID of the specified push notification, and determines whether notification.
	/// </summary>
	/// <param name="pncId">プッシュ通知ID. Push notification ID.</param>
	public Boolean isValidPushNotify( int pncId ) {
		bool value;
		// Ids without an entry count as not allowed to notify.
		if ( !notificationOptions_.isValidPushNotifies_.TryGetValue( pncId, out value ) ) {
			return false;
		}
		return value;
	}
	
	public Hashtable createLocalOptionsSendHash() {
        // Values are read from the current service instances at call time, and each key is added
        // once.
        Hashtable h = new Hashtable();

		//省電力モード
        h.Add( "batteryMode", ServiceLocator<Configs>.Instance.BatteryModeSetting );

		//assetResolution
        h.Add( "assetResolution", ServiceLocator<Configs>.Instance.AssetResolution );

		//記録
        h.Add( "useRecord", ServiceLocator<RecordManager>.Instance.IsUseRecord );

		//サウンド設定
		{
            h.Add( "bgmVolume", ServiceLocator<SoundPlayer>.Instance.BGMVolume );
            h.Add( "seVolume", ServiceLocator<SoundPlayer>.Instance.SeVolume );
            h.Add( "voiceVolume", ServiceLocator<SoundPlayer>.Instance.VoiceVolume );
        }

		//PVPマッチングの類型コード
        h.Add( "pvpMatchType", ServiceLocator<Configs>.Instance.PvpMatchTypeSetting );

		//ダメージの表示
        h.Add( "visibleDamage", ServiceLocator<Configs>.Instance.VisibleDamageSetting );

		//バイブ用のフラグ
        h.Add( "enableVibrate", ServiceLocator<Configs>.Instance.EnableVibrateSetting );

		return h;
    }
}
