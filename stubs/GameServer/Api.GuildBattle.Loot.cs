// Stand-in for the game server: the guild loot (the guild building's harvest). When a guild battle ends
// (Api.GuildBattle.Log.cs), each member the winning guild entered has its loot banked in its guild building: gold 1000
// (a choice: a new town has a gold tank, the collection's effect runs to a tank of each money collected). The town reads the bank with the town (home/map/get_all's "guild") and what was banked
// since with the guild battle's state (guild_battle/get_state's "add_guild_resource_bank"); the member collects it
// once (home/map/check_guild_reward), each money as far as the wallet holds it, the rest left banked. The guild
// building holds up to its grade's guild_building_grade row (grade 1: 5000 of each of gold and mana, a choice).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        static readonly string[] guildLootMoney_g = { "gold", "mana", "gran" };
        const int guildLootGold_g = 1000;

        static void bank(Dictionary<string, int> bank, string name, int amount)
        {
            int held;
            bank[name] = (bank.TryGetValue(name, out held) ? held : 0) + amount;
        }

        // A won battle's loot banked for each member the guild entered.
        static void bankGuildLoot(List<Player> members)
        {
            foreach (Player m in members)
            {
                foreach (Dictionary<string, int> b in new[] { m.guildBank, m.guildBankNew })
                {
                    bank(b, "gold", guildLootGold_g);
                }
            }
        }

        // The bank (or what was banked since), as the guild building reads it (PoliticBuildingGuild.setGuildBattleData):
        // each money, and the guild's level.
        Dictionary<string, object> guildBankFields(Player player, Dictionary<string, int> bank)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (string name in guildLootMoney_g)
            {
                int held;
                fields[name] = bank.TryGetValue(name, out held) ? held : 0;
            }
            Guild guild = memberGuild(player);
            fields["level"] = guild != null ? guild.level : 0;
            return fields;
        }

        // The whole bank, for a town's load; the player's own load (a call's, with its params: another's town is read
        // with none) tells the town all of it.
        Dictionary<string, object> guildBankOfTown(Player player, bool own)
        {
            endGuildBattle(memberGuild(player));
            if (own) player.guildBankNew.Clear();
            return guildBankFields(player, player.guildBank);
        }

        // What was banked since the town last read it, for the guild battle's state (none: left out).
        void addGuildBankNews(Player player, Dictionary<string, object> reply)
        {
            if (player.guildBankNew.Count == 0) return;
            reply["add_guild_resource_bank"] = guildBankFields(player, player.guildBankNew);
            player.guildBankNew.Clear();
        }

        // The member collects its bank: each money as far as its wallet holds it; the rest stays banked.
        [Call("home/map/check_guild_reward")]
        Dictionary<string, object> homeMapCheckGuildReward(Player player, Dictionary<string, object> param)
        {
            foreach (string name in guildLootMoney_g)
            {
                int held;
                if (!player.guildBank.TryGetValue(name, out held)) continue;
                int taken = Math.Min(held, Math.Max(0, player.Capacity(name) - player.Money(name)));
                player.SetMoney(name, player.Money(name) + taken);
                if (held - taken > 0) player.guildBank[name] = held - taken;
                else player.guildBank.Remove(name);
            }
            player.guildBankNew.Clear();
            return new Dictionary<string, object> { { "guild", guildBankFields(player, player.guildBank) }, { "resources", player.Wallets() } };
        }
    }
}
