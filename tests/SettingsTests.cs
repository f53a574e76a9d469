using UnityEngine;
using Xunit;

// The settings, the notices, the codes and the data transfer from the start's town (the side menu's "setting" and
// "other" buttons, the town entry's announcement).
[Collection("engine")]
public class SettingsTests
{
    // The settings screen: the music volume's slider and a push notification's switch are changed and the screen is
    // left; the options reach the server stand-in (other/set_options) and come back on the next boot of the device (the
    // volume from the device's saved settings, the switch from user/data).
    [Fact]
    public void SoundAndPushSettingsReachTheServerAndComeBackOnTheNextBoot()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.menu("setting");
            PushOrGemSettingListItem levelUp = null;
            Assert.True(EngineLoop.RunUntil(() => (levelUp = System.Array.Find(Object.FindObjectsOfType<PushOrGemSettingListItem>(), item => item.id == "push_building_levelup")) != null, 60 * 10));
            Device.part<UISlider>(Device.part<SoundSetting>(Device.open<SoundGemScreen>(), "soundSetting_"), "bgmSlider_").Value = 0.25f;
            Assert.True(levelUp.bSwOn);
            Device.tap(levelUp.Bsw[0]);
            Device.tap(HudMain.Instance.Generic, "homeButton_");

            // The screen holds input until the server stand-in has answered the options it sent.
            Assert.True(EngineLoop.RunUntil(() => Device.InTown && !UIManager.instance.blockInput, 60 * 10));
            Assert.Equal(0, (int)player.notificationOptions["push_building_levelup"]);
            Assert.Equal(0.25, System.Convert.ToDouble(player.localOptions["bgmVolume"]), 3);
            Assert.Equal(1, (int)player.notificationOptions["push_shield_lost"]);

            Assert.True(device.Relaunch());
            Assert.Equal(0.25f, ServiceLocator<SoundPlayer>.Instance.BGMVolume);
            Assert.False(UserDataHolder.Own.Setting.isValidPushNotify(DataModel.PushNotifyCategory.idBuilding_LevelUp_g));
            Assert.True(UserDataHolder.Own.Setting.isValidPushNotify(DataModel.PushNotifyCategory.idBattle_ShieldErase_g));
            Assert.Empty(device.Exceptions);
        }
    }

    // The announcement posted since the last entry opens by itself when the town is entered again the same day (after
    // the day's first entry, whose login information takes its place), shows the announcements' page (the host list's
    // info_page) and closes back to the town with the device's back key.
    [Fact]
    public void AnnouncementOpensAtTownEntryAndClosesBackToTheTown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            device.Server.Announce(2);
            device.StartAgain();
            Assert.True(EngineLoop.RunUntil(() => Device.campaignClosed() && Device.open<Infomation>() != null, 60 * 60));
            Assert.True(EngineLoop.RunUntil(() => Device.open<WebViewObject>() != null, 60 * 10));
            Assert.Contains("/web/info?lang=", Device.open<WebViewObject>().Url);
            Assert.False(Device.InTown);

            Device.backKey();
            // The league's window follows the announcements at a later launch.
            Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingWindow>() != null, 60 * 10));
            Device.closeLeagueWindow();
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 10));
            Assert.Null(Device.open<Infomation>());
            Assert.Null(Device.open<WebViewObject>());
            Assert.Empty(device.Exceptions);
        }
    }

    // The announcement posted at the server stand-in's start opens at the first town entry (after the day's login
    // stamp; Device.BootToTown closes it), the newest one kept as seen.
    [Fact]
    public void AnnouncementPostedAtTheServersStartOpensAtTheFirstTownEntry()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Assert.True(Infomation.isOpenedInfo);
            Assert.Equal("1", PlayerPrefs.GetString("lastId"));
            Assert.Empty(device.Exceptions);
        }
    }

    // The emergency alert held from the server stand-in's start (its start kept at the town entry) shows on the town's
    // infobar (the chat's revisions say one is held); once it ends (its start moved back a day) the bar is removed.
    [Fact]
    public void EmergencyAlertShowsOnTheTownsInfobarWhileHeld()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            device.Server.EmergencyAlertStart = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.True(EngineLoop.RunUntil(() => System.Array.Exists(Object.FindObjectsOfType<PoliticHudInfobar>(), bar => bar.Text == "Emergency alert"), 60 * 60));
            device.Server.EmergencyAlertStart -= 24 * 60 * 60;
            Assert.True(EngineLoop.RunUntil(() => !System.Array.Exists(Object.FindObjectsOfType<PoliticHudInfobar>(), bar => bar.Text == "Emergency alert"), 60 * 60));
            Assert.Empty(device.Exceptions);
        }
    }

    // The "other" menu's code button opens the event code input; a code typed in (the keyboard) and entered is
    // registered on the server stand-in (its reward in the present box) and listed in the history.
    [Fact]
    public void EventCodeTypedInIsRegistered()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_3");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EventCodeInputScreen>() != null, 60 * 10));
            EventCodeInputScreen input = Device.open<EventCodeInputScreen>();
            TouchScreenKeyboard.Typed = "ABCD1234EFGH5678";
            Device.tap(input.transform.Find("inputArea").GetComponent<UIButton>());
            Device.tap(input, "entercodeBtn_");
            Device.confirm();

            Assert.Equal("event001", (string)Assert.Single(player.eventCodes)["event_id"]);
            Assert.Single(player.inbox.Values, present => present.message == "EventCodeName_event001");
            Assert.True(EngineLoop.RunUntil(() => System.Array.Exists(Object.FindObjectsOfType<EventCodeListObject>(), row => row.Info == "ABCD-1234-EFGH-5678"), 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The "other" menu's coin history lists the gem log the server keeps, newest first, with their times: the event
    // code's gems received from the box (the category receive's gem button), then a shield bought with them; its back
    // returns to the menu with the input free.
    [Fact]
    public void CoinHistoryListsTheGemsGivenAndSpentNewestFirst()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_3");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EventCodeInputScreen>() != null, 60 * 10));
            TouchScreenKeyboard.Typed = "GEMS0001FREE0003";
            Device.tap(Device.open<EventCodeInputScreen>().transform.Find("inputArea").GetComponent<UIButton>());
            Device.tap(Device.open<EventCodeInputScreen>(), "entercodeBtn_");
            Device.confirm();
            Device.home();

            // The gems are received (the loading panel gone) before the box is left.
            Device.tap(HudMain.Instance.Politic, "inboxBtn_");
            Assert.True(EngineLoop.RunUntil(() => System.Array.Exists(Object.FindObjectsOfType<InboxObject>(), r => r.InboxItem != null), 60 * 10));
            Device.tap(Device.open<ItemReceivePanel>(), "categoryReceiveButton_");
            inboxCategoryReceiveMenu menu = null;
            Assert.True(EngineLoop.RunUntil(() => (menu = System.Array.Find(Object.FindObjectsOfType<inboxCategoryReceiveMenu>(), m => m.gameObject.activeInHierarchy)) != null, 60 * 10));
            Device.tap(Device.field<UIButton[]>(menu, "buttons")[(int)inboxCategoryReceiveMenu.InboxReceiveCategory.Gem]);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGem.Value == 200 && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Device.home();

            Device.tap(HudMain.Instance.Politic, "shieldButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ShopItemObjRoot>() != null, 60 * 10));
            Device.tap(Device.open<ShopItemObjRoot>().Button);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tap(Device.part<SpriteText>(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_").transform.parent.GetComponent<UIButton>());
            Device.confirm();
            Device.home();

            // The menu takes its buttons' taps once it has started (the side menu's start callback has run): the OK of
            // the window just closed leaves its scene's input unlock pending, which frees the input earlier.
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null && !Device.field<bool>(Device.open<HudSideGrandMenu>(), "isOpenScene_"), 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_1");
            HistoryObj[] rows = null;
            Assert.True(EngineLoop.RunUntil(() => Device.open<CoinConfirm>() != null && (rows = Object.FindObjectsOfType<HistoryObj>()).Length == 2 && !UIManager.instance.blockInput, 60 * 10));
            System.Array.Sort(rows, (x, y) => x.GetComponent<UIListItemContainer>().Index - y.GetComponent<UIListItemContainer>().Index);
            Assert.Equal(new[] { "-100 ", "+200" }, System.Array.ConvertAll(rows, r => Device.part<SpriteText>(r, "infoText_").Text));
            Assert.All(rows, r => Assert.NotEmpty(Device.part<SpriteText>(r, "timeText_").Text));
            Assert.True(rows[0].History.time_ >= rows[1].History.time_);

            Device.tap(HudMain.Instance.Generic, "backButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<CoinConfirm>() == null && Device.open<EtceteraTopMenu>() != null && !UIManager.instance.blockInput, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The "other" menu's inquiry: its entries are checked; the one the player unchecks (the OS) is left out of the
    // inquiry page's address the yes button opens, the others are sent.
    [Fact]
    public void InquirySendsTheCheckedEntries()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_11");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtcInquiryWindow>() != null, 60 * 10));
            EtcInquiryWindow inquiry = Device.open<EtcInquiryWindow>();
            Device.tap(Device.part<UIStateToggleBtn>(inquiry, "toggles_3"));
            Device.tap(inquiry, "yesBtn_");

            string sent = Application.OpenedURL;
            Assert.StartsWith(ServiceLocator<Configs>.Instance.InquiryURL() + "userid=" + ServiceLocator<Configs>.Instance.UserId + "&appver=", sent);
            Assert.Contains("&country=", sent);
            Assert.Contains("&device=", sent);
            Assert.DoesNotContain("osver=", sent);
            Assert.Empty(device.Exceptions);
        }
    }

    // The "other" menu's data transfer: a transfer code is made and shown on its set tab; on a second device the code is
    // typed in on the enter tab and confirmed: the game starts again and plays the first device's account.
    [Fact]
    public void TransferCodeIsShownAndASecondDeviceTakesOverTheAccount()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            string first = ServiceLocator<Configs>.Instance.UserId;
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_5");
            Assert.True(EngineLoop.RunUntil(() => Device.open<DataSetPanel>() != null, 60 * 10));
            DataSetPanel set = Device.open<DataSetPanel>();
            Device.tap(set, "issueButton_");
            SpriteText shown = Device.part<SpriteText>(set, "codeText_");
            Assert.True(EngineLoop.RunUntil(() => shown.Text != string.Empty, 60 * 10));
            string code = shown.Text;
            Assert.Equal(code, device.Server.FindPlayer(first).transferCode);

            Assert.True(device.BootOtherDevice());
            Assert.NotEqual(first, ServiceLocator<Configs>.Instance.UserId);
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_5");
            Assert.True(EngineLoop.RunUntil(() => Device.open<dataCodeEntry>() != null, 60 * 10));
            dataCodeEntry entry = Device.open<dataCodeEntry>();
            TouchScreenKeyboard.Typed = code;
            Device.tap(Device.part<UIButton>(Device.part<DataEntryInput>(entry, "inputButton_"), "button_"));
            Device.tap(entry.transform.Find("enterButton").GetComponent<UIButton>());
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Device.confirm();

            Assert.True(EngineLoop.RunUntil(() => Device.campaignClosed() && Device.infomationClosed() && Device.InTown && ServiceLocator<Configs>.Instance.UserId == first, 60 * 60));
            Assert.Empty(device.Exceptions);
        }
    }

    // Leaving the own town (its map cleared, as the map loader clears it for another map) schedules the device's local
    // notification of the shield's end, its push switch being on; none stays scheduled while the town is played.
    [Fact]
    public void LeavingTheTownSchedulesTheShieldsEndOnTheDevice()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId).shieldEndAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400;
            Assert.True(device.Relaunch());
            Assert.Empty(NotificationServices.scheduledLocalNotifications);

            ServiceLocator<PoliticMap>.Instance.clear();
            Assert.Equal(UserDataHolder.Own.Status.ShieldEndAt, Assert.Single(NotificationServices.scheduledLocalNotifications).fireDate);
            Assert.Empty(device.Exceptions);
        }
    }

    // The "other" menu's help (its header's help button) and its terms of service open their pages (html_place rows, on
    // the host list's web view place) and close back to the menu.
    [Fact]
    public void HelpAndTermsOpenTheirPagesFromTheOtherMenu()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("other");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null, 60 * 10));
            Device.tap(HudMain.Instance.Generic, "helpButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<WebViewObject>() != null, 60 * 10));
            Assert.Contains("/web/guide32?lang=", Device.open<WebViewObject>().Url);
            Device.backKey();
            Assert.True(EngineLoop.RunUntil(() => Device.open<WebViewObject>() == null, 60 * 10));

            Device.tap(Device.open<EtceteraTopMenu>(), "buttons_4");
            Assert.True(EngineLoop.RunUntil(() => Device.open<WebViewObject>() != null, 60 * 10));
            Assert.Contains("/web/tos?lang=", Device.open<WebViewObject>().Url);
            Device.tap(HudMain.Instance.Generic, "backButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<EtceteraTopMenu>() != null && Device.open<WebViewObject>() == null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // Another player's profile (a friend request's row menu) reports the player: a reason is chosen, confirmed, sent
    // (report_problem/send) and thanked for.
    [Fact]
    public void PlayerIsReportedFromTheirProfile()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player other = new Device.Player(device.Server);
            other.Call("friend/send_request", "friend_id", int.Parse(ServiceLocator<Configs>.Instance.UserId), "text", "hello");
            Device.menu("friend");
            Assert.True(EngineLoop.RunUntil(() => Device.open<FriendListRoot>() != null, 60 * 10));
            Device.tap(Device.open<FriendListRoot>(), "receivingButton_");
            PlayerListObject row = null;
            Assert.True(EngineLoop.RunUntil(() => (row = System.Array.Find(Object.FindObjectsOfType<PlayerListObject>(), r => r.Info != null && r.Info.UserId == other.UserId)) != null, 60 * 10));
            Device.tap(row, "button_");
            Device.tap(Device.open<FriendMenu>().GetComponentInChildren<SubMenu>().getButton(0));
            Assert.True(EngineLoop.RunUntil(() => Device.open<ProfileUser>() != null, 60 * 10));
            Device.tap(Device.open<ProfileUser>(), "warningButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ProfileNoticeWindow>() != null, 60 * 10));
            ProfileNoticeWindow notice = Device.open<ProfileNoticeWindow>();
            Device.tap(Device.part<UIRadioBtn>(notice, "radioButtons_1"));
            Device.tap(notice, "dicede_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            Device.confirm();
            Assert.Null(Device.open<ProfileNoticeWindow>());
            Assert.Empty(device.Exceptions);
        }
    }
}
