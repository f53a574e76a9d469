// Stand-in for the game server: the login stamp and campaign calls, answered from the player's stamps
// (Player.LoginStamp.cs) and the campaign table.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A new stamp may be taken from this hour (UTC; a choice) of the day after the last one.
        const int stampHour_g = 5;
        // LoginStampMain: the reply of loginstamp/campaign when no login campaign is held (its time is over).
        const int noLoginCampaign_g = -1;
        // A stamp's present's message id (a choice; no text shipped).
        const string loginStampPresent_g = "INBOX_MSG_LoginStamp";

        // The player's stamps: how many, when the next may be taken, and the sheet's rewards.
        [Call("loginstamp/get")]
        Dictionary<string, object> loginStampGet(Player player, Dictionary<string, object> param)
        {
            player.townEntryStamp = true;
            return loginStamp(player);
        }

        // Takes today's stamp, when it may be taken: its day's item (the sheet's day the stamp window shows; the count runs
        // over the sheet's week again, as the window reads the sheet's day by the count) is a present to the box (the
        // window sets no wallet).
        [Call("loginstamp/stamp")]
        Dictionary<string, object> loginStampStamp(Player player, Dictionary<string, object> param)
        {
            long time = now();
            if (player.nextStampTime <= time)
            {
                player.stampCount = player.stampCount % 7 + 1;
                Dictionary<string, object> item = (Dictionary<string, object>)player.loginSheet["day" + player.stampCount];
                player.givePresent((string)item["item_id"], Convert.ToInt32(item["amount"]), loginStampPresent_g);
                DateTime day = DateTimeOffset.FromUnixTimeSeconds(time).UtcDateTime.AddHours(-stampHour_g).Date;
                player.nextStampTime = new DateTimeOffset(day.AddDays(1).AddHours(stampHour_g), TimeSpan.Zero).ToUnixTimeSeconds();
            }
            return loginStamp(player);
        }

        // The login campaign held: the login_campaign table's row, from the server's start for its time_sec (its
        // sheet a week of its one item).
        readonly long loginCampaignStart_ = now();

        // The login campaign's stamps: while it is held, the day's campaign stamp is taken when it may be (as the login
        // stamp's; its day's item a present to the box) and the player's campaign sheet answered. Else a town entry's
        // (its loginstamp/get asked first) is answered -1 (the sheet shows there once a day) and the other menu's look
        // (the campaign asked alone) the sheet with the day's stamps taken, nothing given.
        [Call("loginstamp/campaign")]
        Dictionary<string, object> loginStampCampaign(Player player, Dictionary<string, object> param)
        {
            bool townEntry = player.townEntryStamp;
            player.townEntryStamp = false;
            Dictionary<string, object> campaign = null;
            foreach (object row in Tables.Rows("login_campaign").Values) campaign = (Dictionary<string, object>)row;
            long time = now(), end = campaign != null ? loginCampaignStart_ + Convert.ToInt64(campaign["time_sec"]) : 0;
            bool stamp = time >= player.nextCampaignStampTime;
            if (time > end || !stamp && townEntry) return new Dictionary<string, object> { { "result", noLoginCampaign_g } };
            Dictionary<string, object> sheet = new Dictionary<string, object>();
            for (int day = 1; day <= 7; day++) sheet["day" + day] = new Dictionary<string, object> { { "item_id", campaign["item_id"] }, { "amount", Convert.ToInt32(campaign["amount"]) } };
            if (stamp)
            {
                player.campaignStampCount++;
                player.givePresent((string)campaign["item_id"], Convert.ToInt32(campaign["amount"]), loginStampPresent_g);
                DateTime today = DateTimeOffset.FromUnixTimeSeconds(time).UtcDateTime.AddHours(-stampHour_g).Date;
                player.nextCampaignStampTime = new DateTimeOffset(today.AddDays(1).AddHours(stampHour_g), TimeSpan.Zero).ToUnixTimeSeconds();
            }
            return new Dictionary<string, object>
            {
                { "next_stamp_time", player.nextCampaignStampTime }, { "stamp_count", player.campaignStampCount }, { "login_sheet", sheet },
                { "type", Convert.ToInt32(campaign["id"]) }, { "start_time", loginCampaignStart_ }, { "end_time", end }, { "banner", campaign["banner"] },
            };
        }

        static Dictionary<string, object> loginStamp(Player player)
        {
            return new Dictionary<string, object>
            {
                { "next_stamp_time", player.nextStampTime },
                { "stamp_count", player.stampCount },
                { "login_sheet", player.loginSheet },
                { "type", 0 },
            };
        }

        // The campaigns of the campaign table, by id, with their order and period (CampaignDataHolder.load).
        [Call("campaign/get_list")]
        Dictionary<string, object> campaignGetList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("campaign"))
            {
                list[row.Key] = new Dictionary<string, object>
                {
                    { "sortId", Tables.Number("campaign", row.Key, "sortId") },
                    { "startAt", Tables.Number("campaign", row.Key, "startAt") },
                    { "endAt", Tables.Number("campaign", row.Key, "endAt") },
                };
            }
            return new Dictionary<string, object> { { "list", list } };
        }
    }
}
