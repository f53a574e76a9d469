// Stand-in for the game server: what the player bought (the shop's and the store purchases' part of the player's
// state): the birthday the purchases ask for, the gems bought through the store, the store orders granted, the
// packages and the one-time resource offer bought, the shields' cooldowns, the friend slots added.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The birthday the player entered (yyyy-MM-dd, as the client sends it); null: none yet.
        public string birthday;
        // Of the gems held, those bought through the store (paid gems); the others are free gems, spent first.
        public int pgem;
        // The store orders whose gems were granted (their order ids).
        public readonly HashSet<string> grantedOrders = new HashSet<string>();
        // How often each package was bought, by package id.
        public readonly Dictionary<string, int> packagesBought = new Dictionary<string, int>();
        // Whether the one-time resource offer was bought.
        public bool resourceOfferBought;
        // Unix seconds until which each shield (by shield id) may not be bought again.
        public readonly Dictionary<string, long> shieldCooldowns = new Dictionary<string, long>();
        // Friend slots added beyond what the friend building gives.
        public int friendsExtended;

        // The paid gems, never more than the gems held (other calls spend gems without naming which).
        public int PaidGems { get { return System.Math.Min(pgem, gem); } }

        // The shields bought, as the client reads them: {n: {shield_id, cooldown_at}}.
        public Dictionary<string, object> Shields()
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (KeyValuePair<string, long> shield in shieldCooldowns)
            {
                reply[reply.Count.ToString()] = new Dictionary<string, object> { { "shield_id", shield.Key }, { "cooldown_at", shield.Value } };
            }
            return reply;
        }

        // Spends gems, the free ones first, kept in the gem log under its row (params after the gems: Player.GemLog.cs).
        public void spendGems(int amount, string logId = GemsSpentLog, params object[] logParams)
        {
            LogGems(logId, amount, logParams);
            gem -= amount;
            pgem = PaidGems;
        }

        // How many friends the player may have: what the highest friend building's grade gives, and the slots added.
        public int FriendCapacity
        {
            get
            {
                int grade = 0;
                foreach (Building b in buildings.Values)
                {
                    if (b.buildingId == FriendBuildingId && b.grade > grade) grade = b.grade;
                }
                int given = grade == 0 ? 0 : (int)Tables.Number("friend_building_grade", "friend_max_grade_" + grade.ToString("D2"), "max_friends");
                return given + friendsExtended;
            }
        }

        // The friend building (PoliticBuildingManager.getFriendMax looks at it).
        public const string FriendBuildingId = "bld1_018";
    }
}
