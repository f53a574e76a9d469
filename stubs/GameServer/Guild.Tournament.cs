// Stand-in for the game server: a guild tournament (its calls in Api.GuildTournament.cs) and a guild battle's result.
// The tournament's bracket has 32 slots (two blocks of 16) and five rounds (the client's GuildTournamentDataHolder.Round,
// the first to the final); round r's match m takes the guilds standing in the slots (m-1)*2^r to m*2^r-1: the winners
// of round r-1's matches 2m-1 and 2m, or a guild left alone there, which goes through. The final round's match 65500
// (the final, as the client numbers it) pairs the two semi-finals' winners, its match 65501 (third place) their losers.
// The guilds take the slots in the order they were made so that they meet as late as possible (the n-th guild the slot
// of n's five bits reversed: the first two meet in the final), so that the first round with a match is the first
// played: the rounds before it pass at once. Each round played runs from the last one's end: a stand-by, then the
// battle, on the clock; at its end each match is won by the guild that took more stars (then the higher destruction
// ratio, then the upper guild).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class GuildTournament
    {
        public const int Rounds = 5;
        public const int Slots = 32;
        // The final round's first match (the final), as the client numbers it; the next is the third place's.
        public const int Final = 65500;

        public readonly int id;
        // The first round's start; its guilds are taken until its stand-by ends.
        public readonly long startAt;
        readonly long standBySeconds_;
        readonly long battleSeconds_;
        // The bracket's slots: the guild in each, or null.
        public readonly Guild[] slots = new Guild[Slots];
        public bool closed;
        // The first round with a match, and the round reached.
        public int firstRound = Rounds;
        public int latestRound = Rounds;
        // Every match, by round and number; each keeps its battle (attacks, stars) and, once decided, its winner.
        public readonly List<TournamentMatch> matches = new List<TournamentMatch>();
        // The guilds of the places 1 to 3 once the final is decided (null: nobody in that place).
        public Guild[] ranks;

        public GuildTournament(int id, long startAt, long standBySeconds, long battleSeconds)
        {
            this.id = id;
            this.startAt = startAt;
            standBySeconds_ = standBySeconds;
            battleSeconds_ = battleSeconds;
        }

        public bool Finished { get { return ranks != null; } }

        public List<Guild> Guilds { get { return new List<Guild>(Array.FindAll(slots, g => g != null)); } }

        public TournamentMatch Match(int round, int number)
        {
            return matches.Find(m => m.round == round && m.number == number);
        }

        // The guild's match in the round, or null.
        public TournamentMatch MatchOf(Guild guild, int round)
        {
            return matches.Find(m => m.round == round && (m.battle.upper == guild || m.battle.lower == guild));
        }

        // A round's times: its matches' (a round with none has passed at once).
        public TournamentMatch FirstOf(int round)
        {
            return matches.Find(m => m.round == round);
        }

        public long EndAt { get { TournamentMatch final = FirstOf(Rounds); return final != null ? final.battle.endAt : startAt; } }

        // The latest round's state (GuildBattle.StandBy, Battle, Result).
        public int State(long now)
        {
            TournamentMatch first = FirstOf(latestRound);
            return first != null ? first.battle.State(now) : GuildBattle.Result;
        }

        // Until its first stand-by ends the bracket takes the guilds made (up to 32, in their order); then each round
        // played whose battle has ended is decided and the next one's matches made, up to the final's ranks.
        public void Advance(List<Guild> guilds, long now)
        {
            if (!closed)
            {
                List<Guild> held = Guilds;
                if (guilds.Count > Slots) guilds = guilds.GetRange(0, Slots);
                if (!held.TrueForAll(guilds.Contains) || held.Count != guilds.Count)
                {
                    Array.Clear(slots, 0, Slots);
                    for (int i = 0; i < guilds.Count; i++) slots[reversed(i)] = guilds[i];
                    matches.Clear();
                    firstRound = Rounds;
                    while (firstRound > 1 && guilds.Count > 1 << (Rounds - firstRound + 1)) firstRound--;
                    latestRound = firstRound;
                    makeRound(firstRound, startAt);
                }
                TournamentMatch first = FirstOf(firstRound);
                closed = first == null || now >= first.battle.standbyEndAt;
            }
            while (closed && !Finished)
            {
                TournamentMatch first = FirstOf(latestRound);
                if (first != null && now < first.battle.endAt) return;
                long endAt = first != null ? first.battle.endAt : now;
                foreach (TournamentMatch m in matches.FindAll(m => m.round == latestRound)) m.Decide();
                if (latestRound == Rounds) ranks = finalRanks();
                else makeRound(++latestRound, endAt);
            }
        }

        static int reversed(int n)
        {
            int slot = 0;
            for (int bit = 0; bit < Rounds; bit++) if ((n & 1 << bit) != 0) slot |= 1 << (Rounds - 1 - bit);
            return slot;
        }

        // The guild standing in the block of 2^round slots (round 0: a slot): the winner of the block's match, or the
        // one guild of the block's two halves.
        Guild standing(int round, int block)
        {
            if (round == 0) return slots[block];
            TournamentMatch m = Match(round, block + 1);
            if (m != null) return m.winner;
            return standing(round - 1, block * 2) ?? standing(round - 1, block * 2 + 1);
        }

        void makeRound(int round, long start)
        {
            for (int block = 0; block < Slots >> round; block++)
            {
                add(round, round == Rounds ? Final : block + 1, standing(round - 1, block * 2), standing(round - 1, block * 2 + 1), start);
            }
            if (round == Rounds)
            {
                TournamentMatch upper = Match(Rounds - 1, 1), lower = Match(Rounds - 1, 2);
                add(round, Final + 1, upper != null ? upper.Loser : null, lower != null ? lower.Loser : null, start);
            }
        }

        void add(int round, int number, Guild upper, Guild lower, long start)
        {
            if (upper == null || lower == null) return;
            matches.Add(new TournamentMatch(id, round, number, new GuildBattle(number, upper, lower, start + standBySeconds_, start + battleSeconds_)));
        }

        // The final's winner and loser, the third place's winner; a place a small bracket leaves has the guild alone in
        // the third place's match, if any.
        Guild[] finalRanks()
        {
            TournamentMatch final = Match(Rounds, Final), third = Match(Rounds, Final + 1);
            Guild alone = null;
            if (third == null)
            {
                TournamentMatch upper = Match(Rounds - 1, 1), lower = Match(Rounds - 1, 2);
                alone = upper != null ? upper.Loser : lower != null ? lower.Loser : null;
            }
            return new Guild[]
            {
                final != null ? final.winner : standing(Rounds - 1, 0) ?? standing(Rounds - 1, 1),
                final != null ? final.Loser : null,
                third != null ? third.winner : alone,
            };
        }
    }

    // A match of a tournament's round: its battle (the guild battle's, with the members' attacks) and its winner once
    // the round is decided.
    public class TournamentMatch
    {
        public readonly int tournamentId;
        public readonly int round;
        public readonly int number;
        public readonly GuildBattle battle;
        public Guild winner;
        // Each guild's members who fought it (GuildBattle.Entered), as they were when it was decided: its log's members
        // and the ones who take its reward.
        public readonly Dictionary<Guild, List<Player>> fighters = new Dictionary<Guild, List<Player>>();

        public TournamentMatch(int tournamentId, int round, int number, GuildBattle battle)
        {
            this.tournamentId = tournamentId;
            this.round = round;
            this.number = number;
            this.battle = battle;
        }

        public Guild Loser { get { return winner == null ? null : winner == battle.upper ? battle.lower : battle.upper; } }

        // Decided at the round's end: its winner, and each guild's members who fought it.
        public void Decide()
        {
            winner = Winner();
            foreach (Guild g in new[] { battle.upper, battle.lower }) fighters[g] = GuildBattle.Entered(g, "guild_tournament");
        }

        public Guild Winner()
        {
            int upper = battle.Stars(battle.upper), lower = battle.Stars(battle.lower);
            if (upper == lower)
            {
                upper = battle.Ratio(battle.upper);
                lower = battle.Ratio(battle.lower);
            }
            return lower > upper ? battle.lower : battle.upper;
        }
    }

    // A guild battle's result: the stars a guild took (the best attack's on each member of the other guild, as the
    // battle shows each member's max_stars) and their destruction ratios.
    public static class GuildBattleResult
    {
        public static int Stars(this GuildBattle battle, Guild guild)
        {
            int stars = 0;
            foreach (GuildAttack best in bestAttacks(battle, guild)) stars += best.stars;
            return stars;
        }

        public static int Ratio(this GuildBattle battle, Guild guild)
        {
            int ratio = 0;
            foreach (GuildAttack best in bestAttacks(battle, guild)) ratio += best.ratio;
            return ratio;
        }

        internal static List<GuildAttack> bestAttacks(GuildBattle battle, Guild guild)
        {
            Dictionary<Player, GuildAttack> best = new Dictionary<Player, GuildAttack>();
            foreach (GuildAttack a in battle.attacks)
            {
                GuildAttack held;
                if (!a.finished || a.attacker.guildId != guild.id) continue;
                if (!best.TryGetValue(a.defender, out held) || a.stars > held.stars || (a.stars == held.stars && a.ratio > held.ratio)) best[a.defender] = a;
            }
            return new List<GuildAttack>(best.Values);
        }
    }
}
