/*
 * Defines a fixed set of currency kinds as singleton instances. Each instance registers under its
 * id and its name when its static field is created, so getById and getByName find it by dictionary
 * lookup. Each one carries message ids for its display name and amount format, plus the money
 * plate animation names. toGem and the static secToGem and secToGran convert amounts or seconds to
 * gems through the shared conversion table cache. itemIdToMoneyType maps a few item ids onto these
 * instances.
 */
using System.Collections.Generic;

namespace DataModel
{
    /// <summary>
    /// The constructor is private, so the six static fields are the only instances and reference
    /// equality identifies a kind.
    /// </summary>
    public sealed class MoneyType {

        // ------------------
        public const int idGold_g = 1;
        public const int idMana_g = 2;
        public const int idGem_g = 3;
        public const int idGachaPt_g = 4;
        public const int idGran_g = 5;
        public const int idMasterCrown_g = 6;

        /**
         * id辞書
         */
        public static readonly Dictionary<int, MoneyType> idDict_g = new Dictionary<int, MoneyType>();
        
        /**
         * 名前辞書
         */
        public static readonly Dictionary<string, MoneyType> nameDict_g = new Dictionary<string, MoneyType>();

        /**
         * ゴールド
         */
        public static readonly MoneyType Gold = new MoneyType(idGold_g, "gold", "SystemMsg_Gold", "SystemMsg_Charms", "icon_resorce_002", "rgicon_001");

        /**
         * マナ
         */
        public static readonly MoneyType Mana = new MoneyType(idMana_g, "mana", "SystemMsg_Mana", "SystemMsg_Bubbles", "icon_resorce_001", "rgicon_000");

        /**
         * ジェム
         */
        public static readonly MoneyType Gem = new MoneyType(idGem_g, "gem", "SystemMsg_Gem", "SystemMsg_Rubies", "icon_resorce_003", "rgicon_002");

        /**
         * ガチャポイント
         */
        public static readonly MoneyType GachaPt = new MoneyType(idGachaPt_g, "fpt", "SystemMsg_GachaPoint", string.Empty, string.Empty, string.Empty);

        /**
         * 渓晶石
         */
        public static readonly MoneyType Gran = new MoneyType(idGran_g, "gran", "SystemMsg_Gran", "SystemMsg_Superbubbles", "icon_resorce_007", "rgicon_003");

        /**
         * マスター王冠
         */
        public static readonly MoneyType MasterCrown = new MoneyType(idMasterCrown_g, "master", "SystemMsg_MasterCrown", "SystemMsg_MasterCrowns", "icon_crown_002", "icon_crown_002");
        // ------------------
        
        // ------------------
        // プロパティ
        // ------------------

        public int Id { get; private set; }
        public string Name { get; private set; }
        public string MessageId { get; private set; }
        public string AmountFormatMessageId { get; private set; }

        /**
         * ローカル名
         */
        public string LocalName
        {
            get
            {
                // The name is looked up in the message table on every read rather than stored.
                return Singleton<MessageTableAccessor>.Instance.getMessage(this.MessageId);
            }
        }

        /**
         * MoneyPlateのアニメーション名
         */
        public string UtilityAnimName { get; private set; }

        /**
         * MoneyPlateのアニメーション短縮名
         */
        public string UtilitySmallAnimName { get; private set; }

        /**
         * ゴールドか
         */
        public bool IsGold { get { return this == MoneyType.Gold; } }

        /**
         * マナか
         */
        public bool IsMana { get { return this == MoneyType.Mana; } }

        /**
         * ジェムか
         */
        public bool IsGem { get { return this == MoneyType.Gem; } }

        /**
         * ガチャポイントか
         */
        public bool IsGachaPt { get { return this == MoneyType.GachaPt; } }

        /**
         * 渓晶石か
         */
        public bool IsGran { get { return this == MoneyType.Gran; } }

        /**
         * マスター王冠か
         */
        public bool IsMasterCrown { get { return this == MoneyType.MasterCrown; } }

        public int toGem(int value)
        {
            // Gold and Mana share the Resource conversion and Gran uses its own. Gem and every
            // other id, such as GachaPt or MasterCrown, return value unchanged.
            switch(this.Id)
            {
                case idGold_g:
                case idMana_g:
                    return GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.Resource, value);

                case idGran_g:
                    return GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.Gran, value);

                case idGem_g:
                    return value;
            }
            return value;
        }

        /**
         * フォーマット付き名前
         */
        public string getAmountFormattedName(int amount)
        {
            // The amount is passed both when fetching the format and when filling it in. GachaPt's
            // format message id is empty.
            string fmt = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(this.AmountFormatMessageId, amount);
            return StringUtil.format(fmt, amount);
        }

        // ------------------
        // 作製
        // ------------------

        /**
         * コンストラクタ
         */
        private MoneyType(int id, string name, string msgId, string amountFormatMsgId, string utilityAnimName, string utilitySmallAnimName)
        {
            Id = id;
            Name = name;
            MessageId = msgId;
            AmountFormatMessageId = amountFormatMsgId;
            UtilityAnimName = utilityAnimName;
            UtilitySmallAnimName = utilitySmallAnimName;
            // idDict_g and nameDict_g are declared above the instances, and static initializers
            // run in textual order, so both dictionaries exist when each constructor registers
            // itself. A repeated id or name makes Add throw while the type initializes.
            idDict_g.Add(id, this);
            nameDict_g.Add(name, this);
        }

        // ------------------
        // Get
        // ------------------

        public static MoneyType getById(int id)
        {
            // This is an indexer lookup, so an unknown id throws KeyNotFoundException instead of
            // returning null.
            return idDict_g[id];
        }

        public static MoneyType getByName(string name)
        {
            // An unknown name likewise throws KeyNotFoundException.
            return nameDict_g[name];
        }

        /**
         * 秒をジェムに変換する
         */
        public static int secToGem(double dSec)
        {
            // Fractions are dropped before conversion. For example, 0.9 floors to 0 and returns 0
            // without touching the table, while 125.7 is converted as 125.
            double rawGem = System.Math.Floor(dSec);
            if (rawGem <= 0d)
            {
                return 0;
            }
            
            // 秒 -> ジェム変換
            int returnGem = GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.Seconds, System.Math.Floor(rawGem));
            return returnGem;
        }

        /**
         * 秒から渓晶石に変換する
         */
        public static int secToGran(double dSec)
        {
            // This uses the same flooring as secToGem but the SecondsToGran table entry, so
            // anything under one second gives 0.
            double raw = System.Math.Floor(dSec);
            if (raw <= 0d)
            {
                return 0;
            }
            
            // 秒 -> 渓晶石変換
            int value = GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.SecondsToGran, System.Math.Floor(raw));
            return value;
        }

        /**
         * アイテムIDからこのクラスへの変換
         */
        public static MoneyType itemIdToMoneyType(string itemId)
        {
            MoneyType m = null;
            
            // Both the 0301 and 0401 item ids map to Gem. No case yields GachaPt or MasterCrown,
            // and any unlisted id returns null.
            switch (itemId) {
            case "item03_0000101":
                m = Gold;
                break;
            case "item03_0000201":
                m = Mana;
                break;
            case "item03_0000301":
            case "item03_0000401":
                m = Gem;
                break;
            case "item03_0000701":
                m = Gran;
                break;
            }
            
            return m;
        }
    }
}
