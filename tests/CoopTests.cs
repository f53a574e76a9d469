using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// Co-op quests from the town: the quest select's co-op area opens its stage select, whose room opens the
// lobby in the room's realtime room; a second member (another player's device) joins by the room's number and gets
// ready, and the quest is played in step with the room (its announced start, the host's broken buildings) to its result.
// A room another player made is joined by its number typed on the room select's keypad, or from its calls in the chat.
// A lobby left shows the stage select again, whose header leads back to the town.
[Collection("engine")]
public class CoopTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // The realtime room's operations and parameters, and the events of the battle (NestPhotonManager's numbers).
    const byte opJoin = 1, opRaiseEvent = 3, paramRoomName = 1, paramPacket = 2, paramUserId = 3, paramUserName = 4;
    const byte evBroadcastData = 3, evDestroyBuilding = 7, evCoopSync = 9, evBattleReady = 11, evBattleBegin = 12;

    // A second member on another device: its account, which calls the web API as its client does, and its realtime
    // connection, which joins a room, sends events to it and keeps the room's events it gets (their packets).
    sealed class Member : IPhotonPeerListener
    {
        public readonly Device.Player Player;
        readonly PhotonPeer peer_;
        bool connected_, joined_;
        readonly List<byte[]> events_ = new List<byte[]>();

        public Member(Device device)
        {
            Player = new Device.Player(device.Server);
            peer_ = new PhotonPeer(this, ConnectionProtocol.Udp);
            Assert.True(peer_.Connect(device.Server.Realtime.HostAndPort, string.Empty));
            Assert.True(EngineLoop.RunUntil(() => { peer_.Service(); return connected_; }, 60 * 10));
        }

        public void Join(string room)
        {
            peer_.OpCustom(opJoin, new Dictionary<byte, object> { { paramRoomName, room }, { paramUserId, int.Parse(Player.UserId) }, { paramUserName, "guest" } }, true);
            Assert.True(EngineLoop.RunUntil(() => { peer_.Service(); return joined_; }, 60 * 10));
        }

        public void Raise(byte eventId, byte[] args)
        {
            byte[] packet = NestPhotonEventPacket.serialize(new NestPhotonEventPacket { event_id = eventId, args = args });
            peer_.OpCustom(opRaiseEvent, new Dictionary<byte, object> { { paramPacket, packet } }, true);
        }

        // The packet of the first event of the kind the member got, once it got one (null: none within the frames).
        public NestPhotonEventPacket Got(byte eventId, int frames)
        {
            byte[] found = null;
            EngineLoop.RunUntil(() => { peer_.Service(); return (found = events_.Find(e => e[0] == eventId)) != null; }, frames);
            return found == null ? null : (NestPhotonEventPacket)NestPhotonEventPacket.deserialize(found);
        }

        public void DebugReturn(DebugLevel level, string message) { }
        public void OnStatusChanged(StatusCode statusCode) { connected_ = statusCode == StatusCode.Connect; }
        public void OnOperationResponse(OperationResponse response) { joined_ |= response.OperationCode == opJoin && response.ReturnCode == 0; }
        public void OnEvent(EventData data) { events_.Add((byte[])data.Parameters[paramPacket]); }
    }

    // From the town: the battle button, the quest select's co-op tab and its area, the stage select's button; the room
    // select.
    static BattleCoopRoomSelectHud roomSelect()
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        QuestSelectView view = null;
        Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
        Device.tap(view, "objectHolder_.stateMenu_.coopButton_.button_");
        EngineLoop.RunFrames(60 * 2);
        Device.tap(Device.field<BTButton>(Device.open<QuestSelectAreaItem>(), "basePanel_"));
        BattleCoopStageSelectHud stages = null;
        Assert.True(EngineLoop.RunUntil(() => (stages = Device.open<BattleCoopStageSelectHud>()) != null, 60 * 10));
        Device.tap(Device.field<BTButton>(stages, "btn_"));
        BattleCoopRoomSelectHud rooms = null;
        Assert.True(EngineLoop.RunUntil(() => (rooms = Device.open<BattleCoopRoomSelectHud>()) != null, 60 * 10));
        return rooms;
    }

    // The lobby, once it stands in the room's realtime room.
    static BattleCoopLobbyHud lobbyInRoom()
    {
        BattleCoopLobbyHud lobby = null;
        Assert.True(EngineLoop.RunUntil(() => (lobby = Device.open<BattleCoopLobbyHud>()) != null && Device.field<bool>(lobby, "isPhotonAlready"), 60 * 20));
        return lobby;
    }

    // The room select's new room: its lobby.
    static BattleCoopLobbyHud openNewRoom()
    {
        Device.tap(Device.field<BTButton>(roomSelect(), "selectCreateBtn_"));
        return lobbyInRoom();
    }

    // The lobby's deck button: the co-op deck's first slot takes the monster, and the deck is saved.
    static void setDeck(BattleCoopLobbyHud lobby, int monster)
    {
        Device.tap(Device.field<UIButton>(lobby, "deckBtn_"));
        editDeck(monster, HudMain.Instance.Generic.BackButton);
    }

    // The co-op deck's edit: its first slot takes the monster (its slot, the monster, the slot menu's set), and the header's
    // button (back, or home where no screen is behind; the device's back key when none is given) saves the deck and
    // leaves the edit.
    static void editDeck(int monster, UIButton leave)
    {
        SummonMonsterCoopDeck deck = null;
        Assert.True(EngineLoop.RunUntil(() => (deck = Device.open<SummonMonsterCoopDeck>()) != null && Device.field(deck, "list_") != null, 60 * 10));
        object slots = ((Array)Device.field(deck, "groups_")).GetValue(0);
        Device.tap(((SummonMonsterScrollItemSlot)((Array)Device.field(slots, "slots_")).GetValue(0)).MonsterItem.GetComponent<UIButton>());
        SummonMonsterScrollList list = Device.field<SummonMonsterScrollList>(deck, "list_");
        Device.tap(list.getScrollItem(ServiceLocator<summonMonsterCache>.Instance.getMonsterStatus(monster)).GetComponent<UIButton>());
        Device.tap((UIButton)Device.field(Device.field(slots, "SlotMenu"), "button_"));
        if (leave != null) Device.tap(leave); else Device.backKey();
        Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterCoopDeck>() == null, 60 * 10));
    }

    [Fact]
    public void CoopQuestIsPlayedFromItsAreaWithASecondMemberToItsResult()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            BattleCoopLobbyHud lobby = openNewRoom();
            setDeck(lobby, 1);
            Assert.Equal(1, own.coopDeck.slots[0]);

            // The second member joins by the number the lobby shows and enters the lobby's realtime room: the lobby lists
            // it, and the start waits until it is ready.
            Member guest = new Member(device);
            // The member's anima wears another piece in battle than the player's (a new player's first pieces).
            guest.Player.Call("equipment/buy_clothes", "clothes_ids", new[] { 301 });
            guest.Player.Call("equipment/set_equipment", "type", 1, "clothes_ids", new[] { 301 });
            SpriteText number = Device.field<SpriteText>(lobby, "roomID_");
            Assert.True(EngineLoop.RunUntil(() => number.Text.Length == 5, 60 * 10));
            guest.Player.Call("coop_quest/join_room", "entrant_no", number.Text);
            guest.Join(ServiceLocator<NestPhotonManager>.Instance.LocalRoomData.RoomName);
            SpriteText members = Device.field<SpriteText>(lobby, "menberListHederText_");
            UIButton start = Device.field<UIButton>(lobby, "startBtn_");
            Assert.True(EngineLoop.RunUntil(() => members.Text == "2/4", 60 * 10));
            Assert.False(start.controlIsEnabled);
            guest.Raise(evBroadcastData, System.Text.Encoding.UTF8.GetBytes("coopReady"));
            Assert.True(EngineLoop.RunUntil(() => start.controlIsEnabled, 60 * 10));
            Device.tap(start);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");

            // The room's battle begins; the member's client starts it and is ready; once both are, the room announces the
            // battle, whose countdown starts it on the player's map.
            Assert.NotNull(guest.Got(evBattleBegin, 60 * 10));
            guest.Player.Call("coop_quest/start", "room_id", own.coopRoom.id);
            guest.Raise(evBattleReady, new byte[0]);
            Assert.NotNull(guest.Got(evCoopSync, 60 * 20));
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.QuestBattle && Device.field<Delegate>(Map.Battle, "state_").Method.Name == "stateBattle", 60 * 20));
            // The member's anima fights with its HP and equipment as the member holds them, the player's with its own.
            int guestId = int.Parse(guest.Player.UserId);
            HashAccessor anima = new HashAccessor(guest.Player.Call("dragon/get_list"))["user_dragons"][GameServer.Player.StartDragonId];
            Assert.Equal(anima.getInt("now_hp"), Map.MonsterManager.getDragonHp(guestId));
            Assert.Equal(anima.getInt("hp"), Map.MonsterManager.getDragonMaxHp(guestId));
            Assert.Contains(Map.MonsterManager.getEquipPartsList(guestId), e => e.equipmentId_ == "301");
            Assert.DoesNotContain(Map.MonsterManager.getEquipPartsList(int.Parse(own.userId)), e => e.equipmentId_ == "301");

            // The unit put down beside the stage's building breaks it; the player's map, the room's host, tells the room.
            PoliticBuilding building = Map.BuildingManager.Buildings[0];
            Device.tapMap(building.transform.position + new Vector3(-150f, 0f, -150f));
            NestPhotonEventPacket broken = guest.Got(evDestroyBuilding, 60 * 30);
            Assert.NotNull(broken);
            Assert.Equal(building.MapShortId, BitConverter.ToInt16(broken.args, 0));
            Assert.True(EngineLoop.RunUntil(() => Device.open<BattleResultMain>() != null, 60 * 30));
            Assert.Equal(3, own.coopStars["4_1_1"]);
            Assert.Equal(1, own.coopClears["4_1_1"]);
            Assert.Empty(device.Exceptions);
        }
    }

    // Another player, a guild member and friend of the player's, makes a room and calls the guild's members and its
    // friends to it: both calls show in the player's guild chat. The player, whose co-op deck is empty, is sent from the
    // call to the deck's edit first; back in the town it makes a room of its own and leaves its lobby, and from the
    // call in the chat opened there the room's number stands on the keypad, and its OK takes the player to the room's
    // lobby.
    [Fact]
    public void CallsToARoomShowInTheChatAndTakeThePlayerToItsLobby()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Member owner = new Member(device);
            GameServer.Player caller = device.Server.FindPlayer(owner.Player.UserId);
            owner.Player.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
            GameServer.Guild guild = device.Server.FindGuild(caller.guildId);
            guild.members.Add(own);
            own.SetGuild(guild, GameServer.Player.GuildMember, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            own.friends.Add(caller.userId);
            caller.friends.Add(own.userId);
            HashAccessor room = new HashAccessor(owner.Player.Call("coop_quest/create_room", "area_id", "4_1", "stage_id", "4_1_1"))["room_info"];
            owner.Join("coop_battle:" + room.getInt("room_id"));
            owner.Player.Call("coop_quest/call_guild_member", "room_id", room.getInt("room_id"));
            owner.Player.Call("coop_quest/call_friend", "room_id", room.getInt("room_id"));

            Device.click(friendCall());
            Device.confirm();
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterCoopDeck>() != null, 60 * 10));
            editDeck(1, HudMain.Instance.Generic.HomeButton);
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 10));
            leave(openNewRoom());
            Device.click(friendCall());
            BattleCoopSelectTenky pad = null;
            Assert.True(EngineLoop.RunUntil(() => (pad = Device.open<BattleCoopSelectTenky>()) != null, 60 * 20));
            EngineLoop.RunFrames(1);
            Device.tap(Device.field<UIButton>(pad, "okKey_"));
            BattleCoopLobbyHud lobby = lobbyInRoom();
            Assert.True(EngineLoop.RunUntil(() => Device.field<SpriteText>(lobby, "menberListHederText_").Text == "2/4", 60 * 10));
            Assert.Equal(room.getInt("room_id"), own.coopRoom.id);
            Assert.Empty(device.Exceptions);
        }
    }

    // The lobby's deck button: the co-op deck's first slot takes a monster, and the device's back key leaves the edit as
    // the header's back does: the deck is saved, and the lobby shows again.
    [Fact]
    public void CoopDeckEditedAndLeftByTheBackKeyIsSavedAsByTheHeadersBack()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            BattleCoopLobbyHud lobby = openNewRoom();
            Device.tap(Device.field<UIButton>(lobby, "deckBtn_"));
            editDeck(1, null);
            Assert.Equal(1, own.coopDeck.slots[0]);
            Assert.Same(lobby, Device.open<BattleCoopLobbyHud>());
            Assert.Empty(device.Exceptions);
        }
    }

    // The player leaves its own lobby (its exit, confirmed): the stage select shows again, whose header's back closes it
    // and whose home then goes to the town.
    [Fact]
    public void LeftLobbyShowsTheStageSelectWhoseHeaderLeadsToTheTown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            leave(openNewRoom());
            Device.tap(HudMain.Instance.Generic.BackButton);
            Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectStageMapView>() == null && Device.open<QuestSelectView>() != null, 60 * 10));
            Device.home();
            Assert.Empty(device.Exceptions);
        }
    }

    // The lobby's exit, confirmed, until the lobby is gone and the stage select shows.
    static void leave(BattleCoopLobbyHud lobby)
    {
        Device.tap(Device.field<BTButton>(lobby, "exitBtn_"));
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
        Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
        Assert.True(EngineLoop.RunUntil(() => Device.open<BattleCoopLobbyHud>() == null && Device.open<BattleCoopStageSelectHud>() != null, 60 * 10));
    }

    // The chat opened by its shown open button, once it shows both calls (the guild's and the friend's): the friend's join button.
    static UnityEngine.UI.Button friendCall()
    {
        ChatOpenButton open = HudMain.Instance.Politic.ChatViewObj.transform.Find("openButton_").GetComponent<ChatOpenButton>();
        Assert.True(open.gameObject.activeInHierarchy);
        open.OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
        ChatItem_CoopObj[] calls = null;
        Assert.True(EngineLoop.RunUntil(() => (calls = Array.FindAll(UnityEngine.Object.FindObjectsOfType<ChatItem_CoopObj>(), c => c.gameObject.activeInHierarchy)).Length == 2, 60 * 10));
        ChatItem_CoopObj friend = Array.Find(calls, c => Device.field<ChatStatement>(c, "statement_").Type == ChatStatement.ChatType.FriendCoop);
        return Device.field<UnityEngine.UI.Button>(friend, "battleButton_");
    }

    // Another player makes a room and stands in its realtime room; the player, back from a room of its own (made and
    // left), joins it from the room select by its number, typed on the keypad: the lobby opens in the room, with both
    // members.
    [Fact]
    public void RoomIsJoinedByTheNumberTypedOnTheKeypad()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Member owner = new Member(device);
            HashAccessor room = new HashAccessor(owner.Player.Call("coop_quest/create_room", "area_id", "4_1", "stage_id", "4_1_1"))["room_info"];
            owner.Join("coop_battle:" + room.getInt("room_id"));

            Device.tap(Device.field<BTButton>(openNewRoom(), "exitBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            // Back on the stage select: its stage again.
            Assert.True(EngineLoop.RunUntil(() => Device.open<BattleCoopLobbyHud>() == null, 60 * 10));
            Device.tap(Device.field<BTButton>(Device.open<BattleCoopStageSelectHud>(), "btn_"));
            BattleCoopRoomSelectHud rooms = null;
            Assert.True(EngineLoop.RunUntil(() => (rooms = Device.open<BattleCoopRoomSelectHud>()) != null, 60 * 10));
            Device.tap(Device.field<BTButton>(rooms, "searchBtn_"));
            BattleCoopSelectTenky pad = null;
            Assert.True(EngineLoop.RunUntil(() => (pad = Device.open<BattleCoopSelectTenky>()) != null, 60 * 10));
            // Its keys take their digits once it has started (the frame after it shows).
            EngineLoop.RunFrames(1);
            UIButton[] keys = Device.field<UIButton[]>(pad, "numKey_");
            foreach (char digit in room.getString("entrant_no")) Device.tap(keys[digit - '0']);
            Device.tap(Device.field<UIButton>(pad, "okKey_"));
            BattleCoopLobbyHud lobby = lobbyInRoom();
            Assert.True(EngineLoop.RunUntil(() => Device.field<SpriteText>(lobby, "menberListHederText_").Text == "2/4", 60 * 10));
            Assert.Equal(room.getInt("room_id"), device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId).coopRoom.id);
            Assert.Empty(device.Exceptions);
        }
    }
}
