// Stand-in for the game server: an attack on the player's town at login (account/login's lock) and its live view
// (battle/pvp/get_battle_live_view). While another player's PvP battle (battle/pvp/get_target or revenge) holds the
// town, the login answers the lock the client reads (SessionKeeper.LockStatus): -11 while the attacker looks at the
// town found, -12 once its battle has started, each until it is finished or cancelled, or its time (the defines'
// battleTimeLimit from the search, then from the start) has run out. The live view is the town as the attack found it
// and the attacker, as the guild battle's live view gives them; the attack's room on the realtime server is the
// attacker's and the defender's ids joined by a colon (the room SessionKeeper joins), closed when the battle ends.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        const int lockScouted_g = -11, lockAttacked_g = -12;

        // The realtime server's close of an attack's room (attacker, defender), once its battle ends (set by Server).
        public Action<string, string> AttackEnded;

        // Locks the target's town for the battle found (a search or a revenge) or started, for the battle's time.
        void lockTown(Player.PvpBattle battle)
        {
            battle.lockUntil = now() + (long)Tables.Number("defines", "battleTimeLimit", "value");
        }

        // The attacker whose battle holds the player's town now, or null.
        Player lockerOf(Player target)
        {
            lock (players_)
            {
                foreach (Player p in players_.Values)
                {
                    Player.PvpBattle b = p.pvpBattle;
                    if (b != null && b.targetId == target.userId && now() < b.lockUntil) return p;
                }
            }
            return null;
        }

        // Whether the attacker's started battle on the defender runs (for the realtime server's room of it).
        public bool IsAttacking(string attackerId, string defenderId)
        {
            Player attacker = FindPlayer(attackerId);
            Player.PvpBattle b = attacker == null ? null : attacker.pvpBattle;
            return b != null && b.started && b.targetId == defenderId && now() < b.lockUntil;
        }

        // The login's lock of the player's town: its status, when it ends and by whom.
        void lockStatus(Player player, Dictionary<string, object> reply)
        {
            Player locker = lockerOf(player);
            reply["lock_status"] = locker == null ? 0 : locker.pvpBattle.started ? lockAttacked_g : lockScouted_g;
            reply["lock_expire_at"] = locker == null ? 0 : locker.pvpBattle.lockUntil;
            if (locker != null) reply["locked_by_id"] = int.Parse(locker.userId);
        }

        // The battle's end (finished or cancelled): its room is closed.
        void attackEnded(Player attacker, Player.PvpBattle battle)
        {
            if (battle != null && battle.lockUntil != 0 && AttackEnded != null) AttackEnded(attacker.userId, battle.targetId);
        }

        // The attacker's started battle on the player's town, watched live.
        [Call("battle/pvp/get_battle_live_view")]
        Dictionary<string, object> battlePvpGetBattleLiveView(Player player, Dictionary<string, object> param)
        {
            Player attacker = FindPlayer(number(param, "attacker_id").ToString());
            if (attacker == null || !IsAttacking(attacker.userId, player.userId)) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            return liveView(player, attacker.pvpBattle.defenseData, offenseOf(attacker, attacker.pvpBattle.units, attacker.pvpBattle.assistMonster));
        }
    }
}
