/*
 * Runs one guild panel that either creates a new guild or edits the player's current guild,
 * switching between Create, Confirmation and Setting views. init clears the shared data_ record,
 * stores the parent callback and calls transition, which redraws buttons and edit-box modes for
 * the chosen view. Each edit box and the flag button write the player's choices into data_. In the
 * create path, confirmBtnDel asks the server to pre-check the name and description, then
 * createBtnDel covers any gold shortage and sends guildSetup. In the setting path, coroutines wait
 * on flags set by RPC callbacks before sending guildModify and copying the accepted values into
 * GuildDataHolder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class GuildCreateAndSetting : MonoBehaviour
{
    private const int AutoConsent   = 0;
    private const int ManualConsent = 1;
    private const int RestrictedConsent = 2;

    /// <summary>
    /// Modulus for consentEditBoxDel: the consent value cycles through 0, 1 and 2 and wraps to 0
    /// after 2.
    /// </summary>
    private const int ConsentVarietyCount = 3;
    
    /// <summary>
    /// Buttons are shown or hidden by setting only their local z to one of these two values; their
    /// x, y and active state are left as they are.
    /// </summary>
    private readonly float btnShowPos_ = -20f;
    private readonly float btnHidePos_ = 1000f;

    [SerializeField] private SpriteText panelDescText_;
    [SerializeField] private utilityObject descGoldIcon_;

    [SerializeField] private UIButton confirmButton_;
    [SerializeField] private UIButton createButtun_;
    [SerializeField] private UIButton costPanel_;
    [SerializeField] private UIButton reEditButton_;
    [SerializeField] private UIButton settingButton_;
    [SerializeField] private UIButton settingCancelButton_;
    [SerializeField] private UIButton flagButton_;
    [SerializeField] private utilityObject flagIcon_;

    [SerializeField] private GuildEditBox nameBox_;
    [SerializeField] private GuildEditBox policyBox_;
    [SerializeField] private GuildEditBox trophyBox_;
    [SerializeField] private GuildEditBox consentBox_;
    [SerializeField] private GuildEditBox descBox_;
    [SerializeField] private GuildEditBox countryBox_;

    [SerializeField] private SpriteText nameTitleText_;
    [SerializeField] private SpriteText nameReEditText_;
    [SerializeField] private SpriteText nameRestrictionText_;

    [SerializeField] private SpriteText policyTitleText_;
    [SerializeField] private SpriteText policyReEditText_;

    [SerializeField] private SpriteText trophyTitleText_;
    [SerializeField] private SpriteText trophyReEditText_;

    [SerializeField] private SpriteText consentTitleText_;
    [SerializeField] private SpriteText consentReEditText_;

    [SerializeField] private SpriteText flagTitleText_;
    [SerializeField] private SpriteText flagReEditText_;

    [SerializeField] private SpriteText descTitleText_;
    [SerializeField] private SpriteText descReEditText_;
    [SerializeField] private SpriteText descRestrictionText_;
    
    [SerializeField] private SpriteText countryTitleText_;
    [SerializeField] private SpriteText countryReEditText_;

    /// <summary>
    /// Serialized array of tab objects; none of the methods shown reads it.
    /// </summary>
    [SerializeField] private GameObject[] tabs_;

    /// <summary>
    /// Chosen by the caller of init; transition maps each value to one setup*View method.
    /// </summary>
    public enum Mode
    {
        Create, Confirmation, Setting
    }
    public Mode CurMode { get; private set; }

    private MessageTableAccessor msgTable;
    private Region_settingTableAccessor regionTable;

    private List<string> searchRegionStrings;

    /// <summary>
    /// Working copy of the form the player edits, shared by every edit-box delegate and by the
    /// create and modify requests. The constructor calls clear, so a new instance already has the
    /// creation defaults.
    /// </summary>
    private class Data
    {
        public Data()
        {
            this.clear();
        }

        public string Name { get; set; }
        /// <summary>
        /// Index into Guild_policyTableAccessor.Keys, not a policy id; createGuild and
        /// settingRoutine turn it into the id with Keys[PolicyIndex].
        /// </summary>
        public int PolicyIndex { get; set; }
        public int Trophy { get; set; }
        public int Consent { get; set; }
        public string FlagId { get; set; }
        public string Desc { get; set; }

        /// <summary>
        /// Filled only by getSelfGuildData in Setting mode; clear sets it to false, so renaming is
        /// never offered while creating a guild.
        /// </summary>
        public bool CanRename { get; set; }
        public int CountryId { get; set; }
        /// <summary>
        /// Restores creation defaults: empty name, first policy, zero trophy, consent and country,
        /// the fixed default flag id and the default description text from the message table.
        /// </summary>
        public void clear()
        {
            Name = string.Empty;
            PolicyIndex = 0;
            Trophy = 0;
            Consent = 0;
            FlagId = "flag100_001";
            Desc = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_GuildDescDefault");

            CanRename = false;
            CountryId = 0;
        }
    }

    /// <summary>
    /// Created in Awake, so init, which calls data_.clear(), has to run after Awake.
    /// </summary>
    private Data data_;

    /// <summary>
    /// Number of digits the trophy input window accepts.
    /// </summary>
    private readonly int maxTrophyDigit_ = 4;

    /// <summary>
    /// Parent callback stored by init. It receives Reset after a successful creation and ShowDetail
    /// after a successful modify or when settings are cancelled.
    /// </summary>
    private GuildView.GuildViewEventCallback callback_;

    /// <summary>
    /// One-time setup: fills every fixed label from the message table, adjusts text scale for
    /// German, writes the creation cost on the cost panel, creates data_ and registers all button
    /// and edit-box delegates.
    /// </summary>
    private void Awake()
    {
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
        string fixedFormat = msg.getMessage("SystemMsg_MaxChar");


        string lang = ServiceLocator<Configs>.Instance.DispLanguage;

        // For en, de, fr and es the name length note stays empty; for any other display language
        // it shows the maximum name length formatted into the SystemMsg_MaxChar template.
        switch (lang)
        {
            case "en":
            case "de":
            case "fr":
            case "es":
                nameRestrictionText_.Text = string.Empty;
                break;

            default:
                nameRestrictionText_.Text = StringUtil.format(fixedFormat, gameguld.getMax_name_length());
                break;
        }

        nameTitleText_.Text = msg.getMessage("SystemMsg_GuildName");

        policyTitleText_.Text = msg.getMessage("SystemMsg_GuildPolicy");
        policyReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");

        trophyTitleText_.Text = msg.getMessage("SystemMsg_GuildDemandTrophy");
        trophyReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");

        consentTitleText_.Text = msg.getMessage("SystemMsg_GuildConsent");
        consentReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");

        flagTitleText_.Text = msg.getMessage("SystemMsg_GuildEmblem");
        flagReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");

        descTitleText_.Text = msg.getMessage("SystemMsg_GuildDesc");
        descReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");
        descRestrictionText_.Text = StringUtil.format(fixedFormat, gameguld.getMax_description_length());

        countryTitleText_.Text = msg.getMessage("SystemMsg_GuildCountry");
        countryReEditText_.Text = msg.getMessage("SystemMsg_GuildCanResetting");

        confirmButton_.Text = msg.getMessage("SystemMsg_Confirmation");
        createButtun_.Text = msg.getMessage("SystemMsg_GuildCreate");
        reEditButton_.Text = msg.getMessage("SystemMsg_ContentsCorrection");
        settingButton_.Text = msg.getMessage("SystemMsg_ContentsChange");
        settingCancelButton_.Text = msg.getMessage("SystemMsg_Cancel");

        #region localizeTextScaleの調整

        // Scale override used only when the display language is "de"; localizeTextScale.getScale
        // chooses the scale from this table and the object's transform.
        localizeTextScale.LangScale[] tmp = new localizeTextScale.LangScale[]
        {
            new localizeTextScale.LangScale("de", 0.8f),
        };

        countryTitleText_.transform.localScale         = localizeTextScale.Instance.getScale( tmp, countryTitleText_.transform );

        localizeTextScale.LangScale[] tmpPanelDescText = new localizeTextScale.LangScale[]
        {
            new localizeTextScale.LangScale("de", 0.69f),
        };

        panelDescText_.transform.localScale = localizeTextScale.Instance.getScale( tmpPanelDescText, panelDescText_.transform );
        #endregion

        // The cost panel text is written once here; the cost is read again from the settings table
        // whenever it is needed later.
        costPanel_.Text = StringUtil.ToSeparatorString( gameguld.getSet_up_gold_cost() );

        // data_ must exist before setupButtonDel, because the registered delegates read and write
        // it.
        data_ = new Data();
        setupButtonDel();
    }

    /// <summary>
    /// Shrinks the gold icon once to 64 percent of its size, for example 40 by 40 becomes 25.6 by
    /// 25.6. setupPanelDesc reads this width when placing the description text, so the placement
    /// depends on whether Start has already run.
    /// </summary>
    private void Start()
    {
        #region ゴールドアイコンのスケール調整
        var summandScale = 0.64f;
        
        var psTmp = descGoldIcon_.SpriteObject.GetComponent<PackedSprite>();
        psTmp.SetSize( psTmp.width * summandScale , psTmp.height * summandScale );
        #endregion
    }

    //***********************************************************
    //
    //    初期化
    //
    //***********************************************************
    public void init(Mode mode, GuildView.GuildViewEventCallback callback)
    {
        // Every call starts from creation defaults; in Setting mode getSelfGuildData then
        // overwrites them with the current guild's values.
        data_.clear();
        callback_ = callback;

        this.transition(mode);
    }


    //***********************************************************
    //
    //   状態遷移(遷移した際の描画まで)
    //
    //***********************************************************
    private void transition(Mode mode)
    {
        // Any value outside the three cases leaves the panel as it is.
        switch ( mode )
        {
            case Mode.Create:
                setupCreateView();
                break;
            case Mode.Confirmation:
                setupConfirmationView();
                break;
            case Mode.Setting:
                setupSettingView();
                break;
        }
    }

    //***********************************************************
    //
    //    ボタンにデリゲートを登録
    //
    //***********************************************************
    private void setupButtonDel()
    {
        // Registered once from Awake; every button uses the same "nt_sys_000" key, and each edit
        // box gets the method that opens its own input.
        HudUtil.setButtonDelegate( confirmButton_, "nt_sys_000", confirmBtnDel  );
        HudUtil.setButtonDelegate( createButtun_, "nt_sys_000", createBtnDel    );
        HudUtil.setButtonDelegate( reEditButton_, "nt_sys_000", reEditBtnDel    );
        HudUtil.setButtonDelegate( settingButton_, "nt_sys_000", settingBtnDel  );
        HudUtil.setButtonDelegate( settingCancelButton_, "nt_sys_000", settingCancelDel  );
        HudUtil.setButtonDelegate( flagButton_, "nt_sys_000", flagBtnDel        );

        nameBox_.Callback       = this.nameEditBoxDel;
        policyBox_.Callback     = this.policyEditBoxDel;
        trophyBox_.Callback     = this.trophyEditBoxDel;
        consentBox_.Callback    = this.consentEditBoxDel;
        descBox_.Callback       = this.descEditBoxDel;
        countryBox_.Callback    = this.countryEditBoxDel;
    }

    //***********************************************************
    //
    //    作成画面用の描画
    //
    //***********************************************************
    private void setupCreateView()
    {
        // Create view: only the confirm button is shown, the flag can be tapped, the description
        // row is visible and every box is editable.
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;

        // The description shows the gold cost formatted into the template, and iconEnable true
        // places the gold icon beside the text.
        setupPanelDesc( StringUtil.format( msg.getMessage("SystemMsg_GuildCreateDesc"), StringUtil.ToSeparatorString((int)gameguld.getSet_up_gold_cost()) ), true, ColorTmp.Black_);
        nameReEditText_.Text = msg.getMessage("SystemMsg_GuildCanNotResetting");
        
        showBtn(confirmButton_);
        hideBtn(createButtun_);
        hideBtn(costPanel_);
        hideBtn(reEditButton_);
        hideBtn(settingButton_);

        settingCancelButton_.gameObject.SetActive(false);
        
        flagButton_.GetComponent<Collider>().enabled = true;
        setDescObjActive(true);

        nameBox_.setMode    (GuildEditBox.Mode.Default);
        policyBox_.setMode  (GuildEditBox.Mode.Default);
        trophyBox_.setMode  (GuildEditBox.Mode.Default);
        consentBox_.setMode (GuildEditBox.Mode.Default);
        descBox_.setMode    (GuildEditBox.Mode.Default);
        countryBox_.setMode (GuildEditBox.Mode.Default);

        // Refreshes every box from data_. After reEditBtnDel this shows the values the player
        // already entered, because data_ is not cleared on that path.
        this.setupDataView();
    }

    //***********************************************************
    //
    //    作成画面 -> 確認画面用の描画
    //
    //***********************************************************
    private void setupConfirmationView()
    {
        // Confirmation view: every box is locked and the flag collider is off, so the only actions
        // left are create (with the cost panel) and re-edit.
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

        this.setupPanelDesc( msg.getMessage("SystemMsg_GuildCreateConfirmDesc"), false, ColorTmp.Black_);
        nameReEditText_.Text = msg.getMessage("SystemMsg_GuildCanNotResetting");
        
        hideBtn( confirmButton_ );
        showBtn( createButtun_ );
        showBtn( costPanel_ );
        showBtn( reEditButton_ );
        hideBtn( settingButton_ );

        settingCancelButton_.gameObject.SetActive(false);
        
        flagButton_.GetComponent<Collider>().enabled = false;
        this.setDescObjActive(true);

        // Only the trophy text is rewritten here; the other box texts keep what the Create view
        // last showed, since setupDataView is not called.
        trophyBox_.Text = StringUtil.ToSeparatorString( data_.Trophy );

        nameBox_.setMode(GuildEditBox.Mode.Lock);
        policyBox_.setMode(GuildEditBox.Mode.Lock);
        trophyBox_.setMode(GuildEditBox.Mode.Lock);
        consentBox_.setMode(GuildEditBox.Mode.Lock);
        descBox_.setMode(GuildEditBox.Mode.Lock);
        countryBox_.setMode(GuildEditBox.Mode.Lock);
    }

    //***********************************************************
    //
    //    設定画面用の描画
    //
    //***********************************************************
    private void setupSettingView()
    {
        // Setting view: create-only buttons are hidden, the settings and cancel buttons are shown,
        // and the description row is hidden, so the description cannot be changed here.
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
        DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
        // Renaming needs both this global flag from the defines table and the guild's own
        // CanRename value loaded just below.
        bool guildRenameEnable = defines.getValueBool( "guildRenameEnable" );
        
        setupPanelDesc( msg.getMessage("SystemMsg_GuildSettingDesc"), false, ColorTmp.Black_);
        
        hideBtn( confirmButton_ );
        hideBtn( createButtun_ );
        hideBtn( costPanel_ );
        hideBtn( reEditButton_ );
        showBtn( settingButton_ );

        settingCancelButton_.gameObject.SetActive(true);
        
        flagButton_.GetComponent<Collider>().enabled = true;
        setDescObjActive(false);

        // Must run before the rename check and setupDataView, because both read the data_ values
        // it loads.
        this.getSelfGuildData();

        if( guildRenameEnable && data_.CanRename )
        {
            nameBox_.setMode(GuildEditBox.Mode.Default);
            nameReEditText_.Text = msg.getMessage("SystemMsg_EditGuildName");
        }
        else
        {
            nameBox_.setMode(GuildEditBox.Mode.Lock);
            nameReEditText_.Text = msg.getMessage("SystemMsg_CanNotEditGuildName");
        }

        // descBox_ keeps whatever mode it had, since its row is hidden in this view.
        policyBox_.setMode  (GuildEditBox.Mode.Default);
        trophyBox_.setMode  (GuildEditBox.Mode.Default);
        consentBox_.setMode (GuildEditBox.Mode.Default);
        countryBox_.setMode (GuildEditBox.Mode.Default);

        this.setupDataView();
    }

    /// <summary>
    /// Shows or hides the description box together with its title, re-edit and length labels as one
    /// group.
    /// </summary>
    private void setDescObjActive(bool active)
    {
        descBox_.gameObject.SetActive(active);
        descReEditText_.gameObject.SetActive(active);
        descRestrictionText_.gameObject.SetActive(active);
        descTitleText_.gameObject.SetActive(active);
    }


    //***********************************************************
    //
    //    決定ボタン（ギルド名、ギルド説明のみ検査）
    //
    //***********************************************************
    private void confirmBtnDel()
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        
        // Rejects a null or empty name, a name that StringUtil treats as whitespace-only and a
        // name with no non-whitespace character; in any of these cases the name box is flagged and
        // nothing is sent.
        if ( String.IsNullOrEmpty( data_.Name ) || StringUtil.isEmptyOrWhiteSpace( data_.Name ) || 
             !Regex.IsMatch(data_.Name, @"\S")    
            )
        {
            commonWindow.pushOneButtonWindow (
                msgTA.getMessage( "WindowMsg_103_Title" ),  // タイトル ギルド名入力してください
                msgTA.getMessage( "WindowMsg_103_Body" ),  // メッセージ
                "OK",                                       // ボタンラベル
                /* callback    = null                       */ null,
                /* okCallback  = null                       */ null,
                /* yOffset     = 0f                         */ 0f
            );

            nameBox_.setMode(GuildEditBox.Mode.Wornning);

            return;
        }

        // The loading panel covers the screen until the server reply; every branch of the reply
        // handler below turns it off again.
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );

        // Disabled while the request is pending so a second tap cannot queue another pre-check;
        // the reply sets it back to normal.
        confirmButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );

        ServiceLocator<RpcQueue>.Instance.sequential(sender => {
            var client = (WebApiClient)sender;
            // The server checks the name and the description separately and returns one boolean
            // for each under the keys "name" and "description".
            client.guildPreSetup( data_.Name, data_.Desc, result => {

                confirmButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );

                var res = new HashAccessor( (Hashtable)result );
                var isNameOk = res.getBool( "name" );
                var isDescOk = res.getBool( "description" );

                if ( isNameOk && isDescOk ) {
                    transition( Mode.Confirmation );
                }
                else if ( isNameOk == isDescOk ) {
                    nameBox_.setMode(GuildEditBox.Mode.Wornning);
                    descBox_.setMode(GuildEditBox.Mode.Wornning);
                    setupPanelDesc( msgTA.getMessage( "SystemMsg_GuildCreateCaution" ), false, ColorTmp.Red_ );
                }
                else if ( !isNameOk ) {
                    nameBox_.setMode(GuildEditBox.Mode.Wornning);
                    descBox_.setMode(GuildEditBox.Mode.Default);
                    setupPanelDesc( msgTA.getMessage( "SystemMsg_GuildNameCaution" ), false, ColorTmp.Red_  );
                }
                else {
                    nameBox_.setMode(GuildEditBox.Mode.Default);
                    descBox_.setMode(GuildEditBox.Mode.Wornning);
                    setupPanelDesc( msgTA.getMessage( "SystemMsg_GuildDescCaution" ), false, ColorTmp.Red_  );
                }

                connectingPanel.onDisable();
            });
        });
    }

    //***********************************************************
    //
    //    作成ボタン
    //
    //***********************************************************
    private void createBtnDel()
    {
        // Works out whether the player can pay the creation cost; if not, it opens the purchase
        // flow first and creates the guild only if that flow reports success.
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;

        // Example: a cost of 5000 with 3200 gold gives 1800, which is passed to the purchase flow;
        // a result of zero or less means the wallet already covers the cost.
        int shortage = (int)gameguld.getSet_up_gold_cost() - UserDataHolder.Own.Status.WalletGold.Value;

        if ( shortage > 0 ) {
            
            StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow( 
                DataModel.MoneyType.Gold, shortage, true, b => {
                    // b is the purchase outcome; when it is false no guild is created and no gold
                    // is deducted.
                    if (b) createGuild();
                }, false 
            ) );
        }
        else {
            createGuild();
        }
    }

    //***********************************************************
    //
    //    ギルド作成
    //
    //***********************************************************
    private void createGuild()
    {
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;
        // Gold is deducted locally before the request is sent and is restored in this method
        // if the server result is negative.
        UserDataHolder.Own.Status.WalletGold.Value -= (int)gameguld.getSet_up_gold_cost();

        // Unlike the pre-check, this request does not disable the create button while it is
        // pending.
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );

        ServiceLocator<RpcQueue>.Instance.sequential(sender => {

            // Resolves the policy id from the selected index inside the queued call, just before
            // the request is built.
            string policyId = Singleton<Guild_policyTableAccessor>.Instance.Keys[data_.PolicyIndex];
            var client = (WebApiClient)sender;

            client.guildSetup( data_.Name, policyId, data_.Consent, data_.Trophy, data_.FlagId, data_.Desc, data_.CountryId, result => {

                // The loading panel is turned off before the result is read, so it closes on
                // success and on failure.
                connectingPanel.onDisable();
                
                var res = new HashAccessor( (Hashtable)result );
                
                // Zero or more counts as success: the new guild id from the reply, the chosen name
                // and the flag become the player's guild info with Master authority, and the
                // parent is told to reset.
                if (0 <= res.getInt( "result" )) {
                    GuildInfo info = new GuildInfo();
                    info.GuildId = res.getInt( "guild_id" );
                    info.Name    = data_.Name;
                    info.FlagId  = data_.FlagId;
                    GuildView.setGuildInfoToUserData( info, GuildDataHolder.AuthorityType.Master );
                    callback_( GuildView.EventId.Reset, null );
                }
                else {
                    UserDataHolder.Own.Status.WalletGold.Value += (int)gameguld.getSet_up_gold_cost();
                }

            });
        });

    }

    //***********************************************************
    //
    //    編集ボタン
    //
    //***********************************************************
    private void reEditBtnDel()
    {
        // Goes back to the editable Create view without clearing data_, so the entries checked on
        // the Confirmation screen stay in place.
        transition( Mode.Create );
    }


    //***********************************************************
    //
    //    設定ボタン
    //
    //***********************************************************
    private void settingBtnDel()
    {
        // Validates the name on the client, then picks a plain modify or a modify with a rename
        // confirmation.
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
        
        // existErrorNameForClient has already shown its own window; this adds the red caution text
        // and the warning state on the name box.
        if ( existErrorNameForClient() ) {
            nameBox_.setMode(GuildEditBox.Mode.Wornning);
            setupPanelDesc( msg.getMessage("SystemMsg_GuildNameCaution"), false, ColorTmp.Red_);
            return;
        }

        // If renaming is not allowed or the name equals the stored guild name, no rename is
        // involved and the modify request runs at once.
        if( data_.CanRename == false || string.Compare( data_.Name, GuildDataHolder.Own.Info.Name ) == 0 ) {
            // StartCoroutine with a string finds the method by name, so renaming either routine
            // also requires changing these strings.
            StartCoroutine( "settingRoutine" );
        }
        else {
            StartCoroutine( "settingRoutineCotainsRename" );
        }
    }

    /// <summary>
    /// Rename path for the Setting view: the server first checks the new name alone, then the
    /// player confirms the rename, and only then is settingRoutine run.
    /// </summary>
    private IEnumerator settingRoutineCotainsRename()
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        bool isEnd = false;
        
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
        
        confirmButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );

        var isNameOk = false;

        ServiceLocator<RpcQueue>.Instance.sequential(sender => {
            var client = (WebApiClient)sender;
            // The description is sent as an empty string because only the name is being checked
            // here; only the "name" result is read from the reply.
            client.guildPreSetup( data_.Name, string.Empty, result => {

                confirmButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );

                var res = new HashAccessor( (Hashtable)result );
                isNameOk = res.getBool( "name" );
                isEnd = true;
                connectingPanel.onDisable();

            });
        });

        // Waits one frame at a time until the RPC callback sets isEnd; the coroutine has no other
        // way to learn that the reply arrived.
        while ( !isEnd ) {
            yield return null;
        }

        // A rejected name stops the routine here, so no modify request is sent.
        if ( !isNameOk ) {
            nameBox_.setMode( GuildEditBox.Mode.Wornning );
            setupPanelDesc( msgTA.getMessage( "SystemMsg_GuildNameCaution" ), false, ColorTmp.Red_  );
            yield break;
        }

        // isEnd is reused as the flag for the confirmation dialog, so it has to be reset before
        // the dialog opens.
        isEnd = false;
        var pushedYesRename = false;

        commonWindow.pushNameEditConfirm(
            msgTA.getMessage( "WindowMsg_534_Title" ),
            msgTA.getMessage( "WindowMsg_534_Body" ),
            data_.Name,
            null,
            confirmHash => {
                // pushedYesRename stays false when the dialog closes any other way, which leads to
                // the revert branch below.
                if ( commonWindow_ContentYesNo.isResultYes( confirmHash ) ) {
                    pushedYesRename = true;
                }
                isEnd = true;
            });

        while ( !isEnd ) {
            yield return null;
        }

        if ( pushedYesRename ) {
            // Waits until the modify routine finishes, including its result window.
            yield return StartCoroutine( "settingRoutine" );
        }
        else {   // 再入力
            // ギルド名を元に戻す
            data_.Name = GuildDataHolder.Own.Info.Name;
            // The box text is set back along with data_.Name, so the view and the data match
            // again.
            nameBox_.Text = data_.Name;
            // The check runs again on the restored name; its caution state is cleared only if that
            // name passes.
            if ( !existErrorNameForClient() ) {
                nameBox_.setMode( GuildEditBox.Mode.Default );
                setupPanelDesc( msgTA.getMessage( "SystemMsg_GuildSettingDesc" ), false, ColorTmp.Black_ );
            }
        }
    }
    
    //***********************************************************
    //
    //    設定キャンセルボタン
    //
    //***********************************************************
    private void settingCancelDel()
    {
        // Returns to the detail view without sending anything; edits in data_ are dropped, because
        // the next Setting init reloads them from GuildDataHolder.
        this.callback_( GuildView.EventId.ShowDetail, null );
    }

    #region EditBoxのデリゲート
    //***********************************************************
    //
    //    NameEditBox
    //
    //***********************************************************
    private void nameEditBoxDel()
    {
        // Opens a text input prefilled with the current name and limited to the configured maximum
        // name length. The result is not checked here; confirmBtnDel or settingBtnDel checks it
        // later.
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

        commonWindow.pushInputWindow
        (
            msg.getMessage( "WindowMsg_076_Title" ),
            msg.getMessage( "WindowMsg_076_Body" ),
            data_.Name,
            (int)gameguld.getMax_name_length(),
            null,
            hash =>
            {
                // A null hash means the window closed with no result, and the name stays as it
                // was.
                if ( hash == null )
                    return;

                var ht = new HashAccessor( hash );
                // Only a "yes" answer copies the typed text into data_ and the name box; any other
                // answer keeps the old name.
                if ( "yes" == ht.getString( "ans" ) )
                {
                    string inputText = ht.getString( commonWindow.messageKey_g );
                    data_.Name = inputText;
                    nameBox_.Text = data_.Name;
                }
            }
        );
    }

    /* 
     * 入力値が問題ないかチェックする
     */
    private bool existErrorNameForClient()
    {
        // Returns true and opens an explanation window when the name is unusable; it returns false
        // and shows nothing when the name may be sent. Callers rely on the window having been
        // shown already and only add their own caution state.
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
        // Checked first, so a whitespace-only name gets the 223 window with its -30 vertical
        // offset instead of the 103 window.
        if( StringUtil.isEmptyOrWhiteSpace( data_.Name ) )
        {
            commonWindow.pushOneButtonWindow(   msg.getMessage( "WindowMsg_223_Title" ),  // タイトル ギルド名変更機能解説
                                                msg.getMessage( "WindowMsg_223_Body" ),  // メッセージ
                                                msg.getMessage( "SystemMsg_OK" ),        // ボタンラベル
                                                null, null, -30f );
            return true;
        }
        // Also catches a null or empty name and any name with no non-whitespace character.
        if ( String.IsNullOrEmpty( data_.Name ) || !Regex.IsMatch(data_.Name, @"\S") ) 
        {           
            commonWindow.pushOneButtonWindow(   msg.getMessage( "WindowMsg_103_Title" ),    // タイトル ギルド名入力してください
                                                msg.getMessage( "WindowMsg_103_Body" ),     // メッセージ
                                                msg.getMessage( "SystemMsg_OK" ),           // ボタンラベル
                                                null, null );
            return true;
        }

        return false;
    }

    //***********************************************************
    //
    //    PolicyEditBox
    //
    //***********************************************************
    private void policyEditBoxDel()
    {
        // Each tap moves to the next policy in table order and wraps around after the last one.
        Guild_policyTableAccessor policy = Singleton<Guild_policyTableAccessor>.Instance;
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

        // The increment happens before the modulo. Example with four keys: index 3 becomes 4, and
        // 4 % 4 gives 0; an index of -1 from getSelfGuildData becomes 0.
        data_.PolicyIndex
            = ++data_.PolicyIndex % policy.Keys.Length;

        policyBox_.Text = msg.getMessage
        (
            policy.getMsg_id( policy.Keys[data_.PolicyIndex] )
        );
    }

    //***********************************************************
    //
    //    TrophyEditBox
    //
    //***********************************************************
    private void trophyEditBoxDel()
    {
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

        // Numeric input prefilled with the current requirement and limited to maxTrophyDigit_
        // digits.
        commonWindow.pushNumInputWindow
        (
            msg.getMessage( "WindowMsg_079_Title" ),
            msg.getMessage( "WindowMsg_079_Body" ),
            data_.Trophy,
            maxTrophyDigit_,
            null,
            hash =>
            {
                if ( hash == null )
                    return;

                var ht = new HashAccessor( hash );

                if ( "yes" == ht.getString( "ans" ) )
                {
                    string inputText = ht.getString( commonWindow.messageKey_g );
                    int inputValue = 0;
                    // Text that does not parse as an int leaves both data_.Trophy and the box text
                    // unchanged.
                    if ( int.TryParse( inputText, out inputValue ) )
                    {
                        data_.Trophy = inputValue;
                        trophyBox_.Text = StringUtil.ToSeparatorString( inputValue );
                    }
                }
            }
        );
    }

    //***********************************************************
    //
    //    ConsentEditBox
    //
    //***********************************************************
    private void consentEditBoxDel()
    {
        // Cycles 0→1→2→0 through the three declared consent kinds (ConsentVarietyCount is 3).
        data_.Consent = ++data_.Consent % ConsentVarietyCount;

        // The box shows the text GuildDataHolder gives for the new consent value.
        consentBox_.Text = GuildDataHolder.getConsentText(data_.Consent);
    }    
    
    //***********************************************************
    //
    //    FlagButton
    //
    //***********************************************************
    private void flagBtnDel()
    {
        // Opens the flag selection scene over the current one; the chosen flag comes back in the
        // pop hash.
        GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "guildFlagSelectView" );

        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev( 
            prefab, onPush: null, qualifier: null, onPop: hash => {
                // Closing the selection without a result hash keeps the current flag.
                if ( hash == null )
                    return;

                var ht = new HashAccessor( hash );

                // The icon animation name is set straight from the returned "flag_id", so the flag
                // id is also the sprite animation name.
                var flagIconName = ht.getString( "flag_id" );

                data_.FlagId = flagIconName;
                flagIcon_.AnimName = data_.FlagId;
        });
    }

    //***********************************************************
    //
    //    DescriptionEditBox
    //
    //***********************************************************
    private void descEditBoxDel()
    {
        // Opens a multi-line input prefilled with the current description, limited to the
        // configured line count and characters per line; a "yes" answer replaces data_.Desc and
        // the box text.
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;
        MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

        // Integer division spreads the total length limit over the allowed lines. Example: a limit
        // of 120 over 4 lines gives 30 per line; with 125 the remainder is dropped and the result
        // is 31.
        int countPerLine = (int)gameguld.getMax_description_length() / (int)gameguld.getMax_description_lines();

        commonWindow.pushInputWindow
        (
            msg.getMessage( "WindowMsg_077_Title" ),
            msg.getMessage( "WindowMsg_077_Body" ),
            data_.Desc,
            (int)gameguld.getMax_description_lines(),
            countPerLine,
            null,
            hash =>
            {
                if ( hash == null )
                    return;

                var ht = new HashAccessor( hash );
                if ( "yes" == ht.getString( "ans" ) )
                {
                    string inputText = ht.getString( commonWindow.messageKey_g );
                    data_.Desc = inputText;
                    descBox_.Text = data_.Desc;
                }
            },
            msg.getMessage( "WindowMsg_Yes" ), msg.getMessage( "WindowMsg_No" ), 10
        );
    }

    /// <summary> 国設定する </summary>
    private void countryEditBoxDel()
    {
        // Builds or reuses the cached sorted list of region names, preselects the guild's current
        // region in it, and maps the chosen name back to a region id.
        this.initCountryData();

        // If the current country's name is not in the list, the selector opens on index 0.
        var initIdx = 0;
        // The current country id is turned into its display string, because the list holds display
        // strings, not ids.
        var defString = this.msgTable.getMessage(this.regionTable.getMsg(this.data_.CountryId.ToString()));
        var searchNum = this.searchRegionStrings.Count;
        for ( var i = 0; i < searchNum; i++)
        {
            if (this.searchRegionStrings[i].CompareTo(defString) == 0)
            {
                initIdx = i;
                break;
            }
        }

        commonWindow.pushButtonSelect
        (
            this.msgTable.getMessage("WindowMsg_561_Title"),
            string.Empty,
            this.searchRegionStrings,
            initIdx,
            null,
            res =>
            {
                // Only a result holding a button index changes the country. After a cancel the
                // range check and the text refresh below still run on the old id.
                if ( res != null && res.ContainsKey( commonWindow.returnButtonIndex_g ) )
                {
                    initIdx = (int)res[commonWindow.returnButtonIndex_g];
                    var selectedString = this.searchRegionStrings[initIdx];
                    // Region ids are found by comparing display strings, scanning ids from 0 up to
                    // the list length; the first id whose message matches the chosen string wins,
                    // so two regions with the same display name resolve to the lower id.
                    for (var r = 0; r < searchNum; r++)
                    {
                        var jaString = this.msgTable.getMessage(this.regionTable.getMsg(r.ToString()));

                        if (jaString.CompareTo(selectedString) == 0)
                        {
                            this.data_.CountryId = r;
                            break;
                        }
                    }
                }

                // Any country id of 250 or above is replaced with 0 before it is shown or stored.
                if (250 <= this.data_.CountryId)
                {
                    this.data_.CountryId = 0;
                }

                this.countryBox_.Text = GuildInfo.getAdjustCountryName(this.data_.CountryId);
            },
            commonWindow_ContentButtonSelect.BtnNumOneLine.TwoBtn,
            btnLabelAreaOffset_ : -20f);
    }

    /// <summary> リストを生成しておく </summary>
    private void initCountryData()
    {
        // Loads the tables and the region list on first use only; later calls reuse the cached
        // list built for this component instance.
        if (this.msgTable == null)
        {
            this.msgTable = Singleton<MessageTableAccessor>.Instance;
        }
        
        if (this.regionTable == null)
        {
            this.regionTable = Singleton<Region_settingTableAccessor>.Instance;
        }

        if (this.searchRegionStrings == null)
        {
            this.searchRegionStrings = new List<string>();
            // Region 0's name is kept apart so it stays first in the list instead of being sorted
            // with the rest.
            var noneString = this.msgTable.getMessage(this.regionTable.getMsg("0"));

            var regionCount = this.regionTable.Count;
            // Regions 1 to Count-1 are collected; the string for region 0 is fetched in the loop
            // but skipped by the continue.
            for (var i = 0; i < regionCount; i++)
            {
                var jaString = this.msgTable.getMessage(this.regionTable.getMsg(i.ToString()));
                if (i == 0)
                {
                    continue;
                }

                this.searchRegionStrings.Add(jaString);
            }

            // List.Sort with no comparer uses the default string comparer, so the order follows
            // the current culture's rules.
            this.searchRegionStrings.Sort();
            // After the insert, index 0 always holds region 0's name and the other regions follow
            // in sorted order.
            this.searchRegionStrings.Insert(0, noneString);
        }
    }
    #endregion
    
    //***********************************************************
    //
    //    ルーチン
    //
    //***********************************************************
    private IEnumerator settingRoutine()
    {
        // Sends the settings to the server with guildModify, waits for the reply, then on success
        // copies the values into GuildDataHolder, and on failure shows a message chosen by the
        // result code.
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

        // Cleared by the RPC callback; the loop below polls it once per frame.
        bool isLoad = true;
        string newName;
        {
            // null tells guildModify not to rename; the new name is sent only when renaming is
            // allowed and the name differs from the stored one.
            newName = (data_.CanRename == false || string.Compare( data_.Name, GuildDataHolder.Own.Info.Name ) == 0 ) ? null : data_.Name;
        }

        string policyId = Singleton<Guild_policyTableAccessor>.Instance.Keys[data_.PolicyIndex];
        // Starts negative, so the result counts as a failure until the reply writes the real code.
        int res = -1;

        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );

        ServiceLocator<RpcQueue>.Instance.sequential(sender => {
            var client = (WebApiClient)sender;
            client.guildModify( policyId, 
                                data_.Consent,
                                data_.Trophy,
                                data_.FlagId,
                                newName,
                                data_.CountryId,
            result => 
            {
                var hashRes = new HashAccessor( (Hashtable)result );
                res = hashRes.getInt( "result" );

                isLoad = false;
                connectingPanel.onDisable();
            });
        });

        while ( isLoad ) {
            yield return null;
        }

        // Only fields sent in the request are copied; the description is not sent, so the stored
        // description is left unchanged.
        if ( res >= 0 ) {
            GuildDataHolder.Own.Info.PolicyId = policyId;
            GuildDataHolder.Own.Info.ConsentId = data_.Consent;
            GuildDataHolder.Own.Info.RequiredTrophy = data_.Trophy;
            GuildDataHolder.Own.Info.FlagId = data_.FlagId;
            GuildDataHolder.Own.Info.CountryId = data_.CountryId;
            // After a rename, CanRename is cleared locally, and the guild plate on the map is
            // renamed if a map and plate currently exist.
            if ( newName != null ) {
                GuildDataHolder.Own.Info.Name = data_.Name;
                GuildDataHolder.Own.Info.CanRename = false;

                PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
                if ( map != null ) {
                    PoliticBuildingGuildPlate plate = map.BuildingGuildPlate;
                    if ( plate != null ) {
                        plate.setName( data_.Name );
                    }
                }
            }
            // Pushes the updated info to the user data, keeping the player's current authority
            // rather than setting Master.
            GuildView.setGuildInfoToUserData( GuildDataHolder.Own.Info, GuildDataHolder.Own.SelfMemberInfo.Authority );

            commonWindow.pushOneButtonWindow(
                msgTA.getMessage( "WindowMsg_081_Title" ),                // タイトル
                msgTA.getMessage( "WindowMsg_081_Body" ),                 // メッセージ
                "OK",                                                   // ボタンラベル
                /* callback */ null,
                /* okCallback = null */ hash => {
                    // The detail view is requested only after the player dismisses the success
                    // window.
                    callback_( GuildView.EventId.ShowDetail, null );
                } );
        }
        else {
            var msgIdNum = 0;
            // Known codes select a message id; any other negative code falls back to 158. Example:
            // -5 selects 535, so the keys WindowMsg_535_Title and WindowMsg_535_Body are looked
            // up.
            switch ( res ) {
                case -90: msgIdNum = 522; break;        // WindowMsg_522_Body もう更新を行うことはできません。
                case -44: msgIdNum = 554; break; // ギルドポリシー変更不可アイテム未所持
                case -5: msgIdNum = 535; break;         // ギルド名が重複している
                default: msgIdNum = 158; break;        // WindowMsg_158_Body    ギルドの情報変更に失敗しました。
            }
            var title = msgTA.getMessage( StringUtil.format( "WindowMsg_{0}_Title", msgIdNum ) );
            var body = msgTA.getMessage( StringUtil.format( "WindowMsg_{0}_Body", msgIdNum ) );
            var btnText = msgTA.getMessage( "SystemMsg_Confirmation" );
            
            commonWindow.pushOneButtonWindow( title, body, btnText, null, null);
        }
    }

    //***********************************************************
    //
    //    ユーティリティ
    //
    //***********************************************************
    private void setupPanelDesc( string text, bool iconEnable, Color32 color )
    {
        // Writes the banner text and color, and when iconEnable is true places the gold icon to
        // the left and shifts the text right by half the icon width.
        var descPos = panelDescText_.transform.localPosition;
        float margin = 4;

        // Without the icon the text sits at x = 2, half of the 4 unit margin.
        descPos.x = margin/2f;

        panelDescText_.Text = text;

        if( iconEnable )
        {
            // Visible text width is the raw total width times the x scale, so the German 0.69
            // scale set in Awake is included.
            float textWidth = panelDescText_.TotalWidth * panelDescText_.transform.localScale.x;
            PackedSprite iconSprite = descGoldIcon_.SpriteObject.GetComponent<PackedSprite>();
            float iconWidth = iconSprite.width;

            // アイコン設定
            descGoldIcon_.transform.localPosition = new Vector3( -(textWidth/2f)+-(margin/2f), descPos.y, descPos.z );

            // Example: text width 200 and icon width 30 put the icon at x = -102 and the text at x
            // = 17.
            descPos.x = (iconWidth/2f) + (margin/2f);
        }

        panelDescText_.transform.localPosition = new Vector3( descPos.x, descPos.y, descPos.z );
        panelDescText_.Color = color;

        // The icon is shown only when iconEnable is true, so calls that pass false hide it again.
        descGoldIcon_.gameObject.SetActive( iconEnable );
    }

    /// <summary>
    /// Greys out and disables the create button while the wallet holds less gold than the creation
    /// cost, and enables it otherwise.
    /// </summary>
    private void setupCreateButton()
    {
        Guild_settingsTableAccessor gameguld = Singleton<Guild_settingsTableAccessor>.Instance;

        if ( (int)gameguld.getSet_up_gold_cost() > UserDataHolder.Own.Status.WalletGold.Value ) {

            HudRoot.SetUIBtnControlStateByDisabledGrayColor( createButtun_, UIButton.CONTROL_STATE.DISABLED );
        }
        else
        {
            HudRoot.SetUIBtnControlStateByDisabledGrayColor( createButtun_, UIButton.CONTROL_STATE.NORMAL );
        }
    }

    /// <summary>
    /// Writes every box and the flag icon from data_. PolicyIndex must be a valid index into Keys
    /// here, because it is used to look up the policy's message id.
    /// </summary>
    private void setupDataView()
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        Guild_policyTableAccessor policy = Singleton<Guild_policyTableAccessor>.Instance;

        nameBox_.Text = data_.Name;
        policyBox_.Text = msgTA.getMessage(policy.getMsg_id( policy.Keys[data_.PolicyIndex] ));
        trophyBox_.Text = StringUtil.ToSeparatorString( data_.Trophy );

        consentBox_.Text = GuildDataHolder.getConsentText(data_.Consent);

        flagIcon_.AnimName = data_.FlagId;
        descBox_.Text = data_.Desc;
        countryBox_.Text = GuildInfo.getAdjustCountryName(data_.CountryId);
    }

    /// <summary>
    /// Loads the player's current guild into data_ for the Setting view. If the stored policy id is
    /// not in Keys, Array.IndexOf sets PolicyIndex to -1.
    /// </summary>
    private void getSelfGuildData()
    {
        Guild_policyTableAccessor policy = Singleton<Guild_policyTableAccessor>.Instance;
        var guildInfo = GuildDataHolder.Own.Info;

        data_.Name = guildInfo.Name;
        data_.PolicyIndex = Array.IndexOf<string>( policy.Keys, guildInfo.PolicyId );
        data_.Trophy = guildInfo.RequiredTrophy;
        data_.Consent = guildInfo.ConsentId;
        data_.FlagId = guildInfo.FlagId;
        data_.Desc = guildInfo.Desc;
        data_.CanRename = guildInfo.CanRename;
        data_.CountryId = guildInfo.CountryId;
    }

    /// <summary>
    /// Only local z changes; x and y stay as placed in the scene.
    /// </summary>
    private void showBtn( UIButton button )
    {
        var btnPos = button.transform.localPosition;
        button.transform.localPosition = new Vector3( btnPos.x, btnPos.y, btnShowPos_ );
    }

    /// <summary>
    /// The hidden button stays active and keeps its control state; only its z moves to btnHidePos_.
    /// </summary>
    private void hideBtn( UIButton button )
    {
        var btnPos = button.transform.localPosition;
        button.transform.localPosition = new Vector3( btnPos.x, btnPos.y, btnHidePos_ );
    }
}
