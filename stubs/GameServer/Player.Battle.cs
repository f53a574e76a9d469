// Stand-in for the game server: the player's battles (the battle group's part of the player's state): the record of
// the story and event quests.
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
        // The anima's HP the running battle last reported.
        public int battleDragonHp;
    }
}
