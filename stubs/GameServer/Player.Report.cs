// Stand-in for the game server: what happened to the player's town while away, not yet reported (the report group's
// part of the player's state): the defence battles and the experience the player's lent monsters earned.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The defence battles' logs (as the client's battle report reads them), the score and mana they brought.
        public readonly List<Dictionary<string, object>> defenseLogs = new List<Dictionary<string, object>>();
        public int defenseScore;
        public int defenseMana;
        // How often the player's monsters were lent, and the resources that brought.
        public int rentalCount;
        public int rentalMana;
        public int rentalGold;
        public int rentalGran;
    }
}
