/*
 * Builds the per-user popup menu opened from chat. start creates the SubMenu and binds each button
 * id to a private handler. showMenu or showGlobalMenu records the target user (and guild) and
 * opens the menu with a chosen set of buttons. The handlers act on those stored ids, close the
 * menu and, except for the report handler, call the chat-close action passed to the latest show
 * call. start must run before any show or close call, since subMenu_ is only assigned there.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// チャットのサブメニュー
/// 1人、全体で異なるメニューを持つ為ここで実装
/// </summary>
public class ChatSubMenu : MonoBehaviour
{
    /// <summary>グローバルチャットで使用するサブメニューの配列</summary>
    private static readonly SubMenu.ButtonId[] menuArray_g = new SubMenu.ButtonId[] {
        SubMenu.ButtonId.Profile,
        SubMenu.ButtonId.Visit };
    /// <summary> グローバルチャットの不快報告タブ</summary>
    private const int reportGlobalChatNo_g = 7;

    /// <summary>
    /// 開始処理
    /// </summary>
    public void start()
    {
        subMenu_ = SubMenu.createInstance(transform, 4);
        subMenu_.transform.localScale = Vector3.one;
        // Buttons that menuArray_g lacks are bound here too, because showGlobalMenu adds them as
        // needed.
        subMenu_.setDelegate(SubMenu.ButtonId.Profile, profileCallback);
        subMenu_.setDelegate(SubMenu.ButtonId.Visit, visitCallback);
        subMenu_.setDelegate(SubMenu.ButtonId.ChatKick, noticeGlobalChat);
        subMenu_.setDelegate(SubMenu.ButtonId.GuildInvite, guildInvite);
        subMenu_.setDelegate(SubMenu.ButtonId.GuildInfo, guildInfo);
    }

    /// <summary>
    ///個人用のサブメニューを表示する
    /// </summary>
    /// <param name="userId">ユーザー　ID</param>
    /// <param name="name">名前</param>
    /// <param name="pos">場所</param>
    /// <param name="chatClose">チャットを閉じる</param>
    /// <param name="closeCallback">閉じた時用のコールバック</param>
    public void showMenu(int userId, string name, float pos, System.Action chatClose, System.Action closeCallback)
    {
        userId_ = userId;
        // Opens only Profile and Visit. guildId_ keeps whatever value an earlier showGlobalMenu
        // left.
        subMenu_.open(pos, name, menuArray_g, false);
        subMenu_.CloseCallBack = closeCallback;
        chatCloseAction_ = chatClose;
    }

    /// <summary>
    /// グローバルチャット用のサブメニューを開く(情報が無くてもOKな項目のみ)
    /// </summary>
    /// <param name="userId">ユーザー　ID</param>
    /// <param name="pos">場所</param>
    /// <param name="chatClose">チャットを閉じる</param>
    /// <param name="closeCallback">閉じた時用のコールバック</param>
    public void showGlobalMenu(int userId, int guildId, int auth, string name, float pos, System.Action chatClose, System.Action closeCallback)
    {
        userId_ = userId;
        guildId_ = guildId;

        // The static array is copied into a new list, so the buttons added below do not change the
        // shared array.
        List<SubMenu.ButtonId> menuList = new List<SubMenu.ButtonId>(menuArray_g);
        // With guildId 5 and auth 3 the menu is Profile, Visit, GuildInfo, ChatKick. With guildId
        // 0, or auth 9 or more, it is Profile, Visit, ChatKick, with GuildInvite placed before
        // ChatKick when the local player has a guild.
        if (guildId_ > 0 && auth < 9)
        {
            menuList.Add(SubMenu.ButtonId.GuildInfo);
            menuList.Add(SubMenu.ButtonId.ChatKick);
            subMenu_.open(pos, name, menuList.ToArray(), false);
        }
        else
        {
            if (UserDataHolder.Own.Status.HasGuild)
            {
                menuList.Add(SubMenu.ButtonId.GuildInvite);
            }
            menuList.Add(SubMenu.ButtonId.ChatKick);
            subMenu_.open(pos, name, menuList.ToArray(), false);
        }
        subMenu_.CloseCallBack = closeCallback;
        chatCloseAction_ = chatClose;
    }

    /// <summary>
    /// プロフィール表示のコールバック
    /// </summary>
    private void profileCallback()
    {
        subMenu_.playerProfile(userId_);
        subMenu_.close();
        // Called without a null check, so the show call must have been given a non-null chatClose.
        chatCloseAction_();
    }

    /// <summary>
    /// 訪問する為のコールバック
    /// </summary>
    private void visitCallback()
    {
        subMenu_.visitPlayer(userId_.ToString());
        subMenu_.close();
        chatCloseAction_();
    }

    /// <summary>
    /// グローバルチャット不快報告用のコールバック
    /// </summary>
    private void noticeGlobalChat()
    {
        // マップイベントメニューのボタン削除
        HudMain.Instance.BldgEventMenu.clearButtons();
        // フォーカスを外す
        ServiceLocator<PoliticMap>.Instance.Edit.unfocus();
        subMenu_.close();

        //問題があったことを通知するメッセージ
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        // The report is sent only if the player answers yes. The chat itself stays open in both
        // cases.
        commonWindow.pushYesNoWindow(
            msgTable.getMessage("WindowMsg_364_Title"),
            msgTable.getMessage("WindowMsg_364_Body"),
            null,
            delegate(Hashtable hashTable)
            {
                if (commonWindow_ContentYesNo.isResultYes(hashTable))
                {
                     // The connecting panel is shown before the request is queued. It is hidden at
                     // the start of the response, before the null check, so it is removed even
                     // when the result is null.
                     ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);
                     ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender)
                        {
                            WebApiClient api = (WebApiClient)sender;
                            // userId_ is read when the queued request runs, not when the menu was
                            // opened.
                            api.problemReport(reportGlobalChatNo_g, userId_, (result) =>
                            {
                                ServiceLocator<ConnectingPanel>.Instance.onDisable();
                                // A null result ends here without the confirmation window.
                                if (result == null)
                                {
                                    return;
                                }
                                commonWindow.pushOneButtonWindow(
                                      msgTable.getMessage("WindowMsg_233_Title"),
                                      msgTable.getMessage("WindowMsg_233_Body"),
                                      msgTable.getMessage("WindowMsg_OK"),
                                      null);      
                            });
                        }
                    );
                }
            });
    }

    /// <summary>
    /// ギルド招待用のコールバック
    /// </summary>
    private void guildInvite()
    {
        HudMain.Instance.BldgEventMenu.clearButtons();
        ServiceLocator<PoliticMap>.Instance.Edit.unfocus();
        subMenu_.guildInvite(userId_);
        subMenu_.close();
        chatCloseAction_();
    }

    /// <summary>
    /// ギルド情報用のコールバック
    /// </summary>
    private void guildInfo()
    {
        subMenu_.close();
        HudMain.Instance.BldgEventMenu.clearButtons();
        ServiceLocator<PoliticMap>.Instance.Edit.unfocus();
        // Uses the guild id stored by the latest showGlobalMenu call.
        GuildView.pushOtherGuildView(guildId_, null, null, false);
        chatCloseAction_();
    }

    /// <summary>サブメニューを閉じる処理</summary>
    public void close()
    {
        subMenu_.close();
    }

    /// <summary>サブメニューオブジェクト</summary>
    private SubMenu subMenu_;
    /// <summary>ユーザーID(指定したユーザー専用</summary>
    private int userId_;
    /// <summary>ユーザーの所属ギルドID(指定したユーザー専用)</summary>
    private int guildId_;
    /// <summary>チャットを閉じる処理</summary>
    private System.Action chatCloseAction_;
}
