// Stand-in for the game server: the player's battles (the battle group's part of the player's state): the record of
// the story and event quests, the PvP or trial battle running.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The best stars won and the clears, by quest stage id.
        public readonly Dictionary<string, int> questStars = new Dictionary<string, int>();
        public readonly Dictionary<string, int> questClears = new Dictionary<string, int>();
        // The story or event battle running ("area/stage"); null: none.
        public string questBattle;
        // The helper chosen for the next battle (its user id; null: none) and its monster lent, as a battle log lists it.
        public string helperId;
        public Dictionary<string, object> helperMonster;
        // The helper's monster the running story or event battle started with (empty: none).
        public Dictionary<string, object> battleHelper;
        // The anima's HP the running battle last reported.
        public int battleDragonHp;

        // A PvP battle found (a target's town) until it is finished or cancelled: its key, its target, the town as
        // the search gave it, the helper's monster, and the defence log it takes revenge for (0: none).
        public class PvpBattle
        {
            public string key;
            public string targetId;
            public bool started;
            public Dictionary<string, object> defenseData;
            // The helper's monster the attack started with (empty: none).
            public Dictionary<string, object> assistMonster;
            // The deck's monsters and anima the attack started with (Api.Battle.Units.cs; null: not started).
            public Dictionary<string, object> units;
            public int revengeLogId;
            // Until when it locks the target's town (a PvP battle's; 0: a guild or league battle's, which lock none).
            public long lockUntil;
        }
        public PvpBattle pvpBattle;
        // A trial battle found (battle/pvp/get_target_demo) until it is finished or another is found, and the trials
        // started, each by when and whether on the own town.
        public PvpBattle demoBattle;
        public readonly List<KeyValuePair<long, bool>> demoStarts = new List<KeyValuePair<long, bool>>();
        // Revenges taken.
        public int revenges;

        // The nest's grade (the building of the nest category; 1 when there is none).
        public int NestGrade
        {
            get
            {
                foreach (Building b in buildings.Values) if (b.Category == CategoryNest) return b.grade;
                return 1;
            }
        }
        public const int CategoryNest = 21;
        // The main building's grade rewards taken (reward_cslv ids; Api.Town.Nest.cs).
        public readonly HashSet<int> nestRewardsTaken = new HashSet<int>();
    }
}
