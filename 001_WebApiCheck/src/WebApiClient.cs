/*
 * Sends game API requests over BestHTTP from Unity coroutines and hands decoded results to each
 * caller's Responder. A request runs through httpCall, which adds common version fields, then
 * _httpCall, which repeats sendHttpCall while a response asks for a resend. sendHttpCall encodes
 * the parameters as MessagePack (optionally wrapping AES-encrypted JSON) or as JSON form fields,
 * waits for the network, retries failures, decodes the reply, and checks maintenance, forced
 * logout and version mismatch. Results are delivered at once, or queued as SequentialResponse
 * entries that Update releases in order. httpCallCount_ counts requests in flight and is shared
 * with the checkpoint methods, while battle-tagged requests report state and errors to
 * GameStateSender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;
using MsgPack;
using BestHTTP;

public partial class WebApiClient : MonoBehaviour
{
	/// <summary>
	/// The low four bits, selected by NoteType_BattleMask, hold one battle kind from 1 to 5.
	/// NoteType_IgnoreTimeout is a separate flag bit ORed on top, so 3|128 = 131, and 131 &amp; 15
	/// = 3 (FinishBattle).
	/// </summary>
	public const int NoteType_None			= 0;
	public const int NoteType_BattleMask	= 15;
	public const int NoteType_StartBattle	= 1;
	public const int NoteType_ContinueBattle= 2;
	public const int NoteType_FinishBattle	= 3;
	public const int NoteType_SyncBattle	= 4;
	public const int NoteType_Others		= 5;
	public const int NoteType_IgnoreTimeout	= 128;

	public const int RESULT_CODE_SUCCESS = 0;
	public const int RESULT_CODE_INVALID_SESSION = 7;

	private string endpont_ = "/";
	/// <summary>
	/// Starting with the empty static onError means the delegate is non-null from construction, and
	/// addErrorNotifer adds to it. Several error paths in sendHttpCall invoke it without a null
	/// check.
	/// </summary>
	private ErrorNotifer errorNotifer_ = new ErrorNotifer(onError);
	private ErrorFilter errorFilter_;
	private RetransmissionFilter retransmissionFilter_;

	/// <summary>
	/// Ordered responses waiting for delivery. Update releases only the front entry, and only once
	/// it has a responder, so a later reply waits behind an earlier one.
	/// </summary>
	private List<SequentialResponse> responses = new List<SequentialResponse>();
	private Queue<int> historyOfRequestIds = new Queue<int>();
	private const int MaxHistoryOfRequestIds_g = 16;

	private string aesKey = "PLACEHOLDER_AES_KEY_0123456789AB";
	private string iv = "PLACEHOLDER_AES_IV__0123456789AB";

	/// <summary>
	/// Requests currently in flight for this instance. It rises once per call and once per resend
	/// in _httpCall, and falls on each finishing path of sendHttpCall. The static total is shared
	/// by all instances and serves as the request id.
	/// </summary>
	private int httpCallCount_ = 0;
	public static int httpCallTotalCount_ = 0;

	/// <summary>
	/// True when the platform network check fails or the configuration forces a disconnected state.
	/// </summary>
	public static bool IsDisconnect 
	{
		get
		{
			bool isDisconnect = !AndroidNetwork.netWorkCheck();
			return isDisconnect || ServiceLocator<Configs>.Instance.isForceDisconnect_;
		}
	}

	private DisconnectNotifer disconnectNotifer_;
	/// <summary>
	/// Guards disconnectNotification so that only one notifier coroutine runs at a time.
	/// </summary>
	private bool isDuringDisconnectNotification_ = false;

	/// <summary>
	/// When set, every request uses MessagePack regardless of Configs.IsUseMessagePack.
	/// </summary>
	private bool isDebugMessagePack = false;

	private MsgPack.JsonTablePacker msgPacker_ = new MsgPack.JsonTablePacker();

	/// <summary>
	/// Holds "id:url" strings for requests between encoding and completion.
	/// </summary>
	private HashSet<string> apiCallList_ = new HashSet<string>();

	/// <summary>
	/// Set between beginCheckPoint and endCheckPoint; each Parameter created meanwhile keeps a
	/// reference to it and calls passing() when it finishes.
	/// </summary>
	private CheckPointCallback checkPointCallback_ = null;
	private int startCheckPointHttpCallCount_ = 0;

	/// <summary>
	/// Lets clearAllRequest abort every request that has not finished.
	/// </summary>
	private List<Parameter> activeRequests_ = new List<Parameter>();

	private MainteAnnounce mainte_;

	/// <summary>
	/// Sent as the MessagePack body when a request has no parameter table.
	/// </summary>
	private static readonly byte[] dummyPacket_g = new byte[]{ 0xC0 };

	/// <summary>
	/// Advanced only on a StartBattle request; continue, finish and error reports reuse the current
	/// value.
	/// </summary>
	private int battleUniqueId_ = 1;

	/// <summary>
	/// Copied from the "flt" and "fltu" keys of each decoded response; a positive value turns the
	/// matching property on.
	/// </summary>
	private int force_logout_time;
	public bool isForceLogout { get { return force_logout_time > 0; } }

	private int force_logout_time_until;
	public bool isDisplayNoticeForceLogout { get { return 0 < force_logout_time_until; } }

	/// <summary>
	/// -1 keeps the "cid" query parameter out of the URL.
	/// </summary>
	public int ApiOptionCountryId { get; set; }

	public string SessionId { get; set; }

	public bool IsRunning { get { return httpCallCount_ > 0; } }

	/// <summary>
	/// Classifies an error text as network timeout or loss using case-sensitive matches, e.g.
	/// "timeout" as a prefix or "Connection timed out". On final retry failure, such errors take
	/// the timeout path and any other text takes the error path.
	/// </summary>
	public static bool IsTimeoutString(string wwwError)
	{
		if (string.IsNullOrEmpty(wwwError)) return false;
		if (wwwError.StartsWith("timeout")) return true;
		if (wwwError.Contains("connection was lost")) return true;
		if (0 <= wwwError.IndexOf("ETIMEDOUT")) return true;
		if (0 <= wwwError.IndexOf("UnknownHostException")) return true;
		return wwwError.Contains("timed out");
	}

	void Awake()
	{
		force_logout_time = 0;

		// Default filters answer false, so no response counts as an error or triggers a resend
		// until a caller sets them.
		errorFilter_ = (result) => { return false; };
		retransmissionFilter_ = (result) => { return false; };
		mainte_ = Singleton<MainteAnnounce>.Instance;
		ApiOptionCountryId = -1;
	}

	void Update()
	{
		// A responder may call clear() and empty the list, which is why the count is checked again
		// before RemoveAt.
		while (responses.Count > 0 && responses[0].HasResponder) {
			responses[0].call(ref historyOfRequestIds);
			if (responses != null && responses.Count > 0) {
				responses.RemoveAt(0);
			}
		}
	}

	public void addErrorNotifer(ErrorNotifer errorNotifer)
	{
		this.errorNotifer_ += errorNotifer;
	}

	/// <summary>
	/// A filter that returns true makes sendHttpCall treat a decoded response as a receive error.
	/// </summary>
	public void setErrorFillter(ErrorFilter errorFilter)
	{
		this.errorFilter_ = errorFilter;
	}

	/// <summary>
	/// A filter that returns true makes the request be sent again instead of reaching its
	/// responder.
	/// </summary>
	public void setRetransmissionFilter(RetransmissionFilter retransmissionFilter)
	{
		this.retransmissionFilter_ = retransmissionFilter;
	}

	public void setDisconnectNotifer(DisconnectNotifer notifer)
	{
		this.disconnectNotifer_ = notifer;
	}

	/// <summary>
	/// Stops every request coroutine, drops queued ordered responses and the id history, and resets
	/// the maintenance announcement.
	/// </summary>
	public void clear()
	{
		clearAllRequest();

		responses.Clear();
		historyOfRequestIds.Clear();

		Singleton<MainteAnnounce>.clear();
	}

	private static void onError(string api, string error, bool hasConnection)
	{
	}

	/// <summary>
	/// An open checkpoint is closed first with an empty callback. The current in-flight count
	/// becomes the baseline for endCheckPoint.
	/// </summary>
	public void beginCheckPoint()
	{
		if (checkPointCallback_ != null) {
			endCheckPoint(delegate () { });
		}

		checkPointCallback_ = new CheckPointCallback();
		startCheckPointHttpCallCount_ = httpCallCount_;
	}

	/// endCheckPoint の返り値はシステムが発行したAPIのコール数
	public int endCheckPoint(Action callback)
	{
		if (checkPointCallback_ == null) {
			return 0;
		}

		// Example: baseline 2 and current count 5 give 3, which is passed to process. A result of
		// 0 or below is clamped to 0, and then the callback is never invoked.
		int httpCallCount = Mathf.Max(0, httpCallCount_ - startCheckPointHttpCallCount_);
		if (0 < httpCallCount) {
			checkPointCallback_.process(httpCallCount, callback);
		}
		checkPointCallback_ = null;
		return httpCallCount;
	}

	/// <summary>
	/// Fills common fields before sending: platform only when the caller did not give one, plus
	/// app, asset and table versions, which overwrite any caller values. A null table is replaced,
	/// so sendHttpCall always receives a non-null parameter table from here.
	/// </summary>
	private void httpCall(string api, Hashtable parameter, Responder responder, Func<object, object> responseFilter = null, int noteType = NoteType_None, ServerType serverType = ServerType.Api, ErrorBehavior errorBehavior = ErrorBehavior.Default, int retryNum = -1)
	{
		Configs c = ServiceLocator<Configs>.Instance;
		if (parameter == null) {
			parameter = new Hashtable();
		}

		if (!parameter.ContainsKey("platform")) {
			parameter["platform"] = c.PlatformId;
		}
		parameter["app_v"] = c.AppVer;
		parameter["asset_v"] = c.assetVersion;
		parameter["table_v"] = c.tableVersion;

		if (isDebugMessagePack) {
			httpCall(api, parameter, true, responder, responseFilter, noteType, true, serverType, errorBehavior, retryNum);
		}
		else {
			httpCall(api, parameter, c.IsUseMessagePack, responder, responseFilter, noteType, true, serverType, errorBehavior, retryNum);
		}
	}

	/// <summary>
	/// The coroutine is started by name with the Parameter as its argument, and activeRequests_
	/// records the request so clearAllRequest can abort it.
	/// </summary>
	private void httpCall(string api, Hashtable parameter, bool isUseMsgPack, Responder responder, Func<object, object> responseFilter = null, int noteType = NoteType_None, bool isSequentialResponse = true, ServerType serverType = ServerType.Api, ErrorBehavior errorBehavior = ErrorBehavior.Default, int retryNum = -1)
	{
		httpCallTotalCount_++;
		httpCallCount_++;

		Parameter param = new Parameter(api, parameter, isUseMsgPack, checkPointCallback_, responder, responseFilter, noteType, isSequentialResponse, serverType, errorBehavior);
		param.retryNum_ = retryNum;
		activeRequests_.Add(param);

		StartCoroutine("_httpCall", param);
	}

	private IEnumerator disconnectNotification(bool isDisconnect)
	{
		if (disconnectNotifer_ == null) {
			yield break;
		}

		// A second caller does not start another notifier; it waits until the running one ends and
		// then returns.
		if (isDuringDisconnectNotification_) {
			while(isDuringDisconnectNotification_){
				yield return null;
			}
			yield break;
		}

		isDuringDisconnectNotification_ = true;
		IEnumerator e = disconnectNotifer_(isDisconnect);
		while (e.MoveNext()) {
			yield return null;
		}
		isDuringDisconnectNotification_ = false;
	}

	// 通信可能状態に戻るまで待つ
	private IEnumerator joinNetwork(bool isPreDisconnect, Action timeoutCallback)
	{
		// Timing uses unscaled time, so a paused time scale does not stretch the wait.
		float startTime = Time.unscaledTime;
		Configs configs = ServiceLocator<Configs>.Instance;

		bool isDisconnect = IsDisconnect ? true : isPreDisconnect;
		// Each pass runs the whole notifier coroutine and then rechecks the network. The timeout
		// is checked only between passes, so the total wait can exceed JoinNetworkTimeOut by up to
		// one notifier run.
		while (isDisconnect) {
			float diffTime = Time.unscaledTime - startTime;
			if (configs.JoinNetworkTimeOut <= diffTime) {
				timeoutCallback();
				break;
			}
			IEnumerator wait = disconnectNotifer_(isDisconnect);
			while (wait.MoveNext()) {
				yield return null;
			}

			isDisconnect = IsDisconnect;
		}
		yield break;
	}

	private IEnumerator _httpCall(Parameter param)
	{
		while (true) {
			// Refreshed before each attempt, so a resend carries a new request_time in both the
			// body and the "rt" query value.
			param.parameter_["request_time"] = System.DateTime.Now.Ticks;
			IEnumerator e = sendHttpCall(param);
			while (e.MoveNext()) {
				yield return null;
			}

			// Current holds the last value sendHttpCall yielded; true means the response asked for
			// a resend.
			bool isRetry = (bool)e.Current;
			if (!isRetry) {
				yield break;
			}
			// sendHttpCall already decremented the count on the resend path, so it is raised again
			// for the next attempt.
			httpCallCount_++;

			yield return new WaitForSeconds(0.5f);
		}
	}

	private IEnumerator sendHttpCall(Parameter param)
	{
		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;

		// 戦闘中か
		PoliticMap map =ServiceLocator<PoliticMap>.InstanceOrNull;
		bool isInBattle = map != null && map.IsInBattle;

		GameStateSender gameStateSender = Singleton<GameStateSender>.Instance;
		// StartBattle takes a new battle id before the request goes out; finish is posted only
		// after a response.
		switch (param.noteType_ & NoteType_BattleMask) {
		case NoteType_StartBattle:
			battleUniqueId_++;
			gameStateSender.startBattle(clockTimer.ServerSec, battleUniqueId_, param.parameter_);
			break;
		case NoteType_ContinueBattle:
			gameStateSender.continueBattle(clockTimer.ServerSec, battleUniqueId_, param.parameter_);
			break;
		case NoteType_FinishBattle:
			break;
		case NoteType_SyncBattle:
			break;
		default:
			break;
		}

		// Read before any yield, so the id, request_id and the "rid" query value all match even if
		// other requests start while this one waits.
		int httpCallId = httpCallTotalCount_;
		Configs configs = ServiceLocator<Configs>.Instance;
		string baseUrl = configs.UrlBase;
		if (param.serverType_ == ServerType.Api) {
			baseUrl += configs.ServerBase;
		}
		else {
			baseUrl += configs.ChatServerBase;
		}
		// Without a parameter table, the MessagePack body stays the one-byte packet and the JSON
		// request carries no form fields.
		byte[] rawData = dummyPacket_g;
		string formSendData = null;
		string formHash = null;

		SequentialResponse sequentialResponse = null;

		if (param.parameter_ != null) {
			param.parameter_["request_id"] = httpCallTotalCount_;

			// An ordered slot is made only for sequential requests that have a responder; it joins
			// the queue only after the send loop ends.
			if (param.isSequentialResponse_ && param.responder_ != null) {
				sequentialResponse = new SequentialResponse(httpCallTotalCount_);
			}

			if (param.isUseMsgPack_) {
				if (configs.IsEncryption) {
					Hashtable packData = new Hashtable();
					// 暗号化対象外 のデータがあるか
					// They are left out of a copy, so a resend of the same parameters still has them.
					Hashtable encryptParam = param.parameter_;
					// Each value in the "throughEncrypt" table names a parameter key. That key is
					// moved to the outer MessagePack map unencrypted and removed from the
					// encrypted JSON.
					if (param.parameter_.ContainsKey ("throughEncrypt")) {
						encryptParam = (Hashtable)param.parameter_.Clone ();
						foreach (DictionaryEntry devideData in ((Hashtable)param.parameter_ ["throughEncrypt"])) {
							packData.Add (devideData.Value, param.parameter_[devideData.Value]);
							encryptParam.Remove (devideData.Value);
						}
					}
					string sendData = MiniJSON.JsonEncode (encryptParam);
					// The hash covers "/" + api + plain JSON before encryption; for api "a/b" and
					// JSON {"x":1} the input is "/a/b{"x":1}".
					string hash = Cryptographer.ComputeHash ("/" + param.api_ + sendData);
					sendData = encodeDataAes256 (sendData);
					packData.Add ("input", sendData);
					packData.Add ("hash", hash);

					rawData = msgPacker_.Pack (packData);
				} else {
					rawData = msgPacker_.Pack(param.parameter_);
				}
			}
			else {
				formSendData = MiniJSON.JsonEncode(param.parameter_);
				// The hash is taken from the plain JSON even when the sent form value is then
				// encrypted.
				formHash = Cryptographer.ComputeHash("/" + param.api_ + formSendData);
				if (configs.IsEncryption) {
					formSendData = encodeDataAes256(formSendData);
				}
			}
		}

		string url = baseUrl + endpont_ + param.api_;
		addOptionGetParameter(ref url, param);

		string apiName = httpCallId.ToString() + ":" + url;
		apiCallList_.Add(apiName);

		HTTPRequest www = null;
		string wwwError = null;

		// A negative retryNum means the configured default retry count.
		int retryCount = param.retryNum_ >= 0 ? param.retryNum_ : configs.WebAPIErrorRetryCountEx;
		while (true) {
			bool isTimeout = false;

			// If the network does not come back in time, no request is sent on this pass and
			// isTimeout marks it as a timeout.
			IEnumerator join = joinNetwork(false, delegate() { isTimeout = true; });
			while (join.MoveNext()) {
				yield return null;
			}
			if (!isTimeout) {
				if (param.isUseMsgPack_) {
					www = new HTTPRequest(new Uri(url), HTTPMethods.Post);
					www.SetHeader("Content-Type", "application/octet-stream");
					www.RawData = rawData;
				}
				else {
					www = new HTTPRequest(new Uri(url), HTTPMethods.Post);
					www.SetHeader("Content-Type", "application/json");
					if (formSendData != null) {
						www.AddField ("params", formSendData);
					}
					if (formHash != null) {
						www.AddField ("hash", formHash);
					}
				}
				www.ConnectTimeout = TimeSpan.FromSeconds(configs.WebRequestTimeOut);
				www.Timeout = TimeSpan.FromSeconds(configs.WebRequestTimeOut); // ロード等重い通信でも終了して欲しいので全体でタイムアウトを入れる
				param.request_ = www;
				www.Send();

				while (www.MoveNext()) {
					yield return null;
				}

				wwwError = null;
				// A missing response becomes the error text "timeout", which IsTimeoutString
				// recognises once retries run out.
				if (www.Response == null) {
					wwwError = "timeout";
				}
				else {
					switch (www.Response.StatusCode) {
						case 200:
							break;
						case 408: // HttpStatus.SC_REQUEST_TIMEOUT
						case 504: // HttpStatus.SC_GATEWAY_TIMEOUT
							// 408, 504 の時が存在することを確認したのでリトライ対象にする
							param.clearRequest();
							www = null;
							isTimeout = true;
							break;
						default:
							wwwError = "StatusCode:" + www.Response.StatusCode + ", " + www.Response.Message;
							break;
					}
				}
			}

			if (!isTimeout && string.IsNullOrEmpty(wwwError)) {
				break;
			}

			// リトライオプションの対応
			if (param.errorBehavior_ == ErrorBehavior.ShowDialogOneButtonRetry) {
				bool goRetry = false;
				MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
				GameRestarterDialog restarterDialog = ServiceLocator<GameRestarterDialog>.Instance;
				restarterDialog.show(
					msgTable.getMessage("WindowMsg_467_Title"),
					msgTable.getMessage("WindowMsg_467_Body"),
					delegate() { goRetry = true; }
				);
				while (!goRetry) {
					yield return null;
				}
			}
			else
				// エラー時無視してスキップするか（RETRY金策対策）
				if (param.errorBehavior_ == ErrorBehavior.NeglectAndSkip) {
					// With www cleared, the code after the loop only saves game state and reports
					// nothing; the ordered slot is dropped.
					param.clearRequest();
					www = null;
					sequentialResponse = null;
					break;
				}
				else
				{
					// 再リトライ処理
					if (retryCount <= 0) {
						param.clearRequest();
						// Timeout-like failures clear www so they end on the timeout path; other
						// errors keep www and end on the error path.
						if (isTimeout || IsTimeoutString(wwwError)) {
							www = null;
						}
						sequentialResponse = null;
						break;
					}

					// リトライを行うwww処理
					{
						float intervalTime = Time.unscaledTime;
						// Waits WebRequestTimeOutInterval seconds of unscaled time before the next
						// attempt.
						while (Time.unscaledTime - intervalTime < configs.WebRequestTimeOutInterval) {
							yield return null;
						}
					}
					retryCount--;
				}
		}

		// 通信終了
		apiCallList_.Remove(apiName);
		activeRequests_.Remove(param);

		if (sequentialResponse != null) {
			// Queued when sending completes, so its place in the queue follows completion order
			// among requests.
			responses.Add(sequentialResponse);
		}

		// タイムアウト
		if (www == null) {
			if (param.errorBehavior_ == ErrorBehavior.NeglectAndSkip) {
				gameStateSender.saveState();
			}
			else {
				// Timeouts are reported only for battle-tagged requests without the ignore flag,
				// and not for NoteType_Others outside battle. Example: noteType 3 is reported, 131
				// and 0 are not.
				int noteType_ = param.noteType_ & NoteType_BattleMask;
				// マップ移動中（非戦闘中）のProcessQueueの通信はリトライに寄与しない可能性が高いため送らない
				// マスクしない前だと、Ignore属性がなければ進入した時点で送ることになってしまい、マスクしていないと送る設定がないので判定しない
				if ((noteType_ == WebApiClient.NoteType_Others) &&
					(isInBattle == false)) {
				}
				// タイムアウト未設定のもの以外はエラーのポストのみ
				else if ((noteType_== WebApiClient.NoteType_None) ||
					(param.noteType_ & WebApiClient.NoteType_IgnoreTimeout) != 0) {
				}
				else {
					gameStateSender.insertError(GameStateSender.Error.Timeout, clockTimer.ServerSec, battleUniqueId_,
												param.api_, param.noteType_, param.parameter_, null, isInBattle);
				}
				gameStateSender.saveState();

				if (this.errorNotifer_ != null) {
					this.errorNotifer_(param.api_, "timeout", false);
				}
			}

			// A timeout does not resend: false is yielded and the responder is never called.
			httpCallCount_--;

			// チェックポイント
			if (param.checkPoint_ != null) {
				param.checkPoint_.passing();
				param.checkPoint_ = null;
			}

			yield return false;
			yield break;
		}

		// WWWレスポンス以外のエラー
		if (!string.IsNullOrEmpty(wwwError)) {
			// Send errors are reported to GameStateSender only for battle-tagged requests, but
			// state is saved for all of them.
			if ((param.noteType_ & WebApiClient.NoteType_BattleMask) != 0) {
				gameStateSender.insertError(GameStateSender.Error.Send, clockTimer.ServerSec, battleUniqueId_,
											param.api_, param.noteType_, param.parameter_, null, isInBattle);
			}
			gameStateSender.saveState();

			httpCallCount_--;

			if (this.errorNotifer_ != null) {
				this.errorNotifer_(param.api_, wwwError, false);
			}

			// チェックポイント
			if (param.checkPoint_ != null) {
				param.checkPoint_.passing();
				param.checkPoint_ = null;
			}

			param.clearRequest();
			www = null;

			yield return false;
			yield break;
		}

		// Without a responder the body is not decoded at all, and control goes straight to the
		// checkpoint and finish steps.
		if (param.responder_ != null) {
			object result = null;
			bool isReceiveError = false;

			if (param.isUseMsgPack_) {
				byte[] dataBinary = www.Response.Data;
				result = receiveData(dataBinary, param.api_);

				if (dataBinary == null || result == null || this.errorFilter_(result)) {
					if ((param.noteType_ & WebApiClient.NoteType_BattleMask) != 0) {
						gameStateSender.insertError(GameStateSender.Error.Receive, clockTimer.ServerSec, battleUniqueId_,
													param.api_, param.noteType_, param.parameter_, null, isInBattle);
					}
					gameStateSender.saveState();

					isReceiveError = true;
					// After this notification the coroutine yields every frame without finishing.
					// The count, checkpoint and queued slot are then released only by
					// clearAllRequest or clear.
					this.errorNotifer_(param.api_, "message_pack_unpack_error : " + (dataBinary != null ? dataBinary.Length + " byte, debugBytes: [" + bytesToDebugString(dataBinary, 0xFF) + "]" : "null"), true);
					while (true) {
						yield return null;
					}
				}
			}
			else {
				 string wwwText = www.Response.DataAsText;
				result = receiveData(wwwText, param.api_);

				// デコードエラー
				if (wwwText == null || result == null || this.errorFilter_(result)) {
					if ((param.noteType_ & WebApiClient.NoteType_BattleMask) != 0) {
						gameStateSender.insertError(GameStateSender.Error.Receive, clockTimer.ServerSec, battleUniqueId_,
													param.api_, param.noteType_, param.parameter_, null, isInBattle);
					}
					gameStateSender.saveState();

					isReceiveError = true;
					this.errorNotifer_(param.api_, "json_decode_error : " + (wwwText != null ? wwwText : "null"), true);
					while (true) {
						yield return null;
					}
				}
			}

			// Responses to "chat/" and "announce/" APIs skip maintenance handling.
			if (!skipMainteCheck(param.api_)) {
				// メンテナンス情報取得
				mainte_.AddMaintenannce(result);
				// 全体メンテ状態
				if (mainte_.StopState == MainteAnnounce.MainteState.ApiStop && mainte_.isMaintenannce(MainteAnnounce.MainteType.All)) {
					// Full maintenance moves to the maintenance page and leaves this coroutine
					// waiting without end.
					mainte_.gotoPage();
					while (true) {
						yield return null;
					}
				}
				// 部分的にメンテに入っている状態かどうか
				if (mainte_.isMaintenannce(MainteAnnounce.MainteType.GuildBattle) &&
					param.api_.StartsWith("guild_battle/") && GuildBattleMain.isShowMainteWindow(param.api_)) {
					// ギルド対戦リクエスト時だけメンテを確認到達した場合
					GuildBattleMain.openMainteWindow(mainte_.Message,
						()=> {
							ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, () => {
								HudMain.Instance.Generic.goHome();
							}, null, PoliticMap.MapMode.Edit, false);
							// 拠点デッキ更新
							if(param.api_.CompareTo("guild_battle/set_decks") == 0) {
								ServiceLocator<summonMonsterCache>.Instance.guildDeckReload();
							}
							else if(param.api_.CompareTo("guild_battle/set_support_monsters") == 0) {
								ServiceLocator<summonMonsterCache>.Instance.guildReinforceReload();
							}
						}
					);
					// 通信系は打ち切り
					if (sequentialResponse != null) {
						responses.Remove(sequentialResponse);
					}

					//チェックポイント
					if( param.checkPoint_ != null ) {
						param.checkPoint_.passing();
						param.checkPoint_ = null;
					}

					httpCallCount_--;

					param.clearRequest();
					www = null;

					yield return false;
					yield break;

				}
				else if (mainte_.isMaintenannce(MainteAnnounce.MainteType.GuildTournament) &&
					param.api_.StartsWith("guild_tournament/") && GuildBattleMain.isShowMainteWindow(param.api_)) {
					// ギルド対戦リクエスト時だけメンテを確認到達した場合
					GuildBattleMain.openMainteWindow(mainte_.Message,
						()=> {
							ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, () => {
								HudMain.Instance.Generic.goHome();
							}, null, PoliticMap.MapMode.Edit, false);
							// 拠点デッキ更新
							if(param.api_.CompareTo("guild_tournament/set_deck_monsters") == 0) {
								ServiceLocator<summonMonsterCache>.Instance.guildTournamentDeckReload();
							}
							else if(param.api_.CompareTo("guild_tournament/set_support_monsters") == 0) {
								ServiceLocator<summonMonsterCache>.Instance.guildTournamentReinforceReload();
							}
						}
					);
					// 通信系は打ち切り
					if (sequentialResponse != null) {
						responses.Remove(sequentialResponse);
					}

					//チェックポイント
					if( param.checkPoint_ != null ) {
						param.checkPoint_.passing();
						param.checkPoint_ = null;
					}

					httpCallCount_--;

					param.clearRequest();
					www = null;

					yield return false;
					yield break;

				}
			}
			// Both decoders yield a Hashtable on success, and these casts rely on that.
			Singleton<LeadMissionManager>.Instance.loadFromOtherApi((Hashtable)result);

			HashAccessor ha = new HashAccessor((Hashtable)result);
			force_logout_time = ha.getInt("flt", 0);
			force_logout_time_until = ha.getInt("fltu", 0);

			// A true filter result ends this attempt with true, and _httpCall sends the same
			// Parameter again after 0.5 seconds.
			if (this.retransmissionFilter_(result)) {
				if (sequentialResponse != null) {
					responses.Remove(sequentialResponse);
				}
				gameStateSender.saveState();
				httpCallCount_--;
				param.clearRequest();
				www = null;
				yield return true;
				yield break;
			}

			if (!isReceiveError) {
				try {
					if (param.responseFilter_ != null) {
						// The caller's filter runs before the version check, so that check sees
						// the filtered result.
						result = param.responseFilter_(result);
					}
					int requestId = 0;

					if (configs.IsDurtyCheckEnabled) {
						Hashtable rsp = result as Hashtable;
						if (rsp != null) {
							HashAccessor ha2 = new HashAccessor(rsp);

							// アセットバージョンの検証
							int clientAssetVersion = configs.assetVersion;
							int serverAssetVersion = ha2.getInt("asset_v", 0);
							// Versions are compared only when both are positive, so a server value
							// of 0 or missing is ignored. Client 10 and server 11 mark the asset
							// version dirty.
							if (0 < serverAssetVersion && 0 < clientAssetVersion) {
								if (clientAssetVersion != serverAssetVersion) {
									configs.durtyAssetVersion();
								}
							}

							// テーブルバージョンの検証
							int clientTableVersion = configs.tableVersion;
							int serverTableVersion = ha2.getInt("table_v", 0);
							if (0 < serverTableVersion && 0 < clientTableVersion) {
								if (configs.tableVersion != serverTableVersion) {
									configs.durtyTableVersion();
								}
							}

							// A request id is read only when the dirty check is enabled; otherwise
							// it stays 0 and delivery is immediate.
							requestId = ha2.getInt("request_id", 0);
						}
					}

					// With id 0 the responder runs now and the queued slot is withdrawn; otherwise
					// the result waits in the slot until Update reaches it in order.
					if (requestId == 0) {
						param.responder_(result);
						if (sequentialResponse != null) {
							responses.Remove(sequentialResponse);
						}
					}
					else {
						sequentialResponse.setResponse(param.responder_, result);
					}
				}
				catch (Exception e) {
					if (sequentialResponse != null) {
						responses.Remove(sequentialResponse);
					}
					if ((param.noteType_ & WebApiClient.NoteType_BattleMask) != 0) {
						gameStateSender.insertError(GameStateSender.Error.Receive, clockTimer.ServerSec, battleUniqueId_,
													param.api_, param.noteType_, param.parameter_, null, isInBattle);
					}
					gameStateSender.saveState();

					this.errorNotifer_(param.api_, "exception error, response: " + www.Response.DataAsText + ", exception: " + e, true);
				}
			}
		}

		// チェックポイント
		if (param.checkPoint_ != null) {
			param.checkPoint_.passing();
			param.checkPoint_ = null;
		}

		// 戦闘終了時
		switch (param.noteType_ & WebApiClient.NoteType_BattleMask) {
		case NoteType_FinishBattle:
			gameStateSender.postFinishBattle(clockTimer.ServerSec, battleUniqueId_, param.parameter_);
			break;
		default:
			break;
		}
		gameStateSender.saveState();

		httpCallCount_--;
		param.clearRequest();
		www = null;

		yield return false;
		yield break;
	}

	private bool skipMainteCheck(string apiName)
	{

		if (apiName.StartsWith("chat/")) return true;
		if (apiName.StartsWith("announce/")) return true;
		return false;
	}

	/// <summary>
	/// Produces hex digits with no separators, cut to maxLength bytes; bytes 0A FF 10 with
	/// maxLength 2 give "0AFF..".
	/// </summary>
	private static string bytesToDebugString(byte[] bytes, int maxLength)
	{
		if (bytes == null) return string.Empty;
		int bytesCount = Mathf.Min(bytes.Length, maxLength);
		string debugString = System.BitConverter.ToString(bytes, 0, bytesCount).Replace("-", string.Empty);
		if (maxLength < bytes.Length) {
			debugString += "..";
		}
		return debugString;
	}

	/// <summary>
	/// Encrypted replies are a MessagePack map whose "output" is decrypted and JSON-decoded. The
	/// other top-level keys are then merged into the decoded table, and Hashtable.Add throws if a
	/// key is in both. A decrypt failure returns null, which the caller treats as a receive error.
	/// </summary>
	private object receiveData(byte[] param, string url)
	{
		if (param == null || (param.Length == 0)) return null;

		// 受け取るデータ(暗号化されたデータ＋ハッシュ値)が帰ってくるので
		// 暗号化されたデータ部分を分離して、復号化処理し、復号済みデータと合わせてMessagePackのデータとして渡す
		if (ServiceLocator<Configs>.Instance.IsEncryption) { // 暗号化している場合
			Hashtable targetData = (Hashtable)msgPacker_.UnpackHashtable(param);
			string encData = (string)targetData["output"];
			string decData;
			try {
				decData = decodeDataAes256 (encData);
			}
			catch (Exception) {
				return null;
			}
			Hashtable noEncData = (Hashtable)MiniJSON.JsonDecode (decData);

			targetData.Remove ("output");
			foreach (DictionaryEntry data in targetData) {
				noEncData.Add (data.Key, data.Value);
			}

			return noEncData;

		}
		else {
			return msgPacker_.UnpackHashtable(param);
		}
	}

	/// <summary>
	/// An empty or null body, or text that fails to decrypt, returns null for the caller's error
	/// path.
	/// </summary>
	private object receiveData(string param, string url)
	{
		if (param == null || (string.Empty == param)) return null;
		if (ServiceLocator<Configs>.Instance.IsEncryption) {
			try {
				param = decodeDataAes256 (param);
			}
			catch (Exception) {
				return null;
			}
		}
		return MiniJSON.JsonDecode (param);
	}

	public void clearAllRequest()
	{
		// Stopping every coroutine also ends requests that are waiting on a dialog, a retry
		// interval or without end. Checkpoints held by those requests are not passed.
		StopAllCoroutines();

		foreach (Parameter param in activeRequests_) {
			param.clearRequest();
		}
		activeRequests_.Clear();

		httpCallCount_ = 0;
		force_logout_time = 0;
	}


	// 文字列をAES256で暗号化する
	// (暗号化したバイナリは後でBase64で文字列化できるように変換する)
	private string encodeDataAes256(string encodeDataStr)
	{
		string encodData = encodeDataStr;
		// 暗号化する文字列(通信内容)
		RijndaelManaged aes = new RijndaelManaged();
		aes.Padding = PaddingMode.PKCS7;
		aes.Mode = CipherMode.CBC;
		aes.KeySize = 256;
		aes.BlockSize = 256;

		// 暗号化の鍵となる文字列とInit Vector情報
		byte[] key = new byte[0];
		byte[] IV = new byte[0];
		key = System.Text.Encoding.UTF8.GetBytes(aesKey);
		IV = System.Text.Encoding.UTF8.GetBytes(iv);

		ICryptoTransform encryptor = aes.CreateEncryptor(key, IV);
		// 暗号化された通信内容
		byte[] encrypted;
		MemoryStream msEncrypt = new MemoryStream();
		CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

		// 暗号化対象のデータをCryptoStreamで暗号化しながらMemoryStreamに暗号データ書き込み
		byte[] toEncrypt;
		toEncrypt = System.Text.Encoding.UTF8.GetBytes(encodData);
		csEncrypt.Write(toEncrypt, 0, toEncrypt.Length);
		csEncrypt.FlushFinalBlock();

		// MemoryStreamから暗号データ(byte配列を取り出して返す)
		encrypted = msEncrypt.ToArray();

		// サーバへ送る場合はByte配列では不味いので、String型のBase64配列にする（送る側）
		return Convert.ToBase64String(encrypted);
	}

	// 暗号化された文字列をデコードする
	public string decodeDataAes256(string decodeDataStr)
	{
		string decodeData = decodeDataStr;
		RijndaelManaged aes = new RijndaelManaged();
		aes.Padding = PaddingMode.PKCS7;
		aes.Mode = CipherMode.CBC;
		aes.KeySize = 256;
		aes.BlockSize = 256;

		// 暗号化の鍵となる文字列とInit Vector情報
		byte[] key = new byte[0];
		byte[] IV = new byte[0];
		key = System.Text.Encoding.UTF8.GetBytes(aesKey);
		IV = System.Text.Encoding.UTF8.GetBytes(iv);

		// Encodeの際にByte配列をStringに変更している場合は（受け取る側）
		// 受け取ったString型のBase64形式の文字列をByte配列の状態に戻す
		ICryptoTransform decryptor = aes.CreateDecryptor(key, IV);
		byte[] toDecrypt = Convert.FromBase64String(decodeData);
		byte[] decrypted = new byte[toDecrypt.Length];

		// Byte配列の状態まで戻した暗合化された文字列情報をCryptoStreamで復号化して文字列に戻す
		MemoryStream msDecrypt = new MemoryStream(toDecrypt);
		CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
		int decryptedLength = 0, readLength;
		while ((readLength = csDecrypt.Read(decrypted, decryptedLength, decrypted.Length - decryptedLength)) > 0) decryptedLength += readLength;

		return System.Text.Encoding.UTF8.GetString(decrypted, 0, decryptedLength);
	}

	public string createAuthDataParam()
	{
		Hashtable d = new Hashtable();
		d["sid"] = SessionId;
		// Encrypts the JSON {"sid": SessionId} and URL-escapes the Base64 text, giving
		// "data=<escaped>".
		string p = "data=" + WWW.EscapeURL(encodeDataAes256(MiniJSON.JsonEncode(d)));
		return p;
	}

	public string createLangParam()
	{
		string p = "lang=" + WWW.EscapeURL(ServiceLocator<Configs>.Instance.DispLanguage);
		return p;
	}

	private void addOptionGetParameter(ref string url, Parameter param)
	{
		// 診断情報用 getパラメータ
		string varId = "0";
		if (UserDataHolder.OwnInstanceOrNull != null) {
			varId = UserDataHolder.Own.UserId;
		}
		Configs c = ServiceLocator<Configs>.Instance;
		// The query carries user id, login id, request id, request_time ticks and display
		// language, plus "cid" when a country id is set. It is built once per sendHttpCall, so
		// each resend from _httpCall gets a fresh "rt".
		url += StringUtil.format("?vid={0}&lid={1}&rid={2}&rt={3}&lang={4}",
			varId,
			c.LoginId,
			httpCallTotalCount_,
			param.parameter_["request_time"],
			c.DispLanguage
		);
		if (ApiOptionCountryId != -1) {
			url += "&cid=" + ApiOptionCountryId;
		}
	}

	public void getRevisions( Responder responder )
	{
		// Only the ignore flag is set and the battle bits are 0, so a timeout here is neither
		// reported nor turned into a battle event.
		httpCall("common/getRevisions",null, responder, null, NoteType_IgnoreTimeout);
	}
};
