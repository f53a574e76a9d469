/********************************************
* 
* アニマ棟テーブル
* 
********************************************/

public class Anima_building_gradeTableAccessor : TableAccessorCore {
	/// <summary>
	/// Static access goes through Singleton&lt;Anima_building_gradeTableAccessor&gt;.Instance; the
	/// constructor stays public.
	/// </summary>
	public static Anima_building_gradeTableAccessor Instance { get { return Singleton<Anima_building_gradeTableAccessor>.Instance; } }

    /// <summary>
    /// Loads anima_building_grade.json through the base reset; rows are then found by key in get.
    /// </summary>
    public Anima_building_gradeTableAccessor() : base()
    {
		reset("anima_building_grade.json", "anima_building_grade");
    }

    public string getId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["id"];
    }
    /// <summary>
    /// max_grade, max_dragon_level and max_dragon_skill_level are all returned as float, and as 0f
    /// for an unknown key, which a caller cannot tell from a real cap of 0.
    /// </summary>
    public float getMax_grade(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["max_grade"];
    }
    public float getMax_dragon_level(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["max_dragon_level"];
    }
    public float getMax_dragon_skill_level(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["max_dragon_skill_level"];
    }
}
