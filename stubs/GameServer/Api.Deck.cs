// Stand-in for the game server: the deck and ex_deck groups' calls (the normal decks, the monsters lent to others),
// answered from the player's decks (Player.Monsters.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The decks the player may edit: the normal ones ("nl": each deck by number and the slots the monster maker's
        // grade opens, deck_building_grade's deck_slot), the co-op deck ("co", Api.Coop.cs) and the league's ("mr",
        // Api.Ranking.League.cs). The guild and tournament decks are the other groups' part; a player in none has none.
        [Call("deck/get_deck_all")]
        Dictionary<string, object> deckGetDeckAll(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> decks = new Dictionary<string, object>();
            foreach (KeyValuePair<int, Player.Deck> deck in player.decks) decks[deck.Key.ToString()] = deck.Value.Fields("monsters");
            return new Dictionary<string, object>
            {
                { "nl", new Dictionary<string, object> { { "decks", decks }, { "size", deckSlots(player) } } },
                { "co", coopDeckAll(player) },
                { "mr", leagueDeckAll(player) },
            };
        }

        // The slots of a deck: the deck_slot of the monster maker's grade.
        static int deckSlots(Player player)
        {
            return (int)Tables.Number("deck_building_grade", monsterMakerGrade(player).ToString(), "deck_slot");
        }

        // The monster maker's grade (0: none).
        static int monsterMakerGrade(Player player)
        {
            int grade = 0;
            foreach (Player.Building b in player.buildings.Values) if (b.buildingId == "bld1_016") grade = Math.Max(grade, b.grade);
            return grade;
        }

        // The changed decks ({number: {"slot": {index: monster id}, "dragon_id", "skill_set_id"}}); a slot takes one of the
        // player's monsters or none (-1, 0). The reply holds the decks as kept.
        [Call("deck/set_decks")]
        Dictionary<string, object> deckSetDecks(Player player, Dictionary<string, object> param)
        {
            return setDecks(player, param, player.decks, "NormalDeckMax");
        }

        // The changed decks of a kind (its decks kept, the defines' row of its count) kept, as deck/set_decks keeps them.
        Dictionary<string, object> setDecks(Player player, Dictionary<string, object> param, Dictionary<int, Player.Deck> decks, string max)
        {
            IDictionary changed = param.ContainsKey("decks") ? param["decks"] as IDictionary : null;
            if (changed == null) return refused();
            int slots = deckSlots(player);
            foreach (DictionaryEntry e in changed)
            {
                int no = Convert.ToInt32(e.Key);
                IDictionary deck = e.Value as IDictionary;
                IDictionary slot = deck != null ? deck["slot"] as IDictionary : null;
                if (no < 1 || no > (int)Tables.Number("defines", max, "value") || deck == null) return refused();
                if (slot != null)
                {
                    foreach (DictionaryEntry s in slot)
                    {
                        int index = Convert.ToInt32(s.Key);
                        int id = Convert.ToInt32(s.Value);
                        if (index < 0 || index >= slots || (id > 0 && !player.monsters.ContainsKey(id))) return refused();
                    }
                }
            }
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (DictionaryEntry e in changed)
            {
                int no = Convert.ToInt32(e.Key);
                IDictionary deck = (IDictionary)e.Value;
                Player.Deck kept;
                if (!decks.TryGetValue(no, out kept)) decks[no] = kept = new Player.Deck();
                IDictionary slot = deck["slot"] as IDictionary;
                if (slot != null) foreach (DictionaryEntry s in slot) kept.slots[Convert.ToInt32(s.Key)] = Convert.ToInt32(s.Value);
                if (deck.Contains("dragon_id")) kept.dragonId = Convert.ToString(deck["dragon_id"]);
                if (deck.Contains("skill_set_id")) kept.skillSetId = Convert.ToInt32(deck["skill_set_id"]);
                reply[no.ToString()] = kept.Fields("slot");
            }
            return new Dictionary<string, object> { { "decks", reply } };
        }

        // A deck's new name; one another deck holds already is refused (-2: ChangeNameResult.ContainSameName).
        [Call("deck/set_name")]
        Dictionary<string, object> deckSetName(Player player, Dictionary<string, object> param)
        {
            int no = intParam(param, "deck");
            string name = param.ContainsKey("name") ? Convert.ToString(param["name"]) : string.Empty;
            if (no < 1 || no > (int)Tables.Number("defines", "NormalDeckMax", "value") || name.Trim().Length == 0) return refused();
            foreach (KeyValuePair<int, Player.Deck> deck in player.decks)
            {
                if (deck.Key != no && deck.Value.name == name) return new Dictionary<string, object> { { "result", -2 } };
            }
            Player.Deck kept;
            if (!player.decks.TryGetValue(no, out kept)) player.decks[no] = kept = new Player.Deck();
            kept.name = name;
            return new Dictionary<string, object>();
        }

        // The monsters lent to other players, by slot ("1_0", "1_1", "1_2").
        [Call("ex_deck/get_rental_monsters")]
        Dictionary<string, object> exDeckGetRentalMonsters(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int> rental in player.rentalMonsters) reply[rental.Key] = rental.Value;
            return reply;
        }

        // The three picks lent (an id of the player's monsters, or none: -1, 0).
        [Call("ex_deck/set_rental_monsters")]
        Dictionary<string, object> exDeckSetRentalMonsters(Player player, Dictionary<string, object> param)
        {
            IDictionary rentals = param.ContainsKey("rentals") ? param["rentals"] as IDictionary : null;
            if (rentals == null) return refused();
            foreach (DictionaryEntry e in rentals)
            {
                int id = Convert.ToInt32(e.Value);
                if (id > 0 && !player.monsters.ContainsKey(id)) return refused();
            }
            foreach (DictionaryEntry e in rentals) player.rentalMonsters[Convert.ToString(e.Key)] = Convert.ToInt32(e.Value);
            return new Dictionary<string, object>();
        }
    }
}
