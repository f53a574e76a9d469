/*
 * Holds one inbox entry: an item id, amount, time, note and a display message built once in the
 * constructor. The message is either literal text or an INBOX_MSG_ key that getMessage turns into
 * text from the message table, filling placeholders from the options table, and the result is then
 * line-wrapped by display language. The remaining methods derive display and price data from the
 * item table: a button label, a monster detail note, a summonMonsterStatus for monster items, and
 * a sell price from the summon monster cache.
 */
using System;
using System.Text;
public class inboxItem
{
    private string id_;
    private string itemId_;
    private int amount_;
    private string msg_;
    private string noteMsg_ = string.Empty;
    private long time_;
    private bool isProtect_;
    private HashAccessor options_;
    public inboxItem(string id, string itemId, int amount, string msg, long time, HashAccessor option, string noteMsg)
    {
        this.id_ = id;
        this.itemId_ = itemId;
        this.amount_ = amount;
        // options_ must be set before getMessage, which reads it to fill placeholders.
        this.options_ = option;
        this.msg_ = this.getMessage(msg);
        // Outside English, one newline is inserted after the 20th character when the text is
        // longer and has none, e.g. a 30-character message becomes 20 characters, a newline and
        // 10; English text goes through GetWraptext with 35 instead.
        if (ServiceLocator<Configs>.Instance.DispLanguage != "en")
        {
            if (this.msg_.Length > 20 && !msg_.Contains("\n"))
            {
                this.msg_ = this.msg_.Insert(20, "\n");
            }
        }
        else
        {
            this.msg_ = StringUtil.GetWraptext(this.msg_, 35, -1);
        }
        this.time_ = time;
        this.noteMsg_ = noteMsg;
    }

    public string Id
    {
        get
        {
            return this.id_;
        }
    }

    public string ItemId
    {
        get
        {
            return this.itemId_;
        }
    }

    public int Amount
    {
        get
        {
            return this.amount_;
        }
    }

    public long Time
    {
        get
        {
            return this.time_;
        }
    }

    public bool IsProtect
    {
        get
        {
            return this.isProtect_;
        }
        set
        {
            this.isProtect_ = value;
        }
    }

    public string Message
    {
        get
        {
            return this.msg_;
        }
    }
    public string NoteMessage
    {
        get
        {
            return this.noteMsg_;
        }
    }

    private string getMessage(string message)
    {
        if (message.StartsWith("INBOX_MSG_"))
        {
            MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
            string messageFormat = msgTable.getMessage(message);
            // Without options the template is returned unfilled.
            if (this.options_ == null)
            {
                return messageFormat;
            }
            string formattedMessage;
            switch (message)
            {
                case "INBOX_MSG_001":
                    {
                        // The raw value of option "0" is passed as is, not read as a string.
                        object key = this.options_.Hashtable["0"];
                        formattedMessage = StringUtil.format(messageFormat, key);
                        break;
                    }
                case "INBOX_MSG_002":
                case "INBOX_MSG_003":
                case "INBOX_MSG_004":
                case "INBOX_MSG_051":
                case "INBOX_MSG_052":
                    {
                        // Option "0" is a stage id; the area id is the part before its last
                        // underscore, e.g. "a_b_3" gives area "a_b" and table "quest_a_b_list",
                        // from which the stage name is read. An id with no underscore makes
                        // Substring throw.
                        string stageId = this.options_.getString("0");
                        string areaId = stageId.Substring(0, stageId.LastIndexOf("_"));
                        string listTableName = StringUtil.format("quest_{0}_list", areaId);
                        formattedMessage = StringUtil.format(messageFormat, new Quest_stage_listTableAccessor(listTableName).getName(stageId));
                        break;
                    }
                case "INBOX_MSG_005":
                case "INBOX_MSG_006":
                case "INBOX_MSG_014":
                case "INBOX_MSG_046":
                case "INBOX_MSG_047":
                case "INBOX_MSG_048":
                    // Option "0" is itself a message key, translated before being placed in the
                    // template.
                    formattedMessage = StringUtil.format(messageFormat, msgTable.getMessage(this.options_.getString("0")));
                    break;

                case "INBOX_MSG_008":
                    {
                        object secondOption = this.options_.Hashtable["1"];
                        formattedMessage = StringUtil.format(messageFormat, this.options_.getString("0"), secondOption);
                        break;
                    }
                case "INBOX_MSG_010":
                case "INBOX_MSG_011":
                case "INBOX_MSG_012":
                    formattedMessage = StringUtil.format(messageFormat, this.options_.getString("0"));
                    break;

                case "INBOX_MSG_015":
                    {
                        string fallbackMessageId = "SPACK_MSG_000";
                        string packMessage = msgTable.getMessage(this.options_.getString("0"));
                        // An empty lookup result falls back to SPACK_MSG_000.
                        if (packMessage.Length <= 0)
                        {
                            packMessage = msgTable.getMessage(fallbackMessageId);
                        }
                        formattedMessage = StringUtil.format(messageFormat, packMessage);
                        break;
                    }
                case "INBOX_MSG_020":
                    {
                        // Options 0 and 1 are Unix times formatted with
                        // formatDateTime_YMD_diagonal; option 2 goes in as an int.
                        long startUnixTime = this.options_.getLong("0");
                        long endUnixTime = this.options_.getLong("1");
                        int thirdOption = this.options_.getInt("2");
                        TimeFormatter formatter = Singleton<TimeFormatter>.Instance;
                        object[] args = new object[] { formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startUnixTime)), formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endUnixTime)), thirdOption };
                        formattedMessage = StringUtil.format(messageFormat, args);
                        break;
                    }
                case "INBOX_MSG_022":
                case "INBOX_MSG_024":
                    // Ranks 1 to 4 map to SystemMsg_TourRank1 to SystemMsg_TourRank4; any other
                    // value yields an empty message.
                    switch (this.options_.getInt("0"))
                    {
                        case 1:
                            formattedMessage = StringUtil.format(messageFormat, msgTable.getMessage("SystemMsg_TourRank1"));
                            break;

                        case 2:
                            formattedMessage = StringUtil.format(messageFormat, msgTable.getMessage("SystemMsg_TourRank2"));
                            break;

                        case 3:
                            formattedMessage = StringUtil.format(messageFormat, msgTable.getMessage("SystemMsg_TourRank3"));
                            break;

                        case 4:
                            formattedMessage = StringUtil.format(messageFormat, msgTable.getMessage("SystemMsg_TourRank4"));
                            break;

                        default:
                            formattedMessage = string.Empty;
                            break;
                    }
                    break;
                default:
                    // Any other INBOX_MSG_ key fills its template with option "0" as a string.
                    formattedMessage = StringUtil.format(messageFormat, this.options_.getString("0"));
                    break;
            }
            return formattedMessage;
        }
        // Text without the INBOX_MSG_ prefix is used as is.
        return message;
    }

    public string createButtonString()
    {
        // Builds the item name from its name id, then " x" and the amount and a line break, then
        // the message and a line break; e.g. amount 3 gives "<name> x3", newline, message,
        // newline.
        string nameId = Singleton<ItemTableAccessor>.Instance.getNameId(this.itemId_);
        string localMessageFormat = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(nameId, 1);
        StringBuilder sb = new StringBuilder(localMessageFormat);
        sb.Append(" x");
        sb.Append(this.amount_);
        sb.AppendLine();
        sb.AppendLine(this.msg_);
        return sb.ToString();
    }
    public string createMonsterNoteString(string note)
    {
        string message = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_InboxMonsterItemDetailFormat");
        ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
        string parameterId = itemTable.getParameterId(this.itemId_);
        ParameterTable.Array options = itemTable.getOptions(this.itemId_);
        MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
        // Item options, read as doubles, give the level (index 0) and unit count (index 1); with
        // no options the level is 1 and the count is the monster's base unit.
        int @int = options.Count <= 0 ? 1 : (int)(double)options[0];
        int unitCount = options.Count <= 0 ? monsterTable.getBaseUnit(parameterId) : (int)(double)options[1];
        int maxUnit = monsterTable.getMaxUnit(parameterId);
        StringBuilder sb = new StringBuilder(string.Empty);
        // The note and a line break are prepended only when the note is non-empty.
        if (note.Length > 0)
        {
            sb.Append(note);
            sb.AppendLine();
        }
        sb.Append(StringUtil.format(message, @int, unitCount, maxUnit));
        return sb.ToString();
    }

    public summonMonsterStatus monsterData()
    {
        MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
        ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
        string parameterId = itemTable.getParameterId(this.itemId_);
        summonMonsterStatus status = null;
        // Returns null when the item's parameter id is not in the monster table; otherwise the
        // level comes from option 0, or 1 with no options.
        if (monsterTable.ContainsKey(parameterId))
        {
            ParameterTable.Array options = itemTable.getOptions(this.itemId_);
            int level = options.Count <= 0 ? 1 : (int)(double)options[0];
            status = new summonMonsterStatus();
            status.MonsterId = parameterId;
            status.Level = level;
            status.Rare = monsterTable.getRare(parameterId);
        }
        return status;

    }

    public int sellPrice()
    {
        int unitPrice = 0;
        summonMonsterStatus status = this.monsterData();
        summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
        // The cache's unit price times the amount, e.g. 150 each with amount 4 gives 600.
        unitPrice = cache.calcPrice(status);
        return (unitPrice * this.amount_);
    }
}
