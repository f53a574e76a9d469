using UnityEngine;
using Xunit;

// The boot's first launch on a fresh device, set up as the start does it: Login reaches the server stand-in,
// installs the primary bundles, asks the player for the language until the choice is confirmed, keeps it, so
// that the next launch does not ask again, asks before downloading the game's data, and goes on to the game scene.
[Collection("engine")]
public class BootTests
{
    static T open<T>() where T : Object
    {
        T[] found = Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    static void tap(MonoBehaviour window, string button)
    {
        Assert.True(window.transform.Find(button + "Root/" + button).GetComponent<UIButton>().Tap());
    }

    [Fact]
    public void FirstLaunchAsksTheLanguageUntilConfirmedAndKeepsIt()
    {
        using (new Device())
        {
            EngineLoop.LoadScene("login");
            Assert.True(EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 30));
            Configs configs = ServiceLocator<Configs>.Instance;
            Assert.True(configs.IsFirstLoadLanguage);

            // "No" in the confirmation opens the language window again.
            tap(open<loadingFirstLanguageSettingWindow>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60));
            tap(open<LoadingYesNoWindow>(), "noButton_");
            Assert.True(EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60));

            tap(open<loadingFirstLanguageSettingWindow>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60));
            tap(open<LoadingYesNoWindow>(), "yesButton_");
            // Then the account is made on the server; the install asks before it downloads the game's data.
            Assert.True(EngineLoop.RunUntil(() => open<MainteMessageWindow>() != null, 60 * 30));
            tap(open<MainteMessageWindow>(), "button_");
            // Then the tables are loaded, and the town scene follows.
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "game", 60 * 60));

            // The next launch reads the saved choice.
            configs.reloadPrefs();
            Assert.False(configs.IsFirstLoadLanguage);
        }
    }

    // The window's language button opens the language list; a second language picked there (the row the player lets go
    // of) and confirmed is the language the boot goes on with, and kept, to the town.
    [Fact]
    public void FirstLaunchLanguageListPicksTheLanguageTheBootGoesOnWith()
    {
        using (Device device = new Device())
        {
            EngineLoop.LoadScene("login");
            Assert.True(EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 30));
            Configs configs = ServiceLocator<Configs>.Instance;
            string chosen = configs.DispLanguage == "de" ? "fr" : "de";
            tap(open<loadingFirstLanguageSettingWindow>(), "langButton_");
            Assert.True(EngineLoop.RunUntil(() => open<LanguageSelectWindow>() != null, 60));
            LanguageListItem[] rows = Object.FindObjectsOfType<LanguageListItem>();
            Assert.Equal(Configs.supportLanguages_g.Count, rows.Length);
            release(Device.field<UIButton>(System.Array.Find(rows, row => Device.field<string>(row, "language") == chosen), "button_"));
            tap(open<LanguageSelectWindow>(), "button_");
            Assert.Equal(chosen, configs.DispLanguage);

            // The first-launch window again, confirmed; the language changed, so the title loads again in it and asks once
            // more; then the boot goes on to the town in that language.
            for (int title = 0; title < 2; title++)
            {
                Assert.True(EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 10));
                tap(open<loadingFirstLanguageSettingWindow>(), "button_");
                Assert.True(EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60));
                tap(open<LoadingYesNoWindow>(), "yesButton_");
            }
            Assert.True(EngineLoop.RunUntil(() => open<MainteMessageWindow>() != null, 60 * 30));
            tap(open<MainteMessageWindow>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => open<TextBalloon>() != null, 60 * 60));
            Device.tapScreen();
            Device.enterName("Player1");
            Device.confirmName();
            Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentFirstTime>() != null, 60 * 10));
            commonWindow_ContentFirstTime guide = open<commonWindow_ContentFirstTime>();
            while (guide.transform.Find("rightArrow_Root/rightArrow_").gameObject.activeSelf) Device.tap(guide, "rightArrow_");
            Device.tap(guide.transform.parent.Find("commonWindow_BackButton").GetComponent<UIButton>());
            Assert.True(EngineLoop.RunUntil(() => Device.campaignClosed() && open<LoginStampWindow>() != null, 60 * 10));
            Device.tap(open<LoginStampMain>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => Device.infomationClosed() && Device.InTown, 60 * 10));
            Assert.Empty(device.Exceptions);
            Assert.Equal(chosen, configs.DispLanguage);
            configs.reloadPrefs();
            Assert.Equal(chosen, configs.DispLanguage);
        }
    }

    // A player's touch on a control let go of on it after a move (the list row takes that release, not a tap).
    static void release(AutoSpriteControlBase control)
    {
        Assert.True(EngineLoop.RunUntil(() => control.gameObject.activeInHierarchy && !UIManager.instance.blockInput, 60));
        POINTER_INFO touch = new POINTER_INFO { targetObj = control, active = true, evt = POINTER_INFO.INPUT_EVENT.PRESS };
        control.OnInput(ref touch);
        touch.active = false;
        touch.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
        control.OnInput(ref touch);
    }
}
