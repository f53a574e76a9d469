// Stand-in for the game server: the player's login stamps (the login stamp group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // How many days the player has stamped, and when the next stamp may be taken (unix seconds; 0: now).
        public int stampCount;
        public long nextStampTime;
        // The rewards of the player's stamp sheet, by day ("day1" ...), as the client reads them (login_sheet).
        public readonly Dictionary<string, object> loginSheet = new Dictionary<string, object>();
    }
}
