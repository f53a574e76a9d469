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
}
