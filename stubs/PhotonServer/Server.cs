// Stand-in for the realtime (Photon) server: on 127.0.0.1, at the port its caller gives, it takes the Photon client
// stand-in's peers (stubs/Photon) and keeps rooms, as the game's realtime application does for NestPhotonManager: a peer
// joins a room by name (made when first joined), leaves it, raises events that go to the room's other members, and
// gets the room's properties in the join reply. A raid boss's room shares the raid with the game server's stand-in:
// its HP, start and end come from the raid, and a raised damage event to the boss (part 0) takes HP off the raid (kept
// as the member's damage to it) and comes back to the whole room with the HP left. The first member is the boss's host; when the host goes, the next member is. When every
// member of a co-op room is ready for the battle, the room's battle is announced to all (with the round trip, 1 ms on
// this machine) and its game frames start at 0. A PvP attack's room ("archive:<attacker>:<defender>") is hosted by its
// attacker, who leaves it, as its watchers see, once the game server's stand-in ends its battle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ExitGames.Client.Photon;

namespace PhotonServer
{
    public class Server : IDisposable
    {
        // NestPhotonManager's operations, parameters and room events.
        const byte opJoin = 1, opLeave = 2, opRaiseEvent = 3, opReadyArchive = 4;
        const byte paramRoomName = 1, paramPacket = 2, paramUserId = 3, paramUserName = 4, paramActorList = 5;
        const byte paramUserNames = 7, paramBossHp = 8, paramWeakPoints = 9, paramBrokenParts = 10;
        const byte paramBossStartAt = 11, paramBossEndAt = 12, paramEnterAt = 13, paramPartsHp = 14;
        const byte paramOwnDamage = 15, paramWholeDamage = 16;
        const byte evJoin = 1, evLeave = 2, evBossDamage = 6, evChangeHost = 8, evCoopSync = 9, evBattleReady = 11;
        const int roundTripMs_g = 1;
        // A new room names no weak part (0 is the boss's body): each boss starts at its own first weak point.
        static readonly byte[] noWeakPoint_g = { 0 };

        readonly TcpListener listener_;
        readonly GameServer.Server game_;
        readonly Dictionary<string, Room> rooms_ = new Dictionary<string, Room>();
        readonly List<Peer> peers_ = new List<Peer>();

        class Peer
        {
            public TcpClient Client;
            public Stream Stream;
            public int UserId;
            public string Name;
            public Room Room;
        }

        class Room
        {
            public string Name;
            public readonly List<Peer> Members = new List<Peer>();
            public int HostId;
            public GameServer.Raid Raid;	// the raid boss fought in the room, or null
            public int BrokenParts;
            public readonly HashSet<Peer> Ready = new HashSet<Peer>();	// members ready for the battle
        }

        public int Port { get; private set; }
        // "host:port" of this server, as the host list and the login name it to the client.
        public string HostAndPort { get { return IPAddress.Loopback + ":" + Port; } }

        // game: the game server's stand-in, whose raids the raid rooms fight.
        public Server(int port, GameServer.Server game)
        {
            Port = port;
            game_ = game;
            listener_ = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener_.Start();
            Thread thread = new Thread(accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            listener_.Stop();
            lock (rooms_)
            {
                foreach (Peer peer in peers_.ToArray()) peer.Client.Close();
            }
        }

        // Ends every connection as a lost connection does.
        public void DropConnections()
        {
            lock (rooms_)
            {
                foreach (Peer peer in peers_.ToArray()) peer.Client.Close();
            }
        }

        void accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener_.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                Peer peer = new Peer { Client = client, Stream = client.GetStream() };
                lock (rooms_) peers_.Add(peer);
                Thread thread = new Thread(() => serve(peer));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        void serve(Peer peer)
        {
            try
            {
                while (true)
                {
                    byte kind, code;
                    short returnCode;
                    Dictionary<byte, object> parameters;
                    if (!Protocol.Read(peer.Stream, out kind, out code, out returnCode, out parameters)) break;
                    if (kind != Protocol.Request) continue;
                    lock (rooms_) operation(peer, code, parameters);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException || e is InvalidOperationException)
            {
            }
            lock (rooms_)
            {
                leave(peer);
                peers_.Remove(peer);
            }
            peer.Client.Close();
        }

        void operation(Peer peer, byte code, Dictionary<byte, object> parameters)
        {
            switch (code)
            {
            case opJoin:
            case opReadyArchive:
                {
                    leave(peer);
                    peer.UserId = parameters.ContainsKey(paramUserId) ? (int)parameters[paramUserId] : 0;
                    peer.Name = parameters.ContainsKey(paramUserName) ? (string)parameters[paramUserName] : string.Empty;
                    string name = (string)parameters[paramRoomName];
                    Room room;
                    if (!rooms_.TryGetValue(name, out room))
                    {
                        room = new Room { Name = name, Raid = raidOf(name) };
                        rooms_[name] = room;
                    }
                    room.Members.Add(peer);
                    peer.Room = room;
                    send(peer, Protocol.Response, code, 0, joinReply(room, peer));
                    foreach (Peer other in room.Members)
                    {
                        if (other != peer) send(other, Protocol.Event, evJoin, 0, memberEvent(room, evJoin, peer));
                    }
                    // A PvP attack's room is hosted by its attacker; once its battle is not running, the attacker has left it.
                    int attacker = attackerOf(name);
                    if (room.Members.Count == 1 || attacker != 0) changeHost(room, attacker != 0 ? attacker : peer.UserId);
                    if (attacker != 0 && !game_.IsAttacking(attacker.ToString(), name.Split(':')[2])) attackerLeft(room, attacker);
                    break;
                }
            case opLeave:
                leave(peer);
                send(peer, Protocol.Response, code, 0, new Dictionary<byte, object>());
                break;
            case opRaiseEvent:
                {
                    Room room = peer.Room;
                    byte[] packet = parameters.ContainsKey(paramPacket) ? parameters[paramPacket] as byte[] : null;
                    if (room == null || packet == null || packet.Length < 6) break;
                    // Damage to the boss itself (part 0) is the raid's; damage to another part is not, and no part's HP is
                    // known here (the join reply names none), so it stays with the member's own view.
                    if (packet[0] == evBossDamage && room.Raid != null)
                    {
                        if (packet[5] > 0 && packet[6] == 0) damage(room, peer, packet);
                        break;
                    }
                    if (packet[0] == evBattleReady)
                    {
                        room.Ready.Add(peer);
                        if (room.Ready.Count == room.Members.Count) announceBattle(room);
                        break;
                    }
                    foreach (Peer other in room.Members)
                    {
                        if (other != peer) send(other, Protocol.Event, packet[0], 0, new Dictionary<byte, object> { { paramPacket, packet }, { paramUserId, peer.UserId } });
                    }
                    break;
                }
            }
        }

        // The attacker of a PvP attack's room ("archive:<attacker>:<defender>", the room SessionKeeper's live view joins),
        // or 0.
        static int attackerOf(string roomName)
        {
            string[] parts = roomName.Split(':');
            int id, defender;
            return parts.Length == 3 && parts[0] == "archive" && int.TryParse(parts[1], out id) && int.TryParse(parts[2], out defender) ? id : 0;
        }

        // The attacker's battle on the defender has ended (the game server's stand-in calls it): the attacker leaves its
        // room, as its watchers see it.
        public void CloseArchive(string attackerId, string defenderId)
        {
            lock (rooms_)
            {
                Room room;
                if (rooms_.TryGetValue("archive:" + attackerId + ":" + defenderId, out room)) attackerLeft(room, int.Parse(attackerId));
            }
        }

        void attackerLeft(Room room, int attacker)
        {
            Peer gone = new Peer { UserId = attacker, Name = string.Empty };
            foreach (Peer member in room.Members) send(member, Protocol.Event, evLeave, 0, memberEvent(room, evLeave, gone));
        }

        // The raid of a raid room ("raid:<raid id>:<local room>"), or null.
        GameServer.Raid raidOf(string roomName)
        {
            string[] parts = roomName.Split(':');
            int id;
            return parts.Length == 3 && parts[0] == "raid" && int.TryParse(parts[1], out id) ? game_.FindRaid(id) : null;
        }

        // The join reply: the room's members, and for a raid's room the raid's HP, start and end, the damage the joining
        // member has given it so far and the damage given it by all (the global raid's HUD reads both).
        Dictionary<byte, object> joinReply(Room room, Peer peer)
        {
            int[] ids = new int[room.Members.Count];
            string[] names = new string[room.Members.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = room.Members[i].UserId;
                names[i] = room.Members[i].Name;
            }
            Dictionary<byte, object> reply = new Dictionary<byte, object>
            {
                { paramRoomName, room.Name },
                { paramActorList, ids },
                { paramUserNames, names },
                { paramEnterAt, DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
            };
            if (room.Raid != null)
            {
                lock (room.Raid)
                {
                    reply[paramBossHp] = room.Raid.hp;
                    reply[paramBossStartAt] = room.Raid.startAt;
                    reply[paramBossEndAt] = room.Raid.endAt;
                    long given;
                    room.Raid.damages.TryGetValue(peer.UserId.ToString(), out given);
                    reply[paramOwnDamage] = given;
                    reply[paramWholeDamage] = room.Raid.maxHp - room.Raid.hp;
                }
                reply[paramWeakPoints] = noWeakPoint_g;
                reply[paramBrokenParts] = room.BrokenParts;
                reply[paramPartsHp] = new long[0];
            }
            return reply;
        }

        // A member's damage to the raid boss (part id, attack slot, damage): the HP it takes off (no more than is left), and
        // the result to the whole room (part id, HP left, damage, slain, the member who slew it, damage taken off, the weak parts,
        // the member's damage to the raid so far and the raid's damage by all).
        void damage(Room room, Peer peer, byte[] packet)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(packet, 6, packet[5]));
            byte partId = r.ReadByte();
            r.ReadByte();
            int damage = r.ReadInt32();
            long hp;
            long taken;
            long given;
            long whole;
            bool slain;
            lock (room.Raid)
            {
                taken = Math.Min(Math.Max(0, damage), room.Raid.hp);
                slain = room.Raid.hp > 0 && room.Raid.hp == taken;
                room.Raid.hp -= taken;
                room.Raid.damages.TryGetValue(peer.UserId.ToString(), out given);
                given += taken;
                room.Raid.damages[peer.UserId.ToString()] = given;
                hp = room.Raid.hp;
                whole = room.Raid.maxHp - hp;
            }
            MemoryStream args = new MemoryStream();
            BinaryWriter w = new BinaryWriter(args);
            w.Write(partId);
            w.Write(hp);
            w.Write(damage);
            w.Write(slain);
            w.Write(slain ? peer.UserId : 0);
            w.Write((int)taken);
            w.Write((byte)noWeakPoint_g.Length);
            w.Write(noWeakPoint_g);
            w.Write(given);
            w.Write(whole);
            byte[] result = eventPacket(evBossDamage, BitConverter.ToInt32(packet, 1), args.ToArray());
            foreach (Peer member in room.Members)
            {
                send(member, Protocol.Event, evBossDamage, 0, new Dictionary<byte, object> { { paramPacket, result }, { paramUserId, peer.UserId } });
            }
        }

        // Every member is ready: the battle is announced, and its game frames start.
        void announceBattle(Room room)
        {
            room.Ready.Clear();
            byte[] ready = eventPacket(evBattleReady, 0, BitConverter.GetBytes(roundTripMs_g));
            byte[] sync = eventPacket(evCoopSync, 0, new byte[0]);
            foreach (Peer member in room.Members)
            {
                send(member, Protocol.Event, evBattleReady, 0, new Dictionary<byte, object> { { paramPacket, ready }, { paramUserId, room.HostId } });
                send(member, Protocol.Event, evCoopSync, 0, new Dictionary<byte, object> { { paramPacket, sync }, { paramUserId, room.HostId } });
            }
        }

        void leave(Peer peer)
        {
            Room room = peer.Room;
            if (room == null) return;
            peer.Room = null;
            room.Members.Remove(peer);
            room.Ready.Remove(peer);
            foreach (Peer other in room.Members) send(other, Protocol.Event, evLeave, 0, memberEvent(room, evLeave, peer));
            if (room.Members.Count == 0)
            {
                rooms_.Remove(room.Name);
                return;
            }
            if (room.HostId == peer.UserId) changeHost(room, room.Members[0].UserId);
            if (room.Ready.Count > 0 && room.Ready.Count == room.Members.Count) announceBattle(room);
        }

        void changeHost(Room room, int hostId)
        {
            room.HostId = hostId;
            byte[] packet = eventPacket(evChangeHost, 0, BitConverter.GetBytes(hostId));
            foreach (Peer member in room.Members) send(member, Protocol.Event, evChangeHost, 0, new Dictionary<byte, object> { { paramPacket, packet }, { paramUserId, hostId } });
        }

        static Dictionary<byte, object> memberEvent(Room room, byte eventId, Peer peer)
        {
            int[] ids = new int[room.Members.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = room.Members[i].UserId;
            return new Dictionary<byte, object>
            {
                { paramPacket, eventPacket(eventId, 0, new byte[0]) },
                { paramUserId, peer.UserId },
                { paramUserName, peer.Name },
                { paramActorList, ids },
            };
        }

        // A room event as NestPhotonEventPacket lays it out: event id, frame, length of the arguments, the arguments.
        static byte[] eventPacket(byte eventId, int frame, byte[] args)
        {
            byte[] bytes = new byte[6 + args.Length];
            bytes[0] = eventId;
            Buffer.BlockCopy(BitConverter.GetBytes(frame), 0, bytes, 1, 4);
            bytes[5] = (byte)args.Length;
            Buffer.BlockCopy(args, 0, bytes, 6, args.Length);
            return bytes;
        }

        static void send(Peer peer, byte kind, byte code, short returnCode, Dictionary<byte, object> parameters)
        {
            try { Protocol.Write(peer.Stream, kind, code, returnCode, parameters); }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
        }
    }
}
