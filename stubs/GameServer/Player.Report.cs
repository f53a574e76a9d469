// Stand-in for the game server: what happened to the player's town while away, not yet reported (the report group's
// part of the player's state): the defence battles and how often the player's lent monsters fought in others' battles.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The defence battles' logs (as the client's battle report reads them), the score they changed and the mana
        // their attackers took.
        public readonly List<Dictionary<string, object>> defenseLogs = new List<Dictionary<string, object>>();
        public int defenseScore;
        public int defenseMana;
        // How often the player's monsters were lent, and the resources that brought.
        public int rentalCount;
        public int rentalMana;
        public int rentalGold;
        public int rentalGran;

        // An attack on the town ended (battle/pvp/finish): its row as BattleReport reads it (the attacker's name, the
        // battle's end, the score it changed, win 1 when the defence held: no star taken), its score change and the mana
        // it took added up.
        public void ReportDefence(string attackerName, BattleLog log, int scoreChange)
        {
            defenseLogs.Add(new Dictionary<string, object> { { "name", attackerName }, { "finish_at", log.finishAt }, { "battle_score", scoreChange }, { "win", log.stars > 0 ? 0 : 1 } });
            defenseScore += scoreChange;
            defenseMana += log.mana;
        }

        // The player's lent monster went into another's battle (a helper taken); a lend brings nothing (the helpers lend
        // for nothing).
        public void ReportLent()
        {
            rentalCount++;
        }
    }
}
