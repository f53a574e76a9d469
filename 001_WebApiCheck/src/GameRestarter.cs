/*
 * Central network-error handler: Start registers isError as the WebApiClient's result filter and
 * onError as the failure notifier of both WebApiClient and ClockTimer. A failure is classified
 * into an ErrorType, its message is looked up, background work (garbage collection, service
 * updates, asset loads, RPC and web requests) is stopped, and a dialog is shown. Dismissing the
 * dialog feeds the error type into ErrorDialogState, whose wait handler calls transitionRestart.
 * isError_ is set when a dialog opens and blocks every later error until a fast reboot clears it;
 * lastErrorCode_ carries a code from isError or onError into the message that notify formats.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameRestarter : Notifications
{

    /// <summary>
    /// Each value indexes errorMsgIds_g, so the two lists must stay in the same order; force reuses
    /// the exception message id.
    /// </summary>
    private enum ErrorType
    {
        errorReason = 0,
        errorStatus,
        exception,
        serverMaintenance,
        force,
        timeout,
        decodeFailed,
    }

    private static readonly string[] errorMsgIds_g = new string[] {
        "ErrorMsg_ErrorReason",
        "ErrorMsg_ErrorStatus",
        "ErrorMsg_Exception",
        "ErrorMsg_Maintenance",
        "ErrorMsg_Exception",
        "ErrorMsg_Timeout",
        "ErrorMsg_DecodeFailed",
    };

    /// <summary>
    /// onError makes wait the current handler through FSMBase.transition, and onClick hands the
    /// dialog's signal to it through call.
    /// </summary>
    private class ErrorDialogState : FSMBase
    {
        public ErrorDialogState() : base()
        {
        }

        private int wait(int signal)
        {
            // Every ErrorType value (0 to 6) reaches a branch that restarts and exits; only a
            // negative signal leaves the state still waiting.
            switch (signal)
            {
			case (int)ErrorType.errorReason:
			case (int)ErrorType.errorStatus:
                transitionLogin();
                exit();
                break;
            case (int)ErrorType.exception:
                transitionLogin();
                exit();
                break;
			case (int)ErrorType.serverMaintenance:
                transitionLogin();
                exit();
                break;
            case (int)ErrorType.force:
                transitionLogin();
                exit();
                break;
            default:
                if (signal >= 0)
                {
                    transitionLogin();
                    exit();
                }
                break;
            }

            return 0;
        }

        public void onError()
        {
            transition(wait);
        }

        public void onClick(int signal)
        {
            call(signal);
        }

        private void transitionLogin()
        {
            // Requires the GameRestarter to be registered in ServiceLocator.
            ServiceLocator<GameRestarter>.Instance.transitionRestart();
        }
    }

    private ErrorDialogState state_;

	private GameObject dialog_;
	private ErrorType errorType_;
	
	private bool isError_;	//error発生してたら処理を行わせない

	private int lastErrorCode_;
    /// <summary>
    /// Result codes in this set count as success in isError; 0 is always present.
    /// </summary>
    private HashSet<int> ignoreErrorIds_ = new HashSet<int> { 0 };

	void Start()
	{
		state_ = new ErrorDialogState();

		var retransmission = ServiceLocator<WebApiRetransmissionProcessor>.Instance;
	
		var lannoriaRoot = LannoriaRenderCore.Instance;
		if (null != lannoriaRoot)
		{
			lannoriaRoot.gameObject.SetActive(true);
			lannoriaRoot.enabled = true;
		}		
	
		ServiceLocator<WebApiClient>.Instance.setErrorFillter(isError);
        ServiceLocator<WebApiClient>.Instance.addErrorNotifer(onError);
		ServiceLocator<ClockTimer>.Instance.addErrorNotifer(onError);
		
		lastErrorCode_ = 0;
	}

	/// <summary>
	/// Shorthand that passes no record data; the defaults show the data-error title with the force
	/// message.
	/// </summary>
	public void notifyForce(string msg = "", string time = "", string type = "no")
	{
		notifyForce(msg, null, time, type);
	}
	
	public void notifyForce(string msg, string recordData, string time, string type)
	{
		if(isError_) return;

		// A null or empty message falls back to the message for ErrorType.force.
		if(null == msg || string.Empty == msg) msg = getErrorMessage(ErrorType.force);

		if (time == null)
		{
			time = string.Empty;
		}

		string head = string.Empty;
		// Type "no" takes its title from the error message table; any other type uses the
		// maintenance window title, taken from LoadingRoot when no MessageTableAccessor exists.
		if ("no" == type)
		{
			var msgTableAccessor = Singleton<ErrorMessageTableAccessor>.Instance;
			head = msgTableAccessor.getMessage("ErrorMsg_ErrorTitle_Data");
		}
		else
		{
			var accessor = Singleton<MessageTableAccessor>.InstanceOrNull;
			if (null != accessor)
			{
				head = accessor.getMessage("WindowMsg_173_Title");
			}
			else
			{
				head = ServiceLocator<LoadingRoot>.Instance.getMessage("maintenounceHead");
			}
		}

		notify(head, msg, string.Empty, recordData, ErrorType.force, true, time, type);
	}
	
	private static bool IsNumeric(string num, out double result)
	{
		result = 0;
		// Uses NumberStyles.Any with the current culture, because the format provider is null; for
		// example "404" gives true and 404.
		return double.TryParse(num,System.Globalization.NumberStyles.Any,null, out result);
	}

	/// <summary>
	/// A response that is not a Hashtable counts as an error, and one without "result_code" counts
	/// as success. The code must be a boxed double: {"result_code": 3.0} stores 3 in lastErrorCode_
	/// and returns true, while 0.0 returns false.
	/// </summary>
	private bool isError(object result)
	{
		var dict = result as System.Collections.Hashtable;
		if (null == dict)
		{
			return true;
		}

		if (!dict.ContainsKey("result_code"))
		{
			return false;
		}

		int resultCode = (int)(double)dict["result_code"];
		if (ignoreErrorIds_.Contains(resultCode))
		{
			return false;
		}

		lastErrorCode_ = resultCode;

		return true;
	}

    /// <summary>
    /// The checks run in order, so a "503" prefix is caught before the generic status branch. "404
    /// Not Found" gives errorStatus with lastErrorCode_ 404. Strings starting with "200", and any
    /// that match nothing, stay errorReason. The error string is expected to be non-null, because
    /// the StartsWith calls need an instance.
    /// </summary>
    private void onError(string api, string error, bool hasConnection)
    {
		
		if(isError_) return;
		
		double statusResult = 0;
		ErrorType errorType = ErrorType.errorReason;
		
		if( error == "timeout" )
		{//	タイムアウト起きた場合
			errorType = ErrorType.timeout;
		}
		else if( error.StartsWith("message_pack_unpack_error") || error.StartsWith("json_decode_error") )
		{//	json分析エラー起こった場合
			//通信量監査の影響受けた場合405エラーとなりjson分析エラー起きるので
			if( lastErrorCode_ == 7 )
			{
				// Restarts straight to the title with no dialog when the last stored result code
				// is 7.
				restartNoNotification();
				return;
			}
			errorType = ErrorType.decodeFailed;
		}
		else if( error.StartsWith("exception") )
		{//	例外起きた場合
			errorType = ErrorType.exception;
		}
		else if( error.StartsWith("503") )
		{//	ステータスコード503エラー起きた場合
			errorType = ErrorType.serverMaintenance;
		}
		else if( !error.StartsWith("200") && error.Length >= 3 && IsNumeric(error.Substring(0,3), out statusResult) )
		{//	ステータスコード非200エラー起きた場合
			errorType = ErrorType.errorStatus;
			lastErrorCode_ = (int)statusResult;
		}

		string msg = getErrorMessage(errorType);
		
		//	記録データの作成	//
		Hashtable hash = new Hashtable
		{
			{ "api", api },
			{ "error", error },
			{ "msg", msg },
		};
		// The record data is a JSON object with the api, the raw error string and the shown
		// message.
		string recordData = MiniJSON.JsonEncode(hash);
		var accessor = Singleton<ErrorMessageTableAccessor>.Instance;
	
		var errorTitle = accessor.getMessage("ErrorMsg_ErrorTitle");

		notify(errorTitle, msg, error, recordData, errorType, hasConnection);
	}

	/// <summary>
	/// Background work is shut down before the dialog opens, so queued requests and loads do not
	/// keep running behind it.
	/// </summary>
	private void notify(string head, string msg, string error, string recordData, ErrorType errorType, bool hasConnection, string time = "", string type = "no")
	{
		if(isError_) return;

		errorType_ = errorType;

        ServiceLocator<RegularGarbageCollector>.Instance.IsValid = false;

        ServiceLocator<ServiceLocatorRoot>.Instance.pause();

        ServiceLocator<AsyncAssetLoader>.Instance.clear();

        ServiceLocator<RpcQueue>.Instance.dropAllRequests();

        ServiceLocator<WebApiClient>.Instance.clear();
		
		ServiceLocator<Loader>.Instance.cancelAllRequest();
		
		enabled = true;

		// For these two types the message is a template filled with the stored code; with
		// lastErrorCode_ 404 the "{0}"-style slot receives "404", and the code is reset to 0. With
		// no stored code the exception message is shown instead.
		if( errorType == ErrorType.errorReason || errorType == ErrorType.errorStatus )
		{
			if( lastErrorCode_ != 0 )
			{
				msg = StringUtil.format(msg, lastErrorCode_.ToString());
				lastErrorCode_ = 0;
			}
			else
			{
				msg = getErrorMessage(ErrorType.exception);
			}
		}

		createErrorDialog(head, msg, time, type);
	}
	
	/// <summary>
	/// Does the same shutdown as notify but skips the dialog and the isError_ latch, and also
	/// blocks UI input while the restart runs.
	/// </summary>
	public void restartNoNotification(bool forceTitle = true)
	{
		if(UIManager.Exists())
		{
			UIManager.instance.blockInput = true;
		}

        ServiceLocator<RegularGarbageCollector>.Instance.IsValid = false;

        ServiceLocator<ServiceLocatorRoot>.Instance.pause();

        ServiceLocator<AsyncAssetLoader>.Instance.clear();

        ServiceLocator<RpcQueue>.Instance.dropAllRequests();

        ServiceLocator<WebApiClient>.Instance.clear();
		
		ServiceLocator<Loader>.Instance.cancelAllRequest();
		
		transitionRestart(forceTitle);
	}
		
	/// <summary>
	/// Restarts at once, with no dialog, using the type recorded by the last notify; if notify
	/// never ran this is errorReason.
	/// </summary>
	public void createErrorNoDialog()
	{
		isError_ = true;
		
		state_.onError();
		state_.onClick((int)errorType_);
	}
	public void createErrorDialog(string head, string msg, string time = "", string type = "no")
	{
		isError_ = true;

		// The state must be put in waiting before the dialog can send a click, because onClick
		// only hands its signal to the current handler.
		state_.onError();

		if (type == "no")
		{
			ServiceLocator<GameRestarterDialog>.Instance.show(head, msg,
				() =>
				{
					state_.onClick((int)errorType_);
				}
			);
		}
		else
		{
			// Loads a language-specific maintenance window from Resources. It is placed 15 units
			// in front of the loading UI camera, or at a fixed far-off position when that camera
			// is null.
			dialog_ = Object.Instantiate(Resources.Load(ServiceLocator<Configs>.Instance.Language + "/ErrorDialog/mainteMessageWindow")) as GameObject;
			dialog_.transform.parent = ServiceLocator<LoadingRoot>.Instance.transform;

			var position = null != ServiceLocator<LoadingRoot>.Instance.UICamera ? new Vector3(ServiceLocator<LoadingRoot>.Instance.UICamera.transform.position.x, ServiceLocator<LoadingRoot>.Instance.UICamera.transform.position.y, ServiceLocator<LoadingRoot>.Instance.UICamera.transform.position.z + 15) : new Vector3(10000, 10000, -9985);
			dialog_.transform.position = position;

			string mainteBody = string.Empty;
			string mainteButton = string.Empty;
			var accessor = Singleton<MessageTableAccessor>.InstanceOrNull;
			if (null != accessor)
			{
				mainteBody = accessor.getMessage("WindowMsg_173_Body");
				mainteButton = accessor.getMessage("SystemMsg_Reload");
			}

			var loadingRoot = ServiceLocator<LoadingRoot>.InstanceOrNull;
			if (null != loadingRoot)
			{
				if (mainteBody == string.Empty)
				{
					mainteBody = loadingRoot.getMessage("maintenounce");
				}
				if (mainteButton == string.Empty)
				{
					mainteButton = loadingRoot.getMessage("mainteReload");
				}
			}

			// The window's button is wired to onClick, which destroys this window and then
			// advances the state.
			dialog_.GetComponent<MainteMessageWindow>().setup(head, msg, mainteButton, onClick, time, mainteBody);
		}
    }

    public void onClick(System.Collections.Hashtable a)
    {
        // After the window has been destroyed once, later clicks do nothing, so the state advances
        // only once.
        if(null != dialog_)
		{
            Object.Destroy(dialog_);
			dialog_ = null;
			state_.onClick((int)errorType_);
		}
    }
	
	/// <summary>
	/// Opens "official_url" if the setting is non-empty, then quits the application.
	/// </summary>
	private void gotoPage(System.Collections.Hashtable a)
	{
        if(null != dialog_)
		{
            Object.Destroy(dialog_);
			dialog_ = null;

			//サポートかオフィシャルへ飛ばして
			string url = ServiceLocator<Configs>.Instance.getSettingTableValue<string>("official_url");
			if(string.Empty != url)
			{
				Application.OpenURL(url);
			}
			
			//アプリは強制終了して
			Application.Quit();
		}
	}
	
	public void transitionRestart(bool forceTitle = true)
	{
		// error時強制Stopにしておかないとダブったり狂ったりする
		RecordManager recordManager = ServiceLocator<RecordManager>.InstanceOrNull;
		if(null != recordManager)
		{
			ServiceLocator<RecordManager>.Instance.stop();
		}
		StartCoroutine(_transitionRestart(forceTitle));
	}

	/// <summary>
	/// The body contains no yield before yield break, so StartCoroutine runs it to completion right
	/// away. forceTitle unloads resources and then loads the "restart" scene; otherwise isError_ is
	/// cleared and a FastRebootProcessor restarts in place.
	/// </summary>
	IEnumerator _transitionRestart(bool forceTitle)
	{
		if (forceTitle)
		{
			ServiceLocator<RegularGarbageCollector>.Instance.unloadResources(
				() =>
				{
					UnityEngine.SceneManagement.SceneManager.LoadScene("restart");
				}, true
			);
		}
		else
		{
			isError_ = false;
			FastRebootProcessor fastBoot = new FastRebootProcessor();
			fastBoot.process();
		}

		yield break;
	}
	
	private string getErrorMessage(ErrorType errorType)
	{
		var accessor = Singleton<ErrorMessageTableAccessor>.Instance;
		// For example, timeout (5) reads "ErrorMsg_Timeout".
		return accessor.getMessage(errorMsgIds_g[(int)errorType]);
	}

    /// <summary>
    /// Does the same shutdown as notify but neither sets isError_ nor touches the state machine;
    /// tapping OK restarts to the title.
    /// </summary>
    public void createSimpleDialog(string head, string msg)
    {
        ServiceLocator<RegularGarbageCollector>.Instance.IsValid = false;

        ServiceLocator<ServiceLocatorRoot>.Instance.pause();

        ServiceLocator<AsyncAssetLoader>.Instance.clear();

        ServiceLocator<RpcQueue>.Instance.dropAllRequests();

        ServiceLocator<WebApiClient>.Instance.clear();

        ServiceLocator<Loader>.Instance.cancelAllRequest();

        ServiceLocator<GameRestarterDialog>.Instance.show
        (head, msg, () =>
        {
            transitionRestart();
        }
        );
    }
}
