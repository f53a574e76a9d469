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

    // The village hero of the magic maker brings its present (the server stand-in's noahPresent rows, gold and
    // mana) half a minute after the player started: its balloon shows, a tap on the hero takes it into the wallet the
    // server keeps (a tap while it walks does nothing, as the client's hero takes a tap only while it stands), and the next is a day
    // off, so a later tap gives nothing.
    [Fact]
    public void VillageHeroBringsItsPresentOnceWhenItIsDue()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            PoliticLabor_Hero hero = (PoliticLabor_Hero)Object.FindObjectOfType(typeof(PoliticLabor_Hero));
            GameObject balloon = GameObject.Find("presentBalloon(Clone)");
            Assert.True(EngineLoop.RunUntil(() => balloon.transform.localScale == Vector3.one, 60 * 60));
            UserStatus status = UserDataHolder.Own.Status;
            int gold = status.WalletGold.Value, mana = status.WalletMana.Value;
            // The player taps the hero where it is, each second, until it stops walking and takes the tap.
            for (int tap = 0; tap < 40 && status.WalletGold.Value == gold; tap++)
            {
                Device.tapMap(hero.transform.position);
                EngineLoop.RunUntil(() => status.WalletGold.Value != gold, 60);
            }
            Assert.Equal(gold + 300, status.WalletGold.Value);
            Assert.Equal(mana + 300, status.WalletMana.Value);
            Assert.Equal(player.gold, status.WalletGold.Value);
            Assert.Equal(player.mana, status.WalletMana.Value);
            Assert.True(EngineLoop.RunUntil(() => balloon.transform.localScale == Vector3.zero, 60));

            for (int tap = 0; tap < 3; tap++)
            {
                Device.tapMap(hero.transform.position);
                EngineLoop.RunUntil(() => false, 60);
            }
            Assert.Equal(gold + 300, player.gold);
            Assert.Equal(gold + 300, status.WalletGold.Value);
            Assert.Equal(Vector3.zero, balloon.transform.localScale);
            Assert.Empty(device.Exceptions);
        }
    }
}
