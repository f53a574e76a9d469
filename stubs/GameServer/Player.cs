// Stand-in for the game server: one player's state, kept in memory. Each API group keeps its part of the state
// in its own partial file beside its calls.
namespace GameServer
{
    public partial class Player
    {
        public readonly string userId;
        public readonly string passCode;
        public string loginId;

        public Player(string userId, string passCode)
        {
            this.userId = userId;
            this.passCode = passCode;
        }
    }
}
