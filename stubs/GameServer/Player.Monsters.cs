// Stand-in for the game server: the player's own monsters, decks, breeding slots, rental picks and read stories (the
// monster, deck and ex_deck groups' part of the player's state). A new player starts with the monsters and deck below.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One monster the player keeps.
        public class Monster
        {
            public int id;
            // Its row of the monster table ("chr1_001").
            public string monsterId;
            public int level = 1;
            public int exp;
            // Its stock (units) and how often it was bred.
            public int unit;
            public int increaseCount;
            public bool favorite;
            public long createdAt;
            // A legend monster's own state (LegendStatus): unit, recover_start_at, recover_end_at, powerup_start_at,
            // powerup_end_at; null for other monsters.
            public Dictionary<string, object> legend;

            // As monster/get_list sends it (the client's short field names).
            public Dictionary<string, object> Fields()
            {
                return new Dictionary<string, object>
                {
                    { "id", id }, { "mid", monsterId }, { "lv", level }, { "exp", exp }, { "ut", unit }, { "ic", increaseCount },
                    { "fv", favorite ? 1 : 0 }, { "ca", createdAt }, { "limit", 0 },
                };
            }
        }

        // One normal deck: its name, the monsters of its slots (-1: empty) and its anima (empty: the current one).
        public class Deck
        {
            public string name = string.Empty;
            public readonly int[] slots = { -1, -1, -1, -1, -1, -1 };
            public string dragonId = string.Empty;
            public int skillSetId = 1;

            // As the client reads it: the slots under slotKey ("monsters" in deck/get_deck_all, "slot" in the reply of
            // deck/set_decks), each by its index.
            public Dictionary<string, object> Fields(string slotKey)
            {
                Dictionary<string, object> monsters = new Dictionary<string, object>();
                for (int i = 0; i < slots.Length; i++) monsters[i.ToString()] = slots[i];
                return new Dictionary<string, object> { { "name", name }, { slotKey, monsters }, { "dragon_id", dragonId }, { "skill_set_id", skillSetId } };
            }
        }

        // One breeding slot of the monster maker: the monster bred (-1: none) and when the breeding started and ends.
        public class Increase
        {
            public int monsterId = -1;
            public long startAt;
            public long endAt;
        }

        // A new player's monsters (a choice: no table names them), by monster table row and level: one at its highest
        // level, which can evolve, two of a kind (a power-up base and its material), and two more to sell or breed.
        static readonly object[][] startMonsters_g =
        {
            new object[] { "chr1_001", 5 },
            new object[] { "chr1_003", 1 },
            new object[] { "chr1_003", 1 },
            new object[] { "chr1_004", 1 },
            new object[] { "chr1_004", 1 },
        };

        // The monsters by their id, and the id the next one gets.
        public readonly Dictionary<int, Monster> monsters = startMonsterList();
        public int nextMonsterId = startMonsters_g.Length + 1;
        // The normal decks by number (1, 2 ...); a new player's first deck holds the first two monsters.
        public readonly Dictionary<int, Deck> decks = new Dictionary<int, Deck> { { 1, startDeck() } };
        // The monster maker's breeding slots by number (1, 2 ...).
        public readonly Dictionary<int, Increase> increases = new Dictionary<int, Increase>();
        // The monsters lent to other players, by slot ("1_0", "1_1", "1_2").
        public readonly Dictionary<string, int> rentalMonsters = new Dictionary<string, int>();
        // The monster stories read, by monster table row: the story numbers read.
        public readonly Dictionary<string, object> readStories = new Dictionary<string, object>();
        // How many monsters came since the monster list was last looked at (news/clear_monster).
        public int newMonsterCount;
        // The monster table rows the player has ever held (the library).
        public readonly HashSet<string> collection = startCollection();

        static Dictionary<int, Monster> startMonsterList()
        {
            Dictionary<int, Monster> list = new Dictionary<int, Monster>();
            for (int i = 0; i < startMonsters_g.Length; i++)
            {
                Monster m = NewMonster(i + 1, (string)startMonsters_g[i][0]);
                m.level = (int)startMonsters_g[i][1];
                list[m.id] = m;
            }
            return list;
        }

        static HashSet<string> startCollection()
        {
            HashSet<string> ids = new HashSet<string>();
            foreach (object[] m in startMonsters_g) ids.Add((string)m[0]);
            return ids;
        }

        static Deck startDeck()
        {
            Deck deck = new Deck();
            deck.slots[0] = 1;
            deck.slots[1] = 2;
            return deck;
        }

        // A monster of a monster table row at level 1, with its table stock (a legend one with its legend state).
        public static Monster NewMonster(int id, string monsterId)
        {
            Monster m = new Monster { id = id, monsterId = monsterId, unit = (int)Tables.Number("monster", monsterId, "baseUnit") };
            if ((int)Tables.Number("monster", monsterId, "rare") == RareLegend)
            {
                m.legend = new Dictionary<string, object>
                {
                    { "unit", (int)Tables.Number("monster", monsterId, "maxUnit") },
                    { "recover_start_at", 0L }, { "recover_end_at", 0L }, { "powerup_start_at", 0L }, { "powerup_end_at", 0L },
                };
            }
            return m;
        }

        // A new monster the player gets.
        public Monster addMonster(string monsterId)
        {
            Monster m = NewMonster(nextMonsterId++, monsterId);
            monsters[m.id] = m;
            collection.Add(monsterId);
            newMonsterCount++;
            return m;
        }

        // The rarity of a legend monster (the client's summonMonsterStatus.RareRank.L).
        public const int RareLegend = 5;

        // The monster is in a deck, bred or lent: it may not be sold or fed.
        public bool MonsterInUse(int id)
        {
            foreach (Deck deck in decks.Values) if (System.Array.IndexOf(deck.slots, id) >= 0) return true;
            return MonsterBreeding(id) || rentalMonsters.ContainsValue(id);
        }

        // The monster is breeding in a slot of the monster maker.
        public bool MonsterBreeding(int id)
        {
            foreach (Increase slot in increases.Values) if (slot.monsterId == id) return true;
            return false;
        }
    }
}
