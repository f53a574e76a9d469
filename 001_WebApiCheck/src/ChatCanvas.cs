// Root of the chat that the map HUD makes from the "chatCanvas" prefab (HudPolitic.start): it hangs itself under the
// HUD's chat root. Its open button (a tap, or a flick right) brings in the chat's view and a tap, a flick left or the
// back button takes it out. The view holds two chats (ChatTypePack), each an upper view (the input and its send
// button, the guild's yell request, the translate switch) and a scroll view of statements: the guild's
// (ChatMain.ChatList, with the calls to battles of ChatMain.ChatListBattle) and the global one (ChatMain.GlobalChatList);
// each chat's change button switches to the other.
// While the view is in, ChatMain reads both and calls back here to show them. The upper views' buttons call
// sendMessage, sendRequest and switchTranslate.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatCanvas : MonoBehaviour
{
	[SerializeField] private ChatTypePack guild_;
	[SerializeField] private ChatTypePack global_;
	[SerializeField] private ChatOpenButton openButton_;
	[SerializeField] private GameObject view_;
	[SerializeField] private Button backButton_;
	[SerializeField] private ChatSubMenu subMenu_;

	private ChatMain chatMain_;
	private ChatTypePack shown_;
	private bool open_;
	private bool requestFormActive_ = true;
	private bool isTapEventEnable_ = true;
	private GameObject openMenu_;
	private int androidBackKeyActionId_ = -1;

	public bool BackButtonActive
	{
		set { backButton_.gameObject.SetActive(value); }
	}

	/// <summary>Whether the guild chat offers the yell request (its upper view's request button and count).</summary>
	public bool RequestFormActive
	{
		get { return requestFormActive_; }
		set
		{
			requestFormActive_ = value;
			if (open_ && chatMain_.InGuild)
			{
				guild_.upper_.setJoinGuild(requestFormActive_, chatMain_.OwnYellRequestCount, chatMain_.ActiveMembers, chatMain_.Members);
			}
		}
	}

	/// <summary>Hangs the chat under the HUD's chat root, at its origin.</summary>
	public void setChatRootTransform(Transform chatRoot)
	{
		transform.parent = chatRoot;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}

	/// <summary>Sets up both chats and the open button; the view starts out, on the guild's chat.</summary>
	public void start()
	{
		gameObject.SetActive(true);
		chatMain_ = ServiceLocator<ChatMain>.Instance;
		setupPack(guild_, global_);
		setupPack(global_, guild_);
		subMenu_.start();
		openButton_.OnClick = () => { if (open_) Close(); else Open(); };
		openButton_.OnFlick = (delta) => { if (delta.x > 0f) Open(); else Close(); };
		backButton_.onClick.AddListener(Close);
		change(guild_);
		view_.SetActive(false);
	}

	private void setupPack(ChatTypePack pack, ChatTypePack other)
	{
		pack.scroll_.init();
		pack.scroll_.setStatementCallbacks(replay, yell, toRaidBoss, toCoopBattle, onStatement);
		pack.changeButton_.onClick.AddListener(() => change(other));
	}

	public void Open()
	{
		if (open_) return;
		open_ = true;
		view_.SetActive(true);
		guild_.scroll_.ItemRestoreAnim();
		global_.scroll_.ItemRestoreAnim();
		chatMain_.setGetCallback(showGuild, showGlobal);
		chatMain_.setYellCallback(guild_.scroll_.updateYell, showGlobal);
		chatMain_.Open();
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(Close);
	}

	public void Close()
	{
		if (!open_) return;
		open_ = false;
		if (null != openMenu_) closeSubMenu();
		view_.SetActive(false);
		chatMain_.setGetCallback(null);
		chatMain_.setYellCallback(null);
		chatMain_.Close();
		guild_.scroll_.setTopPosition();
		global_.scroll_.setTopPosition();
		if (0 <= androidBackKeyActionId_)
		{
			HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
			androidBackKeyActionId_ = -1;
		}
	}

	public void setTapEventEnable(bool isEnable)
	{
		isTapEventEnable_ = isEnable;
		guild_.scroll_.setTapEventEnable(isEnable);
		global_.scroll_.setTapEventEnable(isEnable);
	}

	/// <summary>Shows one chat and hides the other.</summary>
	private void change(ChatTypePack pack)
	{
		if (null != openMenu_) closeSubMenu();
		shown_ = pack;
		foreach (ChatTypePack p in new[] { guild_, global_ })
		{
			p.upper_.gameObject.SetActive(p == pack);
			p.scroll_.gameObject.SetActive(p == pack);
		}
		pack.scroll_.setTopPosition();
	}

	/// <summary>The guild's chat as ChatMain read it: its statements when new ones came, its upper view.</summary>
	private void showGuild()
	{
		if (!chatMain_.InGuild)
		{
			chatMain_.NewStatement = false;
			guild_.scroll_.setEmptyGuid();
			guild_.upper_.setEmptyGuild();
			return;
		}
		if (chatMain_.NewStatement)
		{
			List<ChatStatement> statements = new List<ChatStatement>();
			foreach (ChatStatement st in chatMain_.ChatList)
			{
				if (chatMain_.ReplayList.Contains(st.Id)) st.CanReplay = true;
				// A request is shown with its yells, or not at all.
				if (st.Type == ChatStatement.ChatType.Request)
				{
					if (!chatMain_.YellList.ContainsKey(st.Id)) continue;
					st.YellData = chatMain_.YellList[st.Id];
				}
				statements.Add(st);
			}
			// The calls to battles (the guild members' and the friends') stand among the statements by their time, newest
			// first as the statements.
			statements.AddRange(chatMain_.ChatListBattle);
			statements = new List<ChatStatement>(System.Linq.Enumerable.OrderByDescending(statements, st => st.ChatTime));
			guild_.scroll_.setStatements(statements);
			guild_.scroll_.setTapEventEnable(isTapEventEnable_);
			chatMain_.NewStatement = false;
		}
		guild_.upper_.setJoinGuild(requestFormActive_, chatMain_.OwnYellRequestCount, chatMain_.ActiveMembers, chatMain_.Members);
	}

	/// <summary>The global chat as ChatMain read it.</summary>
	private void showGlobal()
	{
		global_.scroll_.setStatements(chatMain_.GlobalChatList);
		global_.scroll_.setTapEventEnable(isTapEventEnable_);
		global_.upper_.setGlobal();
	}

	/// <summary>The send button: the shown chat's input goes to its chat.</summary>
	public void sendMessage()
	{
		string text = shown_.upper_.InputText;
		if (StringUtil.isEmptyOrWhiteSpace(text)) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		if (shown_ == guild_)
		{
			chatMain_.sendStatement(text);
		}
		else
		{
			chatMain_.sendGlobalComment(text);
		}
		shown_.upper_.InputText = string.Empty;
		shown_.upper_.stopSendButton();
	}

	/// <summary>The request button (and the guild's detail): a yell request with the message the player writes.</summary>
	public void sendRequest()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushInputWindow(msgTable.getMessage("ChatMsg_request_win_title"),
									 msgTable.getMessage("ChatMsg_request_win_body"),
									 guild_.upper_.InputText,
									 3, 20,
									 null,
									 (hashTable) =>
										{
											if(null == hashTable)				return;
											if(!commonWindow_ContentYesNo.isResultYes(hashTable))	return;
											var msg = hashTable[commonWindow.messageKey_g].ToString();
											if(msg.Length == 0)					return;

											// バトルポイントが最大のときは作成不可
											if(UserDataHolder.Own.Status.BattlePoint.isMaxValue)
											{
												commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_249_Title"),
																				   msgTable.getMessage("WindowMsg_249_Body"),
																				   msgTable.getMessage("WindowMsg_OK"),
																				   null,
																				   null,
																				   0f,
																				   null,
																				   true
																				   );
											}else
											{
												guild_.upper_.InputText = string.Empty;
												chatMain_.sendYellRequest(StringUtil.removeLineBreak(msg));
											}
										},
									 "Yes", "No",
									 -1f,
									 true
									 );
	}

	/// <summary>The translate switch: the chats are read again translated (or not).</summary>
	public void switchTranslate()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		chatMain_.isTranslateChat = !chatMain_.isTranslateChat;
		guild_.upper_.switchTranslateButton(chatMain_.isTranslateChat);
		global_.upper_.switchTranslateButton(chatMain_.isTranslateChat);
		chatMain_.NewStatement = true;
		chatMain_.Open();
	}

	/// <summary>
	/// A tap on a statement: with translation on, another player's untranslated message is translated in place;
	/// otherwise the sender's menu opens (a second tap on the same statement closes it).
	/// </summary>
	private void onStatement(GameObject obj, ChatStatement st)
	{
		if (st.UserId.ToString() == UserDataHolder.Own.Status.UserId) return;
		if (chatMain_.isTranslateChat && !st.IsTranslate && st.Type == ChatStatement.ChatType.Normal)
		{
			ChatTypePack pack = shown_;
			chatMain_.translateChat(st.Id, (body, language) =>
			{
				st.Statement = body;
				st.IsTranslate = true;
				if (pack == global_)
				{
					showGlobal();
					return;
				}
				chatMain_.NewStatement = true;
				showGuild();
			});
			return;
		}
		if (openMenu_ == obj)
		{
			closeSubMenu();
			return;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		openMenu_ = obj;
		if (shown_ == global_)
		{
			subMenu_.showGlobalMenu(st.UserId, st.GuildId, st.GuildAuthority, st.Name, obj.transform.position.y, Close, () => { openMenu_ = null; });
		}
		else
		{
			subMenu_.showMenu(st.UserId, st.Name, obj.transform.position.y, Close, () => { openMenu_ = null; });
		}
	}

	private void closeSubMenu()
	{
		openMenu_ = null;
		subMenu_.close();
	}

	private void replay(ChatStatement statement)
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Close();
		chatMain_.toReplay(statement.Id);
	}

	private void yell(ChatStatement statement)
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		chatMain_.presentYell(statement.Id);
	}

	// Taps while the view comes in start no battle.
	private void toRaidBoss(ChatStatement statement)
	{
		if (!open_) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Close();
		StartCoroutine(HudMain.Instance.Generic.GrandMenu.onBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid));
	}

	private void toCoopBattle(ChatStatement statement)
	{
		if (!open_) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Close();
		var acc = statement.Options;
		// The coop battle arguments are read from option keys "5", "1" and "2", in that order.
		StartCoroutine(HudMain.Instance.Generic.GrandMenu.onCoopBattle(acc.getString("5"), acc.getString("1"), acc.getString("2")));
	}
}
