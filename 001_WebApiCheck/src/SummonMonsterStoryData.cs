/*
 * Holds one monster's flavor text and story pages, built on construction from the monster and
 * message tables. Two bitmasks mark pages: bit i of OpenFlg or NewFlg refers to page i. Each page
 * is kept as a list of display lines, and closed or missing pages are replaced by a single
 * placeholder message.
 */
using System;
using System.Collections.Generic;

public class SummonMonsterStoryData
{
    /// <summary>
    /// Number of story pages; a monster with any story always gets exactly this many entries.
    /// </summary>
    public const int maxStoryCount_g = 4;
    
    private const int FlavorLineMaxLength = 40;

    private const int StoryLineMaxLength = 40;

    public SummonMonsterStoryData(string monsterId, int openFlg, int newFlg)
    {
        this.setup(monsterId, openFlg, newFlg);
    }

    public string MonsterId
    {
        get;
        private set;
    }

    public int OpenFlg
    {
        get;
        private set;
    }

    public int NewFlg
    {
        get;
        private set;
    }

    public string FlavorMsg
    {
        get;
        private set;
    }
    
    public List<List<string>> SpecialStoryMsgList
    {
        get;
        private set;
    }

    /// <summary>
    /// OpenFlg must be assigned before SpecialStoryMsgList is built, because getSpecialStoryList
    /// reads it through isOpenStory.
    /// </summary>
    public void setup(string monsterId, int openFlg, int newFlg)
    {
        this.MonsterId = monsterId;
        this.OpenFlg = openFlg;
        this.NewFlg = newFlg;
        this.FlavorMsg = this.getFlavorMsg(monsterId);
        this.SpecialStoryMsgList = this.getSpecialStoryList(monsterId);
    }

    private string getFlavorMsg(string monsterId)
    {
        MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
        MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
        string messageId = instance.getFlavorId(monsterId);
        string text = instance2.getMessage(messageId);
        // Byte-width wrapping applies only to display languages that call for it. A wrap length of
        // zero or less in the defines table falls back to 40.
        if (HudUtil.isAutoNewLineForMonsterDetail(ServiceLocator<Configs>.Instance.DispLanguage))
        {
            int wrapLength = Singleton<DefinesTableAccessor>.Instance.getValueInt("StoryFlavorWrapLength");
            if (wrapLength <= 0)
            {
                wrapLength = FlavorLineMaxLength;
            }
            text = StringUtil.GetWraptextByByte(text, wrapLength, -1);
        }
        return text;
    }

    private List<List<string>> getSpecialStoryList(string monsterId)
    {
        List<List<string>> list = new List<List<string>>();
        MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
        ParameterTable.Array tourStory = instance.getTourStory(monsterId);
        // A monster with no tour story gets an empty list, which isNoneStory reports as true.
        if (tourStory != null && tourStory.Count > 0)
        {
            for (int i = 0; i < maxStoryCount_g; i++)
            {
                List<string> item = null;
                // A page needs both a table entry and its open bit. OpenFlg 5 (binary 101) with
                // three entries opens pages 0 and 2, while pages 1 and 3 get the placeholder.
                if (tourStory.Count > i && this.isOpenStory(i))
                {
                    string messageId = (string)tourStory[i];
                    item = this.getOpenStoryMsgList(messageId);
                }
                else
                {
                    item = this.getCloseStoryMsgList();
                }
                list.Add(item);
            }
        }
        return list;
    }

    private List<string> getOpenStoryMsgList(string msgId)
    {
        MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
        string message = instance.getMessage(msgId);
        string[] separator = new string[]
        {
            "</br>\n",
            "</br>\r"
        };
        // Splits at break tags followed by a line feed or carriage return and drops empty pieces;
        // each remaining piece becomes one line.
        string[] array = message.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        if (HudUtil.isAutoNewLineForMonsterDetail(ServiceLocator<Configs>.Instance.DispLanguage))
        {
            int wrapLength = Singleton<DefinesTableAccessor>.Instance.getValueInt("StoryWrapLength");
            if (wrapLength <= 0)
            {
                wrapLength = StoryLineMaxLength;
            }
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = StringUtil.GetWraptextByByte(array[i], wrapLength, -1);
            }
        }
        return new List<string>(array);
    }

    private List<string> getCloseStoryMsgList()
    {
        MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
        return new List<string>
        {
            instance.getMessage("TourMsg_NoOpenPage")
        };
    }

    /// <summary>
    /// Indexes directly, so rank must be between 0 and 3 and the monster must have story data.
    /// </summary>
    public List<string> getSpecialStoryMsgList(int rank)
    {
        return this.SpecialStoryMsgList[rank];
    }

    public bool isOpenStory(int rank)
    {
        return (this.OpenFlg & 1 << rank) > 0;
    }

    public bool isNewStory(int rank)
    {
        return (this.NewFlg & 1 << rank) > 0;
    }

    /// <summary>
    /// True when any new bit is set, as long as the flags are non-negative.
    /// </summary>
    public bool hasNewStory()
    {
        return this.NewFlg > 0;
    }

    public bool isNoneStory()
    {
        return this.SpecialStoryMsgList == null || this.SpecialStoryMsgList.Count <= 0;
    }
}
