// Stand-in for the game server: the guild group's calls, answered from the guilds the players made (Guild.cs) and each
// player's membership (Player.Guild.cs).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A call's refusal (a choice where the client only shows a message for the code).
        const int guildNotFound_g = -12; // the client reads it as the guild gone (GuildDetail.joinRoutine)
        const int guildInAGuild_g = -11; // the player is in (or has applied to) a guild already
        const int guildFull_g = -13; // the guild has guild_settings' max_members
        const int guildTrophyShort_g = -14; // the player's battle score is below the guild's required trophies
        const int guildClosed_g = -1; // the guild takes nobody
        const int guildNotAllowed_g = -2; // the player's authority does not allow the call
        const int guildTextTooLong_g = -3; // a text over its guild_settings length (GuildAnnounce, GuildDetail)
        // What join_in_guild and leave did ("action_take", GuildDetail): joined or left, applied, the guild dismissed.
        const int guildTookJoin_g = 1;
        const int guildTookApply_g = 2;
        const int guildTookDismiss_g = 3;

        // The guilds the players made, by id.
        readonly Dictionary<int, Guild> guilds_ = new Dictionary<int, Guild>();
        int nextGuildId_ = 1;

        public Guild FindGuild(int id)
        {
            Guild g;
            return guilds_.TryGetValue(id, out g) ? g : null;
        }

        static int guildSetting(string column)
        {
            foreach (object row in Tables.Rows("guild_settings").Values) return Convert.ToInt32(((Dictionary<string, object>)row)[column]);
            return 0;
        }

        static Dictionary<string, object> guildResult(int result)
        {
            return new Dictionary<string, object> { { "result", result } };
        }

        // The player's own guild, where the player is a member (not an applicant); else null.
        Guild memberGuild(Player player)
        {
            return player.guildAuthority == Player.GuildApplicant ? null : FindGuild(player.guildId);
        }

        static Dictionary<string, object> guildList(IEnumerable<Guild> guilds)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Guild g in guilds) list[list.Count.ToString()] = g.Info();
            return list;
        }

        // A name and description fit for a new guild: the name within guild_settings' lengths and no other guild's,
        // the description within its length.
        [Call("guild/pre_set_up")]
        Dictionary<string, object> guildPreSetUp(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "name", guildNameFree(text(param, "name"), null) },
                { "description", (text(param, "description") ?? string.Empty).Length <= guildSetting("max_description_length") },
            };
        }

        bool guildNameFree(string name, Guild self)
        {
            if (string.IsNullOrWhiteSpace(name) || name.Length < guildSetting("min_name_length") || name.Length > guildSetting("max_name_length")) return false;
            foreach (Guild g in guilds_.Values) if (g != self && g.name == name) return false;
            return true;
        }

        // A new guild with the player as its leader, for guild_settings' set_up_gold_cost.
        [Call("guild/set_up")]
        Dictionary<string, object> guildSetUp(Player player, Dictionary<string, object> param)
        {
            int cost = guildSetting("set_up_gold_cost");
            if (player.HasGuild) return guildResult(guildInAGuild_g);
            if (!guildNameFree(text(param, "name"), null) || player.gold < cost) return guildResult(guildNotAllowed_g);
            player.gold -= cost;
            Guild guild = new Guild(nextGuildId_++)
            {
                name = text(param, "name"),
                description = text(param, "description") ?? string.Empty,
                policy = text(param, "policy"),
                flagId = text(param, "flag_id"),
                admission = number(param, "admission_procedure"),
                requiredTrophy = number(param, "required_trophy"),
                countryId = number(param, "country_id"),
            };
            guilds_[guild.id] = guild;
            if (guilds_.Count == tournamentMinGuilds_g && tournamentStartAt_ == 0) tournamentStartAt_ = now();
            guild.members.Add(player);
            player.SetGuild(guild, Player.GuildLeader, now());
            return new Dictionary<string, object> { { "guild_id", guild.id } };
        }

        // A guild's info, the leader hand-off offered to the player and the merger it asked of the player's guild
        // (Api.Guild.Merger.cs).
        [Call("guild/get_info")]
        Dictionary<string, object> guildGetInfo(Player player, Dictionary<string, object> param)
        {
            Guild guild = FindGuild(number(param, "guild_id"));
            if (guild == null) return guildResult(guildNotFound_g);
            Dictionary<string, object> reply = guild.Info();
            reply["designation_id"] = designationTo(player, guild);
            reply["merger_id"] = mergerFrom(guild, player);
            return reply;
        }

        // A guild's members and applicants, each with the monster it lends to defend (Api.Town.Defense.cs).
        [Call("guild/get_member_list")]
        Dictionary<string, object> guildGetMemberList(Player player, Dictionary<string, object> param)
        {
            Guild guild = FindGuild(number(param, "guild_id"));
            Dictionary<string, object> members = new Dictionary<string, object>();
            foreach (Player m in guild != null ? guild.members : new List<Player>())
            {
                Dictionary<string, object> entry = m.MemberEntry();
                addDefenceMonster(entry, m);
                members[members.Count.ToString()] = entry;
            }
            return new Dictionary<string, object> { { "member_list", members } };
        }

        // The guilds the player could join: those that take members and have room, the player's own left out.
        [Call("guild/get_recommended_list")]
        Dictionary<string, object> guildGetRecommendedList(Player player, Dictionary<string, object> param)
        {
            int max = guildSetting("max_members");
            List<Guild> open = new List<Guild>();
            foreach (Guild g in guilds_.Values) if (g.id != player.guildId && g.admission != 2 && g.MemberCount < max) open.Add(g);
            return new Dictionary<string, object> { { "guild_list", guildList(open) } };
        }

        // The guilds whose name holds the name asked (any, when empty), with members in the range asked, of the policy
        // asked (any, when empty), asking no more trophies than given (any, when 0), of at least the level and of the
        // country asked (any, when -1), and, when "join", that take members and have room.
        [Call("guild/search")]
        Dictionary<string, object> guildSearch(Player player, Dictionary<string, object> param)
        {
            string name = text(param, "name") ?? string.Empty;
            string policy = text(param, "policy") ?? string.Empty;
            int trophy = number(param, "trophy");
            int minMember = number(param, "min_member");
            int maxMember = number(param, "max_member");
            int level = number(param, "level");
            int country = number(param, "country_id");
            bool join = param.ContainsKey("join") && Convert.ToBoolean(param["join"]);
            int max = guildSetting("max_members");
            List<Guild> found = new List<Guild>();
            foreach (Guild g in guilds_.Values)
            {
                int count = g.MemberCount;
                if (!g.name.Contains(name) || count < minMember || count > maxMember) continue;
                if (policy.Length > 0 && g.policy != policy) continue;
                if (trophy > 0 && g.requiredTrophy > trophy) continue;
                if (g.level < level || (country >= 0 && g.countryId != country)) continue;
                if (join && (g.admission == 2 || count >= max)) continue;
                found.Add(g);
            }
            return new Dictionary<string, object> { { "guild_list", guildList(found) } };
        }

        // The guild of a guild code (none found: no guild_id).
        [Call("guild/get_by_gcode")]
        Dictionary<string, object> guildGetByGcode(Player player, Dictionary<string, object> param)
        {
            string gcode = text(param, "gcode");
            foreach (Guild g in guilds_.Values) if (string.Equals(g.Gcode, gcode, StringComparison.OrdinalIgnoreCase)) return g.Info();
            return guildResult(guildNotFound_g);
        }

        // Joins a guild by its admission rule: at once (0), as an applicant until accepted (1), or not at all (2).
        [Call("guild/join_in_guild")]
        Dictionary<string, object> guildJoinInGuild(Player player, Dictionary<string, object> param)
        {
            Guild guild = FindGuild(number(param, "guild_id"));
            if (player.HasGuild) return guildResult(guildInAGuild_g);
            if (guild == null) return guildResult(guildNotFound_g);
            if (guild.admission == 2) return guildResult(guildClosed_g);
            if (guild.MemberCount >= guildSetting("max_members")) return guildResult(guildFull_g);
            if (player.battleScore < guild.requiredTrophy) return guildResult(guildTrophyShort_g);
            bool atOnce = guild.admission == 0;
            guild.members.Add(player);
            player.SetGuild(guild, atOnce ? Player.GuildMember : Player.GuildApplicant, now());
            return new Dictionary<string, object> { { "action_take", atOnce ? guildTookJoin_g : guildTookApply_g } };
        }

        // Leaves the guild (or withdraws the application); the leader leaves only a guild without other members,
        // which is then dismissed with its applicants.
        [Call("guild/leave")]
        Dictionary<string, object> guildLeave(Player player, Dictionary<string, object> param)
        {
            Guild guild = FindGuild(player.guildId);
            if (guild == null) return guildResult(guildNotFound_g);
            int took = player.guildAuthority == Player.GuildApplicant ? guildTookApply_g : guildTookJoin_g;
            if (player.guildAuthority == Player.GuildLeader)
            {
                if (guild.MemberCount > 1) return guildResult(guildNotAllowed_g);
                foreach (Player m in guild.members) m.SetGuild(null, 0, 0);
                guilds_.Remove(guild.id);
                return new Dictionary<string, object> { { "action_take", guildTookDismiss_g } };
            }
            guildRemove(guild, player);
            return new Dictionary<string, object> { { "action_take", took } };
        }

        // The player out of the guild (and out of its battles' members).
        static void guildRemove(Guild guild, Player player)
        {
            guild.members.Remove(player);
            guild.battleMembers.Remove(player);
            guild.tournamentMembers.Remove(player);
            player.SetGuild(null, 0, 0);
        }

        // A member of the player's guild that the player (its leader or sub-leader) may act on; else null.
        Player guildTarget(Player player, Dictionary<string, object> param, out Guild guild)
        {
            guild = memberGuild(player);
            if (guild == null || (player.guildAuthority != Player.GuildLeader && player.guildAuthority != Player.GuildSubLeader)) return null;
            Player target = FindPlayer(number(param, "target_user_id").ToString());
            return target != null && target != player && target.guildId == guild.id ? target : null;
        }

        // The leader gives a member an authority; handing over the lead makes the leader a sub-leader.
        [Call("guild/assign")]
        Dictionary<string, object> guildAssign(Player player, Dictionary<string, object> param)
        {
            Guild guild;
            Player target = guildTarget(player, param, out guild);
            int authority = number(param, "authority");
            if (target == null || player.guildAuthority != Player.GuildLeader || target.guildAuthority == Player.GuildApplicant) return guildResult(guildNotAllowed_g);
            if (authority == Player.GuildLeader) player.guildAuthority = Player.GuildSubLeader;
            target.guildAuthority = authority;
            return guildResult(resultSuccess_g);
        }

        // The leader or a sub-leader puts a member (not the leader) out of the guild.
        [Call("guild/kick_out")]
        Dictionary<string, object> guildKickOut(Player player, Dictionary<string, object> param)
        {
            Guild guild;
            Player target = guildTarget(player, param, out guild);
            if (target == null || target.guildAuthority == Player.GuildLeader || target.guildAuthority == Player.GuildApplicant) return guildResult(guildNotAllowed_g);
            guildRemove(guild, target);
            return guildResult(resultSuccess_g);
        }

        // The leader or a sub-leader takes an applicant in, while the guild has room.
        [Call("guild/accept")]
        Dictionary<string, object> guildAccept(Player player, Dictionary<string, object> param)
        {
            Guild guild;
            Player target = guildTarget(player, param, out guild);
            if (target == null || target.guildAuthority != Player.GuildApplicant) return guildResult(guildNotAllowed_g);
            if (guild.MemberCount >= guildSetting("max_members")) return guildResult(guildFull_g);
            target.SetGuild(guild, Player.GuildMember, now());
            return guildResult(resultSuccess_g);
        }

        // The leader or a sub-leader turns an applicant away.
        [Call("guild/refuse")]
        Dictionary<string, object> guildRefuse(Player player, Dictionary<string, object> param)
        {
            Guild guild;
            Player target = guildTarget(player, param, out guild);
            if (target == null || target.guildAuthority != Player.GuildApplicant) return guildResult(guildNotAllowed_g);
            guildRemove(guild, target);
            return guildResult(resultSuccess_g);
        }

        // The leader or a sub-leader changes the guild's settings; a new name ("rename") is taken once.
        [Call("guild/modify")]
        Dictionary<string, object> guildModify(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null || (player.guildAuthority != Player.GuildLeader && player.guildAuthority != Player.GuildSubLeader)) return guildResult(guildNotAllowed_g);
            string rename = text(param, "rename");
            if (!string.IsNullOrEmpty(rename) && rename != guild.name)
            {
                if (guild.renamedCount > 0 || !guildNameFree(rename, guild)) return guildResult(guildNotAllowed_g);
                guild.name = rename;
                guild.renamedCount++;
            }
            guild.policy = text(param, "policy");
            guild.admission = number(param, "admission_procedure");
            guild.requiredTrophy = number(param, "required_trophy");
            guild.flagId = text(param, "flag_id");
            guild.countryId = number(param, "country_id");
            foreach (Player m in guild.members)
            {
                m.guildName = guild.name;
                m.guildFlagId = guild.flagId;
            }
            return guildResult(resultSuccess_g);
        }

        // The leader's texts of the guild: its description, its policy's detail, its announce, each within its
        // guild_settings length.
        Dictionary<string, object> guildText(Player player, string value, string maxColumn, Action<Guild, string> set)
        {
            Guild guild = memberGuild(player);
            if (guild == null || player.guildAuthority != Player.GuildLeader) return guildResult(guildNotAllowed_g);
            value = value ?? string.Empty;
            if (value.Length > guildSetting(maxColumn)) return guildResult(guildTextTooLong_g);
            set(guild, value);
            return guildResult(resultSuccess_g);
        }

        [Call("guild/set_description")]
        Dictionary<string, object> guildSetDescription(Player player, Dictionary<string, object> param)
        {
            return guildText(player, text(param, "description"), "max_description_length", (g, v) => g.description = v);
        }

        [Call("guild/set_policy_detail")]
        Dictionary<string, object> guildSetPolicyDetail(Player player, Dictionary<string, object> param)
        {
            return guildText(player, text(param, "policy_detail"), "max_policy_desc_length", (g, v) => g.policyDetail = v);
        }

        [Call("guild/set_announce")]
        Dictionary<string, object> guildSetAnnounce(Player player, Dictionary<string, object> param)
        {
            return guildText(player, text(param, "announce"), "max_announce_length", (g, v) =>
            {
                g.announce = v;
                g.announceUpdated = now();
            });
        }

        // WebApiClient.GuildResult: an invitation without a message, to a member of the player's own guild; -10 (a
        // choice, no message names it): the player may not invite (no guild, an applicant, a guild that takes nobody)
        // or the invitee is not a player of this server.
        const int inviteMessageBlank_g = -1;
        const int inviteSameGuild_g = -6;
        const int inviteNotAllowed_g = -10;

        // A member invites a player: the invitee gets a mail naming the guild (MailItem's "invited_id").
        [Call("guild/invite")]
        Dictionary<string, object> guildInvite(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Player to = FindPlayer(Convert.ToString(number(param, "target_id")));
            string message = text(param, "message") ?? string.Empty;
            if (guild == null || guild.admission == 2 || to == null) return guildResult(inviteNotAllowed_g);
            if (to.guildId == guild.id) return guildResult(inviteSameGuild_g);
            if (message.Trim().Length == 0) return guildResult(inviteMessageBlank_g);
            long time = now();
            int id = nextMailId_++;
            to.mailsReceived[id] = new Player.Mail { id = id, otherId = player.userId, message = message, createdAt = time, invitedId = guild.id };
            player.mailsSent[id] = new Player.Mail { id = id, otherId = to.userId, message = message, createdAt = time, read = true, invitedId = guild.id };
            return guildResult(resultSuccess_g);
        }

        // The announce of the player's guild, for its members and applicants (the guild screen reads it for both).
        [Call("guild/get_announce")]
        Dictionary<string, object> guildGetAnnounce(Player player, Dictionary<string, object> param)
        {
            Guild guild = FindGuild(player.guildId);
            if (guild == null) return guildResult(guildNotAllowed_g);
            return new Dictionary<string, object> { { "announce", guild.announce }, { "announce_updated", guild.announceUpdated } };
        }
    }
}
