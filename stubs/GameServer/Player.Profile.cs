// Stand-in for the game server: the player's self-introduction (the profile's part of the player's state).
namespace GameServer
{
    public partial class Player
    {
        // Empty: the client shows its default introduction.
        public string introduction = string.Empty;
    }
}
