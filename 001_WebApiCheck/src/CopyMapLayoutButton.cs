/*
 * Copies a chosen map layout onto the league map slot (manage id 21), first on the server and then
 * locally, re-captures that slot's thumbnail and refreshes the given MapLayoutSelectItem. copyMap
 * stores the completion callback and starts copyRoutine, which holds a loading panel and an input
 * lock for its whole run. The routine waits for the server reply, copies locally, briefly switches
 * the edited map so the thumbnail can be captured, then switches back. Finally it updates the
 * item's status, thumbnail, comment and time, and fires the callback.
 */
using System;
using System.Collections;
using UnityEngine;

public class CopyMapLayoutButton : MonoBehaviour
{
    /// <summary>
    /// Stored on each call and invoked at the end of copyRoutine without a null check, so callers
    /// must pass a non-null action.
    /// </summary>
    private System.Action endCallBack;

    /// <summary>
    /// Destination of every copy; getLayoutTypeByMapManageId in MapLayoutSelectItem maps 21 to
    /// League.
    /// </summary>
    private int leagueMapManageId = 21;

    private MapLayoutSelectView.LayoutType type = MapLayoutSelectView.LayoutType.League;
	public void copyMap(int srcMapManageId, MapLayoutSelectItem dstItem, System.Action endCallBack)
	{
        // A null item returns before the callback is stored, so no copy runs and endCallBack is
        // not invoked.
        if (dstItem == null)
        {
            return;
        }

        this.endCallBack = endCallBack;
        StartCoroutine(copyRoutine(srcMapManageId, dstItem));
	}

	private IEnumerator copyRoutine(int srcMapManageId, MapLayoutSelectItem dstItem)
	{
        int src = srcMapManageId;
        int dst = leagueMapManageId;

        //コネクティングパネルでロックする
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
        
        //サーバにマップレイアウトをコピー
        bool isWait = true;
        // The reply's result is not inspected; clearing isWait on any reply lets the routine go on
        // to the local copy.
        ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
            WebApiClient client = (WebApiClient)sender;
            client.copyMap(src, dst, (result) => {
                isWait = false;
            });
        });
		while (isWait)
		{
			yield return null;
		}

        //クライアントのマップレイアウトもコピー
        PoliticMapEdit edit = PoliticMap.Instance.Edit;
        edit.copyMap(src, dst);
        
        //サムネイル習得
        MapThumbnailUtil thumbnailUtil = this.gameObject.GetComponent<MapThumbnailUtil>();
        // Without a MapThumbnailUtil on this object, the lock is released and the routine ends
        // early, leaving dstItem unrefreshed and endCallBack uncalled.
        if (thumbnailUtil == null)
        {
            connectingPanel.onDisable();
            UIManager.instance.UnlockInput();
            yield break;
        }

        int nowEdit = UserDataHolder.Own.Status.EditMap;
        // Editing stays disabled while the edited map is swapped for the capture, and is
        // re-enabled only after the swap back.
        edit.enabled = false;

        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
        {
           HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        }

		//現在編集しているマップがリーグマップでなければ、リーグマップに変更してサムネ習得
		if(nowEdit != dst)
		{
			edit.changeEditMap(dst);
		}
        
        // Waits until the frame has rendered so the switched map is drawn before the capture
        // starts.
        yield return new WaitForEndOfFrame();

        //サムネイル習得
        IEnumerator e = thumbnailUtil.captureThumbnail(dst, this.type);
		// Pumps the capture enumerator by hand and yields each of its values, so any waits it
		// requests still apply inside this routine.
		while(e.MoveNext())
		{
			yield return e.Current;
		}
        
		//編集していたマップに戻す
		if(nowEdit != dst)
		{
            edit.changeEditMap(nowEdit);
		}


        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
        {
            HudMain.Instance.CallbackHolder.SceneStartCallback();
        }

        edit.enabled = true;

		//表示の更新
        MapLayoutSelectItem item = dstItem;
        PoliticMapEdit.MapStatus mapStatus = edit.getMapStatus(dst);
        item.setMapStatus(mapStatus);

        Texture2D thumbnail = thumbnailUtil.getThumbnailTex(dst, this.type);
        item.setThumbnail(thumbnail);

        // Re-assigning the same comment reruns the Comment setter, so the shown text and its alpha
        // are rebuilt for this item's map id.
        item.Comment = item.Comment;
        item.EquipMap = true;
        item.setLastUpdateTime(ServiceLocator<ClockTimer>.Instance.ServerSec);

		//コネクティングパネルでロック解除
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

        //通知
        endCallBack();
	}
}
