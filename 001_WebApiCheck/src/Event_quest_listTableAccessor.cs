/// <summary>
/// Reads rows of the event_quest_list table by key and returns each column cast to string or float.
/// Getters call the inherited get(key) and fall back to string.Empty or 0f when no row exists.
/// Because of this, a caller cannot tell an absent key from a row that holds empty text or zero.
/// </summary>
public class Event_quest_listTableAccessor : TableAccessorCore
{
    public Event_quest_listTableAccessor()
    {
        reset("event_quest_list.json", "event_quest_list");
    }

    public string getRepeatType(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["repeatType"];
    }

    public float getRepeatStartTime(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is cast to double and then narrowed to float. Float has a 24-bit mantissa, so
        // whole numbers above 16777216 may be rounded; for example, 16777217 reads back as
        // 16777216.
        return (float)(double)map["repeatStartTime"];
    }

    public float getRepeatEndTime(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["repeatEndTime"];
    }

    public string getLayout(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["layout"];
    }

    public string getName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["name"];
    }

    public string getDesc(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["desc"];
    }

    public string getStageTableName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        // Returns the stored text as it is; this class does not look it up in any other table.
        return (string)map["stageTableName"];
    }

    public float getStartAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["startAt"];
    }

    public float getEndAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["endAt"];
    }

    public float getRepeatParams(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["repeatParams"];
    }

    public float getRepeatStartTimeSec(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // This is a separate column from repeatStartTime; this class does not derive either value
        // from the other.
        return (float)(double)map["repeatStartTimeSec"];
    }

    public float getRepeatEndTimeSec(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["repeatEndTimeSec"];
    }
}
