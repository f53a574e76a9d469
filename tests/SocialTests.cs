using System;
using UnityEngine;
using Xunit;

// The social jobs from the start's town, as a player plays them: the inbox and mail, friends and profiles, chat.
[Collection("engine")]
public class SocialTests
{
    // The first row of a list that shows an entry.
    static T row<T>(Func<T, bool> shows) where T : UnityEngine.Object
    {
        T found = null;
        Assert.True(EngineLoop.RunUntil(() => (found = Array.Find(UnityEngine.Object.FindObjectsOfType<T>(), r => shows(r))) != null, 60 * 10));
        return found;
    }

    // A present the server puts in the box shows in the inbox (HUD's inbox button); its receive button takes it into
    // the resources, on the client and on the server, and into the receive record.
    [Fact]
    public void PresentReceivedFromTheInboxShowsInTheResources()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int gold = player.gold;
            player.givePresent("item03_0000101", 500, "INBOX_MSG_001");

            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            InboxObject present = row<InboxObject>(r => r.InboxItem != null && r.InboxItem.ItemId == "item03_0000101");
            Device.tap(present, "receiveButton_");

            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGold.Value == gold + 500, 60 * 10));
            Assert.Equal(gold + 500, player.gold);
            // The other presents (the day's login stamp and the login campaign's day gave one each) wait still.
            Assert.Equal(2, player.inbox.Count);
            Assert.Single(player.inboxReceived);
            Assert.Empty(device.Exceptions);
        }
    }

    // The inbox's category receive: its gold button takes the gold presents alone (the day's login stamp's), the mana
    // present (the login campaign's) waits still, and the menu closes.
    [Fact]
    public void CategoryReceiveTakesThatCategoryAlone()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            int gold = player.gold;
            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            row<InboxObject>(r => r.InboxItem != null);
            Device.tap(Device.open<ItemReceivePanel>(), "categoryReceiveButton_");
            inboxCategoryReceiveMenu menu = row<inboxCategoryReceiveMenu>(m => m.gameObject.activeInHierarchy);
            Device.tap(Device.field<UIButton[]>(menu, "buttons")[(int)inboxCategoryReceiveMenu.InboxReceiveCategory.Gold]);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");

            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGold.Value == gold + 500, 60 * 10));
            Assert.Equal("item03_0000201", Assert.Single(player.inbox.Values).itemId);
            Assert.False(menu.gameObject.activeSelf);
            Assert.Empty(device.Exceptions);
        }
    }

    // Mails from other players the server keeps show in the inbox's received mails; selecting the second reads it (the
    // server keeps it read); the reply the player types goes to its sender, whose mailbox then holds it. The sent tab
    // refreshed and a mail of several erased leave one row a mail.
    [Fact]
    public void MailSentToAnotherPlayerIsReadByThatPlayer()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player[] senders = { new Device.Player(device.Server), new Device.Player(device.Server) };
            foreach (Device.Player sender in senders) sender.Call("mailbox/send", "to_id", int.Parse(player.userId), "name", string.Empty, "message", "hello");

            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            MailObject mail = row<MailObject>(r => r.gameObject.activeInHierarchy && r.Info != null && r.GetComponent<UIListItemContainer>().Index == 1);
            Device.Player other = Array.Find(senders, p => p.UserId == mail.Info.UserId);
            Device.tap(mail, "bgButton_");
            Assert.True(EngineLoop.RunUntil(() => new System.Collections.Generic.List<GameServer.Player.Mail>(player.mailsReceived.Values).Exists(m => m.read && m.otherId == other.UserId), 60 * 10));

            TouchScreenKeyboard.Typed = "hi back";
            Device.tap(mail.GetComponentInParent<ReceivedMailPanel>().GetComponentInChildren<MailDetail>(), "replyBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentInput>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentInput>(), "inputArea_");
            Device.tap(Device.open<commonWindow_ContentInput>(), "yesButton_");

            // Sent: the player is told so.
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentOneButton>() != null, 60 * 10));
            System.Collections.Hashtable received = (System.Collections.Hashtable)other.Call("mailbox/get_list")["received"];
            Assert.Single(received);
            HashAccessor reply = new HashAccessor((System.Collections.Hashtable)new System.Collections.ArrayList(received.Values)[0]);
            Assert.Equal("hi back", reply.getString("message"));
            Assert.Equal(player.userId, reply.getInt("from_id").ToString());

            // The sent tab, tapped twice (the received tab between) once the reply is listed, lists it once; a received
            // mail selected and erased from its detail (its yes, then the OK) leaves the other once, among the rows shown
            // and in the list, its amount told.
            Device.confirm();
            InboxMailViewRoot inbox = Device.open<InboxMailViewRoot>();
            SendMailPanel sent = Device.open<SendMailPanel>();
            ReceivedMailPanel mails = mail.GetComponentInParent<ReceivedMailPanel>();
            Assert.True(EngineLoop.RunUntil(() => sent.GetComponentsInChildren<MailObject>().Length == 1, 60 * 10));
            foreach (string tab in new[] { "sendMailTab_", "receivedMailTab_", "sendMailTab_" })
            {
                Device.tap(inbox, tab);
                Assert.True(EngineLoop.RunUntil(() => !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            }
            Assert.Single(sent.GetComponentsInChildren<MailObject>());
            Device.tap(row<MailObject>(r => r.gameObject.activeInHierarchy && r.GetComponentInParent<ReceivedMailPanel>() == mails), "bgButton_");
            Device.tap(mails.GetComponentInChildren<MailDetail>(), "deleteBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentYesNo>(), "yesButton_");
            Device.confirm();
            Assert.Single(mails.GetComponentsInChildren<MailObject>());
            Assert.Equal(1, Device.field<UIScrollListEx>(mails, "scrollList_").Count);
            Assert.Equal("1 / 100", Device.field<SpriteText>(mails, "amountText_").Text);
            Assert.Empty(device.Exceptions);
        }
    }

    // A friend request another player sends shows in the friend list's received requests (HUD side menu's friend
    // button), under that tab alone as the tabs switch back and forth; confirming it from the row's menu and accepting
    // makes both friends, as that player's list then shows.
    [Fact]
    public void FriendRequestIsSentAndAccepted()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player other = new Device.Player(device.Server);
            Assert.Equal(0, new HashAccessor(other.Call("friend/send_request", "friend_id", int.Parse(player.userId), "text", "hello")).getInt("result"));

            Device.menu("friend");
            Assert.True(EngineLoop.RunUntil(() => Device.open<FriendListRoot>() != null, 60 * 10));
            FriendListRoot list = Device.open<FriendListRoot>();
            Device.tap(list, "receivingButton_");
            PlayerListObject request = row<PlayerListObject>(r => r.Info != null && r.Info.UserId == other.UserId);
            foreach (string tab in new[] { "friendButton_", "sendingButton_", "receivingButton_", "friendButton_", "sendingButton_", "receivingButton_" })
            {
                Device.tap(list, tab);
                Assert.Equal(tab == "receivingButton_", request.gameObject.activeInHierarchy);
            }
            Device.tap(request, "button_");
            // The row's menu: profile, visit, mail, then the request's confirmation.
            UIButton confirmation = Device.open<FriendMenu>().GetComponentInChildren<SubMenu>().getButton(3);
            Assert.True(EngineLoop.RunUntil(() => confirmation.Tap(), 60));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentFriendRequest>() != null, 60 * 10));
            UIButton accept = Device.open<commonWindow_ContentFriendRequest>().transform.Find("yes").GetComponent<UIButton>();
            Assert.True(EngineLoop.RunUntil(() => accept.Tap(), 60));
            Device.confirm();

            Assert.Equal(new[] { other.UserId }, player.friends.ToArray());
            System.Collections.Hashtable friends = (System.Collections.Hashtable)other.Call("friend/get_friend_list")["friend_list"];
            Assert.Equal(player.userId, new HashAccessor((System.Collections.Hashtable)friends["0"]).getInt("friend_id").ToString());
            Assert.Empty(device.Exceptions);
        }
    }

    // The friend list's ID box takes another player's ID typed on the keyboard; its find button opens the request,
    // whose message the player types and sends. Once that player accepts, the list shows the friend, and its row's
    // menu removes it (the player's card confirms it): neither is the other's friend any more.
    [Fact]
    public void FriendFoundByIdIsRequestedAndRemoved()
    {
        using (Device device = new Device())
        {
            Device.Player other = new Device.Player(device.Server);
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

            findById(other.UserId);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentFriendRequest>() != null, 60 * 10));
            commonWindow_ContentFriendRequest request = Device.open<commonWindow_ContentFriendRequest>();
            Device.tap(Device.part<UIButton>(request, "inputArea_"));
            Device.type("let us be friends");
            Device.tap(request.transform.Find("yes").GetComponent<UIButton>());
            Device.confirm();
            Assert.Equal("let us be friends", device.Server.FindPlayer(other.UserId).friendRequestsReceived[player.userId]);

            other.Call("friend/accept_request", "friend_id", int.Parse(player.userId));
            Device.home();
            friendList();
            Device.tap(row<PlayerListObject>(r => r.Info != null && r.Info.UserId == other.UserId), "button_");
            // The friend's menu: profile, visit, mail, then the removal.
            UIButton release = Device.open<FriendMenu>().GetComponentInChildren<SubMenu>().getButton(3);
            Assert.True(EngineLoop.RunUntil(() => release.Tap(), 60));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPlayerTwoBtn>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentPlayerTwoBtn>().transform.Find("yes").GetComponent<UIButton>());
            Device.confirm();

            Assert.Empty(player.friends);
            Assert.Empty(device.Server.FindPlayer(other.UserId).friends);
            Assert.Empty(device.Exceptions);
        }
    }

    // An ID no player has: the find button tells so in a window of text alone (commonWindow_ContentText), and nothing
    // is requested.
    [Fact]
    public void UnknownIdIsToldAndNotRequested()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            findById("987654");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow>() != null && Device.open<commonWindow>().ContentsBase != null, 60 * 10));
            Assert.Equal(typeof(commonWindow_ContentBase), Device.open<commonWindow>().ContentsBase.GetType());
            Assert.Empty(device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId).friendRequestsSent);
            Assert.Empty(device.Exceptions);
        }
    }

    // The friend list from the HUD side menu, once it has loaded.
    static FriendListRoot friendList()
    {
        Device.menu("friend");
        Assert.True(EngineLoop.RunUntil(() => Device.open<FriendListRoot>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        return Device.open<FriendListRoot>();
    }

    // The player types an ID in the friend list's ID box and taps its find button.
    static void findById(string userId)
    {
        FriendListRoot list = friendList();
        TouchScreenKeyboard.Typed = userId;
        Device.tap(list.transform.Find("idInputArea").GetComponent<UIButton>());
        Device.tap(Device.field<UIButton>(list, "findPlayerButton_"));
    }

    // The HUD's my-page button opens the own profile (mypageRoot, user/mypage) in its my-page mode; the introduction
    // the player types there is saved on the server and shown.
    [Fact]
    public void OwnProfileOpensAndItsIntroductionIsSaved()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

            Device.tap(HudMain.Instance.Politic, "myPageButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ProfileUser>() != null, 60 * 10));
            TouchScreenKeyboard.Typed = "I build towns";
            Device.tap(Device.open<ProfileUser>(), "editIntroduction_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentInput>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentInput>(), "inputArea_");
            Device.tap(Device.open<commonWindow_ContentInput>(), "yesButton_");

            TextMesh shown = Device.open<ProfileUser>().transform.Find("userProfile_Root/userProfile_").GetComponent<TextMesh>();
            Assert.True(EngineLoop.RunUntil(() => shown.text == "I build towns", 60 * 10));
            Assert.Equal("I build towns", player.introduction);
            Assert.Empty(device.Exceptions);
        }
    }

    // The HUD's chat canvas: its open button brings in the chat, the change button shows the global chat, and what the
    // player writes there and sends (chat/send_global) shows in the global chat's list, and to another player.
    [Fact]
    public void GlobalChatMessageIsSentAndShown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Transform chat = HudMain.Instance.Politic.ChatViewObj.transform;

            chat.Find("openButton_").GetComponent<ChatOpenButton>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
            Device.click(chat.Find("view_/guild_change").GetComponent<UnityEngine.UI.Button>());
            Transform upper = chat.Find("view_/global_upper");
            upper.Find("inputField_Root/inputField_").GetComponent<UnityEngine.UI.InputField>().text = "hello world";
            Device.click(upper.Find("sendMessageButton_Root/sendMessageButton_").GetComponent<UnityEngine.UI.Button>());

            row<ChatItemBase>(item => item.gameObject.activeInHierarchy && item.transform.Find("msg_Root/msg_").GetComponent<UnityEngine.UI.Text>().text == "hello world");
            System.Collections.Hashtable entries = (System.Collections.Hashtable)new Device.Player(device.Server).Call("chat/get_global")["entries"];
            HashAccessor said = new HashAccessor((System.Collections.Hashtable)new System.Collections.ArrayList(entries.Values)[0]);
            Assert.Equal("hello world", said.getString("body"));
            Assert.Equal(player.userId, said.getInt("viewer_id").ToString());
            Assert.Empty(device.Exceptions);
        }
    }

    // A replay posted to the guild chat: a member of the player's guild attacks the player's town and shares
    // the attack's replay while the player's guild chat is open (after the member's greeting shows); the chat reads the
    // replays (chat/get_replays), marks the statement playable, and its button plays the attack back on the player's town.
    [Fact]
    public void ReplayPostedToTheGuildChatIsPlayedByAnotherMember()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player other = device.JoinOthersGuild();
            Transform chat = HudMain.Instance.Politic.ChatViewObj.transform;
            chat.Find("openButton_").GetComponent<ChatOpenButton>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData());

            // The member's greeting, which the open chat shows first.
            object chatSession = other.Call("chat/create_session")["chat_session_id"];
            other.Call("chat/send", "chat_session_id", chatSession, "text", "hi", "from_index", 0);
            row<ChatItemBase>(item => item.gameObject.activeInHierarchy && item.transform.Find("msg_Root/msg_").GetComponent<UnityEngine.UI.Text>().text == "hi");

            // The member's attack, and its client's recording of it (a second in which it put nothing down).
            PoliticBattleMonsterOperator recording = new PoliticBattleMonsterOperator();
            recording.play();
            for (int i = 0; i < 60; i++) recording.update();
            object key = other.Call("battle/pvp/get_target")["battle_key"];
            other.Call("battle/pvp/start", "battle_key", key);
            other.Call("battle/pvp/finish", "battle_key", key, "stars", 0, "result_ratio", 0.0, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } }, "replay", recording.save());
            int logId = new HashAccessor(other.Call("battle/pvp/get_battle_logs"))["offense"]["0"].getInt("id");
            Assert.Equal(0, new HashAccessor(other.Call("battle/pvp/share_replay", "log_id", logId, "type", "offense", "text", "watch this")).getInt("result"));

            ChatItem_ReplayObj shared = row<ChatItem_ReplayObj>(r => r.gameObject.activeInHierarchy && Device.field<ChatItemBase>(r, "baseItem_") != null && Device.field<ChatStatement>(Device.field<ChatItemBase>(r, "baseItem_"), "statement_").CanReplay);
            Device.click(Device.field<UnityEngine.UI.Button>(shared, "replay_"));
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.ReplayBattle && map.OwnerUser.UserId == own.userId && map.IsSetupFinished, 60 * 20));
            Assert.Empty(device.Exceptions);
        }
    }

    // The raid lobby's matching chat (a raid called from the quest select, into its lobby) reads the player's phrase
    // dictionary (other/get_battlechat_dictionary); its greet picker lists the dictionary's greetings, and the one
    // picked shows in the chat's log.
    [Fact]
    public void BattleChatPhraseIsPickedFromTheLoadedDictionary()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            RaidTests.callRaid(device);
            Assert.True(EngineLoop.RunUntil(() => Device.open<BattleChatMain>() != null && player.battleChatWords != null, 60 * 20));
            string greeting = player.battleChatWords["ChatItem_01_001"];
            Assert.True(EngineLoop.RunUntil(() => Singleton<BattleChatWordsCache>.Instance.WordList.ContainsKey("ChatItem_01_001"), 60 * 10));

            Device.tap(Device.open<BattleChatMain>(), "chatGreetButton_");
            BattleChatSelectorItem phrase = row<BattleChatSelectorItem>(r => r.gameObject.activeInHierarchy && r.transform.Find("text_Root/text_").GetComponent<MultiLineSystemFont>().Text_ == greeting);
            Device.tap(phrase, "button_");
            row<BattleChatItem>(r => r.transform.Find("message_Root/message_").GetComponent<MultiLineSystemFont>().Text_ == greeting);
            Assert.Empty(device.Exceptions);
        }
    }
}
