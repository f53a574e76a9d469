// Stand-in for the game server: the guild's leadership hand-off and merger calls (guild/apply_designation,
// accept_designation, reject_designation, apply_merger, accept_merger, reject_merger), kept as offers until answered.
// A hand-off: the leader offers the lead to a sub-leader (GuildSubMenu); once the sub-leader accepts (GuildDetail's
// multi-action button, while guild/get_info's "designation_id" names the offer) it leads and the leader becomes a
// sub-leader. A merger: a guild's leader asks another guild (GuildDetail's contract button); once that guild's leader
// accepts (while get_info of the asking guild names the offer in "merger_id"), its members move into the asking guild,
// as far as guild_settings' member limit allows, its leader as a sub-leader (the client keeps the asking guild as the
// accepter's, authority 1, GuildDetail.eventCallback); a guild left without members is dismissed.
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // An offer made and not yet answered: the lead handed from one player to another, or a merger asked by one
        // guild (from) of another (to).
        class GuildOffer
        {
            public int id;
            public Player from;
            public Player to;
            public Guild fromGuild;
            public Guild toGuild;
            public string message;
        }

        readonly List<GuildOffer> designations_ = new List<GuildOffer>();
        readonly List<GuildOffer> mergers_ = new List<GuildOffer>();
        int nextGuildOfferId_ = 1;

        // The hand-off offered to the player in this guild (0: none), for guild/get_info.
        int designationTo(Player player, Guild guild)
        {
            GuildOffer offer = designations_.Find(o => o.to == player && o.fromGuild == guild);
            return offer == null ? 0 : offer.id;
        }

        // The merger this guild asked of the player's guild, while the player leads it (0: none), for guild/get_info.
        int mergerFrom(Guild guild, Player player)
        {
            GuildOffer offer = mergers_.Find(o => o.fromGuild == guild && o.toGuild.id == player.guildId);
            return offer == null || player.guildAuthority != Player.GuildLeader ? 0 : offer.id;
        }

        // The leader offers the lead to a sub-leader of the guild (user_id), in place of an offer made before.
        [Call("guild/apply_designation")]
        Dictionary<string, object> guildApplyDesignation(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Player target = FindPlayer(number(param, "user_id").ToString());
            if (guild == null || player.guildAuthority != Player.GuildLeader || target == null || target.guildId != guild.id || target.guildAuthority != Player.GuildSubLeader) return guildResult(guildNotAllowed_g);
            designations_.RemoveAll(o => o.fromGuild == guild);
            designations_.Add(new GuildOffer { id = nextGuildOfferId_++, from = player, to = target, fromGuild = guild, message = text(param, "message") });
            return guildResult(resultSuccess_g);
        }

        // The offer of the lead made to the player (designation_id), while both are still the guild's leader and
        // sub-leader; taken away once answered.
        GuildOffer designationAnswered(Player player, Dictionary<string, object> param)
        {
            GuildOffer offer = designations_.Find(o => o.id == number(param, "designation_id") && o.to == player);
            if (offer == null) return null;
            designations_.Remove(offer);
            bool valid = player.guildId == offer.fromGuild.id && player.guildAuthority == Player.GuildSubLeader && offer.from.guildId == offer.fromGuild.id && offer.from.guildAuthority == Player.GuildLeader;
            return valid ? offer : null;
        }

        [Call("guild/accept_designation")]
        Dictionary<string, object> guildAcceptDesignation(Player player, Dictionary<string, object> param)
        {
            GuildOffer offer = designationAnswered(player, param);
            if (offer == null) return guildResult(guildNotAllowed_g);
            offer.from.guildAuthority = Player.GuildSubLeader;
            player.guildAuthority = Player.GuildLeader;
            return guildResult(resultSuccess_g);
        }

        [Call("guild/reject_designation")]
        Dictionary<string, object> guildRejectDesignation(Player player, Dictionary<string, object> param)
        {
            return guildResult(designationAnswered(player, param) == null ? guildNotAllowed_g : resultSuccess_g);
        }

        // The leader asks another guild (guild_id) to merge into the player's guild, in place of a request made before.
        [Call("guild/apply_merger")]
        Dictionary<string, object> guildApplyMerger(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Guild other = FindGuild(number(param, "guild_id"));
            if (other == null) return guildResult(guildNotFound_g);
            if (guild == null || guild == other || player.guildAuthority != Player.GuildLeader) return guildResult(guildNotAllowed_g);
            mergers_.RemoveAll(o => o.fromGuild == guild && o.toGuild == other);
            mergers_.Add(new GuildOffer { id = nextGuildOfferId_++, from = player, fromGuild = guild, toGuild = other, message = text(param, "message") });
            return guildResult(resultSuccess_g);
        }

        // The merger asked of the player's guild (merger_id), answered by its leader while both guilds are kept; taken
        // away once answered.
        GuildOffer mergerAnswered(Player player, Dictionary<string, object> param)
        {
            GuildOffer offer = mergers_.Find(o => o.id == number(param, "merger_id"));
            if (offer == null || player.guildId != offer.toGuild.id || player.guildAuthority != Player.GuildLeader) return null;
            mergers_.Remove(offer);
            return guilds_.ContainsKey(offer.fromGuild.id) && guilds_.ContainsKey(offer.toGuild.id) ? offer : null;
        }

        [Call("guild/accept_merger")]
        Dictionary<string, object> guildAcceptMerger(Player player, Dictionary<string, object> param)
        {
            GuildOffer offer = mergerAnswered(player, param);
            if (offer == null) return guildResult(guildNotAllowed_g);
            Guild into = offer.fromGuild;
            Guild merged = offer.toGuild;
            int max = guildSetting("max_members");
            if (into.MemberCount >= max) return guildResult(guildFull_g);
            // The leader first, then the members as they came, while the guild has room.
            List<Player> moving = merged.members.FindAll(m => m.guildAuthority != Player.GuildApplicant);
            moving.Sort((a, b) => (a == player ? 0 : 1) - (b == player ? 0 : 1));
            foreach (Player m in moving)
            {
                if (into.MemberCount >= max) break;
                guildRemove(merged, m);
                into.members.Add(m);
                m.SetGuild(into, m == player ? Player.GuildSubLeader : Player.GuildMember, now());
            }
            if (merged.MemberCount == 0)
            {
                foreach (Player m in merged.members) m.SetGuild(null, 0, 0);
                guilds_.Remove(merged.id);
                mergers_.RemoveAll(o => o.fromGuild == merged || o.toGuild == merged);
                designations_.RemoveAll(o => o.fromGuild == merged);
            }
            else merged.members.Find(m => m.guildAuthority != Player.GuildApplicant).guildAuthority = Player.GuildLeader;
            return guildResult(resultSuccess_g);
        }

        [Call("guild/reject_merger")]
        Dictionary<string, object> guildRejectMerger(Player player, Dictionary<string, object> param)
        {
            return guildResult(mergerAnswered(player, param) == null ? guildNotAllowed_g : resultSuccess_g);
        }
    }
}
