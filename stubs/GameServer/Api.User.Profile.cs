// Stand-in for the game server: the profile calls of the user group: a player's profile as another player sees it
// (user/get_profile) and as its own my page shows it (user/mypage), the self-introduction (user/set_introduction) and
// the player's first name (user/set_name) and its rename (user/rename).
// The profile's parts are read from the player's kept state: its PvP record from its battle logs, its guild with the
// guild's place in the guild ranking, its first deck's monsters, its hero, the achievements it reached, its place in
// the player ranking and its row of the league held now.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        // The profile of viewer_id.
        [Call("user/get_profile")]
        Dictionary<string, object> userGetProfile(Player player, Dictionary<string, object> param)
        {
            Player viewed = FindPlayer(Convert.ToString(param["viewer_id"]));
            return viewed == null ? null : profilePage(viewed);
        }

        // The own profile (viewer_id: the player).
        [Call("user/mypage")]
        Dictionary<string, object> userMypage(Player player, Dictionary<string, object> param)
        {
            return profilePage(player);
        }

        [Call("user/set_introduction")]
        Dictionary<string, object> userSetIntroduction(Player player, Dictionary<string, object> param)
        {
            player.introduction = Convert.ToString(param["introduction"]);
            return new Dictionary<string, object>();
        }

        // The rename results the client tells apart (InsertEventRenameEdit): too few gems, the name the player has.
        const int renameGemsShort_g = -6;
        const int renameSameName_g = -7;

        // The player's new name (name): the first rename is free, a later one costs the defines' costToRename gems.
        [Call("user/rename")]
        Dictionary<string, object> userRename(Player player, Dictionary<string, object> param)
        {
            string name = Convert.ToString(param["name"]);
            int cost = player.renamedCount > 0 ? (int)Tables.Number("defines", "costToRename", "value") : 0;
            int result = name == player.name ? renameSameName_g : player.gem < cost ? renameGemsShort_g : 0;
            if (result == 0)
            {
                player.spendGems(cost);
                player.name = name;
                player.renamedCount++;
            }
            return new Dictionary<string, object> { { "result", result }, { "gem", player.gem } };
        }

        // The first name, typed in the first tutorial's name entry (InsertEventNameFirstEdit): kept as sent; a blank one or
        // one longer than the defines' userNameLength (the entry's own limit) fails the length policy, -3.
        [Call("user/set_name")]
        Dictionary<string, object> userSetName(Player player, Dictionary<string, object> param)
        {
            string name = Convert.ToString(param["name"]);
            if (name.Trim().Length == 0 || name.Length > (int)Tables.Number("defines", "userNameLength", "value")) return new Dictionary<string, object> { { "result", -3 } };
            player.name = name;
            return new Dictionary<string, object> { { "result", 0 } };
        }

        // The parts of a profile the profile screens read (ProfileWindow, MypageRoot).
        Dictionary<string, object> profilePage(Player player)
        {
            Dictionary<string, object> profile = player.Profile();
            profile["introduction"] = player.introduction;
            profile["renamed_count"] = player.renamedCount;
            profile["friend_count"] = player.friends.Count;
            profile["next_level_exp"] = Tables.Number("user_levelup", (player.level + 1).ToString(), "total_exp");
            // Its PvP record (ProfilePvpPanel): the attacks it won (a star taken) and the defences it held (none taken)
            // of its battle logs, its trials aside.
            lock (battleLogs_)
            {
                profile["atk_win"] = battleLogs_.Count(l => !l.demo && l.attackerId == player.userId && l.stars > 0);
                profile["def_win"] = battleLogs_.Count(l => !l.demo && l.defenderId == player.userId && l.stars == 0);
            }
            // Its guild (ProfileGuildPanel): the guild's level, members, policy and trophies, and its place in the guild
            // ranking.
            Guild guild = memberGuild(player);
            Dictionary<string, object> guildInfo = new Dictionary<string, object>();
            if (guild != null)
            {
                profile["guild_level"] = guild.level;
                guildInfo = guild.Info();
                guildInfo["ranking"] = rankedGuilds().FindIndex(g => g[0].guildId == guild.id) + 1;
            }
            // Its first deck (ProfileDeckPanel): each slot's monster by the slot's index.
            Player.Deck deck = player.decks[1];
            Dictionary<string, object> monsters = new Dictionary<string, object>();
            for (int i = 0; i < deck.slots.Length; i++) if (player.monsters.ContainsKey(deck.slots[i])) monsters[i.ToString()] = player.monsters[deck.slots[i]].Fields();
            // The achievements it reached (a level cleared or rewarded), as the achievement list sends them.
            Dictionary<string, object> reached = new Dictionary<string, object>();
            foreach (string id in achievementIds())
            {
                Player.Achievement a = player.FindAchievement(id);
                if (a.level > 1 || achievementState(id, a) != achievementNone_g) reached[id] = achievementRow(id, a);
            }
            // Its row of the league held now, when it is a member.
            int openId = leagueOpenId(now());
            int leagueRankOf = leagueRank(openId, player);
            return new Dictionary<string, object>
            {
                { "profile", profile },
                { "guild_info", guildInfo },
                { "decks", new Dictionary<string, object> { { "1", new Dictionary<string, object> { { "name", deck.name }, { "monsters", monsters } } } } },
                { "now_dragon_id", player.nowDragonId },
                { "achievements", new Dictionary<string, object> { { "user_achievements", reached } } },
                // Its place in the player ranking of this month, with its first three.
                { "personalRanking", ranking(new Dictionary<string, object> { { "offset", 0 }, { "limit", 3 } }, thisMonth(0), rankedPlayers(players_.Values), player.userId, playerRow) },
                { "miniRanking", leagueRankOf > 0 ? leagueRow(openId, player, leagueRankOf, player) : new Dictionary<string, object>() },
                { "masters_stage", new Dictionary<string, object>() },
            };
        }
    }
}
