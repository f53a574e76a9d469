using UnityEngine;
using Xunit;

// The story insert events from the start: a new player's first town entry plays the first tutorial group the tables
// name (Device.BootToTown taps through its message), and the server stand-in keeps its event read, so the group is
// no longer the player's to play.
[Collection("engine")]
public class InsertEventTests
{
    [Fact]
    public void NewPlayersFirstTutorialPlaysAndIsMarkedRead()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Assert.Empty(device.Exceptions);
            InsertEventManager events = ServiceLocator<InsertEventManager>.Instance;
            Assert.False(events.containGroupId(InsertEventManager.EventType.Login, events.TutorialGroupId));
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.Equal(0, player.insertEventRead[events.TutorialGroupId.ToString()]);
        }
    }

    // The first tutorial's name entry: an empty name is not taken (its decide button stays disabled); a name longer than
    // the entry takes is cut to its length; the name confirmed is kept and shows on the profile.
    [Fact]
    public void FirstTutorialTakesTheNameTyped()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown(() =>
            {
                commonWindow_ContentNameEdit entry = Device.open<commonWindow_ContentNameEdit>();
                UIButton decide = entry.transform.Find("commonWindowButton").GetComponent<UIButton>();
                TouchScreenKeyboard.Typed = string.Empty;
                Device.tap(Device.part<UIButton>(entry, "inputArea_"));
                EngineLoop.RunUntil(() => false, 30);
                Assert.Equal(UIButton.CONTROL_STATE.DISABLED, decide.controlState);
                Device.enterName("TarouYamada");
                Device.confirmName();
            }));
            Assert.Equal("TarouYamad", device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId).name);
            Device.tap(HudMain.Instance.Politic, "myPageButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ProfileUser>() != null && Device.part<TextMesh>(Device.open<ProfileUser>(), "userName_").text == "TarouYamad", 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }
}
