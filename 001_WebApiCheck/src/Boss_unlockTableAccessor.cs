/// <summary>
/// Returns the numeric columns of a boss_unlock row as float, giving 0f when the key has no row, so
/// a missing row and a stored 0 read alike.
/// </summary>
public class Boss_unlockTableAccessor : TableAccessorCore
{
    public Boss_unlockTableAccessor()
    {
        reset("boss_unlock.json", "boss_unlock");
    }

    public float getBoss_id(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["boss_id"];
    }

    public float getOpen_max_lv(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["open_max_lv"];
    }

    public float getCondition_area(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["condition_area"];
    }
}
