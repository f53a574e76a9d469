// Stand-in for the game server: the trial battles (battle/pvp/*_demo): a trial attack on another player's town (one the
// player visits), which moves nothing and is kept as a trial log of both with its replay (the log screen's practice
// tabs); a few may be started a day.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // Trials a day of each kind (on the own town, on another's), a choice.
        const int demosADay_g = 3;

        // The trials left today (c1: on the own town, c2: on another's), of the day's max. Nothing bars a trial (no "gt").
        [Call("battle/pvp/check_demo")]
        Dictionary<string, object> battlePvpCheckDemo(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "demo", new Dictionary<string, object> { { "c1", demosADay_g - demosToday(player, true) }, { "c2", demosADay_g - demosToday(player, false) }, { "max", demosADay_g } } },
            };
        }

        // The town a trial attacks, as the battle map loads it (target_id: another player's). A trial on the own town
        // names one of its layouts (manage_id), which this server does not keep: no town is found for it.
        [Call("battle/pvp/get_target_demo")]
        Dictionary<string, object> battlePvpGetTargetDemo(Player player, Dictionary<string, object> param)
        {
            Player target = param.ContainsKey("target_id") ? FindPlayer(Convert.ToString(param["target_id"])) : null;
            if (target == null || target == player) return new Dictionary<string, object> { { "result", resultNoTarget_g } };
            Dictionary<string, object> town = homeMapGetAll(target, null);
            town["user_id"] = int.Parse(target.userId);
            town["profile"] = profileOf(target);
            player.demoBattle = new Player.PvpBattle { key = Guid.NewGuid().ToString("N"), targetId = target.userId, defenseData = town };
            return new Dictionary<string, object>
            {
                { "result", 0 },
                { "battle_key", player.demoBattle.key },
                { "user_id", int.Parse(target.userId) },
                { "profile", profileOf(target) },
                { "target_data", town },
                { "resources", player.Resources() },
                { "crownReward", new Dictionary<string, object>() },
                { "bonus", 0 },
            };
        }

        // The trial begins (one of the day's), with the helper and the deck chosen for it; none left today is refused.
        [Call("battle/pvp/start_demo")]
        Dictionary<string, object> battlePvpStartDemo(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.demoBattle;
            bool own = battle != null && battle.targetId == player.userId;
            if (battle == null || battle.key != Convert.ToString(param["battle_key"]) || demosToday(player, own) >= demosADay_g) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            battle.started = true;
            battle.assistMonster = takeHelper(player, param, "assistant_id");
            battle.units = deckUnits(player, player.decks, number(param, "deck_id"));
            player.demoStarts.Add(new KeyValuePair<long, bool>(now(), own));
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() } };
        }

        // The trial's end (on the town target_id names): kept as a trial log of both, with its replay; nothing moves.
        [Call("battle/pvp/finish_demo")]
        Dictionary<string, object> battlePvpFinishDemo(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.demoBattle;
            if (battle == null || !battle.started || battle.targetId != Convert.ToString(param["target_id"])) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.demoBattle = null;
            BattleLog log = finishedLog(player, battle, param);
            log.demo = true;
            keepLog(log);
            return battleResult(player);
        }

        // The trials of a kind (on the own town or another's) the player started today (from 05:00 UTC).
        int demosToday(Player player, bool own)
        {
            long dayStart = new DateTimeOffset(DateTimeOffset.FromUnixTimeSeconds(now()).UtcDateTime.AddHours(-stampHour_g).Date.AddHours(stampHour_g), TimeSpan.Zero).ToUnixTimeSeconds();
            int count = 0;
            foreach (KeyValuePair<long, bool> start in player.demoStarts) if (start.Key >= dayStart && start.Value == own) count++;
            return count;
        }
    }
}
