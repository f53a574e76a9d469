using Xunit;

// The login stamp from the start: the first town entry of a day shows the stamp sheet and stamps it (the first
// launch, Device.BootToTown); a later launch the same day stamps nothing; once the day has turned (the server
// stand-in's next stamp time passed), the next launch's town entry stamps again.
[Collection("engine")]
public class LoginStampTests
{
    [Fact]
    public void LoginStampShowsOnTheFirstTownEntryOfADay()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.Equal(1, player.stampCount);

            Assert.True(device.Relaunch());
            Assert.Equal(1, player.stampCount);

            player.nextStampTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
            Assert.True(device.Relaunch());
            Assert.Equal(2, player.stampCount);
            Assert.Empty(device.Exceptions);
        }
    }
}
