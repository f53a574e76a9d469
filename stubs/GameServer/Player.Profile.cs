// Stand-in for the game server: the player's self-introduction and renames (the profile's part of the player's state).
namespace GameServer
{
    public partial class Player
    {
        // Empty: the client shows its default introduction.
        public string introduction = string.Empty;
        // How often the player has renamed itself (the first rename is free).
        public int renamedCount;
    }
}
