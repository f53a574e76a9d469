// Stand-in for the game server: the animas that defend with the normal decks, as the main building's settings window
// shows them (PoliticSettingWindowItem_Anima: a deck id a defence, which its prefab sets) and saves them back
// (deck/set_decks, which takes the normal decks' ids).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // Each normal deck's anima ("dragon_id"; empty: the one in use) and skill set ("ss", from 1).
        [Call("dragon/get_deck_ex")]
        Dictionary<string, object> dragonGetDeckEx(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> decks = new Dictionary<string, object>();
            for (int no = 1; no <= (int)Tables.Number("defines", "NormalDeckMax", "value"); no++)
            {
                Player.Deck deck;
                if (!player.decks.TryGetValue(no, out deck)) deck = new Player.Deck();
                decks[no.ToString()] = new Dictionary<string, object> { { "dragon_id", deck.dragonId }, { "ss", deck.skillSetId } };
            }
            return new Dictionary<string, object> { { "decks", decks } };
        }
    }
}
