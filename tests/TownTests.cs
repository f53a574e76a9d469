using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The own town from the start: after the first launch the game scene's town root sets up the map and its HUD, the
// loading screen closes and the town waits for the player in the town's HUD layout, holding the town the server
// stand-in keeps for the player: its resources (UserDataHolder.Own) and its buildings, each at its grade on the
// town-grid cell the server keeps (the place the client sends back and checks, PoliticBuilding.TownGridPos), with no
// exception and no restart on the way.
[Collection("engine")]
public class TownTests
{
    [Fact]
    public void OwnTownShowsTheBuildingsAndResourcesTheServerKeeps()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Assert.Null(ServiceLocator<LoadingRoot>.InstanceOrNull);
            Assert.Empty(device.Exceptions);
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            UserStatus status = UserDataHolder.Own.Status;
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.Equal(player.GoldCapacity, status.WalletGold.Capacity);
            Assert.Equal(player.mana, status.WalletMana.Value);
            Assert.Equal(player.ManaCapacity, status.WalletMana.Capacity);
            Assert.Equal(player.level, status.Level);

            PoliticBuildingManager buildings = ServiceLocator<PoliticMap>.Instance.BuildingManager;
            Assert.NotEmpty(player.buildings);
            foreach (KeyValuePair<string, GameServer.Player.Building> kept in player.buildings)
            {
                PoliticBuilding shown = buildings.getByUserBuildingId(kept.Key);
                Assert.NotNull(shown);
                Assert.Equal(kept.Value.grade, shown.CurGrade);
                Assert.Equal(new Vector2(kept.Value.x, kept.Value.y), shown.TownGridPos);
            }
            Assert.Empty(Object.FindObjectsOfType<GameRestarterWindow>());
        }
    }
}
