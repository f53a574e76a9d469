// Stand-in for the game server: the data transfer (user/make_rcode, user/chain_by_rcode). A player makes a transfer
// code (the other menu's data transfer, "set" tab); another device enters it (the "enter" tab) and its account plays
// the code's player from its next login on; the code is then spent.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The transfer code's letters and length (a choice: dataCodeEntry takes up to 25 characters).
        const string transferCodeLetters_g = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        const int transferCodeLength_g = 12;

        // A new code for the player, in place of an earlier one (rcode, which DataSetPanel shows).
        [Call("user/make_rcode")]
        Dictionary<string, object> userMakeRcode(Player player, Dictionary<string, object> param)
        {
            string code;
            do
            {
                char[] letters = new char[transferCodeLength_g];
                for (int i = 0; i < letters.Length; i++) letters[i] = transferCodeLetters_g[random_.Next(transferCodeLetters_g.Length)];
                code = new string(letters);
            } while (transferCodeOwner(code) != null);
            player.transferCode = code;
            return new Dictionary<string, object> { { "rcode", code } };
        }

        // The code (code) of another player: the caller's account takes that player over; the reply names the player
        // (chain_viewer_id), -1 for a code no other player holds (dataCodeEntry).
        [Call("user/chain_by_rcode")]
        Dictionary<string, object> userChainByRcode(Player player, Dictionary<string, object> param)
        {
            Player owner = transferCodeOwner(Convert.ToString(param["code"]));
            if (owner == null || owner == player) return new Dictionary<string, object> { { "chain_viewer_id", -1 } };
            owner.transferCode = null;
            player.takenOver = owner;
            return new Dictionary<string, object> { { "chain_viewer_id", Convert.ToInt32(owner.userId) } };
        }

        Player transferCodeOwner(string code)
        {
            foreach (Player p in players_.Values) if (p.transferCode == code) return p;
            return null;
        }
    }
}
