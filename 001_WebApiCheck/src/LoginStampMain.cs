/*
 * Runs the login stamp flow as a HUD scene prefab. onStart first asks the server for a campaign
 * stamp. If the result is not -1, it shows the campaign window and waits for it to close. It then
 * either deletes itself or, when initHash allows stamping, posts the stamp, rebuilds the data from
 * the reply and opens the stamp window. A full-screen button steps through the window's messages
 * and ends the scene when none remain. Each server call is queued on RpcQueue and awaited by
 * polling a flag once per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ログインスタンプ
/// </summary>
public class LoginStampMain : HudScenePrefab
{
    [SerializeField] UIButton	button_;			//ボタン

	/// <summary>LoginStampData</summary>
	public static string loginHashKey_g = "login";
	/// <summary>スタンプできるかどうか</summary>
	public static string canStamp_g = "canStamp";
    // データ
    LoginStampData data;
    // ウィンドウ本体
    LoginStampWindow window_;
	LoginCampaignStampWindow campaignWin_;

	/// <summary>
	/// 生成処理
	/// </summary>
	public static void createInstans(Hashtable initHash,SceneManager.PrefabStartCallback startCB, SceneManager.PrefabEndCallback endCB)
	{
		GameObject baseObj = SceneResources.load<GameObject>("globalAssets.unity3d", "loginStamp");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(baseObj, initHash, startCB, endCB);
	}

    /// <summary>
    /// Compares the next allowed stamp time with the server clock in Unix seconds. A null data
    /// returns false, and equal times count as stampable, so next 1000 at now 1000 returns true.
    /// </summary>
    public static bool canStamp( LoginStampData data )
    {
        if( data == null )
        {
            return false;
        }

        System.DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;
        long unixTime = ClockTimer.getUnixTime( now );
        bool nextDayStamp = data.nextStampTime <= unixTime;
        return nextDayStamp;
    }

    
    #region

    enum State
	{
		Loading,
		Stamp,
		NotStamp
	}

    protected override IEnumerator onStart(Hashtable initHash)
    {
        bool isLoad = true;
        bool canCampaignStamp = false;
        // The reply callback clears isLoad, and the loop below yields once per frame until that
        // happens.
        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient apiClient = (WebApiClient)sender;
            apiClient.getLoginCampaignStamp((result) =>
            {
                HashAccessor ha = new HashAccessor((Hashtable)result);
                int res = ha.getInt( "result" );
                if (res != -1)
                {
                    canCampaignStamp = true;
                    data = new LoginStampData(result);
                }
                isLoad = false;
            });
        });

        while (isLoad)
        {
            yield return null;
        }

        if (canCampaignStamp)
        {
            UIManager.instance.UnlockInput();
            bool campaignWindowExit = false;
            createCampaignWindow(
                () =>
                {
                    campaignWindowExit = true;
                });
            while (!campaignWindowExit)
            {
                yield return null;
            }
        }

		// Data passed in by the caller replaces the campaign data before the stamp checks run.
		if (initHash.ContainsKey( loginHashKey_g ) )
		{
            data = (LoginStampData)initHash [loginHashKey_g];
		}

		// With no canStamp entry, or a false one, the scene removes itself without posting a
		// stamp.
		if( !initHash.ContainsKey( canStamp_g ) )
		{
			onDelete( null );
			yield break;
		}

		if( !(bool)initHash[ canStamp_g ] )
		{
			onDelete( null );
			yield break;
		}

        isLoad = true;
        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient apiClient = (WebApiClient)sender;
            apiClient.stampLoginStamp((result) =>
            {
                data = new LoginStampData(result);
                isLoad = false;
            });
        });

        while (isLoad)
        {
            yield return null;
        }

            createWindow();
		yield return null;
	}

	protected override IEnumerator onClose ()
	{
		yield break;
	}
    

    void createCampaignWindow(System.Action callback)
    {
        GameObject winGO = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "loginCampaignStampWindow"));
        winGO.transform.parent = transform;
        winGO.transform.localPosition = new Vector3(0f, 0f, 10f);
        campaignWin_ = winGO.GetComponent<LoginCampaignStampWindow>();
        campaignWin_.setup(data, callback);
    }

    void createWindow()
    {
        GameObject winGO = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "loginStampWindow"));
        winGO.transform.parent = transform;
        winGO.transform.localPosition = new Vector3(0f, 0f, 50f);
        window_ = winGO.GetComponent<LoginStampWindow>();
        window_.setup( data );

		// ボタンのサイズ
		HudRoot hud = ServiceLocator<HudRoot>.Instance;
		// The button is sized to the full screen, twice each half extent, so a tap anywhere
		// advances the messages.
		button_.SetSize( hud.ScreenWidthHalf * 2.0f, hud.ScreenHeightHalf * 2.0f );
		button_.CalcSize();
		HudUtil.setButtonDelegate( button_, "nt_sys_000", onButton, false );
    }

    void onButton()
    {
        // Each tap shows the next queued message. Once the queue is empty, the window is cleared
        // and destroyed, and the scene is deleted with an empty hashtable.
        if( null != window_ && !window_.toNextMessage() )
        {
            window_.clear();
            Destroy( window_.gameObject );
			onDelete( new Hashtable() );
        }
    }
    #endregion
}
