// Stand-in for the game server: the player's tours (the tour group's part of the player's state).
namespace GameServer
{
    public partial class Player
    {
        // A tour under way (mission 0: none): its mission, when it began and ends (unix seconds), the monsters sent
        // (user monster ids, six slots) and what it brings back.
        public sealed class Tour
        {
            public int missionId;
            public long startTime;
            public long endTime;
            public int[] monsters = new int[6];
            public int gold;
            public int mana;
        }

        // By the client's tourAssort: the resource tour ("daily"), the story tour ("chara").
        public readonly Tour[] tours = { new Tour(), new Tour() };

        // The best rank (1 C to 4 S) the player's tours of each story mission reached, by mission.
        public readonly System.Collections.Generic.Dictionary<int, int> storyTourRanks = new System.Collections.Generic.Dictionary<int, int>();
    }
}
