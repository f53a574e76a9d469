// Stand-in for the game server: the player's yells in the guild chat (the chat's part of the player's state): how many
// it requested and how many it gave (ChatMain's user_yells_info).
namespace GameServer
{
    public partial class Player
    {
        public int yellRequested;
        public int yellDonated;
    }
}
