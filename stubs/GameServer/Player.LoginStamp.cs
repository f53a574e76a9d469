// Stand-in for the game server: the player's login stamps (the login stamp group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // A new player's stamp sheet (a choice: no table names it): a week of the client's resource items, gold
        // (item03_0000101) and mana (item03_0000201) by turns, 500 each.
        static readonly string[] sheetItems_g = { "item03_0000101", "item03_0000201" };
        const int sheetDays_g = 7;
        const int sheetAmount_g = 500;

        // The sheet's day the player stamped last (0: none yet; after day 7 the sheet starts again at day 1), and when the next
        // stamp may be taken (unix seconds; 0: now).
        public int stampCount;
        public long nextStampTime;
        // The same of the login campaign's stamps (Api.LoginStamp.cs).
        public int campaignStampCount;
        public long nextCampaignStampTime;
        // A town entry's login stamp asked loginstamp/get, its campaign's sheet not yet asked (Api.LoginStamp.cs).
        public bool townEntryStamp;
        // The rewards of the player's stamp sheet by day ("day1" ...), as the client reads them (login_sheet:
        // item_id, amount).
        public readonly Dictionary<string, object> loginSheet = newLoginSheet();

        static Dictionary<string, object> newLoginSheet()
        {
            Dictionary<string, object> sheet = new Dictionary<string, object>();
            for (int day = 1; day <= sheetDays_g; day++)
            {
                sheet["day" + day] = new Dictionary<string, object> { { "item_id", sheetItems_g[(day - 1) % sheetItems_g.Length] }, { "amount", sheetAmount_g } };
            }
            return sheet;
        }
    }
}
