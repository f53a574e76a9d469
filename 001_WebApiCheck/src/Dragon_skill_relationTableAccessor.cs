/// <summary>
/// Reads two string columns, dragonSkillId_drg1_100 and origin, from the dragon_skill_relation
/// table by row key, returning string.Empty when get finds no row.
/// </summary>
public class Dragon_skill_relationTableAccessor : TableAccessorCore
{
    public Dragon_skill_relationTableAccessor()
    {
        reset("dragon_skill_relation.json", "dragon_skill_relation");
    }
    
    public string getDragonSkillId_drg1_100(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["dragonSkillId_drg1_100"];
    }
    public string getOrigin(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["origin"];
    }
}
