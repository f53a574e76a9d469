/*
 * Runs the client's login sequence and keeps the resulting server session alive. login or
 * loginCheck starts the _login coroutine. It creates an account when no login id is stored and
 * logs in otherwise, then runs terms and privacy-policy approval and checkLockStatus.
 * checkLockStatus turns the server's lock status into dialogs, a live-view hand-off, a retry or an
 * app quit; only when it passes does the caller's callback get true. Replies update the clock, the
 * absence time, the session lifetime and location settings in the shared Configs, and while
 * IsValid holds, Update rotates the session every refresh interval until the server-given lifetime
 * runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

/// <summary>
/// Per-login state lives on this component: the coroutines, the response delegates and Update all
/// share IsValid and the keep-alive fields, while configuration and services are reached through
/// ServiceLocator.
/// </summary>
public class SessionKeeper : MonoBehaviour
{
    private const long sessionRotateSafetyIntervalSec_g = 10;   // ログイン情報(expireAt, isRefreshKeepAlive_)を更新する際に、余裕のためセッションの有効期限を短くする時間
    /// <summary>
    /// Seconds between automatic rotations in Update, and also the lower bound that each ExpireAt
    /// computation clamps to, so a short server lifetime still yields at least 420.
    /// </summary>
    private float refreshKeepAliveIntervalTime_g = 420.0f;

    /// <summary>
    /// Matched against the integer lock_status from the login reply or set locally before login; 0
    /// means no lock and falls to the default branch of checkLockStatus. The two attack values also
    /// keep the login reply from arming the keep-alive.
    /// </summary>
    public enum LockStatus
    {
        UnderAttack1 = -11,
        UnderAttack2 = -12,
        Maintenance = -30,
        UpgradeVersion = -40,
        ForceLogout = -50,
    }
    /// <summary>
    /// Receives false whenever the flow ends in a retry, and true only at the very end of _login
    /// after every check has passed.
    /// </summary>
    public delegate void Callback(bool isSucceeded);

    private Callback callback_;
    /// <summary>
    /// Arms the periodic rotation in Update; it is set only from the account-creation or login
    /// replies, and nothing here clears it again.
    /// </summary>
    private bool isRefreshKeepAlive_;
    /// <summary>
    /// Realtime stamp (seconds since startup, unaffected by time scale) of the last login reply or
    /// rotation request; Update measures the interval from here.
    /// </summary>
    private float lastSessionRotateTime_;
    private float refreshKeepAliveElapsedTime_;

    private OmotePlugin omotePlugin_;

    /// <summary>
    /// PlayerPrefs key holding a server time as text, used as the reference point for
    /// AbsenceUnixTime.
    /// </summary>
    public static string lastSessionRotateTimeKey_ = "lastServerTime";
    /// <summary>
    /// These two keys hold the last accepted terms and policy versions; a mismatch with Configs
    /// makes approvalProcess show that document again.
    /// </summary>
    public static string tosVersionKey_ = "tosVersion";
    public static string privacyPolicyVersionKey_ = "privacyPolicyVersion";

    /// <summary>
    /// Seconds between the stored reference server time and the server time in the latest reply; 0
    /// on a first run, unchanged when the stored text does not parse.
    /// </summary>
    public long AbsenceUnixTime {
        get;
        private set;
    }

    /// <summary>
    /// A lifetime in seconds counted from the last rotation, not an absolute timestamp, because
    /// Update compares it with elapsed realtime. It stays 0 until a reply carries both server_time
    /// and expire_at.
    /// </summary>
    public long ExpireAt {
        get;
        private set;
    }

    public bool IsLogined {
        get;
        private set;
    }

    /// <summary>
    /// Reason code from the last login or creation reply, or 0 when the reply has no reason key.
    /// </summary>
    public int LastLoginReason {
        get; private set;
    }

    /// <summary>
    /// _login polls this to know a reply arrived, Update does nothing while it is false, and
    /// checkLockStatus clears or sets it depending on the lock outcome.
    /// </summary>
    public bool IsValid {
        get;
        private set;
    }

    /// <summary>
    /// False only after the account-creation path runs; updateSession copies its negation into
    /// Configs.IsFirstTime.
    /// </summary>
    public bool IsExistingPlayer
    {
        get;
        private set;
    }

    /// <summary>
    /// While true, Update skips the automatic rotation entirely.
    /// </summary>
    public bool IsAutoReloadEnabled {
        get;
        set;
    }

    // ==================================================== //

	void Awake()
    {
        // The plugin must exist before any login reply, since both paths call SendConversion on
        // it.
        GetOmotenashiInstance();

        GameRestarter again = ServiceLocator<GameRestarter>.Instance;
        RetryErrorNotifier elemRetry = ServiceLocator<RetryErrorNotifier>.Instance;

        // IsValid and IsExistingPlayer are reset per call in login and loginCheck, so only these
        // two need clearing here.
        this.IsLogined = false;
        this.LastLoginReason = 0;
	}

    void Start()
    {
    }

    /// <summary>
    /// Starts the full flow; a lock status found before or during login is shown to the user
    /// through checkLockStatus instead of failing at once.
    /// </summary>
    public void login(Callback callback, Action retryCallback)
    {
        this.IsValid = false;
        this.IsExistingPlayer = true;
        StartCoroutine(this._login(callback, retryCallback));
    }

    /// <summary>
    /// Same flow with check set: any nonzero lock status reports false and calls retryCallback
    /// right after the login step, skipping approval and lock dialogs.
    /// </summary>
    public void loginCheck(Callback callback, Action retryCallback)
    {
        this.IsValid = false;
        this.IsExistingPlayer = true;
        StartCoroutine(this._login(callback, retryCallback, true));
    }

    /// <summary>
    /// Sends a bare login with the stored credentials and empty purchase and battle fields; the
    /// caller's responder handles the reply, so none of this component's state changes here.
    /// </summary>
    public void loginRetry(WebApiClient.Responder responder) {
		Configs config = ServiceLocator<Configs>.Instance;
		ServiceLocator<RpcQueue>.Instance.predicable(delegate(System.Object sender) {
            WebApiClient webApiClient = (WebApiClient)sender;
            webApiClient.login(
				config.LoginId,
				config.PassCode,
				config.thisPlatform,
                SystemInfo.deviceModel,
                SystemInfo.deviceName,
                (int)SystemInfo.deviceType,
                config.AppVer,
                SystemInfo.deviceUniqueIdentifier,
                SystemInfo.operatingSystem,
                string.Empty,
                Login.RevisionName,
				string.Empty, // revision(URL)
				string.Empty, // is_billing_trespassed
				string.Empty, // apppark_signature
				string.Empty, // iap_receipt_data
				string.Empty, // iap_receipt_data_android
				config.BundleVer, // bundle_version_code
				config.isDeviceRooted.ToString(), // is_device_rooted
				responder
			);
        });
	}

	/// <summary>
	/// lockStatus starts from local checks, where a failed health check wins over an outdated
	/// version. It is overwritten by the server's value only on the login path; account creation
	/// leaves it 0.
	/// </summary>
	IEnumerator _login(Callback callback, Action retryCallback, bool check = false ) {
        Configs config = ServiceLocator<Configs>.Instance;

        int lockStatus = 0;
        long lockExpireAt = 0;
        string lockUserId = string.Empty;

        // Health チェックが失敗していたら、 startup_delete_account_id をリクエストしない
        if (!config.IsServerHealthOK) {
            lockStatus = (int)LockStatus.Maintenance;
        } else if (!config.IsLatestVersion()) {
            lockStatus = (int)LockStatus.UpgradeVersion;
        }

        // A request goes out only when no local lock was found; with Maintenance or UpgradeVersion
        // the wait on IsValid is skipped and IsValid stays false.
        if (0 == lockStatus) {
            // An empty stored login id is the new-player case: an account is created and its
            // credentials saved.
            if (string.Empty == config.LoginId) {
                this.IsExistingPlayer = false;

                // Saves the new credentials before anything else, then sets clock, lifetime and
                // location data; no lock fields are read on this path.
                WebApiClient.Responder resAcccount = delegate(System.Object result) {
                    this.IsLogined = true;
                    Hashtable response = (Hashtable)result;
                    config.UserId = response["user_id"].ToString();
                    string login_id = response["login_id"].ToString();
                    string pass_code = (string)response["pass_code"];
                    config.saveLoginIdPassCode(login_id, pass_code);

                    if (response.ContainsKey("reason"))
                    {
                        // Numbers in the reply arrive as boxed doubles, so they are unboxed as
                        // double before narrowing; any other boxed type would throw
                        // InvalidCastException.
                        LastLoginReason = (int)(System.Double)response["reason"];
                    }
                    else
                    {
                        LastLoginReason = 0;
                    }

                    // The plugin calls use the login id that saveLoginIdPassCode has just stored.
                    MATBinding.MeasureActionWithRefId("Create_ID", config.LoginId);
                    SmartBeat.SmartBeat.setUserId(config.LoginId);
                    FoxPlugin.sendLtv(7526);
                    omotePlugin_.SendConversion(config.PassCode);

                    // Setting IsValid releases the wait loop in _login.
                    this.IsValid = true;

                    this.isRefreshKeepAlive_ = true;
                    this.lastSessionRotateTime_ = Time.realtimeSinceStartup;

                    if (response.ContainsKey("server_time"))
                    {
                        // Server time feeds the clock and the absence calculation before expire_at
                        // is turned into a relative lifetime.
                        long ut = (long)(System.Double)response["server_time"];
                        ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
                        timer.setTime(ut);
                        this.setAbsenceTime(ut);

                        if (response.ContainsKey("expire_at"))
                        {
                            long expireAt = (long)(System.Double)response["expire_at"];
                            // Lifetime = expire_at − server_time − safety margin, floored at the
                            // refresh interval. Example: server_time 1000 and expire_at 1900 give
                            // 1900 − 1000 − 10 = 890; expire_at 1300 gives 290, which is raised to
                            // 420.
                            this.ExpireAt = Math.Max((long)this.refreshKeepAliveIntervalTime_g, expireAt - ut - sessionRotateSafetyIntervalSec_g);
                        }
                    }

                    this.setSupportCountryAndCity(response);
                    this.setLocationAndPhotonCoop(response);

                    // IsExistingPlayer was cleared above, so this marks Configs as first-time.
                    this.updateSession(result);
                };

                ServiceLocator<RpcQueue>.Instance.predicable(delegate(System.Object sender) {
                    WebApiClient webApiClient = (WebApiClient)sender;
                    webApiClient.createAccount(
                        config.thisPlatform,
                        SystemInfo.deviceModel,
                        SystemInfo.deviceName,
                        (int)SystemInfo.deviceType,
                        config.AppVer,
                        SystemInfo.deviceUniqueIdentifier,
                        SystemInfo.operatingSystem,
                        string.Empty, // advertising-id はアカウント取得時には送らない
                        Login.RevisionName,
                        config.getCurrentLangCode(),
                        resAcccount
                    );
                });
            } else {
                // Existing players are reported to the plugins before the login request is even
                // queued.
                omotePlugin_.SendConversion(config.PassCode);
                SmartBeat.SmartBeat.setUserId(config.LoginId);
                FoxPlugin.sendLtv(7526);

                // IsValid is set first, and the lock fields go into the coroutine's locals for
                // checkLockStatus. lock_status and lock_expire_at are read without a ContainsKey
                // check, so the reply must carry them.
                WebApiClient.Responder resLogin = delegate(System.Object result) {
                    this.IsLogined = true;
                    Hashtable response = (Hashtable)result;
                    this.IsValid = true;

                    if (response.ContainsKey("reason"))
                    {
                        LastLoginReason = (int)(System.Double)response["reason"];
                    }
                    else
                    {
                        LastLoginReason = 0;
                    }

                    lockStatus = (int)(System.Double)response["lock_status"];
                    lockExpireAt = (long)(System.Double)response["lock_expire_at"];
                    if (response.ContainsKey("locked_by_id")) {
                        lockUserId = response["locked_by_id"].ToString();
                    }
                    config.UserId = response["user_id"].ToString();

                    if (response.ContainsKey("server_time"))
                    {
                        long ut = (long)(System.Double)response["server_time"];
                        ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
                        timer.setTime(ut);
                        this.setAbsenceTime(ut);

                        if (response.ContainsKey("expire_at"))
                        {
                            long expireAt = (long)(System.Double)response["expire_at"];
                            this.ExpireAt = Math.Max((long)this.refreshKeepAliveIntervalTime_g, expireAt - ut - sessionRotateSafetyIntervalSec_g);
                        }
                    }

                    // In either attack state the rotation timer and IsFirstTime are left alone, so
                    // Update has nothing to rotate unless an earlier login on this component armed
                    // it.
                    if (lockStatus != (int)LockStatus.UnderAttack1 && lockStatus != (int)LockStatus.UnderAttack2) {
                        // underAttackだったらrefreshKeepAlive呼ばない
                        this.isRefreshKeepAlive_ = true;
                        this.lastSessionRotateTime_ = Time.realtimeSinceStartup;
                        this.updateSession(result);
                    }

                    this.setSupportCountryAndCity(response);
                    this.setLocationAndPhotonCoop(response);
                };

                string isCanceledPurchaseKey = string.Empty;
                // A pending canceled purchase is consumed once: its key is read, then the flag and
                // key are cleared so the next login sends an empty value.
                if (PlayerPrefs.GetInt("cancelflug", 0) == 1)
                {
                    isCanceledPurchaseKey = PlayerPrefs.GetString("purchaseKey");
                    PlayerPrefs.SetInt("cancelflug", 0);
                    PlayerPrefs.SetString("purchaseKey", string.Empty);
                }
                else
                {
                    isCanceledPurchaseKey = string.Empty;
                }

                ///アプリ起動時に直前のappKillがpvp中だったらそのパラメータを取得
                /// 0 btwId
                /// 1 クリアランク
                /// 2 破壊率
                /// 3 btl_start_at
                string[] temps = this.CheckTaskkillOnPvp();

                // login処理
                ServiceLocator<RpcQueue>.Instance.predicable(delegate(System.Object sender) {
                    WebApiClient webApiClient = (WebApiClient)sender;
                    webApiClient.login(
                        config.LoginId,
                        config.PassCode,
                        config.thisPlatform,
                        SystemInfo.deviceModel,
                        SystemInfo.deviceName,
                        (int)SystemInfo.deviceType,
                        config.AppVer,
                        SystemInfo.deviceUniqueIdentifier,
                        SystemInfo.operatingSystem,
                        string.Empty,
                        Login.RevisionName,
                        isCanceledPurchaseKey,
                        temps[0],
                        temps[1],
                        temps[2],
                        temps[3],
                        config.BundleVer,
                        config.isDeviceRooted.ToString(),
                        resLogin
                    );
                });
            }
            // Yields one frame at a time until a responder sets IsValid; there is no timeout, so
            // without a reply the coroutine keeps waiting.
            while (!this.IsValid) {
                yield return null;
            }
        }
        // In check mode any lock, whether local or sent by the server, ends the flow here with
        // false plus a retry.
        if (check && lockStatus != 0) {
            if (callback != null) {
                callback(false);
            }
            if (retryCallback != null) {
                retryCallback();
            }
            yield break;
        }

        // メンテナンス以外の時は利用規約&プライバシーポリシーを確認する
        if (lockStatus != (int)LockStatus.Maintenance) {
            // Approval runs for UpgradeVersion and the attack states too, before their dialogs
            // appear.
            bool accepted = false;
            StartCoroutine(this.approvalProcess(delegate() {
                accepted = true;
            }));

            while (!accepted) {
                yield return null;
            }
        }

        // 起動時の status チェック
        bool isFinish = false;
        // checkLockStatus calls endCallback only on the default path or after a successful live
        // view. Its other branches report false themselves and stop, so this wait is never
        // released and callback(true) is not reached for them.
        StartCoroutine(this.checkLockStatus((LockStatus)lockStatus, lockExpireAt, lockUserId, callback, retryCallback, delegate () {
            isFinish = true;
        }));
        while (!isFinish) {
            yield return null;
        }

        if (callback != null) {
            callback(true);
        }
    }

    /// <summary>
    /// Branches that end with yield break report false and call retryCallback themselves, except
    /// UpgradeVersion, which quits; only branches that break out of the switch reach endCallback.
    /// </summary>
    IEnumerator checkLockStatus(LockStatus status, long lockExpireAt, string lockUserId, SessionKeeper.Callback callback, System.Action retryCallback, System.Action endCallback)
    {
        Configs config = ServiceLocator<Configs>.Instance;
        config.isAttacked = false; // 画面タイトルをリセット
        config.attackedUserId = lockUserId; // 画面タイトルにuserIDを表示するときのためにセットしておく

        // Used after a live view connects: the session counts as valid again and the title shows
        // the attacked state while loading.
        System.Action loginWaitMode = delegate () {
            ServiceLocator<LoadingRoot>.Instance.start(); // ローディング画面を表示
            this.IsValid = true;
            config.isAttacked = true; // 画面タイトルをアタッカーにセット
        };

        switch(status) {

            //アタッカー
            case LockStatus.UnderAttack1:
                {
                    this.IsValid = false;   // 接続が無効としてセット

                    bool isResult = false;
                    // Invalid remains unless the report's callback passes a status; only
                    // BattleView leads on to the live view.
                    UnderAttackReport.Status resultStatus = UnderAttackReport.Status.Invalid;

                    ServiceLocator<LoadingRoot>.Instance.stop(); // ローディング画面を消す
                    GameObject underAttack = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "underAttackReport"));
                    underAttack.transform.localPosition = new Vector3(0.0f, 0.0f, -1f);
                    underAttack.GetComponent<UnderAttackReport>().setup(
                        lockExpireAt,
                        UnderAttackReport.Status.Watching,
                        delegate(UnderAttackReport.Status result)
                        {
                            isResult = true;
                            resultStatus = result;
                        }
                    );

                    // タイムスケールを戻しておく
                    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = true;
                    // ClockTimer is flagged for exactly as long as the report is open, and cleared
                    // before the report is destroyed.
                    while (!isResult)
                    {
                        yield return null;
                    }
                    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = false;

                    GameObject.Destroy(underAttack); // 画面を消す

                    // Only a completed live view, signalled through isFinish, turns this into a
                    // valid session; otherwise control falls through to the delayed retry.
                    if (resultStatus == UnderAttackReport.Status.BattleView)
                    {
                        bool isFinish = false;
                        yield return this.StartCoroutine(this.checkLiveViewStatus(lockExpireAt, lockUserId, delegate () {
                            isFinish = true;
                        }));
                        if (isFinish) {
                            loginWaitMode();
                            break;
                        }
                    }

                    // 接続リトライ
                    yield return new WaitForSeconds(1);
                    if (callback != null) {
                        callback(false);
                    }
                    if (retryCallback != null) {
                        retryCallback();
                    }
                    yield break;
                }

            // Goes straight to the live view without first showing the report.
            case LockStatus.UnderAttack2:
                {
                    bool isFinish = false;
                    yield return this.StartCoroutine(this.checkLiveViewStatus(lockExpireAt, lockUserId, delegate () {
                        isFinish = true;
                    }));
                    if (isFinish) {
                        loginWaitMode();
                        break;
                    }

                    yield return new WaitForSeconds(1);
                    if (callback != null) {
                        callback(false);
                    }
                    if (retryCallback != null) {
                        retryCallback();
                    }
                    yield break;
                }

            // Reached from the local health check or a server lock; it waits for the button, then
            // retries with no delay.
            case LockStatus.Maintenance: //メンテナンス中
                {
                    bool isClickButton = false;

                    GameObject OK_ = GameObject.Instantiate(Resources.Load(config.Language + "/ErrorDialog/mainteMessageWindow")) as GameObject as GameObject;
                    OK_.transform.parent = ServiceLocator<LoadingRoot>.Instance.gameObject.transform;
                    OK_.transform.position = ServiceLocator<LoadingRoot>.Instance.UICamera.gameObject.transform.position + new Vector3(0, 0, 15);

                    MainteMessageWindow messageDialog = OK_.GetComponent<MainteMessageWindow>();

                    messageDialog.setup(
                        config.getSettingTableValue<string>("server_failure_title"),
                        config.getSettingTableValue<string>("server_failure_body"),
                        config.getSettingTableValue<string>("server_failure_btn"),
                        delegate(Hashtable hash) {
                            isClickButton = true;
                        },
                        string.Empty,
                        string.Empty
                    );

                    while (!isClickButton) {
                        yield return null;
                    }

                    // 接続リトライ
                    if (callback != null) {
                        callback(false);
                    }
                    if (retryCallback != null) {
                        retryCallback();
                    }
                    yield break;
                }

            // No callback is invoked: after the button the store URL from settings is opened when
            // it is non-empty, and the app quits.
            case LockStatus.UpgradeVersion: //version update
                {
                    bool isClickButton = false;

                    GameObject OK_ = GameObject.Instantiate(Resources.Load(config.Language + "/ErrorDialog/mainteMessageWindow")) as GameObject as GameObject;
                    OK_.transform.parent = ServiceLocator<LoadingRoot>.Instance.gameObject.transform;
                    OK_.transform.position = ServiceLocator<LoadingRoot>.Instance.UICamera.gameObject.transform.position + new Vector3(0, 0, 15);

                    MainteMessageWindow messageDialog = OK_.GetComponent<MainteMessageWindow>();

                    messageDialog.setup(
                        config.getSettingTableValue<string>("upgrade_title"),
                        config.getSettingTableValue<string>("upgrade_body"),
                        config.getSettingTableValue<string>("upgrade_btn"),
                        delegate(Hashtable hash) {
                            isClickButton = true;
                        },
                        string.Empty,
                        string.Empty
                    );

                    while (!isClickButton) {
                        yield return null;
                    }

                    string url = ServiceLocator<Configs>.Instance.getSettingTableValue<string>("store_url");
                    if (string.Empty != url) {
                        Application.OpenURL(url);
                    }
                    Application.Quit();
                    yield break;
                }

            // 強制ログアウト
            case LockStatus.ForceLogout:
                {
                    this.IsValid = false;   // 接続が無効としてセット

                    ServiceLocator<LoadingRoot>.Instance.stop(); // ローディング画面を消す
                    GameObject underAttack = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "underAttackReport"));
                    underAttack.transform.localPosition = new Vector3(0.0f, 0.0f, -1f);

                    // Same report prefab in ForceLogout mode; whatever status the user's action
                    // returns, the flow waits a second and retries.
                    bool isResult = false;
                    underAttack.GetComponent<UnderAttackReport>().setup(
                            lockExpireAt,
                            UnderAttackReport.Status.ForceLogout,
                        delegate (UnderAttackReport.Status result) {
                        isResult = true;
                    });

                    // タイムスケールを戻しておく
                    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = true;
                    while (!isResult)
                    {
                        yield return null;
                    }
                    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = false;

                    GameObject.Destroy(underAttack); // 画面を消す

                    // メッセージを表示してる Dialog を表示し終わったタイミングで retryCall する
                    yield return new WaitForSeconds(1);

                    if (callback != null) {
                        callback(false);
                    }
                    if (retryCallback != null) {
                        retryCallback();
                    }
                    yield break;
                }

            // 通常時はスルーして次の処理へすすむ
            default:
                // Status 0, and any integer that matches no LockStatus case, continues to
                // endCallback.
                break;
        }

        if (endCallback != null) {
            endCallback();
        }
    }

	/// <summary>
	/// callback runs only when both the server request and the room join report code 0. On either
	/// failure a ForceWaiting report is shown and the method returns without calling back, so the
	/// caller retries.
	/// </summary>
	IEnumerator checkLiveViewStatus(long lockExpireAt, string lockUserId, System.Action callback) {
		bool isWait = true;
		HashAccessor ha = null;
		int errCode = 0;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(System.Object sender) {
				WebApiClient webApiClient = (WebApiClient)sender;
				// lockUserId goes through int.Parse, so it must hold integer text; an empty id
				// throws FormatException.
				webApiClient.getPvpBattleLiveView(
					int.Parse(lockUserId), // lockUserIdはPhotonに使った通りのUserIdなので
					delegate(System.Object result) {
						ha = new HashAccessor(result as Hashtable);
						// Only a nonzero result code is recorded; isWait is cleared in both cases.
						int error_code = ha.getInt("result");
						if (error_code != 0) {
							errCode = error_code;
						}
						isWait = false;
					}
				);
			}
		);
		while (isWait) {
			yield return null;
		}

		bool dispReport = false;

		if (errCode == 0) {
			// ビューイングコードが取得出来たのでPhotonに接続
			NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			// Any existing Photon manager is torn down first, and the loop waits until the locator
			// no longer returns one before the room is requested.
			if (photonManager != null) {
				photonManager.clearDelegate();
				photonManager.disconnect(); // PhotonのRoomのプロセスを先に閉じる
				photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;

				// Destroyが完了するまで待機
				while (ServiceLocator<NestPhotonManager>.InstanceOrNull != null) {
					yield return null;
				}
			}

			Configs configs = ServiceLocator<Configs>.Instance;
			// Room id is the attacker id, a colon, then this user's id, for example 123:456.
			string roomId = lockUserId + ":" + configs.UserId;
			bool photonWait = true;
			int photonErrCode = 0;
			photonManager = ServiceLocator<NestPhotonManager>.Instance;
			photonManager.startReadyArchiveBattle(roomId, -1, delegate(int pErrCode) {
				photonErrCode = pErrCode;
				photonWait = false;
			});

			while (photonWait) {
				yield return null;
			}

			// After the attempt the manager is torn down again with the same three steps, whatever
			// code it returned.
			if (photonManager != null) {
				photonManager.clearDelegate();
				photonManager.disconnect(); // PhotonのRoomのプロセスを先に閉じる
				photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
			}

			if (photonErrCode != 0) {
				// 何らかのエラー
				dispReport = true;
			}
		} else {
			dispReport = true;
		}

		if (dispReport) {
			// ビューイングコードが取得できなかった
		    this.IsValid = false;   // 接続が無効としてセット
		    bool isFinish = false;
		    ServiceLocator<LoadingRoot>.Instance.stop(); // ローディング画面を消す
		
		    // ViewingRoom画面遷移処理
		    GameObject underAttack = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "underAttackReport"));
		    underAttack.transform.localPosition = new Vector3(0.0f, 0.0f, -1f);
			underAttack.GetComponent<UnderAttackReport>().setup(
		            lockExpireAt,
		            UnderAttackReport.Status.ForceWaiting,
		            delegate (UnderAttackReport.Status resultStatus) {
		        isFinish = true;
		    });
		
		    //タイムスケールを戻しておく
		    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = true;
		
		    while (!isFinish) {
		        yield return null;
		    }
		
		    ServiceLocator<ClockTimer>.Instance.IsUnderAttackReport = false;
		    GameObject.Destroy(underAttack); // 画面を消す
		} else if (callback != null) {
			callback();
		}
	}

    /// <summary>
    /// Each key is optional; a missing one leaves the earlier Configs value in place.
    /// </summary>
    private void setLocationAndPhotonCoop(Hashtable res) {
        Configs config = ServiceLocator<Configs>.Instance;

        if (res.ContainsKey("location")) {
			config.setLocation((int)(System.Double)res["location"]);
		}
        if (res.ContainsKey("host")) {
            config.PhotonHost = (string)res["host"];
        }
        if (res.ContainsKey("app")) {
            config.PhotonApp = (string)res["app"];
        }

        if (res.ContainsKey("coop_host")) {
            config.PhotonCoopHost = (string)res["coop_host"];
        }
        if (res.ContainsKey("coop_app")) {
            config.PhotonCoopApp = (string)res["coop_app"];
        }
	}

    /// <summary>
    /// location_detail replaces the supported-location data, or resets it when absent. country_id
    /// is parsed from its text form, so a boxed double 81 becomes "81" and parses.
    /// </summary>
    void setSupportCountryAndCity(Hashtable res) {
        Configs config = ServiceLocator<Configs>.Instance;

        if (res.ContainsKey("location_detail")) {
            config.SupportLocationData.Set(res["location_detail"] as Hashtable);
        } else {
            config.SupportLocationData.Reset();
        }

        if (res.ContainsKey("country_id")) {
            WebApiClient webApiClient = ServiceLocator<WebApiClient>.Instance;
            webApiClient.ApiOptionCountryId = int.Parse(res["country_id"].ToString());
        }
    }

    /// <summary>
    /// Login skips this call in the attack states, so IsFirstTime keeps its earlier value there.
    /// </summary>
    void updateSession(System.Object result) {
        Configs config = ServiceLocator<Configs>.Instance;
        config.IsFirstTime = !this.IsExistingPlayer;
    }

    void updatePeriodic(System.Collections.Hashtable res) {
    }

    /// <summary>
    /// Restarting the interval here keeps Update from sending a second rotation until a full
    /// interval has passed; callback runs when the reply arrives.
    /// </summary>
    public void forceRotate(System.Action callback)
    {
        this.lastSessionRotateTime_ = Time.realtimeSinceStartup;
        this.refreshKeepAliveContainer(callback);
    }


    /// <summary>
    /// The reply refreshes the clock and absence time and recomputes ExpireAt the same way login
    /// does; onFinishCallback runs even when server_time is missing.
    /// </summary>
    private void refreshKeepAliveContainer(System.Action onFinishCallback = null)
    {
        this.refreshKeepAliveElapsedTime_ = 0.0f;
        WebApiClient.Responder response = delegate (System.Object result) {
            this.refreshKeepAliveElapsedTime_ = 0.0f;

            Hashtable res = (Hashtable)result;
            if (res.ContainsKey("server_time")) {
                long ut = (long)(System.Double)res["server_time"];
                ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
                timer.setTime(ut);
                this.setAbsenceTime(ut);

                // Rotation always overwrites the stored time, so later absence is measured from
                // the last successful rotation.
                PlayerPrefs.SetString(SessionKeeper.lastSessionRotateTimeKey_, ut.ToString());

                if (res.ContainsKey("expire_at"))
                {
                    long expireAt = (long)(System.Double)res["expire_at"];
                    this.ExpireAt = Math.Max((long)this.refreshKeepAliveIntervalTime_g, expireAt - ut - sessionRotateSafetyIntervalSec_g);
                }
            }

            if (onFinishCallback != null) {
                onFinishCallback();
            }
        };

        // expire_atを取得し直す
        ServiceLocator<RpcQueue>.Instance.predicable(delegate(System.Object sender) {
            WebApiClient webApiClient = (WebApiClient)sender;
            webApiClient.rotateSession(response);
        });
    }

    /// <summary>
    /// Example: stored 1000 and loginTime 4600 give 3600. When a value is already stored it is not
    /// updated here; only the first run writes it.
    /// </summary>
    private void setAbsenceTime(long loginTime) {
        if(PlayerPrefs.HasKey(SessionKeeper.lastSessionRotateTimeKey_)) {
            // > 過去の取得したログイン時間を記録してたら取得し、現在の取得した時間からの差を算出する
            long lastLoginTime = 0;
            string loginTimeStr = PlayerPrefs.GetString(SessionKeeper.lastSessionRotateTimeKey_);
            if(long.TryParse(loginTimeStr, out lastLoginTime)) {
                this.AbsenceUnixTime = loginTime - lastLoginTime;
            }
        } else {
            // > 過去の取得したログイン時間が記録されてなかったら記録する
            PlayerPrefs.SetString(SessionKeeper.lastSessionRotateTimeKey_, loginTime.ToString());
            this.AbsenceUnixTime = 0;
        }
    }

    /// <summary>
    /// All five saved battle values are read and then cleared before any decision, so they are sent
    /// at most once. The entries are filled only when pauseflug is exactly "true"; otherwise all
    /// four stay empty.
    /// </summary>
    private string[] CheckTaskkillOnPvp()
    {
        string[] returnStrings = { string.Empty, string.Empty, string.Empty, string.Empty};
        string pauseFlug = PlayerPrefs.GetString("pauseflug");
        string pvpStartKey = PlayerPrefs.GetString("pvpStartKey");
        string clearRank = PlayerPrefs.GetString("clearrank");
        string destryRatio = PlayerPrefs.GetString("destryratio");
        string tempId = PlayerPrefs.GetString("btl_start_at");

        PlayerPrefs.SetString("pauseflug", "false");
        PlayerPrefs.SetString("pvpStartKey", string.Empty);
        PlayerPrefs.SetString("clearrank", string.Empty);
        PlayerPrefs.SetString("destryratio", string.Empty);
        PlayerPrefs.SetString("btl_start_at", string.Empty);

        if (pauseFlug == "true")
        {
            if (pvpStartKey != null)
            {
                returnStrings[0] = pvpStartKey;
                returnStrings[1] = clearRank;
                returnStrings[2] = destryRatio;
                returnStrings[3] = tempId;
            }
            else
            {
                returnStrings[0] = string.Empty;
                returnStrings[1] = string.Empty;
                returnStrings[2] = string.Empty;
                returnStrings[3] = string.Empty;
            }
        }
        return returnStrings;
    }

    void OnDestroy()
    {
        if (ServiceLocator<PeriodicRounder>.Valid)
        {
            ServiceLocator<PeriodicRounder>.Instance.unregist(this.updatePeriodic);
        }
    }

	/// <summary>
	/// Keep-alive: once each interval has elapsed it either invalidates the session or rotates it.
	/// </summary>
	void Update () {
        if (!this.IsValid)
        {
            return;
        }

        if (this.isRefreshKeepAlive_ && this.IsAutoReloadEnabled == false)
        {
            // Recomputed from realtime every frame, so any value written elsewhere is replaced
            // here.
            this.refreshKeepAliveElapsedTime_ = Time.realtimeSinceStartup - this.lastSessionRotateTime_;
            if (this.refreshKeepAliveElapsedTime_ >= this.refreshKeepAliveIntervalTime_g)
            {
                // ExpireAt counts from the last rotation, so a lifetime that has run out
                // invalidates instead of rotating. Example: ExpireAt 890 with elapsed 420.02
                // rotates; ExpireAt 420 (the floor) or 0 (never received) invalidates at the first
                // check.
                if (this.ExpireAt <= this.refreshKeepAliveElapsedTime_)
                {
                    this.IsValid = false;
                    return;
                }
                else
                {
                    // Moving the stamp before the request stops a new request from going out on
                    // every frame while the reply is pending.
                    this.lastSessionRotateTime_ = Time.realtimeSinceStartup;
                    this.refreshKeepAliveContainer();
                }
            }
        }
    }

    /// <summary>
    /// Terms come first, then the privacy policy; each is shown only when its stored version
    /// differs from Configs, and each must finish before endCallback runs.
    /// </summary>
    IEnumerator approvalProcess(System.Action endCallback)
    {
        Configs configs = ServiceLocator<Configs>.Instance;

        // プライバシーポリシーもしくはTOSのバージョンが変わったら表示するフラグなのでの必ず確認しておく
        // 最初の処理の中にいれないと同意せずに消した時に再度表示されない
        if (PlayerPrefs.GetString(SessionKeeper.tosVersionKey_) != configs.TosVersion)
        {
            bool accepted = false;
            StartCoroutine(this.tosFlow(delegate () {
                accepted = true;
            }));

            while (!accepted)
            {
                yield return null;
            }
        }

        if (PlayerPrefs.GetString(SessionKeeper.privacyPolicyVersionKey_) != configs.PolicyVersion)
        {
            bool accepted = false;
            StartCoroutine(this.privacyPolicyFlow(delegate() {
                accepted = true;
            }));

            while (!accepted)
            {
                yield return null;
            }
        }

        if (endCallback != null) {
            endCallback();
        }
    }

	/// <summary>
	/// Loops until the window answers resYes_, storing the version only then. A refusal, a null
	/// result or a missing ans shows a one-button note and then the terms window again.
	/// </summary>
	IEnumerator tosFlow(System.Action endCallback) {
        Configs configs = ServiceLocator<Configs>.Instance;
        LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
        bool accepted = false;

        while (!accepted)
        {
            bool isFinish = false;
            loadingRoot.createTOSWindow(delegate(Hashtable res)
            {
                if (res != null && res.ContainsKey("ans"))
                {
                    if (LoadingTOSWindow.resYes_ == res["ans"].ToString())
                    {
                        accepted = true;
                        PlayerPrefs.SetString(SessionKeeper.tosVersionKey_, configs.TosVersion);
                    }
                }
                isFinish = true;
            });

            while (!isFinish)
            {
                yield return null;
            }

            if (!accepted)
            {
                // 利用規約が同意されていなかったら注釈を出してもう一度同意させる
                isFinish = false;
                loadingRoot.createOneButtonWindow(loadingRoot.getMessage("tosWindowTitle"), loadingRoot.getMessage("tosRefusedWindowBody"), loadingRoot.getMessage("loadingButtonAccept"), delegate(Hashtable hash) {
                    isFinish = true;
                }, false, true, false);

                while (!isFinish)
                {
                    yield return null;
                }
            }
        }
        if(endCallback != null)
        {
            endCallback();
        }
    }

    /// <summary>
    /// Same loop as tosFlow, for the privacy policy, storing PolicyVersion on acceptance.
    /// </summary>
    IEnumerator privacyPolicyFlow(System.Action endCallback)
    {
        Configs configs = ServiceLocator<Configs>.Instance;
        LoadingRoot loadingRoot = ServiceLocator<LoadingRoot>.Instance;
        bool accepted = false;

        while (!accepted)
        {
            bool isFinish = false;
            loadingRoot.createPrivacyPolicyWindow(delegate (Hashtable res) {
                if (res != null && res.ContainsKey("ans"))
                {
                    if (LoadingTOSWindow.resYes_ == res["ans"].ToString())
                    {
                        accepted = true;
                        PlayerPrefs.SetString(SessionKeeper.privacyPolicyVersionKey_, configs.PolicyVersion);
                    }
                }
                isFinish = true;
            });

            while (!isFinish)
            {
                yield return null;
            }

            if (!accepted)
            {
                // プライバシーポリシーが同意されていなかったら注釈を出してもう一度同意させる
                isFinish = false;
                loadingRoot.createOneButtonWindow(loadingRoot.getMessage("privacyPolicyWindowTitle"), loadingRoot.getMessage("privacyPolicyRefusedWindowBody"), loadingRoot.getMessage("loadingButtonAccept"), delegate (Hashtable hash) {
                    isFinish = true;
                }, false, true, false);

                while (!isFinish)
                {
                    yield return null;
                }
            }
        }
        if (endCallback != null) {
            endCallback();
        }
    }

    /// <summary>
    /// Reuses the component on an existing object of that name, or creates the object with the
    /// component, so every instance shares one object.
    /// </summary>
    void GetOmotenashiInstance()
    {
        GameObject omoteGameObject = GameObject.Find("cyPush");

        if (omoteGameObject == null)
        {
            omoteGameObject = new GameObject("cyPush");
            omotePlugin_ = omoteGameObject.AddComponent<OmotePlugin>();
        }
        else
        {
            omotePlugin_ = omoteGameObject.GetComponent<OmotePlugin>();
        }
    }
}
