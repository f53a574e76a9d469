// Stand-in for the game server: a player's part of the co-op quests (coop_quest/* calls, Api.Coop.cs), and the co-op
// room itself, kept once by its id for its members.
using System.Collections.Generic;

namespace GameServer
{
    public class CoopRoom
    {
        public long id;
        public string entrantNo;	// the five-digit number others join it by
        public string areaId;
        public string stageId;
        public string ownerId;
        public readonly List<string> members = new List<string>();	// user ids, the owner first
        public bool recruiting;		// found by others' search (coop_quest/get_recruit_room)
    }

    public partial class Player
    {
        // The co-op room the player is in; null: none.
        public CoopRoom coopRoom;
        // The co-op deck (the one deck of the defines' CoopDeckMax): its first two slots (the client's co-op deck holds
        // two) and its anima.
        public readonly Deck coopDeck = new Deck();
        // The best stars and the clears of each co-op stage the player finished, by stage id.
        public readonly Dictionary<string, int> coopStars = new Dictionary<string, int>();
        public readonly Dictionary<string, int> coopClears = new Dictionary<string, int>();
    }
}
