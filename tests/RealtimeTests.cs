using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using State = NestPhotonPeerListener.State;
using JState = NestPhotonPeerListener.JState;

// The realtime session (NestPhotonManager) on the realtime server's stand-in, driven as the raid lobby
// (BattleQuestRaidReadyHud.setupData and FixedUpdate) and the raid battle (PoliticMapBattle's reconnect) drive it.
[Collection("engine")]
public class RealtimeTests
{
    // A raid the player calls (raidboss/call_boss), entered as the lobby enters it (raidboss/entry); its id.
    static int callRaid()
    {
        Hashtable called = Device.Call((client, done) => client.raidCallBoss(1, 0, done));
        int raidId = new HashAccessor(called).getInt("raidboss_id");
        Device.Call((client, done) => client.raidEntry(raidId, done));
        return raidId;
    }

    // A fresh manager through the load balancer to the raid's room, as the lobby goes: reserve the game, let go
    // (Left), then connect and join when connected and in no room (Left).
    static NestPhotonManager joinRaid(int raidId, System.Action<long, Dictionary<int, string>> joined)
    {
        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.Instance;
        Assert.Equal(State.Left, photon.ConnectState);
        Assert.True(photon.isLoadBalancer());
        Assert.True(photon.connectLB());
        Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.Connected, 60 * 10));
        photon.joinGameLB(raidId, -1, NestPhotonPeerListener.RoomType.Normal);
        Assert.True(EngineLoop.RunUntil(() => photon.LBJoinGameState == NestPhotonPeerListener.LBJoinGameState.Joined, 60 * 10));
        photon.disconnect(false);
        Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.Left, 60 * 10));

        photon.ResJoinRaidBossDel_ = (hp, members, weakPoints, broken) => joined(hp, members);
        Assert.True(photon.connect());
        Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.Connected, 60 * 10));
        Assert.Equal(JState.Left, photon.JoinState);
        photon.joinRaidBoss(raidId, -1);
        Assert.True(EngineLoop.RunUntil(() => photon.JoinState == JState.Joined, 60 * 10));
        return photon;
    }

    [Fact]
    public void RaidLobbyJoinsTheRaidsRoomAndItsDamageStaysOnTheRaid()
    {
        using (Device device = new Device())
        {
            Device.LogIn();
            int raidId = callRaid();
            int own = int.Parse(UserDataHolder.Own.Status.UserId);
            GameServer.Raid raid = device.Server.FindRaid(raidId);

            long joinedHp = -1;
            Dictionary<int, string> members = null;
            NestPhotonManager photon = joinRaid(raidId, (hp, users) => { joinedHp = hp; members = users; });
            // The room's properties: the raid's HP and life, its members (the player alone), the player as the boss's host.
            Assert.Equal(raid.hp, joinedHp);
            Assert.Equal(new[] { own }, new List<int>(members.Keys).ToArray());
            Assert.Equal(raid.endAt - raid.startAt, photon.LocalRoomData.BossEndAtUtc - photon.LocalRoomData.BossStartAtUtc);
            Assert.True(EngineLoop.RunUntil(() => photon.LastBossHostID == own, 60 * 10));

            // The player's damage comes back with the HP left, which the raid keeps.
            long left = -1;
            photon.ResAddBossDamageDel_ = (frame, part, hp, damage, slain, weak, breaker, taken) => left = hp;
            photon.addBossDamage(0, 255, 300);
            Assert.True(EngineLoop.RunUntil(() => left >= 0, 60 * 10));
            Assert.Equal(joinedHp - 300, left);
            Assert.Equal(left, photon.getRaidBossPartsHpL(0));
            Assert.Equal(left, device.Server.FindRaid(raidId).hp);
        }
    }

    [Fact]
    public void LostConnectionReadsAsNoneAndTheRejoinFindsTheRaidAsItWas()
    {
        using (Device device = new Device())
        {
            Device.LogIn();
            int raidId = callRaid();
            NestPhotonManager photon = joinRaid(raidId, (hp, users) => { });
            bool damaged = false;
            photon.ResAddBossDamageDel_ = (frame, part, hp, damage, slain, weak, breaker, taken) => damaged = true;
            photon.addBossDamage(0, 255, 200);
            Assert.True(EngineLoop.RunUntil(() => damaged, 60 * 10));

            // The connection is lost: the battle's reconnect reads it as None, connects, and rejoins when connected and in
            // no room (None), as PoliticMapBattle.raidPhotonDisconnectCheckWithHud does.
            device.Server.Realtime.DropConnections();
            Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.None, 60 * 10));
            Assert.True(photon.connect());
            Assert.True(EngineLoop.RunUntil(() => photon.ConnectState == State.Connected, 60 * 10));
            Assert.Equal(JState.None, photon.JoinState);
            photon.joinRaidBoss(photon.CurrentRaidId, photon.CurrentLocalRoomId, true);
            Assert.True(EngineLoop.RunUntil(() => photon.JoinState == JState.Joined, 60 * 10));
            Assert.Equal(device.Server.FindRaid(raidId).maxHp - 200, photon.LocalRoomData.BossHpL);
        }
    }

    // From the town, a raid the player calls by taps (RaidTests.callRaid) opens its lobby: the lobby goes through the
    // load balancer to the raid's room, shows the player as its member and the raid's HP, and lets the battle start; a
    // lost connection is the lobby's own reconnect, back into the room.
    [Fact]
    public void CalledRaidsLobbyJoinsItsRoomAndReconnectsAfterALostConnection()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            int raidId = RaidTests.callRaid(device).id;
            UIButton start = RaidTests.lobbyStart();
            NestPhotonManager photon = ServiceLocator<NestPhotonManager>.Instance;
            Assert.Equal("raid:" + raidId + ":-1", photon.LocalRoomData.RoomName);
            Assert.Equal(device.Server.FindRaid(raidId).hp, photon.LocalRoomData.BossHpL);
            Assert.Equal(1, Device.open<BattleQuestRaidReadyHud>().transform.Find("memberList_Root/memberList_").GetComponent<UIScrollList>().Count);

            device.Server.Realtime.DropConnections();
            Assert.True(EngineLoop.RunUntil(() => !start.controlIsEnabled, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => start.controlIsEnabled && photon.JoinState == JState.Joined, 60 * 10));
        }
    }
}
