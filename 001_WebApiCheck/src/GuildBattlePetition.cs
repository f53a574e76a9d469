/*
 * Drives the guild battle petition screen for the two battle kinds held by the GuildBattleMain
 * singleton, Normal and Tournament. onStart shows any restart error and pushes the header and
 * back-key action. Then, with a loading panel up and input locked, it runs createPanels to load
 * state or build the tournament table and to relabel, repoint or hide the four tabs. Only after
 * that does setTabBtnAction attach the tab handlers. Content loads lazily when tabs are selected,
 * and network calls go through RpcQueue with a bool flag that the coroutine polls each frame.
 */
using UnityEngine;
using System;
using System.Collections;

// 国戦申請
public class GuildBattlePetition : HudScenePrefab
{
	/// <summary>
	/// Key in initHash that carries a result code; onStart shows the matching error window for a
	/// nonzero value before anything loads.
	/// </summary>
	public const string restartHashKey_g = "GuildBattleRestartResult";
	
	[SerializeField]
	string[] labelIds_;

	[SerializeField]
	SpriteText[] labels_;

	[SerializeField]
	GuildBattlePetitionTop topPage_;

	[SerializeField]
	GuildBattlePetitionLog logPage_;

	[SerializeField]
	GuildBattlePetitionReward rewardPage_;

	[SerializeField]
	Transform tournamentTablePageTrans_;

	[SerializeField]
	private GuildBgPanel panelOrange_;

	[SerializeField]
	private UIRadioBtn[] tabs_;
	[SerializeField]
	private UIPanelManager tabButtuns_;

	/// <summary>
	/// Starts as None, so the first openBattleLog under Normal or Tournament loads; it is then
	/// compared with the current kind to skip reloading.
	/// </summary>
	GuildBattleMain.Kind logKind_ = GuildBattleMain.Kind.None;	// ログ読み込み完了したタイプ

	/// <summary>
	/// Set by loadGuildBattleData from the response's result field and passed, with stateResultHA_,
	/// to topPage_.onStart.
	/// </summary>
	int stateResult_;
	HashAccessor stateResultHA_;
	
	/// <summary>
	/// Becomes true the first time the Normal reward tab is selected; until then
	/// setVisibilityRewardPage does nothing.
	/// </summary>
	bool isCreatedRewardPage_ = false;

	/// <summary>
	/// Instantiated once in createPanels for Tournament and reused when createPanels runs again;
	/// the tournament tab handlers read its GuildTournamentTableRoot.
	/// </summary>
	GameObject tournamentTablePage_ = null;

	// ロードタイミングでシーンを開くのではなく、ボタンアクションを登録し、
	// タブを開いた際に内容を作る
	protected override IEnumerator onStart(Hashtable initHash)
	{
		HudUtil.setLabel(labels_, labelIds_);
		
		panelOrange_.setMask();

		// Runs before the error window and loading steps, ahead of topPage_.onStart or
		// startForTournament in createPanels.
		topPage_.preOnStart();

		// A restart result is handled only when initHash carries the key, and a zero result shows
		// nothing.
		if (initHash != null
			&& initHash.ContainsKey(restartHashKey_g)
			)
		{
			HashAccessor ha = new HashAccessor(initHash);
			int errorResult = ha.getInt(restartHashKey_g);
			if (errorResult != 0)
			{
				// Waits until the player closes the error window before the loading panel appears.
				yield return StartCoroutine( errorNotify(errorResult) );
			}
		}

		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		// Once a nonzero action id is stored, a later onStart run skips this block, such as the
		// one through the callback handed to topPage_, so the header and back-key action are not
		// pushed twice.
		if(androidBackKeyActionId_ == 0)
		{
			HudMain.Instance.pushLayout("header");
			// Back and home both lead to toHome, and help leads to setHelpText.
			HudMain.Instance.Generic.setupHeader(getHeaderText(),() => {toBack();},() => {toHome();},() => {setHelpText();});
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => {toBack();});
		}
		yield return StartCoroutine(createPanels());

		// The loading panel and input lock are released only after createPanels finishes, so the
		// tabs cannot be used while they are being built.
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		//チュートリアルの場合に表示
		switch(Singleton<GuildBattleMain>.Instance.kind_){
			case GuildBattleMain.Kind.Normal:
				OneTimeGuideManager.Type guideType = OneTimeGuideManager.Type.GuildBattleStep1;
				StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(guideType, null));
				break;
			case GuildBattleMain.Kind.Tournament:
				OneTimeGuideManager.Type guideTypeTournament = OneTimeGuideManager.Type.GuildTournamentStep1;
				StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(guideTypeTournament, null));
				break;
		}

		// Handlers are attached last, after createPanels has decided which tabs stay active and
		// which panels they point to.
		setTabBtnAction();
	}

	void onPushTipsButton()
	{
		// Opens the tips scene while keeping this one visible; the reward web view is hidden while
		// tips is open and shown again when tips ends.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("guildBattleTips"),
			null,
			obj => setVisibilityRewardPage(false),	// OnStart
			obj => setVisibilityRewardPage(true)	// OnEnd
			);
	}

	/// <summary>
	/// Does nothing before the reward page has been created or while its GameObject is inactive, so
	/// the tips callbacks only toggle a page that exists and is shown.
	/// </summary>
	void setVisibilityRewardPage(bool visible)
	{
		if(!isCreatedRewardPage_) {
			return;
		}
		if(!rewardPage_.gameObject.activeSelf) {
			return;
		}
		rewardPage_.setVisibility(visible);
	}

	protected override IEnumerator onClose()
	{
		// Removes the back-key action pushed in onStart before the base close runs.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	void toBack()
	{
		// Back behaves exactly like Home.
		toHome();
	}

	void toHome()
	{
		// In Edit map mode the generic home action is used. Otherwise the player's own map is
		// reloaded, and when loading completes all scenes, the scene-end callback, building menu
		// buttons, back-key actions and layouts are cleared.
		if( ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.Edit )
		{
			HudMain.Instance.Generic.goHome();
		}else
		{
			System.Action onCompleted = ()=>{
				ServiceLocator<SceneManager>.Instance.removeAll();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
				HudMain.Instance.clearLayout();
			};
			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId,onCompleted);
		}
		// Set right away, not when the map load completes.
		HudMain.MultiTouchEnable = true;
	}

	IEnumerator loadGuildBattleData()
	{
		// Polled each frame below and cleared by the response callback, so the coroutine resumes
		// only after getGuildBattleState answers.
		bool isLoad = true;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient wac_ = (WebApiClient)sender;
				// 国戦情報
				wac_.getGuildBattleState(false, (resultObj) => {
					// Stores the whole response and its result code; isLoad is cleared last, so
					// the waiting loop ends only after both are set.
					stateResultHA_ = new HashAccessor((Hashtable)resultObj);
					stateResult_ = stateResultHA_.getInt("result");
					isLoad = false;
				});
			}
		);
		while (isLoad)
		{
			yield return null;
		}
	}

	IEnumerator loadGuildBattleLog()
	{
		bool isLoad = true;
		// These stay null and 0 when the response lacks battle_log_list; logPage_ then shows its
		// empty-log label.
		HashAccessor logResult_ = null;
		int tournamentId_ = 0;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient wac_ = (WebApiClient)sender;
				wac_.getGuildBattleLog(
					(resultObj) => {
						HashAccessor haResultObj = new HashAccessor( (Hashtable)resultObj );
						if(haResultObj != null && haResultObj.hasKey("battle_log_list")) {
							logResult_ = haResultObj.getHashAccessor("battle_log_list");
							tournamentId_ = haResultObj.getInt("tournament_id", 0);
						}
						isLoad = false;
					});
			}
		);
		while (isLoad) {
			yield return null;
		}
		// The Tournament log also receives the tournament id; for other kinds the log page is left
		// untouched.
		switch (Singleton<GuildBattleMain>.Instance.kind_)
		{
			case GuildBattleMain.Kind.Normal:
				yield return StartCoroutine( logPage_.onStart(logResult_) );
				break;
			case GuildBattleMain.Kind.Tournament:
				yield return StartCoroutine (logPage_.onStart (logResult_, tournamentId_));
				break;
		}
	}


	/// <summary>
	/// Maps a petition result code to three message ids: title, body and button. For example, -15
	/// gives WindowMsg_553_Title and WindowMsg_553_Body. Unlisted codes get the default pair, and
	/// index 2 is WindowMsg_OK in every case.
	/// </summary>
	static string[] getErrorMessageId(int guildBattlePetitionErrorCode)
	{
		string[] labels = new string[3];
		switch(guildBattlePetitionErrorCode)
		{
		case 0:		// SUCCESS
			labels[0] = "WindowMsg_OK";
			labels[1] = "WindowMsg_OK";
			break;
		case 1:		// ERROR = 1 // ERROR(エラー)
		case 2:		// ERR_PARAM = 2 // ERR_PARAM(パラメーターエラー)
		case 4:		// ERR_DB = 4 // ERR_DB(DBエラー)
			labels[0] = "WindowMsg_384_Title";
			labels[1] = "WindowMsg_384_Body";
			break;
		case 6:
			labels[0] = "WindowMsg_408_Title";
			labels[1] = "WindowMsg_408_Body";
			break;
		case -10:	// ERR_GUILD_BELONG = -10 // ERR_GUILD_BELONG(指定したギルドに属する権限がない)
			labels[0] = "WindowMsg_383_Title";
			labels[1] = "WindowMsg_383_Body";
			break;
		case -11:	// ERR_GUILD_MASTER = -11 // ERR_GUILD_MASTER(指定したギルドのマスターではない)
			labels[0] = "WindowMsg_382_Title";
			labels[1] = "WindowMsg_382_Body";
			break;
		case -15:	// ERR_GUILD_MEMBER_COUNT = -15 // ERR_GUILD_MEMBER_COUNT(ギルド人数が国戦開催に満たない)
			labels[0] = "WindowMsg_553_Title";
			labels[1] = "WindowMsg_553_Body";
			break;
		case -18:	// ERR_SECURITY = -18 // ERR_SECURITY(セキュリティエラー) 国戦に関する処理でチートなどの不正を検知
			labels[0] = "WindowMsg_398_Title";
			labels[1] = "WindowMsg_398_Body";
			break;
		case 201:	// ERR_ADMIN_OPEN_RULE = 201 // ERR_ADMIN_OPEN_RULE(国戦ルールの規定タイミング前に国戦を開催しようとした)
			labels[0] = "WindowMsg_413_Title";
			labels[1] = "WindowMsg_413_Body";
			break;
		case 203:	// ERR_ADMIN_DEFENSE_SIDE = 203 // ERR_ADMIN_DEFENSE_SIDE(防衛側ギルドが機能しなかった(参加者がいない等))
			labels[0] = "WindowMsg_414_Title";
			labels[1] = "WindowMsg_414_Body";
			break;
		case -110:	// ERR_TOURNAMENT_MEMBER_COUNT_NOT_ENOUGH = -110 // ERR_TOURNAMENT_MEMBER_COUNT_NOT_ENOUGH(ギルドの人数が不足)
			labels[0] = "WindowMsg_555_Title";
			labels[1] = "WindowMsg_555_Body";
			break;
		case -111:	// ERR_TOURNAMENT_MEMBER_COUNT_TOO_MANY = -111 // ERR_TOURNAMENT_MEMBER_COUNT_TOO_MANY(ギルドの人数過剰)
			labels[0] = "WindowMsg_556_Title";
			labels[1] = "WindowMsg_556_Body";
			break;
		case -112:	// ERR_TOURNAMENT_NOTIFIED = -112 // ERR_TOURNAMENT_NOTIFIED(ギルドの人数過剰に関するポップアップ通知済み)
			labels[0] = "WindowMsg_557_Title";
			labels[1] = "WindowMsg_557_Body";
			break;
		default:	// それ以外
			labels[0] = "WindowMsg_385_Title";
			labels[1] = "WindowMsg_385_Body";
			break;
		}

		labels[2] = "WindowMsg_OK";
		return labels;
	}

	/// <summary>
	/// Returns at once for zero without opening a window. Otherwise it shows a one-button window
	/// and yields each frame until the button callback clears errorWndOpen. Because it is public
	/// and static, it can be awaited without an instance.
	/// </summary>
	public static IEnumerator errorNotify(int result)
	{
		if(result == 0) {
			yield break;
		}

		bool errorWndOpen = true;
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		string[] msgIds = getErrorMessageId(result);

		commonWindow.pushOneButtonWindow(
			mta.getMessage(msgIds[0]),	// "タイトル
			mta.getMessage(msgIds[1]),	// "ヘッダタイトル
			mta.getMessage(msgIds[2]),	// "ボタンタイトル"
			null,
			(res) => {
				errorWndOpen = false;
			}
		);

		while (errorWndOpen)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Kinds other than Tournament get the Normal header.
	/// </summary>
	string getHeaderText(){
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		switch(Singleton<GuildBattleMain>.Instance.kind_){
			case GuildBattleMain.Kind.Normal:
				return mta.getMessage("HeaderMsg_081");
			case GuildBattleMain.Kind.Tournament:
				return mta.getMessage("HeaderMsg_098");
			default:
				return mta.getMessage("HeaderMsg_081");
		}
	}

	/// <summary>
	/// Normal and unknown kinds open the tips scene; Tournament opens a help page instead.
	/// </summary>
	void setHelpText(){
		switch(Singleton<GuildBattleMain>.Instance.kind_){
			case GuildBattleMain.Kind.Normal:
				onPushTipsButton();
				break;
			case GuildBattleMain.Kind.Tournament:
				HudMain.Instance.Generic.openHelpWindow("Html_Guide60");
				break;
			default:
				onPushTipsButton();
				break;
		}
	}

	/// <summary>
	/// Reads a defines-table flag, and only the value 1 enables the previous-table tabs. The flag
	/// changes the tab layout in createPanels and the handlers in setTabBtnAction.
	/// </summary>
	bool isActiveTournamentTableSecondLast()
	{
		int val = (int)Singleton<DefinesTableAccessor>.Instance.getValue("guildTournamentShowLastLogEnable");
		return val == 1 ? true : false;
	}

	/// <summary>
	/// Normal hides tab 3, loads the battle state and starts topPage_. Tournament builds the table
	/// page once, relabels tabs 0 to 3 and points tabs 0 to 2 at panels, then hides tabs by the
	/// player's state. Any other kind hides all four tabs.
	/// </summary>
	IEnumerator createPanels(){
		switch(Singleton<GuildBattleMain>.Instance.kind_){
			case GuildBattleMain.Kind.Normal:
				//------------------------
				// 通常国戦
				//------------------------
				tabs_[3].gameObject.SetActive(false);

				// 国戦情報のロード
				yield return StartCoroutine(loadGuildBattleData());
				// ページ作成
				yield return StartCoroutine( topPage_.onStart(stateResult_, stateResultHA_, onStart) );
				// Requests a 0.8 text scale through localizeTextScale for French and Spanish on
				// tab 0 and for Spanish on tab 1.
				localizeTextScale.LangScale[] langListLocalizeTextTab0 = {
					new localizeTextScale.LangScale("fr", 0.8f),
					new localizeTextScale.LangScale("es", 0.8f)
				};
				tabs_[0].spriteText.transform.localScale = localizeTextScale.Instance.getScale(langListLocalizeTextTab0,tabs_[0].spriteText.transform);
				localizeTextScale.LangScale[] langListLocalizeTextTab1 = {
					new localizeTextScale.LangScale("es", 0.8f)
				};
				tabs_[1].spriteText.transform.localScale = localizeTextScale.Instance.getScale(langListLocalizeTextTab1,tabs_[1].spriteText.transform);
				break;
			case GuildBattleMain.Kind.Tournament:
				//------------------------
				// ギルドトーナメント
				//------------------------
				MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
				GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
				if( tournamentTablePage_ == null )
				{
					GameObject tournamentTablePrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "guildTournamentTable");
					tournamentTablePage_ = (GameObject)GameObject.Instantiate(tournamentTablePrefab);
					// Parents the table under tournamentTablePageTrans_ and offsets it 10 units
					// along negative z.
					tournamentTablePage_.transform.parent = tournamentTablePageTrans_;
					tournamentTablePage_.transform.localPosition = Vector3.back * 10f;

					GuildTournamentTableRoot root = tournamentTablePage_.GetComponent<GuildTournamentTableRoot>();
					root.Init();
				}
				tabs_[0].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentTop");
				// Tabs 0 and 1 both point at the table page at first; tab 1 is repointed below
				// when the previous-table flag is off.
				tabs_[0].gameObject.GetComponent<UIPanelTab>().panel = tournamentTablePage_.gameObject.GetComponent<UIPanel>();
				tabs_[1].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentLog");
				tabs_[1].gameObject.GetComponent<UIPanelTab>().panel = tournamentTablePage_.gameObject.GetComponent<UIPanel>();
				tabs_[2].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentBattleLog");
				tabs_[2].gameObject.GetComponent<UIPanelTab>().panel = logPage_.gameObject.GetComponent<UIPanel>();
				tabs_[3].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentBattleSet");
				

				localizeTextScale.LangScale[] langListTournamentMain = {
					new localizeTextScale.LangScale("fr", 0.8f),
				};

				tabs_[0].spriteText.transform.localScale = localizeTextScale.Instance.getScale(langListTournamentMain,tabs_[0].spriteText.transform);
				// Makes the table page the panel that the tab manager opens first.
				tabButtuns_.initialPanel = tournamentTablePage_.gameObject.GetComponent<UIPanel>();

				// FinalistExistMatch keeps every tab and starts topPage_ in tournament mode; the
				// other listed states only hide tabs.
				switch(data.OwnState)
				{
					case GuildTournamentDataHolder.PlayerState.FinalistExistMatch:
						topPage_.startForTournament( onStart );
						break;
					case GuildTournamentDataHolder.PlayerState.FinalistNoMatch:
						tabs_[3].gameObject.SetActive(false);
						break;
					case GuildTournamentDataHolder.PlayerState.Attendance:
						tabs_[2].gameObject.SetActive(false);
						tabs_[3].gameObject.SetActive(false);
						break;
					default:
						break;
				}

				// With the flag off there is no previous-table tab, so the content shifts left.
				// FinalistExistMatch ends with the log on tab 1, topPage_ on tab 2 and tab 3
				// hidden. FinalistNoMatch keeps only tabs 0 and 1. Attendance keeps only tab 0.
				if(!isActiveTournamentTableSecondLast())
				{
					switch(data.OwnState)
					{
						case GuildTournamentDataHolder.PlayerState.FinalistExistMatch:
							tabs_[1].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentBattleLog");
							tabs_[1].gameObject.GetComponent<UIPanelTab>().panel = logPage_.gameObject.GetComponent<UIPanel>();

							tabs_[2].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentBattleSet");
							tabs_[2].gameObject.GetComponent<UIPanelTab>().panel = topPage_.gameObject.GetComponent<UIPanel>();

							tabs_[3].gameObject.SetActive(false);
							break;
						case GuildTournamentDataHolder.PlayerState.FinalistNoMatch:
							tabs_[1].Text = mta.getMessage("GuildBattleMsg_Tab_TournamentBattleLog");
							tabs_[1].gameObject.GetComponent<UIPanelTab>().panel = logPage_.gameObject.GetComponent<UIPanel>();

							tabs_[2].gameObject.SetActive(false);
							break;
						case GuildTournamentDataHolder.PlayerState.Attendance:
							tabs_[1].gameObject.SetActive(false);
							break;
						default:
							break;
					}
				}
			

				GuildTournamentTableRoot rootTournament = tournamentTablePage_.GetComponent<GuildTournamentTableRoot>();
				// テーブルは国戦トーナメント中において特殊演出が必要なため
				// デフォルト表示を国戦トーナメントとする
				rootTournament.Setup(true);

				break;
			default:
				//------------------------
				// エラー
				//------------------------
				tabs_[0].gameObject.SetActive(false);
				tabs_[1].gameObject.SetActive(false);
				tabs_[2].gameObject.SetActive(false);
				tabs_[3].gameObject.SetActive(false);
				break;
		}
	}

	/// <summary>
	/// Each handler acts only when its tab becomes selected, and all of them play the same sound.
	/// In Normal, tab 1 opens the log and tab 2 creates the reward page. In Tournament with the
	/// flag on, tabs 0, 1 and 2 open the latest table, the previous table and the log; with the
	/// flag off, only tab 1 does more than play the sound, opening the log.
	/// </summary>
	void setTabBtnAction(){
		switch(Singleton<GuildBattleMain>.Instance.kind_){
			case GuildBattleMain.Kind.Normal:
				//------------------------
				// 通常国戦
				//------------------------
				tabs_[0].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					}
				});
				tabs_[1].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						StartCoroutine( openBattleLog() );
					}
				});
				tabs_[2].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						// The flag is set as soon as the coroutine starts, not when it finishes,
						// so selecting the tab again never starts a second build.
						if(isCreatedRewardPage_ == false) {
							StartCoroutine( rewardPage_.onStart(Singleton<GuildBattleDataHolder>.Instance.RewardVersion) );
							isCreatedRewardPage_ = true;
						}
					}
				});
				break;
			case GuildBattleMain.Kind.Tournament:
				//------------------------
				// ギルドトーナメント
				//------------------------
				bool isEnableSecondLast = isActiveTournamentTableSecondLast();
				tabs_[0].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						if(isEnableSecondLast)
						{
							StartCoroutine(openLatestTournametTable());
						}
					}
				});
				tabs_[1].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						if(isEnableSecondLast)
						{
							StartCoroutine(openLastTournametTable());
						}
						else
						{
							StartCoroutine( openBattleLog() );
						}
					}
				});
				tabs_[2].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						if(isEnableSecondLast)
						{
							StartCoroutine( openBattleLog() );
						}
					}
				});
				tabs_[3].SetValueChangedDelegate(obj => {
					UIRadioBtn btn = (UIRadioBtn)obj;
					if(btn.Value) {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					}
				});
				break;
		}
	}

	//トーナメントの場合の前回のトーナメント情報を取得
	IEnumerator loadGuildLastTournament(){
		bool isLoad = true;
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate(object sender) {
				WebApiClient wac_ = (WebApiClient)sender;
				wac_.getGuildLastTournamentState(
					(resultObj) => {
						//ギルドトーナメントの表情報が取ってこれた場合はデータ更新
						GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
						// Caches the response as the second-last table; openLastTournametTable
						// skips this request once SecondLastTableData is non-null.
						data.SetSecondLastTournament( (Hashtable)resultObj );

						isLoad = false;
					});
			}
		);
		while (isLoad) {
			yield return null;
		}
	}

	/// <summary>
	/// Shows the latest table with a mini connecting panel up and input locked, then waits two more
	/// frames before unlocking.
	/// </summary>
	IEnumerator openLatestTournametTable(){
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);
		UIManager.instance.LockInput();
		yield return StartCoroutine( tournamentTablePage_.GetComponent<GuildTournamentTableRoot>().DisplayOtherTournament(true) );
		yield return null;
		yield return null;
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
	}

	IEnumerator openLastTournametTable()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);
		UIManager.instance.LockInput();

		GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
		// Requests the previous tournament only when no second-last table is cached, then displays
		// it with DisplayOtherTournament(false).
		if( data.SecondLastTableData == null )
		{
			yield return StartCoroutine( loadGuildLastTournament() );
		}

		yield return StartCoroutine( tournamentTablePage_.GetComponent<GuildTournamentTableRoot>().DisplayOtherTournament(false) );
		yield return null;
		yield return null;

		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
	}

	//ログのロード・セットアップ
	IEnumerator openBattleLog(){
		//国戦タイプの取得
		GuildBattleMain.Kind kind = Singleton<GuildBattleMain>.Instance.kind_;

		// Loads only when the kind last loaded differs from the current one, so reselecting the
		// log tab does not refetch; logKind_ is updated after the load finishes.
		if(logKind_ != Singleton<GuildBattleMain>.Instance.kind_) {
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);
			UIManager.instance.LockInput();

			yield return StartCoroutine(loadGuildBattleLog());

			connectingPanel.onDisable();
			UIManager.instance.UnlockInput();

			logKind_ = kind;
		}
	}
}
