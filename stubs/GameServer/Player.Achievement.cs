// Stand-in for the game server: the player's achievements (the achievement group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One achievement of the achievement table: the level the player is at, the value reached, and whether the
        // reward of its last level is taken.
        public sealed class Achievement
        {
            public int level = 1;
            public int value;
            public bool done;
        }

        // By achievement id; an achievement not here is at its first level with nothing reached.
        public readonly Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();

        // Gives the player a reward item: a resource (the item table's sub category gold, mana, gem, gran) within its
        // capacity, any other item to the items held.
        public void Grant(string itemId, int amount)
        {
            Dictionary<string, object> row = Tables.Row("item", itemId);
            switch (row != null ? row["subCategory"] as string : null)
            {
            case "gold": gold = System.Math.Min(gold + amount, GoldCapacity); break;
            case "mana": mana = System.Math.Min(mana + amount, ManaCapacity); break;
            case "gem": gem = System.Math.Min(gem + amount, GemCapacity); LogGems(GemsGivenLog, amount); break;
            case "gran": gran = System.Math.Min(gran + amount, GranCapacity); break;
            default:
                int held;
                items.TryGetValue(itemId, out held);
                items[itemId] = held + amount;
                break;
            }
        }

        // One more of the play the achievements of this type (the achievement table's "type") count.
        public void RaiseAchievements(string type)
        {
            HashSet<string> raised = new HashSet<string>();
            foreach (object row in Tables.Rows("achievement").Values)
            {
                Dictionary<string, object> cells = (Dictionary<string, object>)row;
                if ((string)cells["type"] == type && raised.Add((string)cells["id"])) FindAchievement((string)cells["id"]).value++;
            }
        }

        public Achievement FindAchievement(string id)
        {
            Achievement a;
            if (!achievements.TryGetValue(id, out a)) achievements[id] = a = new Achievement();
            return a;
        }
    }
}
