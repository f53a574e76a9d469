using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start as a user runs it: whenever the program waits for the player it lists the controls that take a tap and
// taps the one named on its input; at the input's end it says where the program waits and ends with exit 0.
[Collection("engine")]
public class StartInputTests
{
    // The first launch's taps to the own town (the language, the download, the tutorial and its name, the guide, the login
    // campaign's sheet, the login stamp, the announcements closed by the back key).
    const string boot_g = "loadingFirstLanguageSettingWindow.button_\nLoadingYesNoWindow.yesButton_\nMainteMessageWindow.button_\n"
        + "InsertEventLayer.foregroundScreenButton\ntype: Tarou\ncommonWindow_ContentNameEdit.inputArea_\n"
        + "commonWindow_ContentNameEdit.commonWindowButton\ncommonWindow_ContentNameEditConfirm.buttonText2_Root\n"
        + "commonWindow_ContentFirstTime.rightArrow_\ncommonWindow_ContentFirstTime.rightArrow_\n"
        + "commonWindow_ContentFirstTime.rightArrow_\ncommonWindow.commonWindow_BackButton\nLoginCampaignStampWindow.ok_\nLoginStampMain.button_\nback\n";

    // The start run with the input given; its exit code and what it wrote. check runs before the run's engine is reset.
    static string run(string lines, out int exit, Action check = null, TextReader typed = null)
    {
        ServiceLocatorClassCollection.release();
        Singleton<UserDataHolderRoot>.clear();
        SingletonClassCollection.release();
        EngineLoop.Reset();
        TextWriter output = Console.Out, error = Console.Error;
        TextReader input = Console.In;
        StringWriter seen = new StringWriter();
        Console.SetOut(seen);
        Console.SetIn(typed ?? new StringReader(lines));
        try
        {
            exit = Program.Main(new string[0]);
            if (check != null) check();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
            Console.SetIn(input);
            // The run's services leave as Device's do (their listeners unsubscribed), before the engine forgets them.
            ServiceLocatorClassCollection.release();
            Singleton<UserDataHolderRoot>.clear();
            SingletonClassCollection.release();
            EngineLoop.Reset();
            EngineLoop.Paced = false;
        }
        return seen.ToString();
    }

    // An input whose lines come a while after the start asks for them, as a player's do.
    class PlayerInput : StringReader
    {
        public PlayerInput(string lines) : base(lines) { }
        public override string ReadLine() { System.Threading.Thread.Sleep(1500); return base.ReadLine(); }
    }

    [Fact]
    public void TapsTheNamedControlAndEndsWaitingAtTheInputsEnd()
    {
        int exit;
        float played = 0f;
        string text = run(null, out exit, () => played = Time.unscaledTime, new PlayerInput("loadingFirstLanguageSettingWindow.noSuchButton_\nloadingFirstLanguageSettingWindow.button_\n"));
        Assert.Equal(0, exit);
        Assert.Contains("start: no control \"loadingFirstLanguageSettingWindow.noSuchButton_\" takes a tap now", text);
        Assert.Contains("start: tapped loadingFirstLanguageSettingWindow.button_", text);
        // The tap asked for the language's confirmation, where the input ended.
        Assert.Matches("start: the end of the input; in scene \"login\" .* LoadingYesNoWindow.yesButton_", text);
        // The time each line took to come was played too (frames beyond the ones counted), as a device plays on.
        Assert.True(played * 60f - int.Parse(System.Text.RegularExpressions.Regex.Match(text, "after (\\d+) frames").Groups[1].Value) >= 2 * 60);
    }

    // A story stage from the quest select, a unit put down by a map tap, a second (its card, then the map) while the first
    // fights, the won result, home: the town again.
    [Fact]
    public void StoryStageIsWonByAMapTapAndHomeIsTheTown()
    {
        int exit;
        string text = run(boot_g + "HudPolitic.battleButton_\nQuestSelectView.objectHolder_.stateMenu_.storyButton_.button_\nQuestSelectAreaItem.basePanel_\n"
            + "BattleQuestSelectWindow.entryBtn_\nHudBattle.startButton_\nHudRentalListItem.button_\nHudRentalSelectView.startButton_\nmap: bld1_016\n"
            + "BattleHudCommandCard[cards_1].button_\nmap: bld1_016\nBattleResultMain.homeButton_\nBattleResultMain.homeButton_\n", out exit);
        Assert.Equal(0, exit);
        string[] maps = text.Split("start: tapped the map beside bld1_016");
        Assert.Equal(3, maps.Length);
        // The second card, its only unit put down, is disabled: not listed.
        Assert.DoesNotContain("BattleHudCommandCard[cards_1].button_", maps[2].Substring(0, maps[2].IndexOf("start: tapped")));
        Assert.Contains("[server] POST /api/battle/quest/finish -> 200", text);
        Assert.Contains("start: tapped BattleResultMain.homeButton_", text);
        Assert.Contains("start: the own town waits for the player after", text);
    }

    // The profile's texts show the player's ID; a daily mission is taken by the yes/no window's button named yes.
    [Fact]
    public void ProfileShowsThePlayersIdAndTheYesNoWindowsYesTakesAMission()
    {
        int exit;
        string id = null;
        string text = run(boot_g + "HudPolitic.myPageButton_\nHudGeneric.homeButton_\nHudPolitic.missionButton_\n"
            + "UIListItemContainer[dailyMissionItem(Clone)].receiveButton_#1\ncommonWindow_ContentYesNo.yesButton_\n", out exit, () => id = ServiceLocator<Configs>.Instance.UserId);
        Assert.Equal(0, exit);
        Assert.Contains("  text ProfileUser.userId_: " + id + "\n", text);
        Assert.Contains("[server] POST /api/daily_mission/accept -> 200", text);
    }

    // A guild created under a typed name, and a line typed and sent in its chat through the chat's canvas controls.
    [Fact]
    public void GuildIsCreatedUnderATypedNameAndALineIsPostedInItsChat()
    {
        int exit;
        string name = null;
        string text = run(boot_g + "HudSideGrandMenu.button_\nPoliticHudFuncBtn[grandMenuBtn_guild].button_\nGuildView.tab2Button_\nGuildEditBox[nameBox_].defaultButton_\n"
            + "type: Night Owls\ncommonWindow_ContentInput.inputArea_\ncommonWindow_ContentInput.yesButton_\nGuildCreateAndSetting.confirmButton_\n"
            + "GuildCreateAndSetting.createButtun_\nHudGeneric.homeButton_\nChatCanvas.openButton_\ntype: hello owls\nChatUpperView.inputField_\n"
            + "ChatUpperView.sendMessageButton_\n", out exit, () => name = UserDataHolder.Own.Status.GuildName);
        Assert.Equal(0, exit);
        Assert.Equal("Night Owls", name);
        Assert.Contains("  text GuildStatusPanel.nameText_: Night Owls\n", text);
        Assert.Contains("[server] POST /api/chat/send -> 200", text);
    }

    // A shop row's controls are named by their row, the one row left taking taps as much as several: once the gold
    // package is bought (its row masked), the gem one's row by its name.
    [Fact]
    public void ShopRowIsNamedByItsRowWhenTheOnlyOneLeft()
    {
        int exit;
        string text = run(boot_g + "HudPolitic.shopButton_\nShopTopMenuItem[shopMenuItem_MonsterBox].button_\nUIListItemContainer[shopItemBoard_2].bgButton_\n"
            + "ShopPackageDetailWindow.yesBtn_\ncommonWindow_ContentUseGemOrItem.buttonText2_Root\ncommonWindow_ContentOneButton.commonWindowButton\n"
            + "UIListItemContainer[shopItemBoard_1].bgButton_\n", out exit);
        Assert.Equal(0, exit);
        Assert.Contains("start: tapped UIListItemContainer[shopItemBoard_1].bgButton_", text);
    }
}
