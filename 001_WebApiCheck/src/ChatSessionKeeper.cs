/*
 * Keeps the global chat session alive. createSessionId asks the server, through the RpcQueue, for
 * a new session id, stores it and turns on the keep-alive. From then on Update adds each frame's
 * time and, once the interval set by setup is reached, calls rotateSessionId, which sends the
 * current id and stores the one returned. setup is expected to run before the keep-alive starts,
 * because the interval defaults to 0 and the check in Update would then pass on every frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// グローバルチャットの接続を維持する為のクラス
/// </summary>
public class ChatSessionKeeper : MonoBehaviour
{
    /// <summary>
    /// 現在のセッションIDを取得
    /// </summary>
    public string SessionId
    {
        get { return sessionId_; }
    }

    /// <summary>
    /// セッションIDを取得
    /// </summary>
    /// <param name="callback"></param>
    public void createSessionId(System.Action<HashAccessor> callback)
    {
        // Restarting the timer here and again when the response arrives makes the interval count
        // from when the new id is received.
        refreshTime_ = 0;
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender)
        {
            WebApiClient api = (WebApiClient)sender;
            api.createChatSession((result) =>
            {
                HashAccessor response = new HashAccessor((Hashtable)result);
                sessionId_ = response.getString("chat_session_id");
                // Rotation runs only after a first session has been created, and again only after
                // setup clears this flag and a new session is created.
                isRefreshKeepAlive_ = true;
                refreshTime_ = 0;
                if (callback != null)
                {
                    callback(response);
                }
            });
        });
    }

    /// <summary>
    /// セッションIDを再取得
    /// </summary>
    /// <param name="callback"></param>
    public void rotateSessionId(System.Action<HashAccessor> callback)
    {
        // Reset before the request is queued so that Update, which triggered this call, does not
        // queue another rotation on every frame while the request is in flight.
        refreshTime_ = 0;
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender)
        {
            WebApiClient api = (WebApiClient)sender;
            // Sends the id being replaced, so rotation needs the id stored by an earlier create.
            api.rotateChatSession(sessionId_, (result) =>
            {
                HashAccessor response = new HashAccessor((Hashtable)result);
                sessionId_ = response.getString("chat_session_id");
                refreshTime_ = 0;
                if (callback != null)
                {
                    callback(response);
                }
            });
        });

    }

    /// <summary>
    /// 初期設定
    /// </summary>
    public void setup()
    {
        isRefreshKeepAlive_ = false;
        // Compared against seconds summed from Time.deltaTime, so with a value of 300 a rotation
        // is queued about 300 seconds after the last id arrived.
        sessionIntarvalTime_ = (long)Singleton<Chat_settingsTableAccessor>.Instance.getValue("sessionExpire");
    }

    private void Update()
    {
        if (!isRefreshKeepAlive_)
        {
            return;
        }

        refreshTime_ += Time.deltaTime;

        if (refreshTime_ >= sessionIntarvalTime_)
        {
            rotateSessionId(null);
        }
    }

    #region private変数
    /// <summary>
    /// rotaまでの間隔
    /// </summary>
    private float sessionIntarvalTime_;

    /// <summary>
    /// 現在のセッションID
    /// </summary>
    private string sessionId_ = string.Empty;

    /// <summary>
    /// セッションが発行されているか
    /// </summary>
    private bool isRefreshKeepAlive_;

    /// <summary>
    /// 設定値が入っている時間
    /// </summary>
    private float refreshTime_;

    #endregion
}
