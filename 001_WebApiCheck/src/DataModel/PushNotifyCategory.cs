/*
 * Defines a fixed set of push notification categories as singleton instances, each registered
 * under its numeric id and its name string as its static field is created. getById and getByName
 * resolve either key back to the instance. SettingTitleId and SettingDetailId hold the message ids
 * for a category's title and detail text. Values exposes every registered category, NoneCategory
 * included. ContainServerHash is the only property writable after construction, and it is shared
 * by everything holding the same instance.
 */
using System.Collections.Generic;

namespace DataModel
{
    /// <summary>
    /// The constructor is private, so the fourteen static fields are the only instances.
    /// </summary>
    public sealed class PushNotifyCategory {

        // ------------------
        public const int idNone_Setting = 0;
        public const int idBuilding_LevelUp_g = 1;
        public const int idBuilding_HeroSkill_g = 2;
        public const int idBattle_ShieldErase_g = 3;
        public const int idBuilding_ResourceMax_g = 4;
        public const int idBattle_Attacked_g = 5;
        public const int idBattle_BpMax_g = 6;
        public const int idBattle_Raid_g = 7;
        public const int idBattle_Coop_g = 8;
        public const int idAnnounce_Msg_g = 9;
        public const int idGuild_Anounce_g = 10;
        public const int idGuild_Battle_g = 11;
        public const int idMiniRanking_g = 12;
        public const int idTour_g = 13;

        /**
         * id辞書
         */
        public static readonly Dictionary<int, PushNotifyCategory> idDict_g = new Dictionary<int, PushNotifyCategory>();
        
        /**
         * 名前辞書
         */
        public static readonly Dictionary<string, PushNotifyCategory> nameDict_g = new Dictionary<string, PushNotifyCategory>();

        /**
         * 設定
         */
        public static readonly PushNotifyCategory NoneCategory = new PushNotifyCategory(idNone_Setting, "1", string.Empty, string.Empty);

        /**
         * 建物レベルアップ
         */
        public static readonly PushNotifyCategory BuildigLevel = new PushNotifyCategory(
            idBuilding_LevelUp_g, "push_building_levelup", "SystemMsg_SendOpSetting1", "SystemMsg_SendOpSettingDetail1");

        /**
         * 英雄スキルレベルアップ
         */
        public static readonly PushNotifyCategory HeroSkill = new PushNotifyCategory(
            idBuilding_HeroSkill_g, "push_anima_skill_levelup", "SystemMsg_SendOpSetting2", "SystemMsg_SendOpSettingDetail2");

        /**
         * シールド消失
         */
        public static readonly PushNotifyCategory ShieldErase = new PushNotifyCategory(
            idBattle_ShieldErase_g, "push_shield_lost", "SystemMsg_SendOpSetting3", "SystemMsg_SendOpSettingDetail3");

        /**
         * 資源満タン
         */
        public static readonly PushNotifyCategory ResourceMax = new PushNotifyCategory(
            idBuilding_ResourceMax_g, "push_resource_max", "SystemMsg_SendOpSetting4", "SystemMsg_SendOpSettingDetail4");

        /**
         * 攻撃された
         */
        public static readonly PushNotifyCategory Attacked = new PushNotifyCategory(
            idBattle_Attacked_g, "push_is_attacked", "SystemMsg_SendOpSetting5", "SystemMsg_SendOpSettingDetail5");

        /**
         * Bp満タン
         */
        public static readonly PushNotifyCategory BpMax = new PushNotifyCategory(
            idBattle_BpMax_g, "push_bp_max", "SystemMsg_SendOpSetting6", "SystemMsg_SendOpSettingDetail6");

        /**
         * ボス討伐リクエスト発行
         */
        public static readonly PushNotifyCategory Raid = new PushNotifyCategory(
            idBattle_Raid_g, "push_called_raidboss", "SystemMsg_SendOpSetting7", "SystemMsg_SendOpSettingDetail7");

        /**
         * 協力リクエスト発行
         */
        public static readonly PushNotifyCategory Coop = new PushNotifyCategory(
            idBattle_Coop_g, "push_called_coop", "SystemMsg_SendOpSetting8", "SystemMsg_SendOpSettingDetail8");

        /**
         * アナウンスメッセージ
         */
        public static readonly PushNotifyCategory AnnounceMsg = new PushNotifyCategory(
            idAnnounce_Msg_g, "push_recieved_mail", "SystemMsg_SendOpSetting9", "SystemMsg_SendOpSettingDetail9");

        /**
         * ギルドアナウンス
         */
        public static readonly PushNotifyCategory GuildAnounce = new PushNotifyCategory(
            idGuild_Anounce_g, "push_guild_anounce", "SystemMsg_SendOpSetting10", "SystemMsg_SendOpSettingDetail10");

        /**
         * ギルドバトル
         */
        public static readonly PushNotifyCategory GuildBattle = new PushNotifyCategory(
            idGuild_Battle_g, "push_guild_battle", "SystemMsg_SendOpSetting11", "SystemMsg_SendOpSettingDetail11");

        /**
         * ミニランキング
         */
        public static readonly PushNotifyCategory MiniRanking = new PushNotifyCategory(
            idMiniRanking_g, "push_mini_ranking", "SystemMsg_SendOpSetting12", "SystemMsg_SendOpSettingDetail12");

        /**
         * トーナメント
         */
        public static readonly PushNotifyCategory Tour = new PushNotifyCategory(
            idTour_g, "push_tour", "SystemMsg_SendOpSetting13", "SystemMsg_SendOpSettingDetail13");

        // ------------------
        
        // ------------------
        // プロパティ
        // ------------------

        public int Id { get; private set; }
        public string Name { get; private set; }
        public string SettingTitleId { get; private set; }
        public string SettingDetailId { get; private set; }

        /**
         * サーバーからのハッシュがついてるか
         */
        public bool ContainServerHash { get; set; }

        // ------------------
        // Get
        // ------------------

        /**
         * id からゲット
         */
        public static PushNotifyCategory getById(int id)
        {
            // An id with no category throws KeyNotFoundException. Id 0 resolves to NoneCategory.
            return idDict_g[id];
        }

        /**
         * 名前から取得
         */
        public static PushNotifyCategory getByName(string name)
        {
            // NoneCategory is registered under the name "1", and an unknown name throws
            // KeyNotFoundException.
            return nameDict_g[name];
        }

        /**
         * Values
         */
        public static IEnumerable<PushNotifyCategory> Values {
            get
            {
                // Returns the dictionary's live value collection, so it includes NoneCategory
                // along with the other thirteen. Its order is the dictionary's and is not
                // guaranteed to follow the ids.
                return idDict_g.Values;
            }
        }

        // ------------------
        // 作製
        // ------------------

        /**
         * コンストラクタ
         */
        private PushNotifyCategory(int id, string name, string settingTitleId, string settingDetailId)
        {
            Id = id;
            Name = name;
            SettingTitleId = settingTitleId;
            SettingDetailId = settingDetailId;
            // Every category starts false. Because instances are shared statics, a value set later
            // is seen by every holder of that category.
            ContainServerHash = false;
            idDict_g.Add(id, this);
            // Registration needs the dictionaries initialized first, which holds because their
            // declarations come before the instances. A duplicate id or name throws during type
            // initialization.
            nameDict_g.Add(name, this);
        }
    }
}
