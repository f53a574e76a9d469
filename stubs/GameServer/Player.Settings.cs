// Stand-in for the game server: the player's options (the settings' part of the player's state): notifications and
// payments as the client reads them back in user/data, and the device's own options as it last sent them.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The push notifications the server sends, by the client's names (a choice: each of the client's categories),
        // a new player's all on.
        static readonly string[] pushNames_g = { "push_building_levelup", "push_anima_skill_levelup", "push_shield_lost", "push_resource_max",
            "push_is_attacked", "push_bp_max", "push_called_raidboss", "push_called_coop", "push_recieved_mail", "push_guild_anounce",
            "push_guild_battle", "push_mini_ranking", "push_tour" };

        // "language", "map_copy_public" and each push notification's switch (1 on, 0 off).
        public readonly Dictionary<string, object> notificationOptions = newNotificationOptions();
        // "use_gem", "use_continue" (1 on, 0 off); a new player's both off.
        public readonly Dictionary<string, object> paymentOptions = new Dictionary<string, object> { { "use_gem", 0 }, { "use_continue", 0 } };
        // The device's options (volumes, battery mode, resolution ...) as last sent.
        public Dictionary<string, object> localOptions = new Dictionary<string, object>();

        static Dictionary<string, object> newNotificationOptions()
        {
            Dictionary<string, object> options = new Dictionary<string, object> { { "language", 0 }, { "map_copy_public", 0 } };
            foreach (string name in pushNames_g) options[name] = 1;
            return options;
        }
    }
}
