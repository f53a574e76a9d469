/*
 * Provides a Unity component for signing in to the platform social service, reporting achievements
 * and running the dialog-driven flows that register, unregister or transfer ("chain") a game
 * account with that service. Instance lazily creates one persistent SocialServiceUtilityAndroid
 * object. login stores the outcome in PlayerPrefs, and isNeedToTrySocialConnect reads that back to
 * hold off new sign-in attempts for a week after a failure or a cancel. The flows are coroutines
 * that show windows, call the protected virtual register/unregister/chain/getRecordedId hooks,
 * wait each frame on an isWait flag that the hook's callback clears, and report a result type and
 * a success flag. rootRegisterFlow reads the id that callGetRecordedId cached, so
 * callGetRecordedId has to run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;


/**
 * ソーシャルサービスユーティリティーインターフェース
 */
public class SocialServiceUtilityInterface : MonoBehaviour
{
	/// <summary>
	/// Result kinds reported by the start*Flow callbacks. None is also reported when the user backs
	/// out of the account selection window, and Registered is reported when the recorded id already
	/// matches this account.
	/// </summary>
	public enum RegisterResultType : int
	{
		None = 0,	// 不明
		Register = 1,	// 新規登録
		Unregister = 2,	// 登録解除
		Chain = 3,	// 引き継ぎ
		Registered = 4,	// 登録済み
		Failed = 5,	// 失敗
	};


	/// <summary>
	/// Selects which branches rootRegisterFlow may take when a recorded id is or is not present.
	/// </summary>
	public enum RegisterType : int
	{
		Register = 0,	// 登録
		Unregister = 1,	// 登録解除
	};


	public const double completeProgressValue = 100.0;	///< ソーシャルサービス側で規定されている達成率の値

	///////////////////////////////////////////////////////////////////////////////
	// MonoBehaviour
	///////////////////////////////////////////////////////////////////////////////
	//####################################
	/**
	* 実装クラスの取得
	*/
	private static SocialServiceUtilityInterface implementation_g;
	/// <summary>
	/// Lazily creates the singleton on first access. It adds a SocialServiceUtilityAndroid
	/// component to a new GameObject and marks it DontDestroyOnLoad so it survives scene loads.
	/// Unity's overloaded null check also treats a destroyed component as null, so a destroyed
	/// instance is recreated on the next access.
	/// </summary>
	public static SocialServiceUtilityInterface Instance
	{
		get
		{
			if( null == implementation_g )
			{
				GameObject obj = new GameObject( typeof(SocialServiceUtilityAndroid).Name );
				implementation_g = obj.AddComponent<SocialServiceUtilityAndroid>();
				DontDestroyOnLoad( implementation_g );
			}
			return implementation_g;
		}
	}

	//####################################
	
	///////////////////////////////////////////////////////////////////////////////
	// プロパティ
	///////////////////////////////////////////////////////////////////////////////
	//####################################
	public bool IsRunning		// ソーシャルサービス通信中フラグ
	{
		// Set to true while an authenticate or report-progress request is outstanding. While it is
		// set, login, loadAchievements, loadAchievementDescriptions and showAchievements return
		// early. clear() forces it back to false.
		get;
		protected set;
	}
	
	//####################################
	public bool IsLogin	// ソーシャルサービスにログインしているか
	{
		get
		{
			// Both flags must hold. If the platform drops authentication, this reads false even
			// though isLogin_ is still true.
			return isLogin_ && Social.localUser.authenticated;
		}
		protected set
		{
			isLogin_ = value;
		}
	}
	/// <summary>
	/// Set by login's callback and reset only by clear(); on its own it does not mean the platform
	/// is still authenticated.
	/// </summary>
	private bool isLogin_ = false;

	//####################################
	public string SocialServiceUserId	// ソーシャルサービスユーザー ID
	{
		get
		{
			return socialServiceUserId_;
		}
		protected set
		{
			socialServiceUserId_ = value;
		}
	}

	/// <summary>
	/// Empty until the first login attempt completes. login copies Social.localUser.id even when
	/// authentication fails.
	/// </summary>
	private string socialServiceUserId_ = string.Empty;


	/// <summary>
	/// Static delegate handed to Social.LoadAchievementDescriptions. It is built once, shared by
	/// every instance, and ignores the descriptions it receives.
	/// </summary>
	private static Action<IAchievementDescription[]> cno;
	
	//####################################
	/**
	* 自動ログインを行うか
	*/
	public virtual bool isAutoLogin()
	{
		// Returns true on a first run, when the key has never been written, or when the last login
		// succeeded. It returns false only after a failed login has stored 0.
		return !PlayerPrefs.HasKey( hasLoginExperienceKeyName ) || HasLoginExperience;
	}
	public static bool HasLoginExperience
	{
		set 
		{
			// Stored as 1 or 0 and saved immediately, so the value survives a crash or a kill
			// right after login.
			PlayerPrefs.SetInt( hasLoginExperienceKeyName, value ? 1 : 0 );
			PlayerPrefs.Save();
		}
		get
		{
			return PlayerPrefs.GetInt( hasLoginExperienceKeyName, 0 ) != 0;
		}
	}
	/// <summary>
	/// Write-only; holds server seconds as a decimal string. login writes "0" after a success,
	/// which isNeedToTrySocialConnect treats as "no cooldown".
	/// </summary>
	public static string LastSocialLoginCancelTime
	{
		set 
		{
			PlayerPrefs.SetString( lastSocialLoginCancelTimeKey, value );
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Returns false only when the stored time parses to a positive value and less than
	/// loginCallSpan seconds have passed. Example: stored 1000 with curSec 605799 (604799 later)
	/// gives false; curSec 605800 gives true. A missing key, an unparsable string or "0" gives
	/// true. A curSec earlier than the stored time gives a negative difference, which also gives
	/// false.
	/// </summary>
	public static bool isNeedToTrySocialConnect( long curSec )
	{
		if( !PlayerPrefs.HasKey( lastSocialLoginCancelTimeKey ) )
		{
			return true;
		}
		string strTime = PlayerPrefs.GetString( lastSocialLoginCancelTimeKey );
		long t = 0;
		if( !long.TryParse( strTime, out t ) )
		{
			return true;
		}
		if( 0 < t && curSec - t < loginCallSpan )
		{
			return false;
		}

		return true;
	}
	
	///////////////////////////////////////////////////////////////////////////////
	// メンバー処理
	///////////////////////////////////////////////////////////////////////////////
	//####################################
	public bool HasRecodedUserIdCache
	{
		// The cache starts at -1 and is filled by callGetRecordedId. rootRegisterFlow resets it to
		// -1 after reading it, so this is true only between those two calls (unless a hook reports
		// a negative id).
		get { return 0 <= recodedUserIdCache_; }
	}

	//####################################
	/**
	* ログインを行う
	*/
	public virtual bool login( System.Action<bool> callback )
	{
		// When already logged in or busy, returns false and calls the callback synchronously with
		// the current IsLogin; no new authentication is started.
		if( IsLogin || IsRunning )
		{
			if (callback != null)
			{
				callback ( IsLogin );
			}
			return false;
		}
		// Runs the logout hook first so an authentication always starts from a signed-out state;
		// the base hook does nothing.
		logout();

        // The ClockTimer stays non-restartable until the authenticate callback runs, which
        // re-enables it before doing anything else.
        ServiceLocator<ClockTimer>.Instance.setRestartable(false);

		IsRunning = true;

		// onFinishedLogin runs before IsRunning, IsLogin and the user id are updated, so the hook
		// still sees the old values. On success the cancel time is reset to "0" to lift the
		// cooldown. On failure the current server second is stored so isNeedToTrySocialConnect
		// returns false for the next seven days.
		Social.localUser.Authenticate( ( bool success ) => {
            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            clock.setRestartable(true);

			onFinishedLogin( success );
            if (success) 
            {
				HasLoginExperience = true;
				LastSocialLoginCancelTime = "0";
            }
            else
            {
                long curSec = clock.ServerSec;

				HasLoginExperience = false;
				LastSocialLoginCancelTime = curSec.ToString();
            }

			IsRunning = false;
			IsLogin = success;
			SocialServiceUserId = Social.localUser.id;

			if (callback != null)
			{
				callback ( success );
			}
			
		} );
		// true only means the request was started; the real outcome arrives through the callback.
		return true;
	}
	
	//####################################
	/**
	* ログアウトを行う
	*/
	public virtual void logout()
	{
	}

	//####################################
	/**
	* アチーブメントを更新する（達成率更新)
	* @param id	アチーブメントＩＤ
	* @param ratio	達成率
	*/
	public virtual bool updateAchievement( string id, double ratio, System.Action<bool> callback = null )
	{
		// Rejects a call when not logged in, when the id is null or empty, or when the ratio is
		// zero or negative. A ratio equal to the one last sent for the same id is skipped. In both
		// cases the method returns false and never calls the callback.
		if( !IsLogin || string.IsNullOrEmpty( id ) || ratio <= 0.0 )
		{
			return false;
		}
		else if( achievementProgress.ContainsKey( id ) && ratio == (double)achievementProgress[ id ] )
		{
			return false;
		}
		// The ratio is cached before the report is sent and is kept whether or not the report
		// succeeds. Sending the same ratio again later is therefore skipped.
		achievementProgress[ id ] = ratio;

		IsRunning = true;
		Social.ReportProgress( id, ratio, ( bool success ) => {
			IsRunning = false;
			if (callback != null)
			{
				callback ( success );
			}
		} );

		return true;
	}

	//####################################
	/**
	* アチーブメントを全てリセットする
	*/
	public virtual bool resetAchievements( System.Action<bool> callback )
	{
		// The base implementation reports false and does not call the callback.
		return false;
	}

	//####################################
	/**
	* アチーブメントを読み込む
	*/
	public virtual void loadAchievements()
	{
		// The base implementation only checks the guards and loads nothing.
		if( !IsLogin || IsRunning )
		{
			return;
		}
	}

	//####################################
	/**
	* アチーブメントの情報を読み込む
	*/
	public virtual void loadAchievementDescriptions()
	{
		if( !IsLogin || IsRunning )
		{
			return;
		}
		// Builds the shared delegate once and reuses it on every later call.
		if( cno == null )
		{
			cno = ( IAchievementDescription[] descriptions ) => { 
			};
		}
		Social.LoadAchievementDescriptions( cno );
	}

	//####################################
	/**
	* アチーブメントをUIを表示する
	*/
	public virtual void showAchievements()
	{
		// Opens the platform UI without checking IsLogin; only an outstanding request blocks it.
		if( IsRunning )
		{
			return;
		}
		Social.ShowAchievementsUI();
	}

    
	//####################################
	/**
	* データを保存する
	* @data		保存するデータ
	*/
	public virtual bool save( string data, System.Action<bool> callback )
	{
		// The base implementation reports failure synchronously through the callback and the
		// return value.
		if( callback != null )
		{
			callback( false );
		}
		return false;
	}
	//####################################
	/**
	* 保存した情報をロードする
	*/
	public virtual bool load( System.Action<bool, string> callback )
	{
		// The base implementation reports (false, null) synchronously.
		if( callback != null )
		{
			callback( false, null );
		}
		return false;
	}
	
	//###################################################################
	/**
	 * ソーシャルサービス名を返す
	 */
	public virtual string getSocialServiceName()
	{
		// The base implementation returns an empty name, so messages formatted with it get an
		// empty service name.
		return string.Empty;
	}

	//###################################################################	
	/**
	* ソーシャルサービスから記録しているユーザIDを取得し、callbackに渡す
	* （取得に失敗した場合はusser_id=-1となった形で通知）
	 * @param callback	処理終了後に実行されるコールバック callback( int recordedUserId )とする
	*/
	protected virtual void getRecordedId( Action<int> callback )
	{
	}

	//###################################################################
	/**
	 * 指定のアカウントを新規をソーシャルサービスに登録
	 * @param	callback	処理終了後に実行されるコールバック callback( int resultCode )とする
	 */
	protected virtual void register( Action<int> callback )
	{
	}

	//###################################################################
	/**
	 * ソーシャルサービスからアカウント登録を解除
	 * @param	callback	処理終了後に実行されるコールバック callback( int resultCode )とする
	 */
	protected virtual void unregister( Action<int> callback )
	{
	}

	//###################################################################
	/**
	 * ソーシャルサービスにログインしているアカウントに引き継ぎ
	 * @param	callback	処理終了後に実行されるコールバック callback( int resultCode, int viewerId )とする
	 */
	protected virtual void chain( Action<int, int> callback )
	{
	}
	
	//###################################################################	
	/**
	* ソーシャルサービスから記録しているユーザIDを取得し、callback()内でUserIDを比較する必要がある
	 * @param callback	処理終了後に実行されるコールバック callback( int recordedUserId )とする
	*/
	public void callGetRecordedId( Action<int> callback )
	{
		// Stores whatever id the hook reports, including -1 on failure, before forwarding it.
		// rootRegisterFlow depends on this stored value.
		getRecordedId( ( int recordedId ) => {
			recodedUserIdCache_ = recordedId;
			if( callback != null )
			{
				callback( recordedId );
			}
		} );
	}
	
	//###################################################################	
	/**
	* ソーシャルサービスへの登録フロー
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( bool success )とする
	*/
	public IEnumerator registerFlow( Transform parent, float depth, System.Action<bool> callback )
	{
		// One flag is reused for each wait: each step sets it to true, and the window or hook
		// callback clears it to resume the coroutine on a later frame.
		bool isWait = true;

		MessageTableAccessor sMsgTA = Singleton<MessageTableAccessor>.Instance;
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		string title = StringUtil.format ( sMsgTA.getMessage( "SocialServiceMsg_Wnd015_title" ), getSocialServiceName() );
		string body = StringUtil.format ( sMsgTA.getMessage( "SocialServiceMsg_Wnd015_body1" ), getSocialServiceName() );
        string yes = sMsgTA.getMessage("SocialServiceMsg_Transfer");
        string no = msgTA.getMessage("WindowMsg_Cancel");
        string bottomBody = sMsgTA.getMessage("SocialServiceMsg_Wnd015_body2");

		Hashtable resultHash = null;
        // resultHash carries the button choice and is read only after the window's callback has
        // fired.
        commonWindow.pushTwoTextYesNoWindow(title, body, bottomBody, null, (Hashtable res) =>
        {
			isWait = false;
			resultHash = res;
		}, depth, parent, yes, no );
		while( isWait )
		{
			yield return null;
		}

		// No or Cancel signs out, starts the one-week login cooldown and reports false; any other
		// result goes on to registration.
		if( commonWindow_ContentYesNo.isResultNo( resultHash )
		 || commonWindow_ContentYesNo.isResultCancel( resultHash )
		 )
		{
			clear();

            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            long curSec = clock.ServerSec;
            LastSocialLoginCancelTime = curSec.ToString();

			if( callback != null )
			{
				callback ( false );
			}
			yield break;
		}

		// The loading panel covers only the asynchronous register hook and is hidden before any
		// result window appears.
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		isWait = true;

        int resultCode = 0;
		register( ( int inResult ) => {
			isWait = false;
			resultCode = inResult;
		} );
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();


		bool isSuccess = false;
		yes = sMsgTA.getMessage ( "SocialServiceMsg_Ok" );
		// A result code of zero or more counts as success. A negative code also signs out through
		// clear().
		if ( 0 <= resultCode )
		{
			isSuccess = true;
			title = sMsgTA.getMessage ( "SocialServiceMsg_Wnd003_title" );
			body = StringUtil.format ( sMsgTA.getMessage ( "SocialServiceMsg_Wnd003_body" ), getSocialServiceName() );
		}
		else 
		{
			isSuccess = false;
			clear();
			title = sMsgTA.getMessage( "SocialServiceMsg_Wnd004_title" );
			body = StringUtil.format ( sMsgTA.getMessage( "SocialServiceMsg_Wnd004_body" ), getSocialServiceName() );
		}

		isWait = true;
		SceneManager.PrefabEndCallback endCallback = ( Hashtable hash ) => {
			isWait = false;
		};
		// The caller's callback is held back until the user closes the result window.
		commonWindow.pushOneButtonWindow( title, body, yes, null, endCallback, depth, parent, true, false );
		while( isWait )
		{
			yield return null;
		}

		if( callback != null )
		{
			callback ( isSuccess );
		}
	}
	
	//###################################################################	
	/**
	* ソーシャルサービスからの登録解除フロー
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( bool success )とする
	*/
	public IEnumerator unregisterFlow( Transform parent, float depth, System.Action<bool> callback )
	{
		// Unlike registerFlow, a No or Cancel here does not write the login cooldown time.
		bool isWait = true;

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		string title = msgTA.getMessage ( "SocialServiceMsg_Wnd009_title" );
		string body = StringUtil.format ( msgTA.getMessage ( "SocialServiceMsg_Wnd009_body" ), getSocialServiceName() );
		string yes = msgTA.getMessage ( "SocialServiceMsg_Yes" );
		string no = msgTA.getMessage ( "SocialServiceMsg_No" );
		Hashtable resultHash = null;
		commonWindow.pushYesNoWindow( title, body, null, ( Hashtable res ) => {
			isWait = false;
			resultHash = res;
		}, depth, parent, yes, no );
		while( isWait )
		{
			yield return null;
		}

		if( commonWindow_ContentYesNo.isResultNo( resultHash )
			|| commonWindow_ContentYesNo.isResultCancel( resultHash )
			)
		{
			clear();
			if( callback != null )
			{
				callback ( false );
			}
			yield break;
		}

		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		isWait = true;

		int resultCode = 0;
		unregister( ( int inResult ) => {
			isWait = false;
			resultCode = inResult;
		} );
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();


		bool isSuccess = false;
		yes = msgTA.getMessage ( "SocialServiceMsg_Ok" );
		if ( 0 <= resultCode )
		{
			isSuccess = true;
			// A successful unregister also signs out, the same as a failure, so IsLogin is false
			// after either outcome.
			clear();
			title = msgTA.getMessage ( "SocialServiceMsg_Wnd010_title" );
			body = StringUtil.format ( msgTA.getMessage ( "SocialServiceMsg_Wnd010_body" ), getSocialServiceName() );
		}
		else 
		{
			isSuccess = false;
			clear();
			title = msgTA.getMessage( "SocialServiceMsg_Wnd011_title" );
			body = StringUtil.format ( msgTA.getMessage( "SocialServiceMsg_Wnd011_body" ), getSocialServiceName() );
		}

		isWait = true;
		SceneManager.PrefabEndCallback endCallback = ( Hashtable hash ) => {
			isWait = false;
		};
		commonWindow.pushOneButtonWindow( title, body, yes, null, endCallback, depth, parent, true, false );
		while( isWait )
		{
			yield return null;
		}

		if( callback != null )
		{
			callback ( isSuccess );
		}


	}

	//####################################
	/**
	 * ソーシャルサービスに登録されているアカウントへの引き継ぎフロー
	 * @param recordedUserId	現在ソーシャルサービスに登録されているユーザeID
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( bool success )とする
	 */
	public IEnumerator chainFlow( int recordedUserId, Transform parent, float depth, Action<bool> callback )
    {
		bool isWait = true;
		bool isBreak = false;
		
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		// The loading panel stays up while the recorded account's information is fetched.
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		
		PlayerInfo recordedPlayerInfo = null;

		ArrayList targetList = new ArrayList();
		targetList.Add( recordedUserId );
		RpcQueue rpcQueue = ServiceLocator<RpcQueue>.Instance;
		// Queues a getTargetInfo request for the single recorded id. A null result stops the flow
		// silently. A negative "result" shows an error window that is not waited on and then stops
		// the flow. Otherwise a PlayerInfo is built from target_info keyed by the id string.
		rpcQueue.sequential( (object sender) => {
			WebApiClient client = (WebApiClient)sender;
			client.getTargetInfo( targetList, ( object result ) => { 
				if (result == null) 
				{	// 異常時
					isBreak = true;
					isWait = false;
					return;
				}
				
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int retCode = hashAccessor.getInt ("result");
				if (retCode < 0) 
				{	// 不正な戻り値
					commonWindow.pushCommonTextOnlyWindow(msgTA.getMessage("WindowMsg_040_Title"), StringUtil.format(msgTA.getMessage("WindowMsg_040_Body"), recordedUserId), null, null, depth, parent);
					isBreak = true;
					isWait = false;
					return;
				}
				
				recordedPlayerInfo = new PlayerInfo( recordedUserId.ToString(), hashAccessor["target_info"][ recordedUserId.ToString() ] );
				isWait = false;
			});
		});
		while( isWait )
        {
			yield return null;
        }
		connectingPanel.onDisable();
		// On a stop, the flow ends without calling the callback, so callers that wait for it keep
		// their default values.
		if( isBreak )
		{
			yield break;
		}

		isWait = true;
		// The decide window is parented under the given transform and placed depth units along the
		// local z axis.
		GameObject prefab = SceneResources.load<GameObject>( "dataTransferDecideWindow" );
		GameObject instanse = (GameObject)GameObject.Instantiate( prefab );
		instanse.transform.parent = parent;
        instanse.transform.localPosition = Vector3.forward * depth;
		DataTransferDecideWindow dtdw = instanse.GetComponent<DataTransferDecideWindow>();
		string selectUserId = string.Empty;
		dtdw.setupSinglePlayer( recordedPlayerInfo, ( string inSelectUserId ) => {
			selectUserId = inSelectUserId;
			isWait = false;
		} );
		while( isWait )
		{
			yield return null;
		}
		// An empty selection means the user declined; that signs out, starts the cooldown and
		// reports false.
		if( string.IsNullOrEmpty( selectUserId ) )
		{
            clear();

            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            long curSec = clock.ServerSec;
            LastSocialLoginCancelTime = curSec.ToString();

			if( callback != null )
			{
				callback( false );
			}
            yield break;
		}

		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		isWait = true;

        int resultCode = 0;
		// Only the result code is kept; the viewer id passed to this callback is ignored.
		chain( ( int inResultCode, int inViewerId ) => {
			isWait = false;
			resultCode = inResultCode;
		} );
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();


		string title = string.Empty;
		string body = string.Empty;
		bool isSuccess = false;
		string yes = msgTA.getMessage ( "SocialServiceMsg_Ok" );
		// A code of zero or more is success. -1 and -2 select different failure texts. Any other
		// negative code leaves the title and body empty.
		if ( 0 <= resultCode )
		{
			isSuccess = true;
			title = msgTA.getMessage ( "SocialServiceMsg_Wnd005_title" );
			body = msgTA.getMessage ( "SocialServiceMsg_Wnd005_body" );
		}
		else 
		{
			clear();
			isSuccess = false;
			if( resultCode == -1 )
			{
				title = msgTA.getMessage ( "SocialServiceMsg_Wnd006_title" );
				body = msgTA.getMessage ( "SocialServiceMsg_Wnd006_body" );
			}
			else if( resultCode == -2 )
			{
				title = msgTA.getMessage ( "SocialServiceMsg_Wnd007_title" );
				body = msgTA.getMessage ( "SocialServiceMsg_Wnd007_body" );
			}
		}
		
		isWait = true;
		SceneManager.PrefabEndCallback endCallback = ( Hashtable hash ) => {
			isWait = false;
		};
		commonWindow.pushOneButtonWindow( title, body, yes, null, endCallback, depth, parent, true, false );
		while( isWait )
		{
			yield return null;
		}

		if( callback != null )
		{
			callback ( isSuccess );
		}
	}

	//####################################
	/**
	* 登録済みアカウントへの引き継ぎか、現在のアカウントの新規登録かを選択するフロー
	 * @param recordedUserId	現在ソーシャルサービスに登録されているユーザID
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( RegisterResultType type, bool success )とする
	*/
	public IEnumerator selectRegisterOrChainFlow( int recordedUserId, Transform parent, float depth, System.Action<RegisterResultType, bool> callback )
	{
		// Fetches the recorded account's information, then the current one's. The loading panel
		// stays up across both requests and is hidden on a stop or after the second request.
		bool isWait = true;
		bool isBreak = false;
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		
		PlayerInfo recordedPlayerInfo = null;
		loadPlayerInfo( recordedUserId, parent, depth, ( PlayerInfo inPlayerInfo ) => {
			if (inPlayerInfo != null) 
			{
				isBreak = false;
				recordedPlayerInfo = inPlayerInfo;
			}
			else
			{
				isBreak = true;
			}
			isWait = false;
		} );
		while( isWait )
		{
			yield return null;
		}
		if( isBreak )
		{
			connectingPanel.onDisable();
			yield break;
		}


		isWait = true;

		PlayerInfo selfPlayerInfo = null;
		// int.Parse throws if the stored own user id is not a decimal integer.
		int selfUserId = int.Parse( UserDataHolder.Own.UserId );
		loadPlayerInfo( selfUserId, parent, depth, ( PlayerInfo inPlayerInfo ) => {
			if (inPlayerInfo != null) 
			{
				isBreak = false;
				selfPlayerInfo = inPlayerInfo;
			}
			else
			{
				isBreak = true;
			}
			isWait = false;
		} );
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();
		if( isBreak )
		{
			yield break;
		}


		isWait = true;
		GameObject prefab = SceneResources.load<GameObject>( "dataTransferUserSelectWindow" );
		GameObject instanse = (GameObject)GameObject.Instantiate( prefab );
		instanse.transform.parent = parent;
        instanse.transform.localPosition = Vector3.forward * depth;
		DataTransferDecideWindow dtdw = instanse.GetComponent<DataTransferDecideWindow>();
		string selectUserId = string.Empty;
		dtdw.setupMultiPlayer( recordedPlayerInfo, selfPlayerInfo, ( string inSelectUserId ) => {
			selectUserId = inSelectUserId;
			isWait = false;
		} );
		while( isWait )
		{
			yield return null;
		}
		// Declining here reports None with success true, after signing out and starting the
		// cooldown.
		if( string.IsNullOrEmpty( selectUserId ) )
		{
			clear();

            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            long curSec = clock.ServerSec;
            LastSocialLoginCancelTime = curSec.ToString();

			if( callback != null )
			{
				callback( RegisterResultType.None, true );
			}
			yield break;
		}


		// Choosing the recorded account means a chain (transfer); any other non-empty id registers
		// the current account.
		bool isChain = recordedPlayerInfo.UserId == selectUserId;

		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		isWait = true;
		RegisterResultType resultType = RegisterResultType.None;
		int resultCode = 0;
		if( isChain )
		{
			resultType = RegisterResultType.Chain;
			chain( ( int inResultCode, int inViewerId ) => {
				isWait = false;
				resultCode = inResultCode;
			} );
		}
		else
		{
			resultType = RegisterResultType.Register;
			register( ( int inResult ) => {
				isWait = false;
				resultCode = inResult;
			} );
		}
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();

		bool isSuccess = true;
		// A negative code from either hook signs out and reports failure.
		if ( 0 > resultCode )
		{
			clear();
			isSuccess = false;
		}


		isWait = true;
		Action resultWindowCallback = () => {
			isWait = false;
		};
		// The result window matches the operation that ran and resumes the coroutine when it is
		// closed.
		if( isChain )
		{
			openChainResultWindow( resultCode, depth, parent, resultWindowCallback );
		}
		else 
		{
			openRegisterResultWindow( resultCode, depth, parent, resultWindowCallback );
		}
		while( isWait )
		{
			yield return null;
		}

		if( callback != null )
		{
			callback ( resultType, isSuccess );
		}
	}

	//####################################
	/**
	 * 初回登録フロー（記録されているユーザIDに応じて引き継ぎか新規登録を行う）
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( RegisterResultType type, bool success )とする
	 */
	private IEnumerator rootFirstRegisterFlow( Transform parent, float depth, System.Action<RegisterResultType, bool> callback )
	{
		// Asks the hook directly for the recorded id, bypassing recodedUserIdCache_.
		bool isWait = true;
		
		int recordedId = 0;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		getRecordedId( ( int inRecordedId ) => {
			isWait = false;
			recordedId = inRecordedId;
		} );
		while( isWait )
		{
			yield return null;
		}
		connectingPanel.onDisable();


		RegisterResultType resultType = RegisterResultType.None;
        IEnumerator childFlow = null;
		bool isSuccess = false;
		Action<bool> flowCallback = ( bool success ) => { 
			isSuccess = success;
		};
		// A positive id different from Configs.UserId starts a chain. An equal id is Registered
		// and needs no flow. Zero or a negative id (e.g. -1 on failure) starts registerFlow.
		if( 0 < recordedId )
		{
			if( ServiceLocator<Configs>.Instance.UserId != recordedId.ToString() )
			{
				resultType = RegisterResultType.Chain;
				childFlow = chainFlow( recordedId, parent, depth, flowCallback );
			}
			else
			{
				resultType = RegisterResultType.Registered;
			}
		}
		else 
		{
			resultType = RegisterResultType.Register;
			childFlow = registerFlow( parent, depth, flowCallback );
		}

		// With no child flow, the result type is reported with success true.
		if( childFlow == null )
		{
			if( callback != null )
			{
				callback( resultType, true );
			}
			yield break;
		}

		// Waits for the child coroutine to finish. If the child stops without calling
		// flowCallback, isSuccess stays false.
		yield return StartCoroutine( childFlow );
		if( callback != null )
		{
			callback( resultType, isSuccess );
		}
	}
	/// <summary>
	/// The flow runs as a coroutine on this component, so it stops if the component's GameObject is
	/// destroyed or deactivated.
	/// </summary>
	public void startFirstRegisterFlow( Transform parent, float depth, Action<RegisterResultType, bool> callback )
	{
		StartCoroutine ( rootFirstRegisterFlow( parent, depth, callback ) );
	}

	//####################################
	/**
	 * 登録・登録解除フロー（キャッシュしている記録ユーザIDを使用する）
	 * @param type	登録か登録解除か
	 * @param parent	ウィンドウ描画に使用する親となるTransform
	 * @param callback	処理終了後に実行されるコールバック callback( RegisterResultType type, bool success )とする
	 */
	private IEnumerator rootRegisterFlow( RegisterType type, Transform parent, float depth, System.Action<RegisterResultType, bool> callback )
	{
		// Consumes the cached id and resets it to -1, so each callGetRecordedId result serves one
		// flow. A second call without refreshing takes the no-id branches.
		int recordedId = recodedUserIdCache_;
		recodedUserIdCache_ = -1;

		RegisterResultType resultType = RegisterResultType.None;
        IEnumerator childFlow = null;
		bool isSuccess = false;
		Action<bool> flowCallback = ( bool success ) => { 
			isSuccess = success;
		};

		// With the same recorded id, Unregister runs unregisterFlow and Register reports
		// Registered. With a different id, Register runs the selection flow and Unregister does
		// nothing. With no id, Register runs registerFlow and Unregister does nothing. Doing
		// nothing reports (None, true).
		if( 0 < recordedId )
		{
			if( ServiceLocator<Configs>.Instance.UserId == recordedId.ToString() )
			{
				if( type == RegisterType.Unregister )
				{
					resultType = RegisterResultType.Unregister;
					childFlow = unregisterFlow( parent, depth, flowCallback );
				}
				else
				{
					resultType = RegisterResultType.Registered;
				}
			}
			else if( type == RegisterType.Register )
			{
				// The selection flow supplies both the result type and the success flag, replacing
				// the defaults set here.
				childFlow = selectRegisterOrChainFlow( recordedId, parent, depth, ( RegisterResultType inType, bool success ) => {
					resultType = inType;
					isSuccess = success;
				} );
			}
		}
		else if( type == RegisterType.Register )
		{
			resultType = RegisterResultType.Register;
			childFlow = registerFlow( parent, depth, flowCallback );
		}

		if( childFlow == null )
		{
			if( callback != null )
			{
				callback( resultType, true );
			}
			yield break;
		}

		yield return StartCoroutine( childFlow );
		if( callback != null )
		{
			callback( resultType, isSuccess );
		}
	}
	public void startRegisterFlow( RegisterType type, Transform parent, float depth, Action<RegisterResultType, bool> callback )
	{
		StartCoroutine ( rootRegisterFlow( type, parent, depth, callback ) );
	}

	//####################################
	private void loadPlayerInfo( int userId, Transform parent, float depth, Action<PlayerInfo> callback )
	{
		PlayerInfo playerInfo = null;
		
		ArrayList targetList = new ArrayList();
		targetList.Add( userId );
		RpcQueue rpcQueue = ServiceLocator<RpcQueue>.Instance;
		// The callback gets null right away on a null result. On a negative result it gets null
		// only after the error window is closed, so a caller's wait also covers that window.
		rpcQueue.sequential( (object sender) => {
			WebApiClient client = (WebApiClient)sender;
				client.getTargetInfo( targetList, ( object result ) => { 
				if (result == null) 
				{	// 異常時
					callback( null );
					return;
				}
				
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int retCode = hashAccessor.getInt ("result");
				if (retCode < 0) 
				{	// 不正な戻り値
					MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
					commonWindow.pushCommonTextOnlyWindow(msgTA.getMessage("WindowMsg_040_Title"), StringUtil.format(msgTA.getMessage("WindowMsg_040_Body"), userId), null, (Hashtable hash) => {
						callback( null );
					}, depth, parent);
					return;
				}
				
				playerInfo = new PlayerInfo( userId.ToString(), hashAccessor["target_info"][ userId.ToString() ] );
				callback( playerInfo );
			});
		});
	}

	//####################################
	private void openChainResultWindow( int resultCode, float depth, Transform parent, Action callback )
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		string title = string.Empty;
		string body = string.Empty;
		string yes = msgTA.getMessage ( "SocialServiceMsg_Ok" );
		if ( 0 <= resultCode )
		{
			title = msgTA.getMessage ( "SocialServiceMsg_Wnd005_title" );
			body = msgTA.getMessage ( "SocialServiceMsg_Wnd005_body" );
		}
		else 
		{
			// A negative code other than -1 or -2 shows a window with an empty title and body.
			if (resultCode == -1)
			{
				title = msgTA.getMessage ( "SocialServiceMsg_Wnd006_title" );
				body = msgTA.getMessage ( "SocialServiceMsg_Wnd006_body" );
			}
			else if (resultCode == -2)
			{
				title = msgTA.getMessage ( "SocialServiceMsg_Wnd007_title" );
				body = msgTA.getMessage ( "SocialServiceMsg_Wnd007_body" );
			}
		}
		
		SceneManager.PrefabEndCallback endCallback = ( Hashtable hash ) => {
			callback();
		};
		commonWindow.pushOneButtonWindow( title, body, yes, null, endCallback, depth, parent, true, false );
	}

	//####################################
	private void openRegisterResultWindow( int resultCode, float depth, Transform parent, Action callback )
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		string title = string.Empty;
		string body = string.Empty;
		string yes = msgTA.getMessage ( "SocialServiceMsg_Ok" );
		// A negative result shows the failure text but, unlike registerFlow, does not sign out
		// here; selectRegisterOrChainFlow has already called clear().
		if ( 0 <= resultCode )
		{
			title = msgTA.getMessage ( "SocialServiceMsg_Wnd003_title" );
			body = StringUtil.format ( msgTA.getMessage ( "SocialServiceMsg_Wnd003_body" ), getSocialServiceName() );
		}
		else 
		{
			title = msgTA.getMessage ( "SocialServiceMsg_Wnd004_title" );
			body = StringUtil.format ( msgTA.getMessage ( "SocialServiceMsg_Wnd004_body" ), getSocialServiceName() );
		}
		
		SceneManager.PrefabEndCallback endCallback = ( Hashtable hash ) => {
			callback();
		};
		commonWindow.pushOneButtonWindow( title, body, yes, null, endCallback, depth, parent, true, false );
	}

    //####################################
    /**
     * 登録済みであることを通知するウィンドウを表示する
     * @param parent	ウィンドウ描画に使用する親となるTransform
     */
    public void openRegisteredWindow(float depth, Transform parent)
    {
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		string title = StringUtil.format(msgTA.getMessage("SocialServiceMsg_Wnd018_title"), getSocialServiceName());
		string body = StringUtil.format(msgTA.getMessage("SocialServiceMsg_Wnd018_body"), getSocialServiceName());
		string yes = msgTA.getMessage("SocialServiceMsg_Ok");

        // No close callback is passed, so the caller gets no notice when the window is dismissed.
        commonWindow.pushOneButtonWindow(title, body, yes, null, null, depth, parent, true, false );
	}

	///////////////////////////////////////////////////////////////////////////////
	// プロトタイプ実装
	///////////////////////////////////////////////////////////////////////////////
	//####################################
	/**
	 * ソーシャルサービスへログアウト
	 */
	protected void clear()
	{
		// Runs the logout hook and resets both flags. SocialServiceUserId and the recorded-id
		// cache are left unchanged.
		logout();
		IsRunning = false;
		isLogin_ = false;
	}

	//####################################
	/**
	* Android用アプリ内ログイン処理終了コールバック
	*/
	protected virtual void onFinishedLogin( bool success )
	{
	}


	//####################################
	protected Hashtable achievementProgress = new Hashtable();

	
	///////////////////////////////////////////////////////////////////////////////
	// 定数
	///////////////////////////////////////////////////////////////////////////////

	protected const string hasLoginExperienceKeyName = "ssiHasLoginExperience";
	/// <summary>
	/// PlayerPrefs key for the server-second string read by isNeedToTrySocialConnect.
	/// </summary>
	private const string lastSocialLoginCancelTimeKey = "lastSocialLoginCancelTime";

	///////////////////////////////////////////////////////////////////////////////
	// メンバー
	///////////////////////////////////////////////////////////////////////////////
	private int recodedUserIdCache_ = -1;
	/// <summary>
	/// 60 * 60 * 24 * 7 = 604800 seconds, the seven-day cooldown between sign-in attempts after a
	/// failure or a cancel.
	/// </summary>
	private const long loginCallSpan = 60L * 60 * 24 * 7;

}
