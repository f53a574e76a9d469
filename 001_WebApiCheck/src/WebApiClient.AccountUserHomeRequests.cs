/*
 * Turns each server operation (account creation and login, session rotation, user profile and
 * settings, event codes, battle-chat word lists, and home-map building, obstacle, trap, cannon and
 * layout actions) into one public method. Each method packs its arguments into a Hashtable keyed
 * by the server's field names and hands it, with a path, to httpCall. Results reach the caller
 * through its Responder. Most methods forward that Responder untouched, but createAccount, login,
 * getVersion and rotateSession wrap it to copy any returned session_id into the shared SessionId
 * first. Every other request except getSystemDefines reads SessionId when its table is built, so
 * it depends on a session-setting call having completed earlier. Timed home-map actions send
 * actionTime converted by ClockTimer.getUnixTime rather than the DateTime itself.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class WebApiClient : MonoBehaviour
{
    /// <summary>
    /// 新規アカウント登録
    /// </summary>
    public void createAccount(
		string thisPlatform,
		string deviceModel,
		string deviceName,
		int deviceType,
		string applcationVersion,
		string unityDeviceUid,
		string os,
		string sensor,
		string fingerprint,
		int langCode,
		Responder responder
	)
	{
		// Collection-initializer entries go through Hashtable.Add, so repeating a key in any table
		// in this class would throw ArgumentException at runtime. Here deviceType and langCode are
		// stored as boxed ints and everything else as the strings passed in, null included.
		var param = new System.Collections.Hashtable
		{
			{ "platform"	, thisPlatform },
			{ "device_model", deviceModel },
			{ "device_name"	, deviceName },
			{ "device_type"	, deviceType },
			{ "app_v"		, applcationVersion },
			{ "dev_uid"		, unityDeviceUid },
			{ "os"			, os },
			{ "sensor"		, sensor },
			{ "fingerprint"	, fingerprint },
			{ "lang"		, langCode }
		};
		// Passes a wrapper instead of responder itself so the returned session can be recorded
		// before the caller sees the result.
		this.httpCall("account/create", param,
			(result) =>
			{
				// Assumes the result object is a Hashtable; any other runtime type makes this cast
				// throw InvalidCastException, and responder never runs.
				var data = (System.Collections.Hashtable)result;

				// SessionId changes only when the reply carries session_id; otherwise the earlier
				// value stays and responder still runs. Because the assignment precedes
				// responder(result), a responder that calls getUserData right away already sends
				// the new id.
				if(data.ContainsKey("session_id"))
					SessionId = (string)data["session_id"];

				responder(result);
			});
    }

    /// <summary>
    /// ログイン
    /// </summary>
    public void login(
		string loginId,
		string passCode,
		string thisPlatform,
		string deviceModel,
		string deviceName,
		int deviceType,
		string applcationVersion,
		string unityDeviceUid,
		string os,
		string sensor,
		string fingerprint,
		string cancelkey,
		string pvptaskkillkey,
		string clearrank,
		string destroyratio,
        string btl_start_at,
		string bundlever,
		string rootdevice,
		Responder responder
	)
	{
		// Several keys differ from the parameter names: cancelkey goes out as cancel_purchase_key,
		// pvptaskkillkey as pvpTaskKill, bundlever as bundle_v and rootdevice as isRootDevice.
		// These values are all strings sent exactly as given, with no parsing on the client.
		var param = new System.Collections.Hashtable
		{
			{ "login_id"	, loginId },
			{ "pass_code"	, passCode },
			{ "platform"	, thisPlatform },
			{ "device_model", deviceModel },
			{ "device_name"	, deviceName },
			{ "device_type"	, deviceType },
			{ "app_v"		, applcationVersion },
			{ "dev_uid"		, unityDeviceUid },
			{ "os"			, os },
			{ "sensor"		, sensor },
			{ "fingerprint"	, fingerprint },
			{ "cancel_purchase_key"	, cancelkey },
			{ "pvpTaskKill"	, pvptaskkillkey },
			{ "clear_rank"	, clearrank },
			{ "destroy_ratio" ,destroyratio },
            { "btl_start_at" ,btl_start_at },
			{ "bundle_v"	 ,bundlever },
			{ "isRootDevice" ,rootdevice },
		};
		// Uses the same session-capturing wrapper as createAccount: a session_id in the login
		// reply replaces SessionId before responder receives the result.
		this.httpCall("account/login", param,
			(result) =>
			{
				var data = (System.Collections.Hashtable)result;

				if(data.ContainsKey("session_id"))
					SessionId = (string)data["session_id"];

				responder(result);
			});
    }

    /// <summary>
    /// アプリバージョン取得
	/// (バージョンによって利用可能なAPIが異なる場合などにバージョン判定に使用可能)
    /// </summary>
    public void getVersion(
		Responder responder
	)
	{
		// Sends an empty parameter table with no session_id, so this call works before any session
		// has been stored.
		var param = new System.Collections.Hashtable();
		this.httpCall("system/get_version", param,
			(result) =>
			{
				var data = (System.Collections.Hashtable)result;

				// Even a version check can refresh SessionId if its reply happens to include
				// session_id.
				if(data.ContainsKey("session_id"))
					SessionId = (string)data["session_id"];

				responder(result);
			});
    }

    /// <summary>
    /// システム定数取得
    /// (管理画面で設定できる設定値を取得するAPI)
    /// </summary>
    public void getSystemDefines(
		Responder responder
	)
	{
		// Like getVersion this sends no session_id, but responder is passed straight through, so a
		// session_id in this reply would not be stored.
		var param = new System.Collections.Hashtable();
		this.httpCall("system/get_system_defines", param, responder);
	}

    /// <summary>
    /// セッションローテート
	/// (有効なセッションで新規のセッションを取得)
    /// </summary>
    public void rotateSession(
		Responder responder
	)
	{
		// The current id is read once into a local so the request carries the session being
		// rotated, even though the callback below overwrites SessionId.
		var tmpSessionId = this.SessionId;
		var param = new System.Collections.Hashtable
		{
			{ "session_id", tmpSessionId }
		};
		// This is the only request in this class that sets retryNum, passing 5; all other calls
		// leave that httpCall parameter unset.
		this.httpCall("session/rotate", param,
			(result) =>
			{
				var data = (System.Collections.Hashtable)result;

				// A reply without session_id leaves the old id in place, so later calls keep
				// sending the pre-rotation session.
				if(data.ContainsKey("session_id"))
					SessionId = (string)data["session_id"];

				responder(result);
			}, retryNum:5);
	}

	/// <summary>
	/// サーバ時間取得
	/// </summary>
	public void getServerTime(
		Responder responder
	)
	{
	}

	/// <summary>
	/// ユーザデータ取得
	/// </summary>
	public void getUserData(
		Responder responder
	)
	{
		// SessionId is read when the table is built, so a call made before createAccount or login
		// has stored a session sends whatever SessionId holds at that moment.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/data", param, responder);
	}

    /// <summary>
    ///ユーザー名変更(新規登録時に名前を入力していなかった場合に設定する)
	///改名券使用時は改名券の使用フラグを第二引数でtrueにすること
    /// </summary>
    public void setUserName(
		string userName, bool isRename,
		Responder responder
	)
	{
		// isRename is sent as a bool under is_rename. resetUserName below targets user/rename
		// instead and sends no such flag.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "name", userName },
			{ "is_rename", isRename }
		};
		this.httpCall("user/set_name", param, responder);
	}

    /// <summary>
    /// ユーザー名変更
    /// </summary>
	public void resetUserName(
		string userName,
		Responder responder
	)
	{
		// Sends only session and name; whether a rename ticket is consumed is left to the
		// user/rename endpoint.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "name", userName }
		};
		this.httpCall("user/rename", param, responder);
	}

    /// <summary>
    ///データ連携用の６桁コードを取得
    /// </summary>
	public void getUserDataTransferCode(
		Responder responder
	)
	{
		// Only the session is sent. The code arrives inside the result handed to responder and is
		// not kept by this class.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/make_rcode", param, responder);
	}


    /// <summary>
    ///データ連携用コードでユーザを連携
    /// </summary>
    public void getUserChainViewerID(
		string code,
		Responder responder)
	{
		// The code string is passed through unchanged; nothing here checks its length or format
		// before sending.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "code", code }
		};
		this.httpCall("user/chain_by_rcode", param, responder);
    }

    /// <summary>
    ///イベントコードを登録
    /// </summary>
	public void registerEventCode(
		string code,
		Responder responder
	)
	{
		// The caller's code is sent under event_code, not code as in getUserChainViewerID.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "event_code", code }
		};
		this.httpCall("other/regist_eventcode", param, responder);
	}

    /// <summary>
    ///イベントコード一覧を取得
    /// </summary>
	public void getEventCodeList(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("other/get_eventcode_list", param, responder);
	}
	
    /// <summary>
    /// ユーザプロフィール詳細取得
    /// </summary>
	public void getUserProfile(
		int userId,
		Responder responder
	)
	{
		// userId is sent under viewer_id, the same key getMyProfile uses for user/mypage.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "viewer_id", userId }
		};
		this.httpCall("user/get_profile", param, responder);
	}

    /// <summary>
    /// 自己紹介文を更新
    /// </summary>
    public void setIntroduction(
		string introduction,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id"  , this.SessionId },
			{ "introduction", introduction },
		};
		this.httpCall("user/set_introduction", param, responder);
	}

    /// <summary>
    /// 対象ユーザのマイページ情報取得
    /// </summary>
    public void getMyProfile(
		int userId,
		Responder responder
	)
	{
		// Same parameters as getUserProfile; only the endpoint differs, so swapping the two
		// methods changes which server data comes back.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "viewer_id", userId }
		};
		this.httpCall("user/mypage", param, responder);
	}

	/// <summary>
	/// ユーザPvP戦績取得
	/// </summary>
	public void getUserPvPInfo(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/pvp_info", param, responder);
	}

	/// <summary>
	/// 戦闘解放情報取得
	/// </summary>
	public void getBattleUnlockInfo(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/get_battle_unlock_info", param, responder);
	}

	/// <summary>
	/// モンスター拡張ボックス拡張
	/// </summary>
	public void extendMonsters(
		Responder responder
	)
	{
		// Sends no count or cost; how much the box grows is decided entirely by the server reply.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/extend_monsters", param, responder);
	}

	/// <summary>
	/// フレンド拡張
	/// </summary>
	public void extendFriends(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("user/extend_friends", param, responder);
	}

	/// <summary>
	/// 誕生日を設定
	/// </summary>
	public void setBirthday(
		Responder responder,
		string birthday
	)
	{
		// This method takes responder before birthday, the reverse of every other method here, so
		// positional callers must keep that order. birthday is sent as the string given.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "birthday", birthday }
		};
		this.httpCall("user/set_birthday", param, responder);
	}

	/// <summary>
	/// ガイダンス情報の取得
	/// </summary>
	public void getGuidanceTable(
		string id,
		Responder responder
	)
	{
		// id is a string, and the same id and session pair is sent by setGuidanceTable to the
		// set_read endpoint.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "id", id }
		};
		this.httpCall("one_time_guide/get_unread", param, responder);
	}

	/// <summary>
	/// ガイダンス情報の登録
	/// </summary>
	public void setGuidanceTable(
		string id,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "id", id }
		};
		this.httpCall("one_time_guide/set_read", param, responder);
	}

	/// <summary>
	/// 選択単語帳全ての項目を取得
	/// </summary>
	public void getBattleChatDictionary(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("other/get_battlechat_dictionary", param, responder);
	}

	/// <summary>
	/// 単語帳を編集する
	/// </summary>
	public void setBattleChatDictionary(
		System.Collections.Hashtable messages,
		Responder responder
	)
	{
		// The caller's messages Hashtable is nested as-is under input_messages, so its own keys
		// and values decide what is sent.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "input_messages", messages }
		};
		this.httpCall("other/set_battlechat_dictionary", param, responder);
	}

	/// <summary>
	/// 単語帳を初期値に変更する
	/// </summary>
	public void resetBattleChatDictionary(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("other/reset_battlechat_dictionary", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ情報全取得
	/// </summary>
	public void getPoliticMapAll(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("home/map/get_all", param, responder);
	}

	/// <summary>
	/// 建築物の国庫数を取得
	/// </summary>
	public void getPoliticStockQuantities(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("home/map/get_stock_quantities", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築実行
	/// </summary>
	public void setPoliticBuild(
		System.Collections.ArrayList buildings,
		DateTime actionTime,
		Responder responder
	)
	{
		// The buildings list is nested unchanged. actionTime is sent as whatever
		// ClockTimer.getUnixTime returns for it; every timed home-map action below follows this
		// pattern.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "buildings", buildings },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/build", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物の移動
	/// </summary>
	public void movePoliticBuildings(
		System.Collections.ArrayList buildings,
		Responder responder
	)
	{
		// Unlike setPoliticBuild, a move sends no action_time, only the session and the buildings
		// list.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "buildings", buildings }
		};
		this.httpCall("home/map/move", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のアップグレード
	/// </summary>
	public void upgradePoliticBuilding(
		string userBuildingId,
		string laborId,
		DateTime actionTime,
		Responder responder
	)
	{
		// userBuildingId goes out under the short key ubid, and laborId under labor_id.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "labor_id", laborId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/upgrade", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物の一斉アップグレード
	/// </summary>
	public void multiUpgradePoliticBuilding(
		System.Collections.ArrayList userBuildingIds,
		DateTime actionTime,
		Responder responder
	)
	{
		// The plural key ubids carries the whole ArrayList, so all listed buildings share one
		// action_time in a single request.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubids", userBuildingIds },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/multi_upgrade", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のアップグレード開始をキャンセル
	/// </summary>
	public void cancelUpgradePoliticBuilding(
		string userBuildingId,
		DateTime actionTime,
		Responder responder
	)
	{
		// Sends the same ubid and action_time pair as boostPoliticBuilding; only the endpoint path
		// distinguishes cancel from boost.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/cancel_upgrade", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のアップグレード時間短縮
	/// </summary>
	public void finishUpgradePoliticBuilding(
		string userBuildingId,
		int useGem,
		DateTime actionTime,
		Responder responder
	)
	{
		// useGem is sent as an int under use_gem next to the building and time; the client does
		// not check it against any balance.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "use_gem", useGem },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/finish_upgrade", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のブースト
	/// </summary>
	public void boostPoliticBuilding(
		string userBuildingId,
		DateTime actionTime,
		Responder responder
	)
	{
		// A single-building boost; multiBoostPoliticBuilding sends the same fields with a list
		// under ubids.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/boost", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のブースト(複数)
	/// </summary>
	public void multiBoostPoliticBuilding(
		System.Collections.ArrayList userBuildingId,
		DateTime actionTime,
		Responder responder
	)
	{
		// Takes an ArrayList despite the singular parameter name and sends it under ubids, as
		// multiUpgradePoliticBuilding does.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubids", userBuildingId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/multi_boost", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物の収穫を行う
	/// </summary>
	public void harvestPoliticBuilding(
		string userBuildingId,
		int remain,
		int harvestedQuantity,
		DateTime actionTime,
		Responder responder
	)
	{
		// remain and harvestedQuantity are sent as given, under remain and harvest; no arithmetic
		// or range check is done on them here.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "remain", remain },
			{ "harvest", harvestedQuantity },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/harvest", param, responder);
	}

	/// <summary>
	/// 障害物の座標情報を更新
	/// 障害物共通
	/// </summary>
	public void updateObstacle(
		System.Collections.ArrayList posList,
		Responder responder
	)
	{
		// posList goes out under obstacles with no action_time, in contrast to buildObstacle.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "obstacles", posList }
		};
		this.httpCall("home/map/update_obstacles", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ障害物の建築
	/// </summary>
	public void buildObstacle(
		System.Collections.ArrayList buildings,
		DateTime actionTime,
		Responder responder
	)
	{
		// The buildings list is sent under obstacles, the same key updateObstacle uses, but here
		// an action_time is added.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "obstacles", buildings },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/build_obstacle", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ障害物の撤去を開始する
	/// </summary>
	public void startRemoveObstacle(
		string userBuildingId,
		string laborId,
		DateTime actionTime,
		Responder responder
	)
	{
		// The four obstacle-removal calls share ubid and action_time; start also sends labor_id,
		// finish also sends use_gem, and cancel and end send nothing more.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "labor_id", laborId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/remove_start_obstacle", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ障害物の撤去をキャンセルする
	/// </summary>
	public void cancelRemoveObstacle(
		string userBuildingId,
		DateTime actionTime,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/remove_cancel_obstacle", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ障害物の撤去を完了させる
	/// </summary>
	public void endRemoveObstacle(
		string userBuildingId,
		DateTime actionTime,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/remove_end_obstacle", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ障害物の撤去を即座に完了させる
	/// </summary>
	public void finishRemoveObstacle(
		string userBuildingId,
		int useGem,
		DateTime actionTime,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", userBuildingId },
			{ "use_gem", useGem },
			{ "action_time", ClockTimer.getUnixTime(actionTime) },
		};
		this.httpCall("home/map/remove_finish_obstacle", param, responder);
	}

	/// <summary>
	/// 罠の修理
	/// </summary>
	public void homeMapRepairTrap(
		string userBuildingId,
		Responder responder
	)
	{
		// Repair sends no action_time, only the session and the building id.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{"ubid", userBuildingId}
		};
		this.httpCall("home/map/repair_trap", param, responder);
	}

	/// <summary>
	/// 全ての罠の修理
	/// </summary>
	public void homeMapRepairTrapAll(
		Responder responder
	)
	{
		// Sends only the session. The trailing comma is valid C# and adds no entry.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
		};
		this.httpCall("home/map/repair_trap_all", param, responder);
	}

	/// <summary>
	/// 政略ホームマップの売却
	/// </summary>
	public void homeMapSell(
		string userBuildingId,
		Responder responder
	)
	{
		// Selling sends just the ubid; no price or quantity comes from the client.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{"ubid", userBuildingId}
		};
		this.httpCall("home/map/sell", param, responder);
	}

	/// <summary>
	/// 政略ホームマップの大砲充填
	/// </summary>
	public void homeMapChargeCannon(
		string userBuildingId,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{"ubid", userBuildingId}
		};
		this.httpCall("home/map/charge_cannon", param, responder);
	}

	/// <summary>
	/// 政略ホームマップの大砲一斉充填
	/// </summary>
	public void homeMapChargeCannonAll(
		Responder responder
	)
	{
		// Sends only the session; the server picks which cannons to charge.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
		};
		this.httpCall("home/map/charge_cannon_all", param, responder);
	}

	/// <summary>
	/// ノアの箱舟の報酬獲得確認
	/// </summary>
	public void checkNoahReward(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("home/map/check_reward", param, responder);
	}

	/// <summary>
	/// 政略ホームマップ建築物のサブマップ間の移動
	/// </summary>
	public void movePoliticBuildingsSub(
		bool isSaveComplete,
		int mapId,
		System.Collections.ArrayList buildings,
		Responder responder
	)
	{
		// save_mode is the inverse of the flag: isSaveComplete true sends 0 and false sends 1. For
		// example, true with mapId 3 yields save_mode 0 and manage_id 3.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "save_mode", (isSaveComplete ? 0 : 1) },
			{ "manage_id", mapId },
			{ "buildings", buildings }
		};
		this.httpCall("home/map/move_sub", param, responder);
	}

	/// <summary>
	/// 建築物のサブマップ毎のレイアウト情報を取得
	/// </summary>
	public void getLayoutInfoAll(
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId }
		};
		this.httpCall("home/map/get_layout_info_all", param, responder);
	}

	/// <summary>
	/// 拠点シミュレーターのコメント登録
	/// </summary>
	public void setHomeMapComment(
		int mapManageId,
		string comment,
		Responder responder
	)
	{
		// mapManageId goes out under manage_id, the same key movePoliticBuildingsSub and
		// setCurrentMap use for a map.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "manage_id", mapManageId },
			{ "comment", comment },
		};
		this.httpCall("home/map/set_comment", param, responder);
	}

	/// <summary>
	/// 拠点シミュレーターの現在のマップを変更
	/// </summary>
	public void setCurrentMap(
		int mapManageId,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "manage_id", mapManageId },
		};
		this.httpCall("home/map/set_current_map", param, responder);
	}
	
	/// <summary>
	/// 拠点シミュレーターのマップをコピー
	/// </summary>
	public void copyMap(
		int srcMapManageId,
		int dstMapManageId,
		Responder responder
	)
	{
		// Source and destination map ids are sent under src_id and dst_id.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "src_id", srcMapManageId },
			{ "dst_id", dstMapManageId },
		};
		this.httpCall("home/map/copy_layout", param, responder);
	}
	
	/// <summary>
	/// 拠点シミュレーターのユーザーデータからコピー
	/// </summary>
	public void copyMapFromUser(
		int srcUserId,
		int mapType,
		int dstMapManageId,
		Responder responder
	)
	{
		// srcUserId and mapType go out as target_user_id and target_map_type, with the destination
		// under dst_id as in copyMap.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "target_user_id", srcUserId },
			{ "target_map_type", mapType },
			{ "dst_id", dstMapManageId },
		};
		this.httpCall("home/map/copy_layout_from_user", param, responder);
	}
	
	/// <summary>
	/// 拠点シミュレーターのマップオブジェクトの属性を変更(オーラ投与)
	/// </summary>
	public void setElement(
		string ubid,
		int element,
		Responder responder
	)
	{
		// element is sent under attr, and ubid here is a single string.
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", ubid},
			{ "attr", element },
		};
		this.httpCall("home/map/set_attribute", param, responder);
	}

	/// <summary>
	/// This overload of setElement handles many objects: it uses the same endpoint and keys, but
	/// ubid carries the caller's ArrayList. The runtime type of that Hashtable value is the only
	/// difference between the two requests.
	/// </summary>
	public void setElement(
		System.Collections.ArrayList ubid,
		int element,
		Responder responder
	)
	{
		var param = new System.Collections.Hashtable
		{
			{ "session_id", this.SessionId },
			{ "ubid", ubid},
			{ "attr", element },
		};
		this.httpCall("home/map/set_attribute", param, responder);
	}
}
