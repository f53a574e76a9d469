// Stand-in for the game server: the side an attack fights with (a PvP battle's, a guild battle's or a tournament's), as
// its log, replay and live view show it (offense_data): the attacker, the monsters of the deck it started with
// (battle/pvp/start's deck_id, a trial's or a league attack's, a guild deck's number), the anima of that deck with the
// skills of its skill set, and its helper's monster. They are taken at the attack's start.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // An attack's side: the attacker, its units (attackUnits; null: none) and its helper's monster (empty: none).
        static Dictionary<string, object> offenseOf(Player attacker, Dictionary<string, object> units, Dictionary<string, object> assistMonster)
        {
            return new Dictionary<string, object>
            {
                { "user_id", int.Parse(attacker.userId) },
                { "profile", profileOf(attacker) },
                { "deck_monsters", units != null ? units["deck_monsters"] : new Dictionary<string, object>() },
                { "assist_monster", assistMonster ?? new Dictionary<string, object>() },
                { "dragon", units != null ? units["dragon"] : new Dictionary<string, object>() },
            };
        }

        // The units of the player's deck of this number among its decks of a kind (a PvP attack's or a trial's normal
        // decks, a league attack's league decks).
        static Dictionary<string, object> deckUnits(Player player, Dictionary<int, Player.Deck> decks, int deckId)
        {
            Player.Deck deck;
            if (!decks.TryGetValue(deckId, out deck)) return null;
            Dictionary<string, object> slots = new Dictionary<string, object>();
            for (int i = 0; i < deck.slots.Length; i++) slots[i.ToString()] = deck.slots[i];
            return attackUnits(player, slots, deck.dragonId, deck.skillSetId);
        }

        // The units of the player's guild deck of this number, of the group ("guild_battle", "guild_tournament"), as it
        // was sent ({"slot": {index: monster id}, "dragon_id", "skill_set_id"}).
        static Dictionary<string, object> guildDeckUnits(Player player, string group, int deckId)
        {
            object kept;
            IDictionary deck = player.guildDecks[group].TryGetValue(deckId.ToString(), out kept) ? kept as IDictionary : null;
            if (deck == null) return null;
            return attackUnits(player, deck["slot"] as IDictionary, Convert.ToString(deck["dragon_id"]), deck["skill_set_id"] != null ? Convert.ToInt32(deck["skill_set_id"]) : 1);
        }

        // The deck's monsters by slot (slots: {slot: the player's monster id, -1 empty}) and its anima (an empty id: the
        // one the player uses) as the log's unit list (its "dragon_id") and the replay's cards (its "id" and the skills
        // in the skill set's active and passive slots, "a" and "p") read them.
        static Dictionary<string, object> attackUnits(Player player, IDictionary slots, string dragonId, int skillSetId)
        {
            Dictionary<string, object> monsters = new Dictionary<string, object>();
            if (slots != null) foreach (DictionaryEntry slot in slots)
            {
                Player.Monster m;
                if (!player.monsters.TryGetValue(Convert.ToInt32(slot.Value), out m)) continue;
                monsters[Convert.ToString(slot.Key)] = new Dictionary<string, object>
                {
                    { "id", m.id }, { "monster_id", m.monsterId }, { "level", m.level }, { "unit", m.unit }, { "max_unit", m.unit },
                };
            }
            Dictionary<string, object> dragon = new Dictionary<string, object>();
            Player.Dragon d;
            if (player.dragons.TryGetValue(string.IsNullOrEmpty(dragonId) ? player.nowDragonId : dragonId, out d) && !d.locked)
            {
                dragon = dragonFields(player, d);
                dragon["id"] = dragon["dragon_id"] = d.id;
                foreach (string kind in new[] { "a", "p" })
                {
                    Dictionary<string, object> frames = new Dictionary<string, object>();
                    for (int i = 1; i <= dragonSlots(d.id, kind); i++)
                    {
                        string skill = d.SkillIn(skillSetId, kind, i);
                        frames[i.ToString()] = skill.Length == 0 ? new Dictionary<string, object>() : new Dictionary<string, object> { { "s", skill }, { "l", d.skillLevels[skill] } };
                    }
                    dragon[kind] = frames;
                }
            }
            return new Dictionary<string, object> { { "deck_monsters", monsters }, { "dragon", dragon } };
        }
    }
}
