/*
 * Drives one guild's detail panel. init loads the fixed labels from the message table. setup fills
 * the values from a GuildDataHolder and wires the buttons that only a member of that guild sees.
 * setupLeader shows the leader and picks the modes of the contract and multi-action buttons. Each
 * action goes through a confirmation window into a coroutine that queues a WebApiClient request on
 * the RpcQueue, shows a loading panel and locks input until the reply, then shows a result window
 * chosen by result code; successes reach the owning view through eventCallback. The shared
 * isOpenWnd_ flag blocks a second flow while one runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MonoBehaviour whose serialized fields at the end of the class, set in the Unity inspector, are
/// the text and button objects it fills; it creates only the level emblem itself.
/// </summary>
public class GuildDetail : MonoBehaviour
{
	/// <summary>
	/// Current contract-button mode. Only setContractButtonState writes it, and
	/// conractButtonCallback reads it at press time to decide which action a press starts; the
	/// private setter keeps other classes from changing the mode without restyling the button.
	/// </summary>
	public GuildDetail.ButtonState State { get; private set; }

	/// <summary>
	/// Modes of the contract button. setupContractButton picks one from the viewer's relation to
	/// the guild, and setContractButtonState turns it into a label, icon, colour and active flag.
	/// </summary>
	public enum ButtonState
	{
		None,
		Join,
		Leave,
		Apply,
		ApplyCansel,
		Dismiss,
		Invite,
		MergerApply,
		MergerAccept
	}

	/// <summary>
	/// Delegate signature paired with the EventId enum below; the handlers in this class take
	/// GuildView.EventId values through callback_ instead.
	/// </summary>
	public delegate void GuildDetailEventCB(GuildDetail.EventId eventId, Hashtable hash);

	public enum EventId
	{
		Join,
		Leave,
		Apply,
		ApplyCansel,
		Dismiss,
		ViewReset,
		Setting,
		Close
	}

	/// <summary>
	/// Which text the description area shows, the guild description or the policy description;
	/// setDescView, editDesc and setDescRoutine all switch on it.
	/// </summary>
	private enum DescType
	{
		Info,
		Policy
	}

	/// <summary>
	/// Modes of the multi-action button: setupMultiActionButton chooses between Setting and
	/// Designation, and None or an unknown value hides it.
	/// </summary>
	public enum SubButtonState
	{
		None,
		Setting,
		Designation
	}

	/// <summary>
	/// Hook between the routines here and the owning view. For Join, Apply and MergerAccept it
	/// stores this guild's info into the user's data with a different number per event, and for
	/// Leave it clears it with null and 0. Every event, listed or not, is then forwarded with its
	/// hash to the callback passed to setup.
	/// </summary>
	private void eventCallback(GuildView.EventId eventId, Hashtable hash)
	{
		switch (eventId)
		{
		case GuildView.EventId.Join:
		{
			GuildView.setGuildInfoToUserData(this.dataHolder_.Info, 8);
			break;
		}
		case GuildView.EventId.Leave:
		{
			GuildView.setGuildInfoToUserData(null, 0);
			break;
		}
		case GuildView.EventId.Apply:
		{
			GuildView.setGuildInfoToUserData(this.dataHolder_.Info, 9);
			break;
		}
		case GuildView.EventId.MergerAccept:
		{
			GuildView.setGuildInfoToUserData(this.dataHolder_.Info, 1);
			break;
		}
		}
		// Runs after the user-data update, so the receiver already sees the stored guild info.
		// callback_ is assigned in setup, so events can only be raised after setup has run.
		this.callback_(eventId, hash);
	}

	/// <summary>
	/// Caches msgTA_, which setup and every later window read, so this must run before setup. It
	/// also clears every value text and loads the fixed titles and button captions from the message
	/// table.
	/// </summary>
	public void init()
	{
		this.msgTA_ = Singleton<MessageTableAccessor>.Instance;
		this.nameText_.text = string.Empty;
		this.descText_.text = string.Empty;
		this.levelText_.Text = string.Empty;
		this.totaleTrophyTitleText_.Text = this.msgTA_.getMessage("SystemMsg_TotalTrophyNum");
		this.totaleTrophyValueText_.Text = string.Empty;
		this.expTitleText_.Text = this.msgTA_.getMessage("SystemMsg_GuildExp");
		this.expValueText_.Text = string.Empty;
		this.memberTitleText_.Text = this.msgTA_.getMessage("SystemMsg_Member");
		this.memberValueText_.Text = string.Empty;
		this.policyTitleText_.Text = this.msgTA_.getMessage("SystemMsg_Policy");
		this.policyValueText_.Text = string.Empty;
		this.guildCodeTitleText_.Text = this.msgTA_.getMessage("SystemMsg_GuildTag");
		this.guildCodeValueText_.Text = string.Empty;
		this.requiredTrophyTitleText_.Text = this.msgTA_.getMessage("SystemMsg_GuildDemand");
		this.requiredTrophyValueText_.Text = string.Empty;
		this.consentTitleText_.Text = this.msgTA_.getMessage("SystemMsg_GuildJoinConsent");
		this.consentValueText_.Text = string.Empty;
		this.countryTitleText_.Text = this.msgTA_.getMessage("SystemMsg_GuildShortCountry");
		this.countryValueText_.Text = string.Empty;
		// The contract and multi-action captions stay empty until setupLeader picks their modes.
		this.contractButton_.NameMsgId = string.Empty;
		this.helpRequestButton_.NameMsgId = "SystemMsg_BpRequest";
		this.rankingButton_.NameMsgId = "SystemMsg_Ranking";
		this.multiActionButton_.NameMsgId = string.Empty;
		this.descActivateButton_.Text = this.msgTA_.getMessage("SystemMsg_GuildDesc");
		this.policyDescActivateButton_.Text = this.msgTA_.getMessage("SystemMsg_GuildPolicyDesc");
		// Each title text sits under an object carrying a UIButton; the text is scaled to fit that
		// button so that long translations stay inside it.
		localizeTextScale.Instance.scalingTextToButton(this.memberTitleText_.transform.parent.GetComponent<UIButton>(), this.memberTitleText_, 8f);
		localizeTextScale.Instance.scalingTextToButton(this.policyTitleText_.transform.parent.GetComponent<UIButton>(), this.policyTitleText_, 8f);
		localizeTextScale.Instance.scalingTextToButton(this.countryTitleText_.transform.parent.GetComponent<UIButton>(), this.countryTitleText_, 8f);
		localizeTextScale.Instance.scalingTextToButton(this.requiredTrophyTitleText_.transform.parent.GetComponent<UIButton>(), this.requiredTrophyTitleText_, 8f);
		localizeTextScale.Instance.scalingTextToButton(this.consentTitleText_.transform.parent.GetComponent<UIButton>(), this.consentTitleText_, 8f);
		localizeTextScale.Instance.scalingTextToButton(this.guildCodeTitleText_.transform.parent.GetComponent<UIButton>(), this.guildCodeTitleText_, 8f);
	}

	/// <summary>
	/// Binds the panel to one guild. It stores the data holder, callback and invitation flag,
	/// writes every value text, builds or reuses the level emblem, and then either enables the
	/// member-only controls or greys out and hides them. Members see the Policy tab by default and
	/// everyone else sees the Info tab.
	/// </summary>
	public void setup(GuildDataHolder dataHolder, GuildView.GuildViewEventCallback callback, bool isOtherViewMode, bool acceptInvitation)
	{
		Guild_policyTableAccessor policyTable = Singleton<Guild_policyTableAccessor>.Instance;
		Guild_settingsTableAccessor settingsTable = Singleton<Guild_settingsTableAccessor>.Instance;
		this.dataHolder_ = dataHolder;
		this.callback_ = callback;
		this.acceptInvitation_ = acceptInvitation;
		this.nameText_.text = this.dataHolder_.Info.Name;
		// The level line comes from a localized format string whose only argument is the guild
		// level.
		this.levelText_.Text = StringUtil.format(this.msgTA_.getMessage("SystemMsg_GuildLevelFormat"), new object[]
		{
			dataHolder.Info.Level
		});
		this.totaleTrophyValueText_.Text = StringUtil.ToSeparatorString(this.dataHolder_.Info.TotalTrophy);
		this.expValueText_.Text = dataHolder.Info.getExpText(false);
		// Member line as "count / max", where max comes from the settings table: 12 members with a
		// max of 30 gives "12 / 30".
		this.memberValueText_.Text = StringUtil.format("{0} / {1}", new object[]
		{
			this.dataHolder_.Info.MemberCount,
			settingsTable.getMax_members()
		});
		this.policyValueText_.Text = this.msgTA_.getMessage(policyTable.getMsg_id(this.dataHolder_.Info.PolicyId));
		this.guildCodeValueText_.Text = this.dataHolder_.Info.GuildCode;
		this.requiredTrophyValueText_.Text = StringUtil.ToSeparatorString(this.dataHolder_.Info.RequiredTrophy);
		this.consentValueText_.Text = GuildDataHolder.getConsentText(this.dataHolder_.Info.ConsentId);
		this.countryValueText_.Text = GuildInfo.getCountryName(this.dataHolder_.Info.CountryId);
		// The emblem is instantiated once under flagIcon_ on the first setup and reused by later
		// calls; only its flag and level are refreshed below.
		if (null == this.emblem_)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("guildLevelEmblem"));
			gameObject.transform.parent = this.flagIcon_;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			this.emblem_ = gameObject.GetComponent<GuildLevelEmblem>();
		}
		this.emblem_.setup(dataHolder.Info.FlagId, dataHolder.Info.Level, false);
		// ConsentId 0 hides the consent row entirely; any other id shows it, with the text from
		// GuildDataHolder.getConsentText.
		bool hasConsent = 0 != this.dataHolder_.Info.ConsentId;
		this.consentObjRoot_.gameObject.SetActive(hasConsent);
		// The member branch needs IsOwn without IsApplySelf, so a user who has only applied to
		// this guild falls to the non-member branch.
		if (dataHolder.IsOwn && !dataHolder.IsApplySelf)
		{
			this.setDescView(GuildDetail.DescType.Policy);
			// Ranking is usable only when the panel is not in other-view mode.
			this.rankingButton_.setActiveTypeAlpha(!isOtherViewMode);
			HudUtil.setButtonDelegate(this.rankingButton_.Button, "nt_sys_000", delegate
			{
				GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingRoot");
				// Opens the ranking scene over this one. If that scene returns a hash holding
				// "toMap", the panel is closed by sending Close straight to the setup callback.
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, delegate(Hashtable hash)
				{
					if (hash != null && hash.ContainsKey("toMap"))
					{
						callback(GuildView.EventId.Close, null);
					}
				});
			}, false);
			int ownYellRequestCount = ServiceLocator<ChatMain>.Instance.OwnYellRequestCount;
			// The help-request button is active only while the user's own yell-request count is
			// above zero. The click handler reads the count again after sending, so the button
			// greys out once the last request is used.
			this.helpRequestButton_.setActiveTypeAlpha(0 < ownYellRequestCount);
			HudUtil.setButtonDelegate(this.helpRequestButton_.Button, null, delegate
			{
				HudMain.Instance.Politic.ChatViewObj.sendRequest();
				int requestCountAfterSend = ServiceLocator<ChatMain>.Instance.OwnYellRequestCount;
				this.helpRequestButton_.setActiveTypeAlpha(0 < requestCountAfterSend);
			}, false);
			this.descActivateButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(this.descActivateButton_, "nt_sys_000", delegate
			{
				this.setDescView(GuildDetail.DescType.Info);
			}, false);
			this.policyDescActivateButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(this.policyDescActivateButton_, "nt_sys_000", delegate
			{
				this.setDescView(GuildDetail.DescType.Policy);
			}, false);
			this.announceButton_.gameObject.SetActive(true);
			// The stored last-seen time defaults to "0", so with nothing saved, any announcement
			// with a positive update time counts as new. long.Parse expects the stored string to
			// be a plain integer.
			string lastWatchTimeText = PlayerPrefs.GetString("guildAnnounceLastWatchUpdateTime", "0");
			long lastWatchTime = long.Parse(lastWatchTimeText);
			// A newer AnnounceUpdateTime than the last-seen one turns the announce button orange
			// through setupAnnounceButton.
			bool isNew = this.dataHolder_.Info.AnnounceUpdateTime > lastWatchTime;
			this.setupAnnounceButton(isNew);
			HudUtil.setButtonDelegate(this.announceButton_, "nt_sys_000", delegate
			{
				MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
				string title = messageTable.getMessage("WindowMsg_349_Title");
				string body = messageTable.getMessage("WindowMsg_349_Body");
				// When the announcement window reports back, its announceText and
				// announceUpdateTime replace the holder's values (empty text and 0 when missing),
				// and the button goes back to white.
				commonWindow.pushGuildAnnounceWindow(title, body, this.dataHolder_.Info.Announce, this.dataHolder_.Info.AnnounceUpdateTime, null, delegate(Hashtable resultHash)
				{
					HashAccessor hashAccessor = new HashAccessor(resultHash);
					string savedAnnounce = hashAccessor.getString("announceText", string.Empty);
					long savedUpdateTime = hashAccessor.getLong("announceUpdateTime", 0L);
					this.dataHolder_.Info.Announce = savedAnnounce;
					this.dataHolder_.Info.AnnounceUpdateTime = savedUpdateTime;
					this.setupAnnounceButton(false);
				}, -450f, base.transform);
			}, false);
		}
		else
		{
			// Non-members and applicants get the Info tab with ranking and help greyed out, and
			// the tab switches and announce button hidden.
			this.setDescView(GuildDetail.DescType.Info);
			this.rankingButton_.setActiveTypeAlpha(false);
			this.helpRequestButton_.setActiveTypeAlpha(false);
			this.descActivateButton_.gameObject.SetActive(false);
			this.policyDescActivateButton_.gameObject.SetActive(false);
			this.announceButton_.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Second setup step, which reads dataHolder_, so setup must run first. It fills the leader
	/// row, shows the description edit button only to the leader of their own guild, and then
	/// styles and wires the contract and multi-action buttons.
	/// </summary>
	public void setupLeader(GuildMemberInfo info)
	{
		// The leader row is drawn without the authority-based background colour.
		this.leaderObject_.IsFlowAuthorityBgColor = false;
		this.leaderObject_.setup(info, info.Rank, false);
		if (this.dataHolder_.IsOwn && !this.dataHolder_.IsApplySelf)
		{
			this.setDescView(GuildDetail.DescType.Policy);
			// Only the leader sees the edit button. Its handler reads curDescType_ when pressed,
			// so it edits whichever tab is shown at that moment.
			this.descEditButton_.gameObject.SetActive(this.dataHolder_.IsLeaderSelf);
			HudUtil.setButtonDelegate(this.descEditButton_, "nt_sys_000", delegate
			{
				this.editDesc(this.curDescType_, string.Empty);
			}, false);
		}
		else
		{
			this.setDescView(GuildDetail.DescType.Info);
			// setupMultiActionButton below sets this button's active state again, so that later
			// call decides what is finally shown.
			this.multiActionButton_.setActiveTypeAlpha(false);
			this.descEditButton_.gameObject.SetActive(false);
		}
		this.setupContractButton();
		this.setupMultiActionButton();
	}

	/// <summary>
	/// Frees only the leader row's objects.
	/// </summary>
	public void freeObject()
	{
		this.leaderObject_.freeObject();
	}

	/// <summary>
	/// Shows one description tab. The chosen tab's switch button is disabled and drawn black, the
	/// other is enabled and drawn light grey, and the text area gets the holder's text for that
	/// tab. An empty or null text is replaced by a leader-only message for the leader or a none
	/// message for others, drawn at half alpha; real text is drawn at full alpha.
	/// </summary>
	private void setDescView(GuildDetail.DescType type)
	{
		this.curDescType_ = type;
		string displayText = string.Empty;
		float a = 1f;
		string desc = string.Empty;
		switch (type)
		{
		case GuildDetail.DescType.Info:
		{
			this.descActivateButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			this.descActivateButton_.spriteText.SetColor(ColorTmp.Black_);
			this.policyDescActivateButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.policyDescActivateButton_.spriteText.SetColor(ColorTmp.LightRedGray_);
			desc = this.dataHolder_.Info.Desc;
			a = 1f;
			if (string.IsNullOrEmpty(desc))
			{
				if (this.dataHolder_.IsLeaderSelf)
				{
					desc = this.msgTA_.getMessage("SystemMsg_GuildDescComment");
				}
				else
				{
					desc = this.msgTA_.getMessage("SystemMsg_NoneMessage");
				}
				a = 0.5f;
			}
			displayText = desc;
			break;
		}
		case GuildDetail.DescType.Policy:
		{
			this.descActivateButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.descActivateButton_.spriteText.SetColor(ColorTmp.LightRedGray_);
			this.policyDescActivateButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			this.policyDescActivateButton_.spriteText.SetColor(ColorTmp.Black_);
			desc = this.dataHolder_.Info.PolicyDesc;
			a = 1f;
			if (string.IsNullOrEmpty(desc))
			{
				if (this.dataHolder_.IsLeaderSelf)
				{
					desc = this.msgTA_.getMessage("SystemMsg_GuildPolicyDescComment");
				}
				else
				{
					desc = this.msgTA_.getMessage("SystemMsg_NoneMessage");
				}
				a = 0.5f;
			}
			displayText = desc;
			break;
		}
		}
		this.descText_.text = displayText;
		// Only alpha changes here; the red, green and blue of the text colour set in the scene are
		// kept.
		this.descText_.color = new Color(this.descText_.color.r, this.descText_.color.g, this.descText_.color.b, a);
	}

	/// <summary>
	/// Opens the text input window for one description type, using that type's length and line
	/// limits from the guild settings table. A non-empty defaultDesc replaces the stored text,
	/// which is how setDescRoutine reopens the window with the rejected input after a server error.
	/// </summary>
	private void editDesc(GuildDetail.DescType type, string defaultDesc = "")
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		Guild_settingsTableAccessor setting = Singleton<Guild_settingsTableAccessor>.Instance;
		int maxLength = 0;
		int maxLines = 0;
		string text = string.Empty;
		string title = string.Empty;
		string body = string.Empty;
		// appendChck is passed as the last argument of pushInputWindow: false for the guild
		// description, true for the policy description.
		bool appendChck = true;
		switch (type)
		{
		case GuildDetail.DescType.Info:
		{
			maxLength = (int)setting.getMax_description_length();
			maxLines = (int)setting.getMax_description_lines();
			text = this.dataHolder_.Info.Desc;
			title = msgTable.getMessage("WindowMsg_077_Title");
			body = msgTable.getMessage("WindowMsg_077_Body");
			appendChck = false;
			break;
		}
		case GuildDetail.DescType.Policy:
		{
			maxLength = (int)setting.getMax_policy_desc_length();
			maxLines = (int)setting.getMax_policy_desc_lines();
			text = this.dataHolder_.Info.PolicyDesc;
			title = msgTable.getMessage("WindowMsg_326_Title");
			body = msgTable.getMessage("WindowMsg_326_Body");
			appendChck = true;
			break;
		}
		}
		if (!string.IsNullOrEmpty(defaultDesc))
		{
			text = defaultDesc;
		}
		// Per-line character budget, found by dividing the total length by the line count. For
		// example, 120 characters over 4 lines gives 30 per line, and 122 over 4 also gives 30
		// because integer division drops the remainder.
		int appendBlankChar = maxLength / maxLines;
		// A null hash or any answer other than "yes" leaves the description unchanged. On "yes",
		// the typed text under commonWindow.messageKey_g is passed to setDescRoutine.
		commonWindow.pushInputWindow(title, body, text, maxLines, appendBlankChar, null, delegate(Hashtable hash)
		{
			if (hash == null)
			{
				return;
			}
			HashAccessor hashAccessor = new HashAccessor(hash);
			if ("yes" == hashAccessor.getString("ans"))
			{
				string desc = hashAccessor.getString(commonWindow.messageKey_g);
				base.StartCoroutine(this.setDescRoutine(type, desc));
			}
		}, string.Empty, string.Empty, 10f, false, appendChck);
	}

	/// <summary>
	/// Sends the new description and waits with a loading panel shown and input locked. On a
	/// non-negative result the holder is updated and the shown tab redrawn. On a negative result,
	/// an error window whose OK reopens editDesc with the same text lets the user correct it.
	/// </summary>
	private IEnumerator setDescRoutine(GuildDetail.DescType type, string desc)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		bool isWait = true;
		HashAccessor resultHa = null;
		int resultCode = 0;
		// RpcQueue.sequential hands the delegate the WebApiClient as sender; the type picks
		// setGuildDesc or setGuildPolicyDetail.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			GuildDetail.DescType descType = type;
			if (descType != GuildDetail.DescType.Info)
			{
				if (descType == GuildDetail.DescType.Policy)
				{
					webApiClient.setGuildPolicyDetail(desc, delegate(object result)
					{
						resultHa = new HashAccessor((Hashtable)result);
						resultCode = resultHa.getInt("result");
						if (0 <= resultCode)
						{
							this.dataHolder_.Info.PolicyDesc = desc;
							// Redraws the tab named by curDescType_, not necessarily the type that
							// was just saved.
							this.setDescView(this.curDescType_);
						}
						isWait = false;
					});
				}
			}
			else
			{
				webApiClient.setGuildDesc(desc, delegate(object result)
				{
					resultHa = new HashAccessor((Hashtable)result);
					resultCode = resultHa.getInt("result");
					if (0 <= resultCode)
					{
						this.dataHolder_.Info.Desc = desc;
						this.setDescView(this.curDescType_);
					}
					isWait = false;
				});
			}
		});
		// Polls once per frame. The response callback clears isWait whatever the result code.
		while (isWait)
		{
			yield return null;
		}
		// Unlike the other routines in this class, this one releases the loading panel and input
		// lock in the coroutine after the wait, not inside the response callback.
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
		if (0 > resultCode)
		{
			MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
			string title = string.Empty;
			string body = string.Empty;
			int num = resultCode;
			// Result codes -4 and -3 each have their own window text.
			if (num != -4)
			{
				if (num == -3)
				{
					title = "WindowMsg_322_Title";
					body = "WindowMsg_322_Body";
				}
			}
			else
			{
				title = "WindowMsg_323_Title";
				body = "WindowMsg_323_Body";
			}
			commonWindow.pushOneButtonWindow(msgTa.getMessage(title), msgTa.getMessage(body), msgTa.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
			{
				// Reopens the editor filled with the rejected text, which editDesc uses as
				// defaultDesc because it is not empty.
				this.editDesc(type, desc);
			}, 0f, null, true, false);
		}
		yield break;
	}

	/// <summary>
	/// Orange marks an announcement newer than the last-seen time; white otherwise.
	/// </summary>
	private void setupAnnounceButton(bool isNew)
	{
		if (isNew)
		{
			this.announceButton_.Color = ColorTmp.Orange_;
		}
		else
		{
			this.announceButton_.Color = ColorTmp.White;
		}
	}

	/// <summary>
	/// Tells whether the viewer may join or apply. Returns false when the guild building is missing
	/// or at grade zero, when the user already has a GuildId, when the guild is full, or when the
	/// user's BattleScore is below RequiredTrophy. ConsentId 2 also returns false, so the Join mode
	/// that setupContractButton gives that id is always drawn inactive.
	/// </summary>
	private bool canJoin()
	{
		PoliticBuildingManager mgr = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		PoliticBuilding building = mgr.Guild;
		bool noGuildBuilding = null == building || building.IsCurGradeZero;
		Guild_settingsTableAccessor setting = Singleton<Guild_settingsTableAccessor>.Instance;
		// With a table max of 30, a guild at 30 members fails the full check and one at 29 passes.
		// A user with BattleScore 1999 fails a RequiredTrophy of 2000.
		if (noGuildBuilding || UserDataHolder.Own.Status.GuildId != 0 || (float)setting.getMax_members() <= (float)this.dataHolder_.Info.MemberCount || UserDataHolder.Own.Status.BattleScore < this.dataHolder_.Info.RequiredTrophy)
		{
			return false;
		}
		if (this.dataHolder_.Info.ConsentId == 2)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Merger is allowed only for a user who is in a guild and is its LEADER, and only toward a
	/// guild with at most half the max members by integer division: a max of 30 allows up to 15
	/// members, and a max of 31 also allows 15.
	/// </summary>
	private bool canMerger()
	{
		Guild_settingsTableAccessor setting = Singleton<Guild_settingsTableAccessor>.Instance;
		if (UserDataHolder.Own.Status.GuildId == 0 || UserDataHolder.Own.Status.GuildMemberAuthority != (int)GuildDataHolder.AuthorityId.LEADER || this.dataHolder_.Info.MemberCount > (int)setting.getMax_members() / 2)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the mode and restyles the contract button. Defaults are the "join" icon, white and
	/// active, and each case overrides what differs. Join and Apply follow canJoin, Invite also
	/// needs acceptInvitation_, Dismiss is active only when HasMember is false, MergerApply follows
	/// canMerger, and MergerAccept is orange. Leave, ApplyCansel and MergerAccept stay active.
	/// </summary>
	private void setContractButtonState(GuildDetail.ButtonState state)
	{
		this.State = state;
		string iconName = "join";
		string nameMsgId = string.Empty;
		Color color = ColorTmp.White;
		bool isActive = true;
		switch (this.State)
		{
		case GuildDetail.ButtonState.None:
		{
			nameMsgId = string.Empty;
			isActive = false;
			break;
		}
		case GuildDetail.ButtonState.Join:
		{
			nameMsgId = "SystemMsg_Join";
			isActive = this.canJoin();
			break;
		}
		case GuildDetail.ButtonState.Leave:
		{
			nameMsgId = "SystemMsg_GuildLeave";
			break;
		}
		case GuildDetail.ButtonState.Apply:
		{
			nameMsgId = "SystemMsg_Apply";
			isActive = this.canJoin();
			break;
		}
		case GuildDetail.ButtonState.ApplyCansel:
		{
			nameMsgId = "SystemMsg_ApplyCancel";
			break;
		}
		case GuildDetail.ButtonState.Dismiss:
		{
			nameMsgId = "SystemMsg_Dismiss";
			isActive = !this.dataHolder_.HasMember;
			break;
		}
		case GuildDetail.ButtonState.Invite:
		{
			nameMsgId = "SystemMsg_Join";
			isActive = (this.canJoin() && this.acceptInvitation_);
			break;
		}
		case GuildDetail.ButtonState.MergerApply:
		{
			iconName = "merger";
			nameMsgId = "SystemMsg_GuildMergerApply";
			isActive = this.canMerger();
			break;
		}
		case GuildDetail.ButtonState.MergerAccept:
		{
			iconName = "merger";
			nameMsgId = "SystemMsg_GuildMergerAccept";
			color = ColorTmp.Orange_;
			break;
		}
		default:
		{
			nameMsgId = string.Empty;
			isActive = false;
			break;
		}
		}
		this.contractButton_.IconAnimName = iconName;
		this.contractButton_.NameMsgId = nameMsgId;
		this.contractButton_.setButtonColor(color);
		this.contractButton_.setActiveTypeAlpha(isActive);
	}

	/// <summary>
	/// Same pattern for the multi-action button. Setting is active only for the leader, Designation
	/// is always active and orange, and None or an unknown value empties and deactivates it.
	/// </summary>
	private void setMultiActionButtonState(GuildDetail.SubButtonState state)
	{
		this.subState_ = state;
		string iconName = string.Empty;
		string nameMsgId = string.Empty;
		Color color = ColorTmp.White;
		bool isActive = true;
		switch (this.subState_)
		{
		case GuildDetail.SubButtonState.None:
		{
			nameMsgId = string.Empty;
			isActive = false;
			break;
		}
		case GuildDetail.SubButtonState.Setting:
		{
			iconName = "setting";
			nameMsgId = "SystemMsg_GuildSetting";
			isActive = this.dataHolder_.IsLeaderSelf;
			break;
		}
		case GuildDetail.SubButtonState.Designation:
		{
			iconName = "designation";
			nameMsgId = "SystemMsg_GuildHandoff";
			color = ColorTmp.Orange_;
			break;
		}
		default:
		{
			nameMsgId = string.Empty;
			isActive = false;
			break;
		}
		}
		this.multiActionButton_.IconAnimName = iconName;
		this.multiActionButton_.NameMsgId = nameMsgId;
		this.multiActionButton_.setButtonColor(color);
		this.multiActionButton_.setActiveTypeAlpha(isActive);
	}

	/// <summary>
	/// Picks the contract-button mode. In the user's own guild: leader gets Dismiss, applicant gets
	/// ApplyCansel, other members get Leave. In another guild, a leader with guildMergerEnable on
	/// gets MergerAccept when the guild has a pending MergerId, otherwise MergerApply. Everyone
	/// else gets a mode from ConsentId: 0 and 2 give Join, 1 gives Apply, 3 gives Invite, and any
	/// other id gives None.
	/// </summary>
	private void setupContractButton()
	{
		GuildDetail.ButtonState state = GuildDetail.ButtonState.None;
		if (this.dataHolder_.IsOwn)
		{
			if (this.dataHolder_.IsLeaderSelf)
			{
				state = GuildDetail.ButtonState.Dismiss;
			}
			else if (this.dataHolder_.IsApplySelf)
			{
				state = GuildDetail.ButtonState.ApplyCansel;
			}
			else
			{
				state = GuildDetail.ButtonState.Leave;
			}
		}
		else
		{
			DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
			bool valueBool = definesTable.getValueBool("guildMergerEnable");
			UserStatus status = UserDataHolder.Own.Status;
			bool joinGuild = status.JoinGuild;
			int guildMemberAuthority = UserDataHolder.Own.Status.GuildMemberAuthority;
			// Merger modes need all three: the defines flag is on, the user is in a guild, and the
			// user has LEADER authority.
			if (valueBool && joinGuild && guildMemberAuthority == (int)GuildDataHolder.AuthorityId.LEADER)
			{
				if (this.dataHolder_.Info.MergerId > 0)
				{
					state = GuildDetail.ButtonState.MergerAccept;
				}
				else
				{
					state = GuildDetail.ButtonState.MergerApply;
				}
			}
			else
			{
				switch (this.dataHolder_.Info.ConsentId)
				{
				case 0:
				{
					state = GuildDetail.ButtonState.Join;
					break;
				}
				case 1:
				{
					state = GuildDetail.ButtonState.Apply;
					break;
				}
				case 2:
				{
					state = GuildDetail.ButtonState.Join;
					break;
				}
				case 3:
				{
					state = GuildDetail.ButtonState.Invite;
					break;
				}
				}
			}
		}
		this.setContractButtonState(state);
		// The handler reads State at press time, so a later setContractButtonState call changes
		// what a press does without rewiring.
		HudUtil.setButtonDelegate(this.contractButton_.Button, "nt_sys_000", new Action(this.conractButtonCallback), false);
	}

	/// <summary>
	/// Designation appears only when guildDesignationEnable is on, a designation is pending
	/// (DesignationId above 0), the guild is the user's own and the user is SUB_LEADER. Every other
	/// case gets Setting, which setMultiActionButtonState activates only for the leader.
	/// </summary>
	private void setupMultiActionButton()
	{
		GuildDetail.SubButtonState state = GuildDetail.SubButtonState.None;
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
		bool valueBool = definesTable.getValueBool("guildDesignationEnable");
		if (valueBool && 0 < this.dataHolder_.DesignationId && this.dataHolder_.IsOwn && this.dataHolder_.SelfMemberInfo.Authority == (int)GuildDataHolder.AuthorityId.SUB_LEADER)
		{
			state = GuildDetail.SubButtonState.Designation;
		}
		else
		{
			state = GuildDetail.SubButtonState.Setting;
		}
		this.setMultiActionButtonState(state);
		HudUtil.setButtonDelegate(this.multiActionButton_.Button, "nt_sys_000", new Action(this.multiActionButtonCallback), false);
	}

	/// <summary>
	/// Dispatches a press by the stored State. Invite shares join(), MergerApply opens the message
	/// editor filled with the template text, and None does nothing.
	/// </summary>
	private void conractButtonCallback()
	{
		switch (this.State)
		{
		case GuildDetail.ButtonState.Join:
		case GuildDetail.ButtonState.Invite:
		{
			this.join();
			break;
		}
		case GuildDetail.ButtonState.Leave:
		{
			this.leave();
			break;
		}
		case GuildDetail.ButtonState.Apply:
		{
			this.apply();
			break;
		}
		case GuildDetail.ButtonState.ApplyCansel:
		{
			this.applyCansel();
			break;
		}
		case GuildDetail.ButtonState.Dismiss:
		{
			this.dismiss();
			break;
		}
		case GuildDetail.ButtonState.MergerApply:
		{
			this.editMergerApplyMessage(this.msgTA_.getMessage("SystemMsg_GuildMergerApplyMsgTmp"));
			break;
		}
		case GuildDetail.ButtonState.MergerAccept:
		{
			this.mergerAccept();
			break;
		}
		}
	}

	/// <summary>
	/// Setting raises ShowSetting through eventCallback, which forwards it to the view unchanged;
	/// Designation opens the accept or refuse window.
	/// </summary>
	private void multiActionButtonCallback()
	{
		switch (this.subState_)
		{
		case GuildDetail.SubButtonState.Setting:
		{
			this.eventCallback(GuildView.EventId.ShowSetting, null);
			break;
		}
		case GuildDetail.SubButtonState.Designation:
		{
			this.designationAccept();
			break;
		}
		}
	}

	/// <summary>
	/// Each confirm method follows one pattern. If a flow is already open it returns; otherwise it
	/// sets isOpenWnd_, shows a yes/no window, starts the matching routine on yes, and clears the
	/// flag on any other answer. The routine's final window clears the flag.
	/// </summary>
	private void join()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		commonWindow.pushYesNoWindow(this.msgTA_.getMessage("WindowMsg_082_Title"), this.msgTA_.getMessage("WindowMsg_082_Body"), null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				// The coroutine is started by method name, so renaming joinRoutine breaks this
				// call without a compile error.
				base.StartCoroutine("joinRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, string.Empty, string.Empty);
	}

	private void leave()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		commonWindow.pushYesNoWindow(this.msgTA_.getMessage("WindowMsg_083_Title"), this.msgTA_.getMessage("WindowMsg_083_Body"), null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine("leaveRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, string.Empty, string.Empty);
	}

	/// <summary>
	/// Confirms an application. applyRoutine sends the same guildJoin request as joinRoutine but
	/// uses application-themed messages.
	/// </summary>
	private void apply()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		commonWindow.pushYesNoWindow(this.msgTA_.getMessage("WindowMsg_084_Title"), this.msgTA_.getMessage("WindowMsg_084_Body"), null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine("applyRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, string.Empty, string.Empty);
	}

	/// <summary>
	/// Confirms cancelling an application; applyCancelRoutine uses the guildLeave request.
	/// </summary>
	private void applyCansel()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		commonWindow.pushYesNoWindow(this.msgTA_.getMessage("WindowMsg_085_Title"), this.msgTA_.getMessage("WindowMsg_085_Body"), null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine("applyCancelRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, string.Empty, string.Empty);
	}

	/// <summary>
	/// Confirms dismissing the guild; dismissRoutine also uses the guildLeave request.
	/// </summary>
	private void dismiss()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		commonWindow.pushYesNoWindow(this.msgTA_.getMessage("WindowMsg_086_Title"), this.msgTA_.getMessage("WindowMsg_086_Body"), null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine("dismissRoutine");
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, string.Empty, string.Empty);
	}

	/// <summary>
	/// Merger message editor, limited to 3 lines of 20 characters. On yes, the text goes to
	/// confirmMergerApplyMessage with isOpenWnd_ still set; any other result ends the flow.
	/// </summary>
	private void editMergerApplyMessage(string defaultMsg = "")
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		int lineNum = 3;
		int withinSizePerLine = 20;
		string title = this.msgTA_.getMessage("WindowMsg_474_Title");
		string body = this.msgTA_.getMessage("WindowMsg_474_Body");
		string okName = this.msgTA_.getMessage("WindowMsg_Decide");
		commonWindow.pushInputWindow(title, body, defaultMsg, lineNum, withinSizePerLine, null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				HashAccessor hashAccessor = new HashAccessor(hash);
				string @string = hashAccessor.getString(commonWindow.messageKey_g);
				this.confirmMergerApplyMessage(@string);
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, okName, "No", -1f, true, false);
	}

	/// <summary>
	/// Second step of the merger request. A blank or whitespace-only message shows a warning whose
	/// OK clears isOpenWnd_ and reopens the editor with the template text; the flag must be cleared
	/// first because editMergerApplyMessage returns at once while it is set. Otherwise a
	/// confirmation window shows the message: yes sends it, no reopens the editor with the same
	/// text, and any other result ends the flow.
	/// </summary>
	private void confirmMergerApplyMessage(string message)
	{
		if (StringUtil.isEmptyOrWhiteSpace(message))
		{
			string title = this.msgTA_.getMessage("WindowMsg_520_Title");
			string body = this.msgTA_.getMessage("WindowMsg_520_Body");
			string okName = this.msgTA_.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
			{
				this.isOpenWnd_ = false;
				this.editMergerApplyMessage(this.msgTA_.getMessage("SystemMsg_GuildMergerApplyMsgTmp"));
			}, 0f, null, true, false);
		}
		else
		{
			int lineNum = 3;
			int withinSizePerLine = 20;
			string title2 = this.msgTA_.getMessage("WindowMsg_479_Title");
			string body2 = this.msgTA_.getMessage("WindowMsg_479_Body");
			string okName2 = this.msgTA_.getMessage("WindowMsg_Send");
			string cancelName = this.msgTA_.getMessage("WindowMsg_Cancel");
			commonWindow.pushInputConfirmWindow(title2, body2, message, lineNum, withinSizePerLine, null, delegate(Hashtable hash)
			{
				if (commonWindow_ContentYesNo.isResultYes(hash))
				{
					// mergerApplyRoutine clears isOpenWnd_ when its result window is closed.
					base.StartCoroutine(this.mergerApplyRoutine(message));
				}
				else if (commonWindow_ContentYesNo.isResultNo(hash))
				{
					this.isOpenWnd_ = false;
					this.editMergerApplyMessage(message);
				}
				else
				{
					this.isOpenWnd_ = false;
				}
			}, okName2, cancelName, -1f);
		}
	}

	/// <summary>
	/// Offers accept or refuse for a pending merger. Yes runs mergerAcceptRoutine, no runs
	/// mergerRejectRoutine, and a result that is neither only clears isOpenWnd_.
	/// </summary>
	private void mergerAccept()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		string title = this.msgTA_.getMessage("WindowMsg_475_Title");
		string body = this.msgTA_.getMessage("WindowMsg_475_Body");
		string okName = this.msgTA_.getMessage("WindowMsg_Accept");
		string no = this.msgTA_.getMessage("WindowMsg_Refuse");
		commonWindow.pushYesNoWindow(title, body, null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine(this.mergerAcceptRoutine());
			}
			else if (commonWindow_ContentYesNo.isResultNo(hash))
			{
				base.StartCoroutine(this.mergerRejectRoutine());
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, okName, no);
	}

	/// <summary>
	/// Same three-way window for a pending designation, leading to the accept or the reject
	/// routine.
	/// </summary>
	private void designationAccept()
	{
		if (this.isOpenWnd_)
		{
			return;
		}
		this.isOpenWnd_ = true;
		string title = this.msgTA_.getMessage("WindowMsg_483_Title");
		string body = this.msgTA_.getMessage("WindowMsg_483_Body");
		string okName = this.msgTA_.getMessage("WindowMsg_Accept");
		string no = this.msgTA_.getMessage("WindowMsg_Refuse");
		commonWindow.pushYesNoWindow(title, body, null, delegate(Hashtable hash)
		{
			if (commonWindow_ContentYesNo.isResultYes(hash))
			{
				base.StartCoroutine(this.designationAcceptRoutine());
			}
			else if (commonWindow_ContentYesNo.isResultNo(hash))
			{
				base.StartCoroutine(this.designationRejectRoutine());
			}
			else
			{
				this.isOpenWnd_ = false;
			}
		}, 0f, null, okName, no);
	}

	/// <summary>
	/// Joins this guild by GuildId. The response callback releases the loading panel and input,
	/// then shows a result window whose OK raises the event and clears isOpenWnd_. The coroutine
	/// itself only waits for isLoad, which the callback clears after queuing that window.
	/// </summary>
	private IEnumerator joinRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildJoin(this.dataHolder_.Info.GuildId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				Hashtable callbackHash = new Hashtable();
				if (0 <= resultCode)
				{
					string title = "WindowMsg_087_Title";
					string body = "WindowMsg_087_Body";
					GuildView.EventId eventId = GuildView.EventId.Join;
					// If the reply's action_take equals applyActionTakeId_ (2), the reply is
					// treated as an application: window 278 and the Apply event replace the join
					// ones.
					int actionTake = hashAccessor.getInt("action_take", 0);
					if (this.applyActionTakeId_ == actionTake)
					{
						title = "WindowMsg_278_Title";
						body = "WindowMsg_278_Body";
						eventId = GuildView.EventId.Apply;
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title), this.msgTA_.getMessage(body), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(eventId, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = "WindowMsg_092_Title";
					string body2 = "WindowMsg_092_Body";
					int errorCode = resultCode;
					// Error window by code, defaulting to 092. For example, -11 gives window 237,
					// and -12 gives 238 and also adds "result" = "empty" to the hash sent with
					// Close. Negative codes not listed keep the default.
					switch (errorCode)
					{
					case -90:
					{
						title2 = "WindowMsg_523_Title";
						body2 = "WindowMsg_523_Body";
						break;
					}
					case -44:
					{
						title2 = "WindowMsg_551_Title";
						body2 = "WindowMsg_551_Body";
						break;
					}
					case -11:
					{
						title2 = "WindowMsg_237_Title";
						body2 = "WindowMsg_237_Body";
						break;
					}
					case -12:
					{
						title2 = "WindowMsg_238_Title";
						body2 = "WindowMsg_238_Body";
						callbackHash.Add("result", "empty");
						break;
					}
					case -13:
					{
						title2 = "WindowMsg_239_Title";
						body2 = "WindowMsg_239_Body";
						break;
					}
					case -14:
					{
						title2 = "WindowMsg_299_Title";
						body2 = "WindowMsg_299_Body";
						break;
					}
					case -1:
					{
						title2 = "WindowMsg_235_Title";
						body2 = "WindowMsg_235_Body";
						break;
					}
					case -2:
					{
						title2 = "WindowMsg_236_Title";
						body2 = "WindowMsg_236_Body";
						break;
					}
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title2), this.msgTA_.getMessage(body2), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						// Every join failure closes the panel through the Close event, carrying
						// callbackHash, which is empty unless -12 added its marker.
						this.eventCallback(GuildView.EventId.Close, callbackHash);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Leaves the user's own guild through guildLeave. Success raises Leave; when action_take
	/// equals dismissActionTakeId_ (3), only the message changes, to window 280. Failure shows 527
	/// for -90, 551 for -44 and 107 for any other code, then raises Reset.
	/// </summary>
	private IEnumerator leaveRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildLeave(delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = "WindowMsg_088_Title";
					string body = "WindowMsg_088_Body";
					GuildView.EventId eventId = GuildView.EventId.Leave;
					int actionTake = hashAccessor.getInt("action_take", 0);
					if (this.dismissActionTakeId_ == actionTake)
					{
						title = "WindowMsg_280_Title";
						body = "WindowMsg_280_Body";
						eventId = GuildView.EventId.Leave;
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title), this.msgTA_.getMessage(body), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(eventId, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				else
				{
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -90)
					{
						if (errorCode != -44)
						{
							windowMsgNo = 107;
						}
						else
						{
							windowMsgNo = 551;
						}
					}
					else
					{
						windowMsgNo = 527;
					}
					// Title and body keys are built from the number: 107 gives
					// "WindowMsg_107_Title" and "WindowMsg_107_Body".
					string title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
					{
						windowMsgNo
					}));
					string body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
					{
						windowMsgNo
					}));
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName, null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Reset, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Application flow, sending the same guildJoin request as joinRoutine. If action_take equals
	/// joinActionTakeId_ (1), the reply counts as a direct join: window 279 and the Join event
	/// replace the apply ones. Failures default to window 093 with their own per-code windows, and
	/// -12 again marks the Close hash with "result" = "empty".
	/// </summary>
	private IEnumerator applyRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildJoin(this.dataHolder_.Info.GuildId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				Hashtable callbackHash = new Hashtable();
				if (0 <= resultCode)
				{
					string title = "WindowMsg_089_Title";
					string body = "WindowMsg_089_Body";
					GuildView.EventId eventId = GuildView.EventId.Apply;
					int actionTake = hashAccessor.getInt("action_take", 0);
					if (this.joinActionTakeId_ == actionTake)
					{
						title = "WindowMsg_279_Title";
						body = "WindowMsg_279_Body";
						eventId = GuildView.EventId.Join;
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title), this.msgTA_.getMessage(body), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(eventId, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = "WindowMsg_093_Title";
					string body2 = "WindowMsg_093_Body";
					int errorCode = resultCode;
					switch (errorCode)
					{
					case -44:
					{
						title2 = "WindowMsg_551_Title";
						body2 = "WindowMsg_551_Body";
						break;
					}
					case -11:
					{
						title2 = "WindowMsg_242_Title";
						body2 = "WindowMsg_242_Body";
						break;
					}
					case -12:
					{
						title2 = "WindowMsg_243_Title";
						body2 = "WindowMsg_243_Body";
						callbackHash.Add("result", "empty");
						break;
					}
					case -13:
					{
						title2 = "WindowMsg_244_Title";
						body2 = "WindowMsg_244_Body";
						break;
					}
					case -14:
					{
						title2 = "WindowMsg_299_Title";
						body2 = "WindowMsg_299_Body";
						break;
					}
					case -1:
					{
						title2 = "WindowMsg_240_Title";
						body2 = "WindowMsg_240_Body";
						break;
					}
					case -2:
					{
						title2 = "WindowMsg_241_Title";
						body2 = "WindowMsg_241_Body";
						break;
					}
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title2), this.msgTA_.getMessage(body2), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Close, callbackHash);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Cancels an application through guildLeave. An action_take of 1 (leaveActionTakeId_) shows
	/// window 281 and 3 (dismissActionTakeId_) shows window 280; both raise Leave instead of
	/// ApplyCancel. Failures show 551 for -44 and 106 for every other code, then raise Reset.
	/// </summary>
	private IEnumerator applyCancelRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildLeave(delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = "WindowMsg_090_Title";
					string body = "WindowMsg_090_Body";
					GuildView.EventId eventId = GuildView.EventId.ApplyCancel;
					int actionTake = hashAccessor.getInt("action_take", 0);
					if (this.leaveActionTakeId_ == actionTake)
					{
						title = "WindowMsg_281_Title";
						body = "WindowMsg_281_Body";
						eventId = GuildView.EventId.Leave;
					}
					else if (this.dismissActionTakeId_ == actionTake)
					{
						title = "WindowMsg_280_Title";
						body = "WindowMsg_280_Body";
						eventId = GuildView.EventId.Leave;
					}
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage(title), this.msgTA_.getMessage(body), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(eventId, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				else
				{
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -90)
					{
						if (errorCode != -44)
						{
							windowMsgNo = 106;
						}
						else
						{
							windowMsgNo = 551;
						}
					}
					else
					{
						windowMsgNo = 106;
					}
					string title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
					{
						windowMsgNo
					}));
					string body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
					{
						windowMsgNo
					}));
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName, null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Reset, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Dismisses the guild through guildLeave. Success shows window 091 and raises Leave. Failure
	/// shows 528 for -90, 551 for -44 and 108 otherwise, then raises Reset.
	/// </summary>
	private IEnumerator dismissRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildLeave(delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					commonWindow.pushOneButtonWindow(this.msgTA_.getMessage("WindowMsg_091_Title"), this.msgTA_.getMessage("WindowMsg_091_Body"), this.msgTA_.getMessage("SystemMsg_Confirmation"), null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Leave, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				else
				{
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -90)
					{
						if (errorCode != -44)
						{
							windowMsgNo = 108;
						}
						else
						{
							windowMsgNo = 551;
						}
					}
					else
					{
						windowMsgNo = 528;
					}
					string title = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
					{
						windowMsgNo
					}));
					string body = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
					{
						windowMsgNo
					}));
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Reset, null);
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Sends the merger request with the user's message to this guild. After OK on success, the
	/// contract button is greyed out so the request cannot be sent again from this panel; no event
	/// reaches the view. Failure maps each known code to its own window and only clears isOpenWnd_.
	/// </summary>
	private IEnumerator mergerApplyRoutine(string message)
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildApplyMerger(this.dataHolder_.Info.GuildId, message, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = this.msgTA_.getMessage("WindowMsg_476_Title");
					string body = this.msgTA_.getMessage("WindowMsg_476_Body");
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.contractButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = string.Empty;
					string body2 = string.Empty;
					int windowMsgNo = 0;
					int errorCode = resultCode;
					// For example, -35 gives window 525 and -3 gives 487, while a code not listed,
					// such as -99, uses window 486 with the code formatted into its body.
					switch (errorCode)
					{
					case -44:
					{
						windowMsgNo = 551;
						break;
					}
					case -38:
					{
						windowMsgNo = 496;
						break;
					}
					case -37:
					{
						windowMsgNo = 495;
						break;
					}
					case -36:
					{
						windowMsgNo = 526;
						break;
					}
					case -35:
					{
						windowMsgNo = 525;
						break;
					}
					case -34:
					{
						windowMsgNo = 494;
						break;
					}
					case -33:
					{
						windowMsgNo = 493;
						break;
					}
					case -31:
					{
						windowMsgNo = 492;
						break;
					}
					case -30:
					{
						windowMsgNo = 491;
						break;
					}
					case -20:
					{
						windowMsgNo = 490;
						break;
					}
					case -12:
					{
						windowMsgNo = 489;
						break;
					}
					case -4:
					{
						windowMsgNo = 488;
						break;
					}
					case -3:
					{
						windowMsgNo = 487;
						break;
					}
					default:
					{
						windowMsgNo = 0;
						title2 = this.msgTA_.getMessage("WindowMsg_486_Title");
						string format = this.msgTA_.getMessage("WindowMsg_486_Body");
						body2 = StringUtil.format(format, new object[]
						{
							resultCode
						});
						break;
					}
					}
					// Known error codes map to a window id whose title and body are looked up.
					// Unknown codes use a generic window whose body is formatted with the raw
					// code, so windowMsgNo stays 0 to skip the lookup.
					if (0 < windowMsgNo)
					{
						title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
						{
							windowMsgNo
						}));
						body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
						{
							windowMsgNo
						}));
					}
					string okName2 = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName2, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Accepts the pending merger by MergerId. Success raises MergerAccept, so eventCallback stores
	/// this guild into the user data before forwarding; the contract button is then turned white
	/// and disabled.
	/// </summary>
	private IEnumerator mergerAcceptRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildAcceptMerger(this.dataHolder_.Info.MergerId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = this.msgTA_.getMessage("WindowMsg_477_Title");
					string body = this.msgTA_.getMessage("WindowMsg_477_Body");
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.MergerAccept, null);
						this.isOpenWnd_ = false;
						this.contractButton_.setButtonColor(ColorTmp.White);
						this.contractButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = string.Empty;
					string body2 = string.Empty;
					int windowMsgNo = 0;
					int errorCode = resultCode;
					// Code chain: -90 gives 522, -44 gives 551, -36 gives 502, -35 gives 501, -32
					// gives 500, -20 gives 499 and -12 gives 498. Any other code uses 497 with the
					// code in its body.
					if (errorCode != -90)
					{
						if (errorCode != -44)
						{
							if (errorCode != -36)
							{
								if (errorCode != -35)
								{
									if (errorCode != -32)
									{
										if (errorCode != -20)
										{
											if (errorCode != -12)
											{
												windowMsgNo = 0;
												title2 = this.msgTA_.getMessage("WindowMsg_497_Title");
												string format = this.msgTA_.getMessage("WindowMsg_497_Body");
												body2 = StringUtil.format(format, new object[]
												{
													resultCode
												});
											}
											else
											{
												windowMsgNo = 498;
											}
										}
										else
										{
											windowMsgNo = 499;
										}
									}
									else
									{
										windowMsgNo = 500;
									}
								}
								else
								{
									windowMsgNo = 501;
								}
							}
							else
							{
								windowMsgNo = 502;
							}
						}
						else
						{
							windowMsgNo = 551;
						}
					}
					else
					{
						windowMsgNo = 522;
					}
					if (0 < windowMsgNo)
					{
						title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
						{
							windowMsgNo
						}));
						body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
						{
							windowMsgNo
						}));
					}
					string okName2 = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName2, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Refuses the pending merger. Success and failure both end by turning the contract button
	/// white and disabled. Failures show 505 for -20, 504 for -12, and 503 with the code for
	/// anything else.
	/// </summary>
	private IEnumerator mergerRejectRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildRejectMerger(this.dataHolder_.Info.MergerId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = this.msgTA_.getMessage("WindowMsg_478_Title");
					string body = this.msgTA_.getMessage("WindowMsg_478_Body");
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.contractButton_.setButtonColor(ColorTmp.White);
						this.contractButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = string.Empty;
					string body2 = string.Empty;
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -20)
					{
						if (errorCode != -12)
						{
							windowMsgNo = 0;
							title2 = this.msgTA_.getMessage("WindowMsg_503_Title");
							string format = this.msgTA_.getMessage("WindowMsg_503_Body");
							body2 = StringUtil.format(format, new object[]
							{
								resultCode
							});
						}
						else
						{
							windowMsgNo = 504;
						}
					}
					else
					{
						windowMsgNo = 505;
					}
					if (0 < windowMsgNo)
					{
						title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
						{
							windowMsgNo
						}));
						body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
						{
							windowMsgNo
						}));
					}
					string okName2 = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName2, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.contractButton_.setButtonColor(ColorTmp.White);
						this.contractButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Accepts the pending designation by DesignationId. Success raises Reset and disables the
	/// multi-action button. Failures show 515 for -43, 514 for -42, 513 for -41, 512 for -20, and
	/// 511 with the code otherwise; they also disable the button.
	/// </summary>
	private IEnumerator designationAcceptRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildAcceptDesignation(this.dataHolder_.DesignationId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = this.msgTA_.getMessage("WindowMsg_484_Title");
					string body = this.msgTA_.getMessage("WindowMsg_484_Body");
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.eventCallback(GuildView.EventId.Reset, null);
						this.isOpenWnd_ = false;
						this.multiActionButton_.setButtonColor(ColorTmp.White);
						this.multiActionButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = string.Empty;
					string body2 = string.Empty;
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -43)
					{
						if (errorCode != -42)
						{
							if (errorCode != -41)
							{
								if (errorCode != -20)
								{
									windowMsgNo = 0;
									title2 = this.msgTA_.getMessage("WindowMsg_511_Title");
									string format = this.msgTA_.getMessage("WindowMsg_511_Body");
									body2 = StringUtil.format(format, new object[]
									{
										resultCode
									});
								}
								else
								{
									windowMsgNo = 512;
								}
							}
							else
							{
								windowMsgNo = 513;
							}
						}
						else
						{
							windowMsgNo = 514;
						}
					}
					else
					{
						windowMsgNo = 515;
					}
					if (0 < windowMsgNo)
					{
						title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
						{
							windowMsgNo
						}));
						body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
						{
							windowMsgNo
						}));
					}
					string okName2 = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName2, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.multiActionButton_.setButtonColor(ColorTmp.White);
						this.multiActionButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Refuses the designation, with 518 for -43, 517 for -20 and 516 with the code otherwise.
	/// Every outcome leaves the multi-action button white and disabled, and no event is raised.
	/// </summary>
	private IEnumerator designationRejectRoutine()
	{
		bool isLoad = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.guildRejectDesignation(this.dataHolder_.DesignationId, delegate(object result)
			{
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				int resultCode = hashAccessor.getInt("result");
				if (0 <= resultCode)
				{
					string title = this.msgTA_.getMessage("WindowMsg_485_Title");
					string body = this.msgTA_.getMessage("WindowMsg_485_Body");
					string okName = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, okName, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.multiActionButton_.setButtonColor(ColorTmp.White);
						this.multiActionButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				else
				{
					string title2 = string.Empty;
					string body2 = string.Empty;
					int windowMsgNo = 0;
					int errorCode = resultCode;
					if (errorCode != -43)
					{
						if (errorCode != -20)
						{
							windowMsgNo = 0;
							title2 = this.msgTA_.getMessage("WindowMsg_516_Title");
							string format = this.msgTA_.getMessage("WindowMsg_516_Body");
							body2 = StringUtil.format(format, new object[]
							{
								resultCode
							});
						}
						else
						{
							windowMsgNo = 517;
						}
					}
					else
					{
						windowMsgNo = 518;
					}
					if (0 < windowMsgNo)
					{
						title2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", new object[]
						{
							windowMsgNo
						}));
						body2 = this.msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", new object[]
						{
							windowMsgNo
						}));
					}
					string okName2 = this.msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title2, body2, okName2, null, delegate(Hashtable hash)
					{
						this.isOpenWnd_ = false;
						this.multiActionButton_.setButtonColor(ColorTmp.White);
						this.multiActionButton_.setActiveTypeAlpha(false);
					}, 0f, null, true, false);
				}
				isLoad = false;
			});
		});
		while (isLoad)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Inspector-assigned scene references. init and setup write into them, and only the emblem
	/// under flagIcon_ is created by this class.
	/// </summary>
	[SerializeField]
	private TextMesh nameText_;

	[SerializeField]
	private TextMesh descText_;

	[SerializeField]
	private SpriteText levelText_;

	[SerializeField]
	private SpriteText totaleTrophyTitleText_;

	[SerializeField]
	private SpriteText totaleTrophyValueText_;

	[SerializeField]
	private SpriteText expTitleText_;

	[SerializeField]
	private SpriteText expValueText_;

	[SerializeField]
	private SpriteText memberTitleText_;

	[SerializeField]
	private SpriteText memberValueText_;

	[SerializeField]
	private SpriteText policyTitleText_;

	[SerializeField]
	private SpriteText policyValueText_;

	[SerializeField]
	private SpriteText guildCodeTitleText_;

	[SerializeField]
	private SpriteText guildCodeValueText_;

	[SerializeField]
	private SpriteText requiredTrophyTitleText_;

	[SerializeField]
	private SpriteText requiredTrophyValueText_;

	[SerializeField]
	private SpriteText consentTitleText_;

	[SerializeField]
	private SpriteText consentValueText_;

	/// <summary>
	/// Root of the consent row, hidden when ConsentId is 0.
	/// </summary>
	[SerializeField]
	private GameObject consentObjRoot_;

	[SerializeField]
	private SpriteText countryTitleText_;

	[SerializeField]
	private SpriteText countryValueText_;

	/// <summary>
	/// Row showing the guild leader, filled by setupLeader and released by freeObject.
	/// </summary>
	[SerializeField]
	private GuildMemberSimpleObject leaderObject_;

	[SerializeField]
	private UIButton announceButton_;

	/// <summary>
	/// Main action button; its mode is State.
	/// </summary>
	[SerializeField]
	private PoliticHudFuncBtn contractButton_;

	[SerializeField]
	private PoliticHudFuncBtn helpRequestButton_;

	[SerializeField]
	private PoliticHudFuncBtn rankingButton_;

	/// <summary>
	/// Secondary button; its mode is subState_.
	/// </summary>
	[SerializeField]
	private PoliticHudFuncBtn multiActionButton_;

	[SerializeField]
	private UIButton descEditButton_;

	[SerializeField]
	private UIButton descActivateButton_;

	[SerializeField]
	private UIButton policyDescActivateButton_;

	/// <summary>
	/// Parent transform for the emblem created on the first setup.
	/// </summary>
	[SerializeField]
	private Transform flagIcon_;

	/// <summary>
	/// Set in init and used for most message lookups here; a few methods read the singleton
	/// directly instead.
	/// </summary>
	private MessageTableAccessor msgTA_;

	/// <summary>
	/// Receives every event forwarded by eventCallback; assigned in setup.
	/// </summary>
	private GuildView.GuildViewEventCallback callback_;

	/// <summary>
	/// Guild shown by the panel. It is assigned in setup and read by the button handlers and by the
	/// response callbacks, which run after the request completes.
	/// </summary>
	private GuildDataHolder dataHolder_;

	/// <summary>
	/// Expected values of the "action_take" field in server replies. joinActionTakeId_ and
	/// leaveActionTakeId_ are both 1, so the meaning depends on the request sent: applyRoutine
	/// compares with the first and applyCancelRoutine with the second.
	/// </summary>
	private readonly int joinActionTakeId_ = 1;

	private readonly int applyActionTakeId_ = 2;

	private readonly int leaveActionTakeId_ = 1;

	private readonly int dismissActionTakeId_ = 3;

	/// <summary>
	/// Passed to setup; Invite mode is active only when this is true and canJoin passes.
	/// </summary>
	private bool acceptInvitation_;

	/// <summary>
	/// Created on the first setup and reused by later calls.
	/// </summary>
	private GuildLevelEmblem emblem_;

	/// <summary>
	/// Multi-action mode, read by multiActionButtonCallback at press time.
	/// </summary>
	private GuildDetail.SubButtonState subState_;

	/// <summary>
	/// Tab currently shown; the edit button and the save routine use it.
	/// </summary>
	private GuildDetail.DescType curDescType_;

	/// <summary>
	/// True while any confirm, input or result window flow started here is open. It is set at the
	/// start of each flow and cleared on each way the flow can end, so repeated presses are ignored
	/// until then.
	/// </summary>
	private bool isOpenWnd_;
}
