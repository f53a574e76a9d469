// Stand-in for the game server: the data transfer's part of the player's state (the transfer code it made, the account
// its device took over with another's code).
namespace GameServer
{
    public partial class Player
    {
        // The transfer code last made (user/make_rcode); null: none, or spent.
        public string transferCode;
        // The player this account's logins play since its device took over that player's account (user/chain_by_rcode).
        public Player takenOver;
    }
}
