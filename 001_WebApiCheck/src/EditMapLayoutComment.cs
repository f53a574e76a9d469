/*
 * Lets the player edit a map layout's comment through an input window and saves it to the server.
 * The public commentEdit filters out copy modes, non-editable maps and a second edit while one is
 * open, records the item's map id as the edit in progress, and opens the input window through the
 * private overload. Confirming starts setCommentRoutine, which locks input, sends the text, and on
 * success stores it on the item and clears the in-progress id. A positive result code shows an
 * error window whose button reopens the input with the rejected text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EditMapLayoutComment : MonoBehaviour
{
    /// <summary>
    /// Passed to the input window as its length argument.
    /// </summary>
    private readonly int commentLength_g = 12;

    /// <summary>
    /// Map id of the comment being edited, or -1 when none; any value above 0 blocks new edits
    /// until the server accepts a comment or the input is cancelled.
    /// </summary>
    private int commentEditingMapManageId_ = -1;
	
	
	public void commentEdit(MapLayoutSelectItem item, MapLayoutSelectView.Mode mode = MapLayoutSelectView.Mode.Select)
	{
		switch(mode)
		{
			case MapLayoutSelectView.Mode.Copy:
			case MapLayoutSelectView.Mode.CopyFromGuildMember: { return; }
			
			default:
			{
                // Proceeds only for an editable map while no edit is in progress; a map with the
                // NoEdit bit, or a pending id above 0, returns without opening the window.
                if(!item.isMapStatusNoEdit() && (0 >= commentEditingMapManageId_))
				{
					break;
				}
				
				return;
			}
		}
		
        this.commentEditingMapManageId_ = item.MapManageId;

        commentEdit(item, item.Comment);
	}
	
    /// <summary>
    /// Called with the item's current comment on first entry and with the rejected text after a
    /// server error; unlike the public overload, it does no mode or in-progress check.
    /// </summary>
    private void commentEdit(MapLayoutSelectItem item, string defaultComment)
	{
        // 文字入力
        MessageTableAccessor ma = Singleton<MessageTableAccessor>.Instance;
        commonWindow.pushInputWindow(ma.getMessage("WindowMsg_331_Title"),
                                ma.getMessage("WindowMsg_331_Body"),
        						defaultComment,
						        commentLength_g,
						        null, 
                                (Hashtable hash) =>
                                {
                                    // 入力結果判定
                                    if (commonWindow_ContentYesNo.isResultYes(hash))
                                    {
                                        HashAccessor ha = new HashAccessor(hash);
                                        string intputedText = ha.getString(commonWindow.messageKey_g);

                                        // The comment is saved only through this routine, so the
                                        // item keeps its old comment until the server replies.
                                        StartCoroutine(setCommentRoutine(item, intputedText));
                                    }
                                    else
                                    {
                                        // キャンセルされたので終了
                                        this.commentEditingMapManageId_ = -1;
                                    }
                                },
                                "Yes", "No");
	}
	
	
    private IEnumerator setCommentRoutine(MapLayoutSelectItem item, string comment)
	{	
        //コネクティングパネルでロックする
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		//サーバにコメントデータを送る
        bool isWait = true;
        HashAccessor resultHa = null;
        int resultCode = 0;
        ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
            WebApiClient client = (WebApiClient)sender;
            client.setHomeMapComment(item.MapManageId, comment, (result) => {
                resultHa = new HashAccessor((Hashtable)result);
                resultCode = resultHa.getInt("result");

                // A result of 0 or below counts as success; only then is the comment applied and
                // the edit released.
                if (0 >= resultCode)
                {
                    //通信成功時のみセットする
                    item.Comment = comment;
                    this.commentEditingMapManageId_ = -1;
                }

                isWait = false;
            });
        });
		// Polls each frame until the queued request's callback has run.
		while (isWait) {
			yield return null;
		}


		//コネクティングパネルでロック解除
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

        // On failure commentEditingMapManageId_ keeps the item's id, so the public commentEdit
        // stays blocked while the error flow reopens input through the private overload.
        if (resultCode > 0)
        {
            MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
            string title = string.Empty;
            string body = string.Empty;

            switch (resultCode)
            {
                // Code 1 selects the 322 message keys; other positive codes keep empty title and
                // body keys.
                case 1:
                    title = "WindowMsg_322_Title";
                    body = "WindowMsg_322_Body";
                    break;
            }

            // 表示
            commonWindow.pushOneButtonWindow(msgTa.getMessage(title),
                                    msgTa.getMessage(body),
                                    msgTa.getMessage("SystemMsg_Confirmation"),
                                    null,
                                    (Hashtable hash) =>
                                    {
                                        //エラーでコメント編集に再度遷移
                                        this.commentEdit(item, comment);
                                    });
        }
	}
}
