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

    // Another player's PvP attack on the town (its search, then its start, through the server stand-in's API) while the
    // town's player launches the program again: the login shows the "under attack" report while the attacker looks at the
    // town, then, once its battle has started, the attack's live view; once the attack ends, the town.
    [Fact]
    public void LaunchDuringAnAttackOnTheTownShowsTheReportThenTheLiveViewThenTheTown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            string own = UserDataHolder.Own.UserId;
            Device.Player attacker = new Device.Player(device.Server);
            System.Collections.Hashtable found = attacker.Call("battle/pvp/get_target");
            Assert.Equal(own, found["user_id"].ToString());
            // The battle's time (its lock of the town) does not run out on a slow machine.
            Action hold = () => device.Server.FindPlayer(attacker.UserId).pvpBattle.lockUntil += 3600;
            hold();

            device.StartAgain();
            Assert.True(EngineLoop.RunUntil(() => Device.open<UnderAttackReport>() != null, 60 * 60));
            attacker.Call("battle/pvp/start", "battle_key", found["battle_key"]);
            hold();
            PoliticMap map = null;
            Assert.True(EngineLoop.RunUntil(() => (map = ServiceLocator<PoliticMap>.InstanceOrNull) != null && map.Mode == PoliticMap.MapMode.LiveViewPvp && map.OwnerUser.UserId == own && map.IsSetupFinished, 60 * 60));
            Assert.Null(Device.open<UnderAttackReport>());

            attacker.Call("battle/pvp/finish", "battle_key", found["battle_key"], "stars", 0, "result_ratio", 0.0, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } }, "replay", null);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentOneButton>() != null, 60 * 30));
            Device.confirm();
            // The town entry then reports the attack (its defence report, closed by its mask).
            Assert.True(EngineLoop.RunUntil(() =>
            {
                if (Device.open<MiniRankingWindow>() != null) Device.closeLeagueWindow();
                if (Device.open<BattleReport>() != null) Device.tap(Device.open<BattleReport>().transform.Find("mask(Clone)").GetComponent<UIButton>());
                return Device.campaignClosed() && Device.infomationClosed() && Device.InTown;
            }, 60 * 60));
            Assert.Equal(PoliticMap.MapMode.Edit, map.Mode);
            Assert.Empty(device.Exceptions);
        }
    }

    // Another player's attack on the town that took loot (its search, start and finish through the server stand-in's API):
    // the next launch's town entry shows the defence report once, its row the attacker's, then the mana taken; the launch
    // after shows none.
    [Fact]
    public void AttackOnTheTownIsReportedOnceAtTheNextLaunch()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player attacker = new Device.Player(device.Server);
            attacker.Call("user/set_name", "name", "Raider");
            System.Collections.Hashtable found = attacker.Call("battle/pvp/get_target");
            attacker.Call("battle/pvp/start", "battle_key", found["battle_key"]);
            attacker.Call("battle/pvp/finish", "battle_key", found["battle_key"], "stars", 1, "result_ratio", 0.5, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 100 }, { "mana", 50 }, { "gran", 0 } }, "replay", null);

            device.StartAgain();
            BattleReport report = null;
            Assert.True(EngineLoop.RunUntil(() => (report = Device.open<BattleReport>()) != null, 60 * 60));
            Assert.True(EngineLoop.RunUntil(() => Device.open<BattleReportItem>() != null, 60));
            Assert.Equal("Raider", Device.part<TextMesh>(Device.open<BattleReportItem>(), "name_").text);
            Device.tap(report, "button_");
            RewardConfirmation mana = null;
            Assert.True(EngineLoop.RunUntil(() => (mana = Device.open<RewardConfirmation>()) != null, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => Device.field<System.Collections.IList>(mana, "itemIconCache_") != null && Device.field<System.Collections.IList>(mana, "itemIconCache_").Count == 1, 60));
            Device.tap(mana, "button_");
            Assert.True(EngineLoop.RunUntil(() =>
            {
                if (Device.open<MiniRankingWindow>() != null) Device.closeLeagueWindow();
                return Device.campaignClosed() && Device.infomationClosed() && Device.InTown;
            }, 60 * 60));

            bool shown = false;
            device.StartAgain();
            Assert.True(EngineLoop.RunUntil(() =>
            {
                shown |= Device.open<BattleReport>() != null;
                if (Device.open<MiniRankingWindow>() != null) Device.closeLeagueWindow();
                return Device.campaignClosed() && Device.infomationClosed() && Device.InTown;
            }, 60 * 60));
            Assert.False(shown);
            Assert.Empty(device.Exceptions);
        }
    }
}
