using System;
using System.IO;
using UnityEngine;
using Xunit;

// The player's session with the game server (SessionKeeper.login, as Login starts it after ConfigurationLoader): a
// device without saved credentials creates an account and saves its login id and pass code (PlayerPrefs and keychain);
// every later launch logs in with them, as the same player, even when PlayerPrefs was wiped and only the keychain kept.
// The keep-alive's rotate (SessionKeeper.Update's after seven minutes, as forceRotate runs it) leaves a call the town
// queued before its reply was handed over answered, with no restart.
[Collection("engine")]
public class SessionKeeperTests
{
    // One launch of the app on the device: a fresh engine, the host list, the session's login until it reports back.
    static Configs launch()
    {
        ServiceLocatorClassCollection.release();
        EngineLoop.Reset();
        Device.LoadHostList();
        bool? succeeded = null;
        ServiceLocator<SessionKeeper>.Instance.login(ok => succeeded = ok, () => { });
        Assert.True(EngineLoop.RunUntil(() => succeeded != null, 60 * 10));
        Assert.True(succeeded.Value && ServiceLocator<SessionKeeper>.Instance.IsValid);
        return ServiceLocator<Configs>.Instance;
    }

    [Fact]
    public void LaterLaunchesLogInWithTheSavedAccountInsteadOfCreatingOne()
    {
        using (Device device = new Device())
        {
            Configs first = launch();
            string loginId = first.LoginId, userId = first.UserId;
            Assert.False(string.IsNullOrEmpty(loginId) || string.IsNullOrEmpty(userId));
            Assert.True(first.IsFirstTime);

            // Relaunch: the saved account logs in; the server knows it as the same player.
            Configs second = launch();
            Assert.Equal(loginId, second.LoginId);
            Assert.Equal(userId, second.UserId);
            Assert.False(second.IsFirstTime);

            // PlayerPrefs wiped, the keychain kept: the account is taken back from the keychain.
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_PATH", Path.Combine(device.Folder, "wiped-playerprefs.txt"));
            Configs third = launch();
            Assert.Equal(loginId, third.LoginId);
            Assert.Equal(userId, third.UserId);
            Assert.False(third.IsFirstTime);
        }
    }

    [Fact]
    public void CallQueuedBeforeTheRotatesReplyIsAnsweredWithoutARestart()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            string rotated = null;
            ServiceLocator<SessionKeeper>.Instance.forceRotate(() => rotated = ServiceLocator<WebApiClient>.Instance.SessionId);
            // The shop asks the server for its packages before its categories show.
            Device.tap(HudMain.Instance.Politic, "shopButton_");
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<ShopTopMenuItem>().Length == 6, 60 * 10));
            Assert.False(EngineLoop.RunUntil(() => ServiceLocator<WebApiClient>.Instance.SessionId != rotated, 60 * 3));
        }
    }
}
