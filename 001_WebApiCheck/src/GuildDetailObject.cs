/*
 * Shows one guild's details in a list item and drives a single action button whose role (join,
 * apply, cancel application, leave, dismiss or hidden) depends on whether the guild is the
 * player's own, the player's leader and application status, whether a guild building stands on the
 * map, and the guild's consent setting. setup fills the texts, places the emblem and the ranking
 * and setting buttons, then calls setupButton, which picks State through setButtonState and hooks
 * both orange buttons to one tap handler. A tap dispatches on State to a method that opens a
 * yes/no window. A yes starts a coroutine that queues a server call and locks input behind a
 * loading panel until the response arrives. The coroutine then shows a result window and reports
 * an event through the callback given to setup. The isOpenWnd_ flag is shared by all five actions,
 * so a new confirmation cannot open until the user answers no or closes the result window.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The ListItemContainer property below looks the component up on every read and relies on this
/// attribute to keep it present.
/// </summary>
[RequireComponent(typeof(UIListItemContainer))]
public class GuildDetailObject : MonoBehaviour
{
	/// <summary>
	/// Each value except None matches one action method in buttonCallback; None hides the button
	/// text, and a tap in that state does nothing.
	/// </summary>
	public enum ButtonState
	{
		None,	//非表示
		Join,	//参加表示
		Leave,	//退会表示
		Apply,	//申請表示
		ApplyCansel,	//申請キャンセル表示
		Dismiss,	//解散表示
	}
	/// <summary>
	/// Only setButtonState writes State, and the tap handler reads it at tap time, so a tap always
	/// runs the action of the state that was set last.
	/// </summary>
	public ButtonState State {get; private set;}

	public UIListItemContainer ListItemContainer{
		get{ return GetComponent<UIListItemContainer> (); }
	}

	[SerializeField] private TextMesh nameText_ = null;
	[SerializeField] private TextMesh descText_ = null;
	[SerializeField] private SpriteText consentText_ = null;
	[SerializeField] private SpriteText memberTitleText_ = null;
	[SerializeField] private SpriteText memberValueText_ = null;
	[SerializeField] private SpriteText policyTitleText_ = null;
	[SerializeField] private SpriteText policyValueText_ = null;
	[SerializeField] private SpriteText requiredTrophyTitleText_ = null;
	[SerializeField] private SpriteText requiredTrophyValueText_ = null;
	[SerializeField] private SpriteText totaleTrophyTitleText_ = null;
	[SerializeField] private SpriteText totaleTrophyValueText_ = null;
	[SerializeField] private SpriteText buttonText_ = null;
	/// <summary>
	/// The light button carries the Join and Apply states, and the dark button carries Leave,
	/// ApplyCansel and Dismiss; buttonText_ is moved under whichever one is shown.
	/// </summary>
	[SerializeField] private UIButton lightOrangeButton_ = null;
	[SerializeField] private UIButton darkOrangeButton_ = null;
	/// <summary>
	/// Moved between singleBtnPosY_ and doubleBtnPosY_ in setup, depending on whether the setting
	/// button is shown too.
	/// </summary>
	[SerializeField] private Transform buttonRoot_ = null;
	[SerializeField] private UIButton settingButton_ = null;
	[SerializeField] private UIButton rankingButton_ = null;
	[SerializeField] private Transform flagIcon_ = null;

	private MessageTableAccessor msgTA_ = null;
	/// <summary>
	/// Set in setup and invoked when a result window closes, so setup must run before any button
	/// can be tapped.
	/// </summary>
	private GuildDetail.GuildDetailEventCB	callback_ = null;
	private GuildDataHolder dataHolder_ = null;
	/// <summary>
	/// Set before any confirmation window opens and cleared on a "no" answer or when the result
	/// window closes; while it is true, all five action methods return at once.
	/// </summary>
	private bool isOpenWnd_ = false;
	private readonly Vector3 singleBtnPosY_ = new Vector3(344f, -2f, -1f);
	/// <summary>
	/// Lowers the button root from y −2 to y −33 when the leader's setting button is also visible.
	/// </summary>
	private readonly Vector3 doubleBtnPosY_ = new Vector3(344f, -33f, -1f);
	/// <summary>
	/// Used for the player's own guild (y 20); other guilds use otherGuildIconPos_ (y −6).
	/// </summary>
	private readonly Vector3 ownGuildIconPos_ = new Vector3(-369f, 20f, -1f);
	private readonly Vector3 otherGuildIconPos_ = new Vector3(-369f, -6f, -1f);
	/// <summary>
	/// These are compared with the "action_take" field of a server response. Join and leave share
	/// the value 1 without clashing, because the join value is checked only in applyRoutine and the
	/// leave value only in applyCancelRoutine.
	/// </summary>
	private readonly int joinActionTakeId_ = 1;
	private readonly int applyActionTakeId_ = 2;
	private readonly int leaveActionTakeId_ = 1;
	private readonly int dismissActionTakeId_ = 3;

	private void Awake()
	{
		// setup and setButtonState read msgTA_, so they depend on Awake having run first.
		msgTA_ = Singleton<MessageTableAccessor>.Instance;
	}

	/// <summary>
	/// Stores the holder and callback for later taps, fills every label, then chooses the button
	/// layout from IsOwn and IsLeaderSelf before setupButton picks the action.
	/// </summary>
	public void setup(GuildDataHolder dataHolder, GuildDetail.GuildDetailEventCB callback)
	{
		var guild_policyTA = Singleton<Guild_policyTableAccessor>.Instance;
		var guild_settingsTA = Singleton<Guild_settingsTableAccessor>.Instance;
		dataHolder_ = dataHolder;
		callback_ = callback;

		// ギルド情報
		nameText_.text = dataHolder_.Info.Name;
		descText_.text = dataHolder_.Info.Desc;
		consentText_.Text = GuildDataHolder.getConsentText(dataHolder_.Info.ConsentId);

		// メンバー数
		memberTitleText_.Text = msgTA_.getMessage("SystemMsg_Member");
		// With 12 members and a table maximum of 30, this shows "12/30".
		memberValueText_.Text = StringUtil.format("{0}/{1}", dataHolder_.Info.MemberCount, guild_settingsTA.getMax_members());
		// 加入条件
		policyTitleText_.Text = msgTA_.getMessage("SystemMsg_Policy");
		// A two-step lookup: the policy id gives a message id from the policy table, and that
		// message id gives the displayed text.
		policyValueText_.Text = msgTA_.getMessage(guild_policyTA.getMsg_id(dataHolder_.Info.PolicyId));
		// 参加必要トロフィー
		requiredTrophyTitleText_.Text = msgTA_.getMessage("SystemMsg_GuildDemandTrophy");
		requiredTrophyValueText_.Text = dataHolder_.Info.RequiredTrophy.ToString();
		// 累計トロフィー
		totaleTrophyTitleText_.Text = msgTA_.getMessage("SystemMsg_TotalTrophyNum");
		totaleTrophyValueText_.Text = dataHolder_.Info.TotalTrophy.ToString();

		settingButton_.Text = msgTA_.getMessage("SystemMsg_Edit");
		rankingButton_.Text = msgTA_.getMessage("SystemMsg_Ranking");

		// エンブレム
		GameObject emblemObj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("guildLevelEmblem"));
		emblemObj.transform.parent = flagIcon_;
		emblemObj.transform.localPosition = Vector3.zero;
		emblemObj.transform.localScale = Vector3.one;
		var emblemObjUI = emblemObj.GetComponent<GuildLevelEmblem>();
		// This call hands the emblem the flag id and guild level.
		emblemObjUI.setup(dataHolder_.Info.FlagId, dataHolder_.Info.Level, true); 

		// Only the player's own guild gets the ranking button. Inside that branch, only a leader
		// also gets the setting button and the lowered button root.
		if(dataHolder.IsOwn)
		{
			// 自分所属ギルドの場合
			rankingButton_.gameObject.SetActive(true);
			// Tapping ranking pushes the ranking scene over this one. If that scene returns a hash
			// containing "toMap", this detail asks its owner to close via the callback.
			HudUtil.setButtonDelegate(rankingButton_, "nt_sys_000", delegate() {

				GameObject loadObj = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingRoot");
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
					loadObj
					, null
					, null
					, delegate(Hashtable hash) {
						if(hash != null && hash.ContainsKey("toMap"))
						{
							callback(GuildDetail.EventId.Close, null);
						}
					}
				);
			}
			, false);

			this.flagIcon_.transform.localPosition = this.ownGuildIconPos_;
			// A leader's setting button sends the Setting event straight through callback_, with
			// no confirmation window.
			if(dataHolder.IsLeaderSelf)
			{
				// ギルドマスターの場合
				settingButton_.gameObject.SetActive(true);
				HudUtil.setButtonDelegate(settingButton_, "nt_sys_000", delegate() {
					callback_(GuildDetail.EventId.Setting, null);}, false);
				this.buttonRoot_.localPosition = this.doubleBtnPosY_;
			}
			else
			{
				settingButton_.gameObject.SetActive(false);
				this.buttonRoot_.localPosition = this.singleBtnPosY_;
			}
		}
		else
		{
			// For another guild, the ranking and setting buttons are hidden and the single-button
			// position is used.
			rankingButton_.gameObject.SetActive(false);
			this.flagIcon_.transform.localPosition = this.otherGuildIconPos_;
			settingButton_.gameObject.SetActive(false);
			this.buttonRoot_.localPosition = this.singleBtnPosY_;
		}
		// ボタンセットアップ
		setupButton();
	}

	/// <summary>
	/// Returns false if the guild is already at the table's member maximum, if the player's
	/// BattleScore is below the guild's RequiredTrophy, or if consent is NotJoin. For example, a
	/// maximum of 30 with 30 members gives false. A player score of 500 against a requirement of
	/// 800 also gives false.
	/// </summary>
	public bool canJoin()
	{
		var guild_settingsTA = Singleton<Guild_settingsTableAccessor>.Instance;
		if(guild_settingsTA.getMax_members() <= dataHolder_.Info.MemberCount
		|| UserDataHolder.Own.Status.BattleScore < dataHolder_.Info.RequiredTrophy
		|| dataHolder_.Info.ConsentId == (int)GuildDataHolder.ConsentType.NotJoin)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Resets every part first: both buttons hidden, the light button back to NORMAL, the text
	/// shown and the consent text hidden. The switch then turns on only what the new state needs,
	/// so a DISABLED look or a visible button from an earlier state does not carry over.
	/// </summary>
	public void setButtonState(ButtonState state)
	{
		State = state;
		lightOrangeButton_.gameObject.SetActive(false);
		lightOrangeButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		darkOrangeButton_.gameObject.SetActive(false);
		buttonText_.gameObject.SetActive(true);
		consentText_.gameObject.SetActive(false);
		switch(State)
		{
		case ButtonState.None:
			buttonText_.gameObject.SetActive(false);
			break;
		case ButtonState.Join:
			lightOrangeButton_.gameObject.SetActive(true);
			// Reparenting the shared text moves the label onto the button that is now visible.
			this.buttonText_.transform.parent = lightOrangeButton_.transform;
			// canJoin only greys the button here; which action a tap runs still depends on State
			// alone.
			if(!canJoin())
			{
				lightOrangeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
			// The consent text is shown only in the Join and Apply states.
			consentText_.gameObject.SetActive(true);
			buttonText_.Text = msgTA_.getMessage("SystemMsg_Join");
			break;

		case ButtonState.Leave:
			darkOrangeButton_.gameObject.SetActive(true);
			this.buttonText_.transform.parent = darkOrangeButton_.transform;
			buttonText_.Text = msgTA_.getMessage("SystemMsg_GuildLeave");
			break;
		case ButtonState.Apply:
			lightOrangeButton_.gameObject.SetActive(true);
			this.buttonText_.transform.parent = lightOrangeButton_.transform;
			if(!canJoin())
			{
				lightOrangeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
			consentText_.gameObject.SetActive(true);
			buttonText_.Text = msgTA_.getMessage("SystemMsg_Apply");
			break;
		case ButtonState.ApplyCansel:
			darkOrangeButton_.gameObject.SetActive(true);
			this.buttonText_.transform.parent = darkOrangeButton_.transform;
			buttonText_.Text = msgTA_.getMessage("SystemMsg_ApplyCancel");
			break;
		case ButtonState.Dismiss:
			darkOrangeButton_.gameObject.SetActive(true);
			this.buttonText_.transform.parent = darkOrangeButton_.transform;
			buttonText_.Text = msgTA_.getMessage("SystemMsg_Dismiss");
			break;
		}

	}

	/// <summary>
	/// Picks the state from the player's relation to the guild. For the own guild, a leader with
	/// other members gets None, a leader alone gets Dismiss, a pending applicant gets ApplyCansel
	/// and any other member gets Leave. Other guilds are covered by the else branch.
	/// </summary>
	private void setupButton()
	{
		ButtonState bs = ButtonState.None;
		PoliticBuildingManager pBMgr = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		PoliticBuilding gB = pBMgr.Guild;
		// Counts as not built when there is no guild building or its current grade is zero.
		bool guildIsBuilt = (null==gB)?(false):(false == gB.IsCurGradeZero);
        if (dataHolder_.IsOwn) {
			if(dataHolder_.IsLeaderSelf)
			{
				if(dataHolder_.HasMember)
				{
					// リーダー且つメンバー含んでいる
					bs = ButtonState.None;
				}
				else
				{
					// リーダー且つメンバー1人（自分）
					bs = ButtonState.Dismiss;
				}
			}
			else if (dataHolder_.IsApplySelf)
			{
				// 所属申請中
				bs = ButtonState.ApplyCansel;
			}
			else
			{
				// 所属中のギルドだった場合
				bs = ButtonState.Leave;
			}
		}
		else {
			// For another guild, there is no button if no guild building stands or the player's
			// GuildId is non-zero. Otherwise consent Admit gives Join, Apply gives Apply and
			// anything else gives None. For example, with a built building, GuildId 0 and consent
			// Apply, the state is Apply.
			if(false == guildIsBuilt
			|| UserDataHolder.Own.Status.GuildId != 0)
			{
				bs = ButtonState.None;
			}
			else if (dataHolder_.Info.ConsentId == (int)GuildDataHolder.ConsentType.Admit)
			{
				// ギルド未所属(自動加盟)
				bs = ButtonState.Join;
			}
			else if (dataHolder_.Info.ConsentId == (int)GuildDataHolder.ConsentType.Apply)
			{
				// ギルド未所属(要申請)
				bs = ButtonState.Apply;
			}
			else
			{
				// 加入拒否の場合
				bs = ButtonState.None;
			}
		}
		setButtonState(bs);
		// One delegate serves both buttons and reacts only to TAP events. It plays the tap sound
		// before dispatching on State.
		EZInputDelegate inputDelegate = delegate(ref POINTER_INFO ptr) {
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
				soundPlayer.sePlay("nt_sys_000");
				buttonCallback();
			}
		};
		darkOrangeButton_.SetInputDelegate(inputDelegate);
		lightOrangeButton_.SetInputDelegate(inputDelegate);
	}

	/// <summary>
	/// The branch is chosen from State at the moment of the tap, so None taps are ignored.
	/// </summary>
	private void buttonCallback()
	{
		switch(State)
		{
		case ButtonState.None:
			break;
		case ButtonState.Join:
			join();
			break;
		case ButtonState.Leave:
			leave();
			break;
		case ButtonState.Apply:
			apply();
			break;
		case ButtonState.ApplyCansel:
			applyCansel();
			break;
		case ButtonState.Dismiss:
			dismiss();
			break;
		}
	}

	/// <summary>
	/// Each action method follows the same pattern: check the guard flag, set it and open a yes/no
	/// window. A yes starts the matching coroutine by its method name, so the string must match the
	/// name exactly, while a no clears the flag.
	/// </summary>
	private void join()
	{
		if(this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;

		commonWindow.pushYesNoWindow(msgTA_.getMessage("WindowMsg_082_Title")
		,							 msgTA_.getMessage("WindowMsg_082_Body")
		,							 null
		,							 delegate(Hashtable hash){

			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				// The flag stays set here; the coroutine's result window clears it when closed.
				StartCoroutine("joinRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		});
	}

	private void leave()
	{
		if(this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;

		commonWindow.pushYesNoWindow(msgTA_.getMessage("WindowMsg_083_Title")
		,							 msgTA_.getMessage("WindowMsg_083_Body")
		,							 null
		,							 delegate(Hashtable hash){

			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				StartCoroutine("leaveRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		});
	}

	private void apply()
	{
		if(this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;

		commonWindow.pushYesNoWindow(msgTA_.getMessage("WindowMsg_084_Title")
		,							 msgTA_.getMessage("WindowMsg_084_Body")
		,							 null
		,							 delegate(Hashtable hash){

			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				StartCoroutine("applyRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		});
	}

	private void applyCansel()
	{
		if(this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;

		commonWindow.pushYesNoWindow(msgTA_.getMessage("WindowMsg_085_Title")
		,							 msgTA_.getMessage("WindowMsg_085_Body")
		,							 null
		,							 delegate(Hashtable hash){

			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				StartCoroutine("applyCancelRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		});
	}

	private void dismiss()
	{
		if(this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;

		commonWindow.pushYesNoWindow(msgTA_.getMessage("WindowMsg_086_Title")
		,							 msgTA_.getMessage("WindowMsg_086_Body")
		,							 null
		,							 delegate(Hashtable hash){

			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				StartCoroutine("dismissRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		});
	}

	/// <summary>
	/// The loading panel and input lock go on before the request is queued, and the responder
	/// removes them first. The coroutine keeps yielding while isLoad is true, so it ends only after
	/// the response is handled.
	/// </summary>
	private IEnumerator joinRoutine()
	{
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		// 入力をロック
		UIManager.instance.LockInput();

		var wacFunc = new RpcQueue.Function(delegate(object sender)
		{
			WebApiClient client = sender as WebApiClient;

			WebApiClient.Responder resFunc = delegate(object result) {

				// 非表示
				connectingPanel.onDisable();
				// 入力をロック解除
				UIManager.instance.UnlockInput();

				// The response is cast directly to Hashtable, so the responder needs the result to
				// be one.
				var ha = new HashAccessor(((Hashtable)result));

				int ret = ha.getInt("result");
				Hashtable callbackHash = new Hashtable();

				// A non-negative result counts as success and normally gives the 087 messages and
				// the Join event. If action_take equals applyActionTakeId_ (2), the 278 messages
				// and the Apply event are used instead. A missing action_take reads as 0 and keeps
				// Join.
				if(0 <= ret)
				{
					//取得と処理を実行できた場合
					string titleMsgId = "WindowMsg_087_Title";
					string bodyMsgId = "WindowMsg_087_Body";
					GuildDetail.EventId nexEventId = GuildDetail.EventId.Join;
					int action_take = ha.getInt("action_take", 0);
					if(this.applyActionTakeId_ == action_take)
					{
						titleMsgId = "WindowMsg_278_Title";
						bodyMsgId = "WindowMsg_278_Body";
						nexEventId = GuildDetail.EventId.Apply;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(nexEventId, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				else
				{
					// A negative result starts from the 092 messages, and the listed codes swap in
					// their own messages; any other negative value keeps the default. Only −12
					// puts "result" = "empty" into the hash sent with the Close event.
					string titleMsgId = "WindowMsg_092_Title";
					string bodyMsgId = "WindowMsg_092_Body";
					switch(ret)
					{
					case -1:
						titleMsgId = "WindowMsg_235_Title";
						bodyMsgId = "WindowMsg_235_Body";
						break;
					case -2:
						titleMsgId = "WindowMsg_236_Title";
						bodyMsgId = "WindowMsg_236_Body";
						break;
					case -11:
						titleMsgId = "WindowMsg_237_Title";
						bodyMsgId = "WindowMsg_237_Body";
						break;
					case -12:
						titleMsgId = "WindowMsg_238_Title";
						bodyMsgId = "WindowMsg_238_Body";
						callbackHash.Add("result", "empty");
						break;
					case -13:
						titleMsgId = "WindowMsg_239_Title";
						bodyMsgId = "WindowMsg_239_Body";
						break;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.Close, callbackHash);
							this.isOpenWnd_ = false;
						}
					);
				}
				// Cleared after the result window is pushed, which ends the coroutine. The
				// window's close handler runs later and is what clears isOpenWnd_.
				isLoad = false;
			};
			// The request is built inside an RpcQueue function, so the queue supplies the
			// WebApiClient as sender and runs the call in its sequence.
			client.guildJoin(dataHolder_.Info.GuildId, resFunc);
		});
		ServiceLocator<RpcQueue>.Instance.sequential(wacFunc);

		while(isLoad)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Same flow as joinRoutine, but it sends guildLeave with no guild id. On success it uses the
	/// Leave event, or Dismiss with the 280 messages when action_take equals dismissActionTakeId_
	/// (3). Any failure shows the 107 messages and sends ViewReset, with no per-code messages.
	/// </summary>
	private IEnumerator leaveRoutine()
	{
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		// 入力をロック
		UIManager.instance.LockInput();

		var wacFunc = new RpcQueue.Function(delegate(object sender)
		{
			WebApiClient client = sender as WebApiClient;
			
			WebApiClient.Responder resFunc = delegate(object result) {
				
				// 非表示
				connectingPanel.onDisable();
				// 入力をロック解除
				UIManager.instance.UnlockInput();

				var ha = new HashAccessor(((Hashtable)result));
				
				if(0 <= ha.getInt("result"))
				{
					//取得と処理を実行できた場合
					string titleMsgId = "WindowMsg_088_Title";
					string bodyMsgId = "WindowMsg_088_Body";
					GuildDetail.EventId nexEventId = GuildDetail.EventId.Leave;
					int action_take = ha.getInt("action_take", 0);
					if(this.dismissActionTakeId_ == action_take)
					{
						titleMsgId = "WindowMsg_280_Title";
						bodyMsgId = "WindowMsg_280_Body";
						nexEventId = GuildDetail.EventId.Dismiss;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(nexEventId, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				else
				{
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_107_Title"),
						msgTA_.getMessage("WindowMsg_107_Body"),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.ViewReset, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				isLoad = false;
			};
			client.guildLeave(resFunc);
		});
		ServiceLocator<RpcQueue>.Instance.sequential(wacFunc);
		
		while(isLoad)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Sends the same guildJoin request as joinRoutine and differs only in how the response is
	/// shown. Success defaults to the 089 messages and the Apply event, switching to the 279
	/// messages and Join when action_take equals joinActionTakeId_ (1).
	/// </summary>
	private IEnumerator applyRoutine()
	{
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		// 入力をロック
		UIManager.instance.LockInput();
		
		var wacFunc = new RpcQueue.Function(delegate(object sender)
		{
			WebApiClient client = sender as WebApiClient;
			
			WebApiClient.Responder resFunc = delegate(object result) {
				
				// 非表示
				connectingPanel.onDisable();
				// 入力をロック解除
				UIManager.instance.UnlockInput();

				var ha = new HashAccessor(((Hashtable)result));
				
				int ret = ha.getInt("result");
				Hashtable callbackHash = new Hashtable();
				
				if(0 <= ret)
				{
					//取得と処理を実行できた場合
					string titleMsgId = "WindowMsg_089_Title";
					string bodyMsgId = "WindowMsg_089_Body";
					GuildDetail.EventId nexEventId = GuildDetail.EventId.Apply;
					int action_take = ha.getInt("action_take", 0);
					if(this.joinActionTakeId_ == action_take)
					{
						titleMsgId = "WindowMsg_279_Title";
						bodyMsgId = "WindowMsg_279_Body";
						nexEventId = GuildDetail.EventId.Join;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(nexEventId, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				else
				{
					// Failure messages follow the same code mapping as joinRoutine, but use the
					// 093 default and the 240–244 messages; −12 again adds the "empty" result to
					// the Close hash.
					string titleMsgId = "WindowMsg_093_Title";
					string bodyMsgId = "WindowMsg_093_Body";
					switch(ret)
					{
					case -1:
						titleMsgId = "WindowMsg_240_Title";
						bodyMsgId = "WindowMsg_240_Body";
						break;
					case -2:
						titleMsgId = "WindowMsg_241_Title";
						bodyMsgId = "WindowMsg_241_Body";
						break;
					case -11:
						titleMsgId = "WindowMsg_242_Title";
						bodyMsgId = "WindowMsg_242_Body";
						break;
					case -12:
						titleMsgId = "WindowMsg_243_Title";
						bodyMsgId = "WindowMsg_243_Body";
						callbackHash.Add("result", "empty");
						break;
					case -13:
						titleMsgId = "WindowMsg_244_Title";
						bodyMsgId = "WindowMsg_244_Body";
						break;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.Close, callbackHash);
							this.isOpenWnd_ = false;
						}
					);
				}
				isLoad = false;
			};
			client.guildJoin(dataHolder_.Info.GuildId, resFunc);
		});
		ServiceLocator<RpcQueue>.Instance.sequential(wacFunc);
		
		while(isLoad)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Sends guildLeave. Success defaults to the 090 messages and the ApplyCansel event.
	/// action_take 1 switches to the 281 messages and Leave, and action_take 3 switches to the 280
	/// messages and Dismiss. Failure shows the 106 messages and sends ViewReset.
	/// </summary>
	private IEnumerator applyCancelRoutine()
	{
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		// 入力をロック
		UIManager.instance.LockInput();

		var wacFunc = new RpcQueue.Function(delegate(object sender)
		{
			WebApiClient client = sender as WebApiClient;
			
			WebApiClient.Responder resFunc = delegate(object result) {
				
				// 非表示
				connectingPanel.onDisable();
				// 入力をロック解除
				UIManager.instance.UnlockInput();

				var ha = new HashAccessor(((Hashtable)result));
				
				if(0 <= ha.getInt("result"))
				{
					//取得と処理を実行できた場合
					string titleMsgId = "WindowMsg_090_Title";
					string bodyMsgId = "WindowMsg_090_Body";
					GuildDetail.EventId nexEventId = GuildDetail.EventId.ApplyCansel;
					int action_take = ha.getInt("action_take", 0);
					// The leave check is tested before the dismiss check, but since the two values
					// differ, at most one branch can match.
					if(this.leaveActionTakeId_ == action_take)
					{
						titleMsgId = "WindowMsg_281_Title";
						bodyMsgId = "WindowMsg_281_Body";
						nexEventId = GuildDetail.EventId.Leave;
					}
					else if(this.dismissActionTakeId_ == action_take)
					{
						titleMsgId = "WindowMsg_280_Title";
						bodyMsgId = "WindowMsg_280_Body";
						nexEventId = GuildDetail.EventId.Dismiss;
					}
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage(titleMsgId),
						msgTA_.getMessage(bodyMsgId),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(nexEventId, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				else
				{
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_106_Title"),
						msgTA_.getMessage("WindowMsg_106_Body"),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.ViewReset, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				isLoad = false;
			};
			client.guildLeave(resFunc);
		});
		ServiceLocator<RpcQueue>.Instance.sequential(wacFunc);
		
		while(isLoad)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Also sends guildLeave, with no action_take check. Success shows the 091 messages and sends
	/// Dismiss, while failure shows the 108 messages and sends ViewReset.
	/// </summary>
	private IEnumerator dismissRoutine()
	{
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		// 入力をロック
		UIManager.instance.LockInput();


		var wacFunc = new RpcQueue.Function(delegate(object sender)
		{
			WebApiClient client = sender as WebApiClient;
			
			WebApiClient.Responder resFunc = delegate(object result) {
				
				// 非表示
				connectingPanel.onDisable();
				// 入力をロック解除
				UIManager.instance.UnlockInput();

				var ha = new HashAccessor(((Hashtable)result));
				
				if(0 <= ha.getInt("result"))
				{
					//取得と処理を実行できた場合
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_091_Title"),
						msgTA_.getMessage("WindowMsg_091_Body"),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.Dismiss, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				else
				{
					commonWindow.pushOneButtonWindow(
						msgTA_.getMessage("WindowMsg_108_Title"),
						msgTA_.getMessage("WindowMsg_108_Body"),
						msgTA_.getMessage("SystemMsg_Confirmation"),
						null,
						delegate(Hashtable hash){
							callback_(GuildDetail.EventId.ViewReset, null);
							this.isOpenWnd_ = false;
						}
					);
				}
				// As in the other routines, this ends the wait loop once either result window has
				// been pushed.
				isLoad = false;
			};
			client.guildLeave(resFunc);
		});
		ServiceLocator<RpcQueue>.Instance.sequential(wacFunc);
		
		while(isLoad)
		{
			yield return null;
		}
	}

}
