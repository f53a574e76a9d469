// Stand-in for the game server: the profile calls of the user group: a player's profile as another player sees it
// (user/get_profile) and as its own my page shows it (user/mypage), the self-introduction (user/set_introduction) and
// the player's first name (user/set_name) and its rename (user/rename).
// Rankings, achievements, decks and the hero are other groups' parts: a profile shows the player unranked, with no
// achievement, no hero and its first deck empty (this server keeps no monsters in decks).
using System;
using System.Collections.Generic;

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
        static Dictionary<string, object> profilePage(Player player)
        {
            Dictionary<string, object> profile = player.Profile();
            profile["introduction"] = player.introduction;
            profile["renamed_count"] = player.renamedCount;
            profile["friend_count"] = player.friends.Count;
            profile["next_level_exp"] = Tables.Number("user_levelup", (player.level + 1).ToString(), "total_exp");
            return new Dictionary<string, object>
            {
                { "profile", profile },
                { "guild_info", new Dictionary<string, object>() },
                { "decks", new Dictionary<string, object> { { "1", new Dictionary<string, object> { { "name", string.Empty }, { "monsters", new Dictionary<string, object>() } } } } },
                { "now_dragon_id", "0" },
                { "achievements", new Dictionary<string, object>() },
                { "personalRanking", new Dictionary<string, object>
                    {
                        { "myRank", new Dictionary<string, object> { { "rank", -1 }, { "id", int.Parse(player.userId) } } },
                        { "rankers", new Dictionary<string, object>() },
                        { "span", new Dictionary<string, object> { { "startDate", 0 }, { "endDate", 0 } } },
                    }
                },
                { "miniRanking", new Dictionary<string, object>() },
                { "masters_stage", new Dictionary<string, object>() },
            };
        }
    }
}
