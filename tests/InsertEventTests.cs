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
}
