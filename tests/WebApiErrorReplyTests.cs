using System.Collections.Generic;
using UnityEngine;
using Xunit;

// A web API reply that carries an error result_code (GameRestarter's error filter on WebApiClient, with the
// retransmission filter and RpcQueue): the invalid-session code 7 is not handed to the caller and restarts the game
// at once, with no error dialog: the "restart" scene releases the paused services and the title boots again, logs in
// with the saved account and goes on to the own town (one town: the old one is not kept). Played from the start's
// first launch to the town; the call is driven as the boot's Install drives InsertEventManager.loadGroupList, with a
// session id the server does not know.
[Collection("engine")]
public class WebApiErrorReplyTests
{
    [Fact]
    public void InvalidSessionReplyRestartsThroughTheTitleAsTheSamePlayer()
    {
        using (Device device = new Device())
        {
            // As in a new process, no scene's assets are cached yet (an earlier test's town cached them).
            SceneResources.clearResidentAsset();
            Assert.True(Device.BootToTown());
            string userId = ServiceLocator<Configs>.Instance.UserId;
            // Twice: after a restart the services run again and GameRestarter takes the next error.
            for (int restarts = 0; restarts < 2; restarts++)
            {
                WebApiClient client = ServiceLocator<WebApiClient>.Instance;
                List<string> failedCalls = new List<string>();
                client.addErrorNotifer((api, error, connected) => failedCalls.Add(api + " " + error));

                // The server has dropped the session: its reply carries result_code 7.
                client.SessionId = "expired";
                bool answered = false;
                ServiceLocator<InsertEventManager>.Instance.loadGroupList(() => answered = true);
                List<string> scenes = new List<string>();
                bool titleBlocked = true;
                Assert.True(EngineLoop.RunUntil(() =>
                {
                    string scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
                    if (Device.open<MiniRankingWindow>() != null) Device.closeLeagueWindow();
                    if (scenes.Count == 0 || scenes[scenes.Count - 1] != scene)
                    {
                        scenes.Add(scene);
                        if (scene == "login") titleBlocked = UIManager.instance.blockInput;
                    }
                    return scenes.Contains("restart") && scene == "game" && Device.InTown;
                }, 60 * 60));

                Assert.Equal(new[] { "game", "restart", "login", "install", "game" }, scenes);
                Assert.False(answered);
                // The call (or a call of the town still loading) failed on the reply's code, and nothing else.
                Assert.NotEmpty(failedCalls);
                Assert.All(failedCalls, call => Assert.Contains(" message_pack_unpack_error ", call));
                Assert.Null(Device.open<GameRestarterWindow>());
                // The title takes taps (a download it asks for is confirmed by one).
                Assert.False(titleBlocked);
                // The town of the same player, no new account; the services run again.
                Assert.Equal(userId, ServiceLocator<Configs>.Instance.UserId);
                Assert.Single(device.Server.Players);
                Assert.Equal(1f, Time.timeScale);
                Assert.True(ServiceLocator<RpcQueue>.Instance.enabled && ServiceLocator<WebApiClient>.Instance.enabled
                    && ServiceLocator<SessionKeeper>.Instance.enabled && ServiceLocator<GameRestarter>.Instance.enabled);
                // One town, the new one, holding the player's buildings at their places; nothing failed on the way.
                PoliticMap map = Assert.Single(Object.FindObjectsOfType<PoliticMap>());
                Assert.Same(ServiceLocator<PoliticMap>.Instance, map);
                foreach (KeyValuePair<string, GameServer.Player.Building> kept in device.Server.FindPlayer(userId).buildings)
                {
                    Assert.Equal(new Vector2(kept.Value.x, kept.Value.y), map.BuildingManager.getByUserBuildingId(kept.Key).TownGridPos);
                }
                Assert.Empty(device.Exceptions);
            }
        }
    }

    // Any other failed call asks GameRestarter for its error dialog (here the server is gone, so the call cannot
    // connect); the dialog's OK restarts to the title.
    [Fact]
    public void FailedCallShowsTheRestartDialogWhoseOkGoesBackToTheTitle()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            device.Server.Dispose();
            ServiceLocator<InsertEventManager>.Instance.loadGroupList(() => { });
            Assert.True(EngineLoop.RunUntil(() => Device.open<GameRestarterWindow>() != null, 60 * 60));

            Device.tap(Device.open<GameRestarterWindow>(), "okButton_");
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "restart", 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "login", 60 * 10));
        }
    }
}
