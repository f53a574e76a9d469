/*
 * Loads a period table whose file name the caller can choose and reads startAt, endAt and
 * bossTable as text. It also finds the key whose inclusive startAt–endAt range holds a given unix
 * time. getCurrentPeriod with no arguments passes ClockTimer.getUnixTime for DateTime.Now to the
 * overload, which walks Keys.
 */
using System.Collections.Generic;

public class RaidBossPeriodTableAccessor : TableAccessorCore
{
    public RaidBossPeriodTableAccessor(string name = "raidboss_period")
    {
        setup(name);
    }

    public void setup(string name)
    {
        // The file name is built from the name, so "raidboss_period" gives "raidboss_period.json".
        // The second argument is "id" here, not the table name as in the other accessors.
        reset(name + ".json", "id");
    }

    public string getStartAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["startAt"];
    }

    public string getEndAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["endAt"];
    }

    public string getBossTable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["bossTable"];
    }

    public List<string> getKeyListFromPeriod(string period)
    {
        List<string> result = new List<string>();
        return result;
    }

    /// <summary>
    /// get current period id.
    /// </summary>
    public string getCurrentPeriod()
    {
        return getCurrentPeriod(ClockTimer.getUnixTime(System.DateTime.Now));
    }

    public string getCurrentPeriod(long unixtime)
    {
        foreach (string key in Keys)
        {
            string startAt = getStartAt(key);
            string endAt = getEndAt(key);

            // Both bounds are inclusive and parsed with int.Parse, so an empty or non-numeric
            // value throws FormatException and a value above 2147483647 throws OverflowException.
            // For example, startAt "100" and endAt "200" match 200 but not 201. When ranges
            // overlap, the first matching key in Keys order wins.
            if (int.Parse(startAt) <= unixtime && unixtime <= int.Parse(endAt) )
            {
                return key;
            }
        }

        // Reached when no key's range covers the time, or when Keys is empty.
        return string.Empty;
    }
}
