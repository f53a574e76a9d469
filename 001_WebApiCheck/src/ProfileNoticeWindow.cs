/*
 * Shows a report dialog on top of the current screen, where the user picks one of seven reasons
 * with radio buttons and sends a problem report about a user or a guild. pushNoticeWindow packs
 * the two IDs into a Hashtable, loads the prefab and pushes it. onStart reads the IDs back, adds a
 * full-screen mask that closes the window when tapped, fills in localized labels and registers an
 * Android back-key action, which onClose removes. select records the checked radio index. toDeside
 * asks for confirmation and, on yes, locks input and queues a problemReport call whose callback
 * unlocks input and reports completion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProfileNoticeWindow : HudScenePrefab
{
    /// <summary>ユーザーID</summary>
    private const string userIdKey_g = "userId";
    /// <summary>ギルドID</summary>
    private const string guildIdKey_g = "guildId";
    
    [SerializeField] private BTButton panel_;
    [SerializeField] private SpriteText header_;
    [SerializeField] private SpriteText text_;
    [SerializeField] private UIRadioBtn[] radioButtons_;
    [SerializeField] private UIButton dicede_;

    /// <summary>入力された値から絞り込まれる、調整一覧のインデックス</summary>
    private int selectIndex_;

    /// <summary>ユーザーID</summary>
    private int userId_;
    /// <summary>ギルドID</summary>
    private int guildId_;
    
    // ギルドIDを送る調整一覧のインデックス
    private static readonly List<int> sendGuildIdIndexes_g = new List<int>() { 3, 4 };

    /// <summary>ラジオボタンとして表示するメッセージ</summary>
    private static readonly string[] radioNames_g = new string[]{
        "SystemMsg_WarningType_mail",
        "SystemMsg_WarningType_name",
        "SystemMsg_WarningType_profile",
        "SystemMsg_WarningType_guild",
        "SystemMsg_WarningType_guildChat",
        "SystemMsg_WarningType_battleChat",
        "ChatMsg_global_chat",
    };

    /// <summary>
    /// 遷移
    /// </summary>
    public static void pushNoticeWindow(int userId, int guildId, SceneManager.PrefabStartCallback startCallback = null, SceneManager.PrefabEndCallback endCallback = null)
    {
        // The keys must match the ones onStart reads through HashAccessor, because this hash is
        // how the IDs reach the new window instance.
        Hashtable hash = new Hashtable()
        {
            {userIdKey_g, userId},
            {guildIdKey_g, guildId},
        };
        GameObject prefab = SceneResources.load<GameObject>(
            "globalAssets.unity3d",
            "profileNoticeWindow");

        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, hash, startCallback, endCallback);
    }

    protected override IEnumerator onStart(Hashtable initHash)
    {
        //HudRoot取得
        var hudRoot = ServiceLocator<HudRoot>.Instance;

        //背景Root、rootTex設定
        Vector2 bgSize =
            new Vector2(hudRoot.ScreenWidthHalf * 2f,
                        hudRoot.ScreenHeightHalf * 2f);

        //-------------------------------------
        var maskTex = Instantiate(SceneResources.load<GameObject>(
            "globalAssets.unity3d",
            "mask"));
        // The mask becomes a child of the window, so it goes away with it, and it sits one unit
        // along z from the window's origin.
        maskTex.transform.parent = this.transform;
        maskTex.transform.localPosition = Vector3.forward;

        var maskButton = maskTex.GetComponent<UIButton>();

        // The mask covers the whole screen, at twice each half dimension (a half-width of 480
        // gives 960), so a tap anywhere outside the window's own controls runs onBack.
        maskButton.SetSize(bgSize.x, bgSize.y);
        maskButton.SetValueChangedDelegate(
            (IUIObject obj) => { onBack(); }
        );

        //-------------------------------------

        localizeTextScale.LangScale[] langList = new localizeTextScale.LangScale[] {
            new localizeTextScale.LangScale("de", 0.8f),
            new localizeTextScale.LangScale("fr", 0.8f),
            new localizeTextScale.LangScale("es", 0.7f),
        };

        // ラジオボタンのメッセージを拡縮に合わせて表示をそろえる
        Vector2 textSize = localizeTextScale.Instance.getScale(
            langList, radioButtons_[0].spriteText.transform);

        // The scale comes from the first radio button's text, adjusted by the per-language factors
        // above, and is applied to every label so all of them line up.
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        // The loop runs over radioNames_g, so radioButtons_ needs at least seven entries; button i
        // shows reason i, and i later becomes the reported reason.
        for (int i = 0; i < radioNames_g.Length; i++)
        {
            radioButtons_[i].Text = msgTable.getMessage(radioNames_g[i]);
            radioButtons_[i].spriteText.transform.localScale = textSize;
        }
        // 見つからなかったラジオボタンを非表示
        if (radioButtons_.Length > radioNames_g.Length)
        {
            // Any extra buttons are hidden; with nine buttons, indices 7 and 8 are deactivated.
            for (int i = radioNames_g.Length; i < radioButtons_.Length; i++)
            {
                radioButtons_[i].gameObject.SetActive(false);
            }
        }

        header_.Text = msgTable.getMessage("WindowMsg_228_Title");
        text_.Text = msgTable.getMessage("WindowMsg_228_Body");
        dicede_.Text = msgTable.getMessage("SystemMsg_Confirmation");

        // ラジオボタンまわり設定
        HashAccessor initHA = new HashAccessor(initHash);
        // These read back the values that pushNoticeWindow stored under the same keys.
        userId_ = initHA.getInt(userIdKey_g);
        guildId_ = initHA.getInt(guildIdKey_g);

        //-------------------------------------
        //androidのバックボタン登録
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
        //-------------------------------------
        
        yield return null;
    }

    /// <summary>
    /// Scans every radio button, and the last checked one wins; with nothing checked, selectIndex_
    /// keeps its earlier value, which starts at 0.
    /// </summary>
    private void select()
    {
        for( int i = 0; i < radioButtons_.Length; ++i )
        {
            if( radioButtons_[i].Value )
            {
                ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                selectIndex_ = i;
            }
        }
    }

    private void toDeside()
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

        MessageTableAccessor msgTable =
            Singleton<MessageTableAccessor>.Instance;

        string body = string.Empty;
        // Reasons listed in sendGuildIdIndexes_g send the guild ID; all others send the user
        // ID.
        bool isGuild = sendGuildIdIndexes_g.Contains(selectIndex_);
        // The confirmation text always inserts userId_ together with the chosen reason's message.
        body = StringUtil.format(
            msgTable.getMessage("WindowMsg_229_Body"), userId_, msgTable.getMessage(radioNames_g[selectIndex_]));
        // The third argument runs when the dialog opens and scales this window to zero, which
        // hides it behind the dialog.
        commonWindow.pushYesNoWindow(
                msgTable.getMessage("WindowMsg_229_Title"),
                body,
                (GameObject prefabObj) => this.transform.localScale = Vector3.zero,
                (Hashtable hashTable) =>
                {
                    // The report window closes whether the answer was yes or no.
                    onDelete(null);
                    if (commonWindow_ContentYesNo.isResultYes(hashTable))
                    {
                        // Input stays locked until the report callback unlocks it below.
                        UIManager.instance.LockInput();
                        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
                        {
                            WebApiClient client = ((WebApiClient)sender);
                            // Reason codes are one-based: index 3 sends 4 together with guildId_,
                            // and index 0 sends 1 together with userId_.
                            client.problemReport(selectIndex_ + 1,
                                isGuild ? guildId_ : userId_,
                                delegate(object result)
                                {
                                    UIManager.instance.UnlockInput();
                                    // The completion message appears only for a non-null result;
                                    // otherwise input is just unlocked.
                                    if (result != null)
                                    {
                                        commonWindow.pushOneButtonWindow(
                                            msgTable.getMessage("WindowMsg_233_Title"),
                                            msgTable.getMessage("WindowMsg_233_Body"),
                                            msgTable.getMessage("WindowMsg_OK"),
                                            null,
                                            null,
                                            0.0f,
                                            null,
                                            true,
                                            false);
                                    }
                                });
                        });
                    }
                },
                0f,
                null,
                string.Empty,
                string.Empty);
    }

    /// <summary>
    /// 戻るボタンが押されたなら
    /// </summary>
    private void onBackButton()
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        onBack();
    }

    /// <summary>
    /// Both the mask tap and the back key end up here; onDelete closes the window, and onClose then
    /// removes the back-key action.
    /// </summary>
    private void onBack()
    {
        onDelete(null);
    }

    /// <summary>
    /// Removes the back-key action by the ID that onStart stored, before the base class finishes
    /// closing.
    /// </summary>
    protected override IEnumerator onClose()
    {

        //---------------------
        //androidのバックボタン登録解除
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        //---------------------

        return base.onClose();
    }
}
