// Stand-in for the game server: the auto-charge services the player bought (the shop group's part of the player's
// state), by their autocharge_function row (the client's UserAutoChargeService.ServiceId), and what each keeps up
// while it runs: the cannons reloaded, the traps repaired, the cannons' elements held, the guild's or friend
// building's defender at its whole stock.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        public const int AutoReload = 1;
        public const int AutoRepair = 2;
        public const int AutoElement = 3;
        public const int AutoGuildDefender = 4;
        public const int AutoFriendDefender = 5;
        public const int AutoMyDefender = 6;

        // The services bought, by row: the unix seconds each started and ends at.
        public readonly Dictionary<int, long[]> autocharges = new Dictionary<int, long[]>();

        public bool AutochargeOn(int type, long now)
        {
            long[] times;
            return autocharges.TryGetValue(type, out times) && now <= times[1];
        }

        // The services bought, as user/data and the purchase's reply give them: {"func": {row: {type, s_t, e_t}}}.
        public Dictionary<string, object> Autocharges()
        {
            Dictionary<string, object> func = new Dictionary<string, object>();
            foreach (KeyValuePair<int, long[]> service in autocharges)
            {
                func[service.Key.ToString()] = new Dictionary<string, object> { { "type", service.Key.ToString() }, { "s_t", service.Value[0] }, { "e_t", service.Value[1] } };
            }
            return new Dictionary<string, object> { { "func", func } };
        }

        // A service starts for its row's time: from now on the cannons are full, the traps repaired, the elements set
        // held until its end, or the building's defender at its whole stock.
        public void StartAutocharge(int type, long now)
        {
            long end = now + (long)Tables.Number("autocharge_function", type.ToString(), "time");
            autocharges[type] = new[] { now, end };
            foreach (KeyValuePair<string, Dictionary<string, object>> cannon in cannons)
            {
                if (type == AutoReload) cannon.Value["amount"] = (int)Tables.Number("cannon", BuildingIdOf(cannon.Key), "maxBullet");
                if (type == AutoElement && ElementOf(cannon.Key) != 0) cannon.Value["end_at"] = end;
            }
            foreach (Dictionary<string, object> trap in traps.Values) if (type == AutoRepair) trap["is_used"] = false;
            Dictionary<string, object> defender;
            if (DefenderOf(type) != null && defenseMonsters.TryGetValue(DefenderOf(type), out defender)) defender["remain_unit"] = ((Dictionary<string, object>)defender["monster_data"])["ut"];
        }

        // The defender a service keeps up ("guild", "friend", "my"); null: none.
        public static string DefenderOf(int type)
        {
            return type == AutoGuildDefender ? "guild" : type == AutoFriendDefender ? "friend" : type == AutoMyDefender ? "my" : null;
        }

        // A battle on the town ends: each building's defender loses the units the attacker's client counts killed
        // (its finish's defense_monsters), unless a service keeps it up.
        public void TakeDefenderLosses(System.Collections.IDictionary killed, long now)
        {
            foreach (System.Collections.DictionaryEntry kill in killed ?? new Dictionary<string, object>())
            {
                Dictionary<string, object> defender;
                string building = System.Convert.ToString(kill.Key);
                int service = building == "guild" ? AutoGuildDefender : building == "friend" ? AutoFriendDefender : building == "my" ? AutoMyDefender : 0;
                if (!defenseMonsters.TryGetValue(building, out defender) || AutochargeOn(service, now)) continue;
                defender["remain_unit"] = System.Math.Max(0, System.Convert.ToInt32(defender["remain_unit"]) - System.Convert.ToInt32(kill.Value));
            }
        }
    }
}
