// Stand-in for the game server: the player's animas (the dragon group's part of the player's state): each anima of the
// dragon table, locked until the player has it, with its level, its skills and the skills set in its skill sets.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One anima of the dragon table.
        public class Dragon
        {
            public string id;
            public bool locked = true;
            public int level = 1;
            public int exp;
            // Its skills the player has (dragon_skill rows): their levels, and when a running level-up ends (0: none).
            public readonly Dictionary<string, int> skillLevels = new Dictionary<string, int>();
            public readonly Dictionary<string, long> skillUpgradeEnds = new Dictionary<string, long>();
            // Its skill sets (1, 2 ...): the skill in each active ("a") and passive ("p") slot (1, 2 ...; empty: none).
            public readonly Dictionary<int, Dictionary<string, Dictionary<int, string>>> skillSets = new Dictionary<int, Dictionary<string, Dictionary<int, string>>>();
            // Its equipment: battle equipment ("1") and clothes worn ("2"), by slot.
            public readonly Dictionary<string, Dictionary<string, object>> equipment = new Dictionary<string, Dictionary<string, object>>
            {
                { "1", new Dictionary<string, object>() }, { "2", new Dictionary<string, object>() },
            };

            // The skill in a slot of a skill set, or empty.
            public string SkillIn(int skillSet, string kind, int slot)
            {
                Dictionary<string, Dictionary<int, string>> set;
                Dictionary<int, string> slots;
                string skill;
                return skillSets.TryGetValue(skillSet, out set) && set.TryGetValue(kind, out slots) && slots.TryGetValue(slot, out skill) ? skill : string.Empty;
            }

            // The level-ups whose time has come (at unix seconds now) end: their skills gain the level (the client ends
            // them on its own timer and sends nothing).
            public void endSkillUpgrades(long now)
            {
                foreach (string skill in new List<string>(skillUpgradeEnds.Keys))
                {
                    if (skillUpgradeEnds[skill] > now) continue;
                    skillUpgradeEnds.Remove(skill);
                    skillLevels[skill]++;
                }
            }

            public void setSkill(int skillSet, string kind, int slot, string skill)
            {
                Dictionary<string, Dictionary<int, string>> set;
                if (!skillSets.TryGetValue(skillSet, out set))
                {
                    skillSets[skillSet] = set = new Dictionary<string, Dictionary<int, string>>
                    {
                        { "a", new Dictionary<int, string>() }, { "p", new Dictionary<int, string>() },
                    };
                }
                set[kind][slot] = skill;
            }
        }

        // The anima a new player has (a choice: no table names it): the bare-faced one the client falls back to
        // (DragonDataContainer.UnpaintFaceDrgonId_g), with the skills of its table rows that level 1 unlocks.
        public const string StartDragonId = "drg1_100";

        // The animas by id (every row of the dragon table), and the one the player uses.
        public readonly Dictionary<string, Dragon> dragons = startDragons();
        public string nowDragonId = StartDragonId;
        // Unix seconds the anima's HP is back at (0: not beaten).
        public long dragonRecoveryAt;
        // Unix seconds the village hero of the magic maker next brings a present at (a choice: the first half a minute
        // after the player started, so a start run finds it due at the first town entry; the next a day after one is taken).
        public long heroPresentAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + HeroFirstPresentSeconds;
        public const long HeroFirstPresentSeconds = 30;
        public const long HeroPresentSeconds = 24 * 60 * 60;

        // The hero's present as user/data sends it ("rewards": {"noah": ...}): when it is due and what it brings, the rows
        // of the stand-in's noahPresent table (a choice: gold and mana items, as the login stamp's sheet).
        public Dictionary<string, object> HeroPresent()
        {
            Dictionary<string, object> items = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("noahPresent")) items[row.Key] = row.Value;
            return new Dictionary<string, object> { { "next_time", heroPresentAt }, { "items", items } };
        }

        // The pieces the bare-faced anima has to put on (equipment table ids), and those on sale to it (with 2 for a new
        // arrival not yet looked at). A new player has the pieces it starts wearing (a choice: the first piece of each
        // part of the equipment table) and finds the others on sale.
        public readonly HashSet<string> clothes = new HashSet<string>(FirstPieces().Values);
        public readonly Dictionary<string, int> clothesOnSale = startShop();

        // The first piece of each part (partsId) of the equipment table, by part.
        public static SortedDictionary<int, string> FirstPieces()
        {
            SortedDictionary<int, string> pieces = new SortedDictionary<int, string>();
            List<string> ids = new List<string>(Tables.Rows("equipment").Keys);
            ids.Sort((x, y) => Tables.Number("equipment", x, "sortId").CompareTo(Tables.Number("equipment", y, "sortId")));
            foreach (string id in ids)
            {
                int part = (int)Tables.Number("equipment", id, "partsId");
                if (!pieces.ContainsKey(part)) pieces[part] = id;
            }
            return pieces;
        }

        static Dictionary<string, int> startShop()
        {
            Dictionary<string, int> shop = new Dictionary<string, int>();
            SortedDictionary<int, string> worn = FirstPieces();
            foreach (string id in Tables.Rows("equipment_shop").Keys) if (!worn.ContainsValue(id)) shop[id] = 2;
            return shop;
        }

        static Dictionary<string, Dragon> startDragons()
        {
            Dictionary<string, Dragon> list = new Dictionary<string, Dragon>();
            foreach (string id in Tables.Rows("dragon").Keys) list[id] = new Dragon { id = id };
            Dragon start;
            if (list.TryGetValue(StartDragonId, out start))
            {
                start.locked = false;
                // It wears the first piece of each part, in battle ("1") and to be seen ("2").
                foreach (KeyValuePair<int, string> piece in FirstPieces())
                {
                    start.equipment["1"][piece.Key.ToString()] = piece.Value;
                    start.equipment["2"][piece.Key.ToString()] = piece.Value;
                }
                foreach (KeyValuePair<string, object> skill in Tables.Rows("dragon_skill"))
                {
                    if ((string)((Dictionary<string, object>)skill.Value)["dragonId"] == StartDragonId
                        && Tables.Number("dragon_skill", skill.Key, "unlockDragonLevel") <= start.level) start.skillLevels[skill.Key] = 1;
                }
            }
            return list;
        }
    }
}
