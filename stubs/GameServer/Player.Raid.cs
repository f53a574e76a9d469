// Stand-in for the game server: the raid bosses a player takes part in (raidboss/* calls, Api.Raid.cs), and the raid boss
// itself, which the realtime server's stand-in (stubs/PhotonServer) also fights in the raid's room. A raid's HP, members
// and damage change only under a lock on the raid.
using System.Collections.Generic;

namespace GameServer
{
    public class Raid
    {
        public int id;
        public bool isGlobal;		// a global raid (global_raidboss), open to every player
        public string ownerId;
        public string ownerName;
        public int bossId;			// the raid boss (raidboss_call's boss_id)
        public string paramId;		// its boss table row
        public string name;
        public int level;
        public int useBp;			// battle points a battle takes
        public long maxHp;
        public long hp;
        public long startAt;		// server seconds (UTC)
        public long endAt;			// the boss escapes then
        public readonly List<long> rankDamages = new List<long>();	// a global raid's damages that reach each clear rank
        public readonly List<object> rankRewards = new List<object>();	// and each rank's reward, [item id, amount]
        public List<object> closeReward;	// a global raid's reward at its close, [item id, amount]
        public List<object> overReward;	// a global raid's reward for damage over its highest clear rank, [item id, amount]
        public int battles;			// the global raid battles started against it
        public readonly HashSet<string> members = new HashSet<string>();	// the user ids that entered its lobby
        public readonly Dictionary<string, long> damages = new Dictionary<string, long>();	// the damage each member gave in the raid's room, by user id

        // Slain, or escaped by now (server seconds).
        public bool IsOver(long now)
        {
            lock (this) return hp <= 0 || endAt <= now;
        }
    }

    public partial class Player
    {
        // The raids this player called, entered or was invited to, by raid id.
        public readonly Dictionary<int, Raid> raids = new Dictionary<int, Raid>();
        // The raids whose result (raidboss/finish after the raid's end, global_raidboss/get_close_reward) the player took.
        public readonly HashSet<int> raidResultsTaken = new HashSet<int>();
        // The global raid battles the player has started and not ended, by raid id: the battle's key and the player's
        // damage to the raid when it started.
        public readonly Dictionary<int, KeyValuePair<string, long>> globalRaidBattles = new Dictionary<int, KeyValuePair<string, long>>();
        // The global raids announced to the player (user/get_battle_unlock_info's nview_union_raidboss), by raid id.
        public readonly HashSet<int> globalRaidsAnnounced = new HashSet<int>();
        // The highest clear rank of each global raid whose reward the player was given, by raid id.
        public readonly Dictionary<int, int> globalRaidRanksGiven = new Dictionary<int, int>();
        // Battle points (the profile's bp, up to max_bp), which a raid battle takes; a new player's are full. Below the
        // most they come back as the client counts them (UserBattlePoint): the defines' battlePointRecoverPt each
        // battlePointRecoverUnitTimeSeconds from the last recovery (server seconds, the profile's last_recovery_bp).
        public const int maxBattlePoints_g = 5;
        public int battlePoints = maxBattlePoints_g;
        public long battlePointsRecoveredAt;

        // The battle points held now, those that came back since the last recovery added; at the most, the time to
        // count from is now.
        public int RecoveredBattlePoints()
        {
            long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long unit = (long)Tables.Number("defines", "battlePointRecoverUnitTimeSeconds", "value");
            if (battlePoints >= maxBattlePoints_g || unit <= 0)
            {
                battlePointsRecoveredAt = now;
                return battlePoints;
            }
            long times = (now - battlePointsRecoveredAt) / unit;
            battlePoints = (int)System.Math.Min(maxBattlePoints_g, battlePoints + times * (long)Tables.Number("defines", "battlePointRecoverPt", "value"));
            battlePointsRecoveredAt += times * unit;
            return battlePoints;
        }

        // Takes battle points, when the player holds them.
        public bool SpendBattlePoints(int points)
        {
            if (RecoveredBattlePoints() < points) return false;
            battlePoints -= points;
            return true;
        }
    }
}
