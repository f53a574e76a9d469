using System.Collections.Generic;
using UnityEngine;
using Xunit;

// A web API reply that carries an error result_code (GameRestarter's error filter on WebApiClient, with the
// retransmission filter and RpcQueue): the invalid-session code 7 is not handed to the caller and restarts the game
// to the title at once, with no error dialog. Driven as the boot's Install drives InsertEventManager.loadGroupList,
// on a session made as Login makes it, whose session id the server no longer knows.
[Collection("engine")]
public class WebApiErrorReplyTests
{
    [Fact]
    public void InvalidSessionReplyRestartsWithoutTheErrorDialog()
    {
        using (new Device())
        {
            // What the error dialog would need on screen, so that a dialog could open if the rule broke.
            Device.PrepareRestartDialog();
            Device.LogIn();
            WebApiClient client = ServiceLocator<WebApiClient>.Instance;
            List<string> failedCalls = new List<string>();
            client.addErrorNotifer((api, error, connected) => failedCalls.Add(api + " " + error));

            // The server has dropped the session: its reply carries result_code 7.
            client.SessionId = "expired";
            bool answered = false;
            ServiceLocator<InsertEventManager>.Instance.loadGroupList(() => answered = true);
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "restart", 60 * 30));

            Assert.False(answered);
            Assert.StartsWith("insert_event/get_unread_group_list ", Assert.Single(failedCalls));
            Assert.Empty(Object.FindObjectsOfType<GameRestarterWindow>());
        }
    }
}
