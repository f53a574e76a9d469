// Stand-in for the game server: one player's state, kept in memory. Each API group keeps its part of the state
// in its own partial file beside its calls. This file holds what every group reads or changes: the resources,
// the profile and the items; a new player starts with the town of Player.Town.cs and the resources below.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // What a new player holds (choices: no table names them), each kept within its capacity.
        const int startGold_g = 1000;
        const int startMana_g = 1000;
        const int startGem_g = 0;
        const int startGran_g = 0;
        // Gems are kept in no building: their capacity is a choice.
        public const int GemCapacity = 999999999;

        public readonly string userId;
        public readonly string passCode;
        public string loginId;

        // Resources; gold, mana and gran are kept within the town's capacities (Player.Town.cs).
        public int gold;
        public int mana;
        public int gem;
        public int gran;

        // Profile.
        public string name = string.Empty;
        public int level = 1;
        public int exp;
        public int battleScore;
        // The PvP class (an index of the pvp_class table), and the one the player was last told of (user/pvp_info).
        public int pvpClass;
        public int pvpClassShown;
        // The class the last month ended in; -1: none.
        public int lastMonthPvpClass = -1;
        // Unix seconds; 0: no shield.
        public long shieldEndAt;
        // How many monsters the player may keep: the defines' maxMonsters, as the client's own default.
        public int monsterCapacity;

        // Items by item id: the amount held.
        public readonly Dictionary<string, int> items = new Dictionary<string, int>();

        public Player(string userId, string passCode)
        {
            this.userId = userId;
            this.passCode = passCode;
            monsterCapacity = (int)Tables.Number("defines", "maxMonsters", "value");
            startTown();
            gold = Math.Min(startGold_g, GoldCapacity);
            mana = Math.Min(startMana_g, ManaCapacity);
            gem = Math.Min(startGem_g, GemCapacity);
            gran = Math.Min(startGran_g, GranCapacity);
        }

        // The resources and their capacities, as the client reads them ("resources").
        public Dictionary<string, object> Resources()
        {
            return new Dictionary<string, object>
            {
                { "gold", gold }, { "max_gold", GoldCapacity },
                { "mana", mana }, { "max_mana", ManaCapacity },
                { "gem", gem }, { "max_gem", GemCapacity },
                { "gran", gran }, { "max_gran", GranCapacity },
            };
        }

        // The profile, as the client reads it ("profile", the long field names).
        public Dictionary<string, object> Profile()
        {
            return new Dictionary<string, object>
            {
                { "name", name },
                { "level", level },
                { "exp", exp },
                { "battle_score", battleScore },
                { "pvp_class", pvpClass },
                { "shield_end_at", shieldEndAt },
                { "maxMonsterCount", monsterCapacity },
                { "max_friend_count", FriendCapacity },
                { "friends_ext", friendsExtended },
                { "buildObstacleAt", buildObstacleAt },
                { "current_map", currentMap },
                { "current_guild_map", currentGuildMap },
                { "guild_id", guildId },
                { "guild_name", guildName },
                { "guild_flag_id", guildFlagId },
                { "guild_member_authority", guildAuthority },
                { "bp", RecoveredBattlePoints() },
                { "max_bp", maxBattlePoints_g },
                { "last_recovery_bp", battlePointsRecoveredAt },
                { "frd_cnt", friends.Count },
            };
        }

        // The items, as the client reads them: {item id: {"num": amount}}.
        public Dictionary<string, object> Items()
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int> item in items) reply[item.Key] = new Dictionary<string, object> { { "num", item.Value } };
            return reply;
        }
    }
}
