// Stand-in for the game server: the player's part in the league (mini ranking) it holds (Api.Ranking.League.cs): the
// periods whose news and result the town entry showed, and the periods whose reward was taken, the
// league decks.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The last period (open_id) whose news (Open) and whose result (End) the town entry's league window showed.
        public int leagueFirstViewed;
        public int leagueResultViewed;
        // The periods whose rank reward was taken.
        public readonly HashSet<int> leagueRewards = new HashSet<int>();
        // The league decks, by number, and the period they were set for (they last that period).
        public readonly Dictionary<int, Deck> leagueDecks = new Dictionary<int, Deck>();
        public int leagueDeckOpenId;
        // The period of the league attack found (mini_ranking/set_battle_data), which its finish counts for.
        public int leagueBattleOpenId;
    }
}
