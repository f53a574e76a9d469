using UnityEngine;
using Xunit;

// The achievements from the start: the side menu's achievement button opens the mission screen on its achievement
// tab, which lists the achievements the server stand-in keeps; the reward of one reached (the server's value, as
// the player's play would raise it) is claimed: the player holds it on both sides and the achievement is done.
[Collection("engine")]
public class AchievementTests
{
    [Fact]
    public void AchievementRewardIsClaimed()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            GameServer.Player.Achievement reached = player.FindAchievement("ach01");
            reached.value = 1;
            int gold = player.gold;

            Device.menu("achievement");
            Assert.True(EngineLoop.RunUntil(() => Device.open<AchievementItem>() != null, 60 * 10));
            Device.tap(Device.open<AchievementItem>(), "receiveButton_");
            Assert.True(EngineLoop.RunUntil(() => reached.done, 60 * 10));

            Assert.Equal(gold + 100, player.gold);
            Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGold.Value == player.gold, 60));
            Assert.Empty(device.Exceptions);
        }
    }
}
