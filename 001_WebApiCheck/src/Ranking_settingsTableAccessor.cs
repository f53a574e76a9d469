/// <summary>
/// Reads a ranking_settings row by key and returns startDate, span and rewardType as float, or 0f
/// when no row exists.
/// </summary>
public class Ranking_settingsTableAccessor : TableAccessorCore
{
    public Ranking_settingsTableAccessor()
    {
        reset("ranking_settings.json", "ranking_settings");
    }

    public float getStartDate(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is narrowed to float, so whole values above 16777216 can be rounded; for
        // example, 16777217 reads back as 16777216.
        return (float)(double)map["startDate"];
    }

    public float getSpan(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["span"];
    }

    public float getRewardType(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["rewardType"];
    }
}
