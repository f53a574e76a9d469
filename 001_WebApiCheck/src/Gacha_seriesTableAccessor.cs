/// <summary>
/// Reads rows of the gacha_series table by key and returns single columns cast to string, float or
/// bool. Every getter calls the inherited get(key). When no row exists, it returns a default
/// instead of throwing: string.Empty for text, 0f for numbers and false for flags. Each column is
/// read on its own, so reading several columns for one key repeats the lookup once per getter.
/// </summary>
public class Gacha_seriesTableAccessor : TableAccessorCore
{
    public Gacha_seriesTableAccessor()
    {
        reset("gacha_series.json", "gacha_series");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public string getTableName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["tableName"];
    }

    public string getConsumeType(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["consumeType"];
    }

    public float getCost(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is cast to double and then to float. Costs and amounts are exact in float only
        // up to 16777216; for example, 16777217 reads back as 16777216.
        return (float)(double)map["cost"];
    }

    public float getAmount(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["amount"];
    }

    public float getMaxAmount(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["maxAmount"];
    }

    public bool getSetAmount(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return false;
        // The column is cast straight to bool, so it must hold a JSON true or false. A missing row
        // gives false, the same as a stored false.
        return (bool)map["setAmount"];
    }

    public float getBonusAmount(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["bonusAmount"];
    }

    public string getBonusTableName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["bonusTableName"];
    }

    public bool getEnable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return false;
        // A key with no row reads as false here, so callers that only test this flag treat an
        // unknown key like a disabled entry.
        return (bool)map["enable"];
    }

    public string getBannerName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["bannerName"];
    }

    public string getSetBannerName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["setBannerName"];
    }

    public string getName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["name"];
    }

    public string getSetName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["setName"];
    }

    public float getPriority(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The priority is returned as a float narrowed from the stored double; any ordering by
        // priority happens outside this class.
        return (float)(double)map["priority"];
    }

    public string getTicketId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        // ticketId is text, while ticketCost below is a number; each falls back to its own default
        // when no row exists.
        return (string)map["ticketId"];
    }

    public float getTicketCost(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["ticketCost"];
    }
}
