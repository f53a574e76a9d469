/// <summary>
/// Reads bullet table rows by key and casts each named column to string, float or bool. A missing
/// row gives string.Empty, 0f or false.
/// </summary>
public class BulletTableAccessor : TableAccessorCore
{
    public BulletTableAccessor()
    {
        reset("bullet.json", "bullet");
    }

    public string getCategory(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["category"];
    }

    public float getShadowScale(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["shadowScale"];
    }

    public float getGrade(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["grade"];
    }

    public bool getIsModelRotation(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return false;
        // The column is cast straight to bool, so it must hold a JSON true or false. A missing row
        // reads as false, the same as a stored false.
        return (bool)map["isModelRotation"];
    }

    public string getImage(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["image"];
    }

    public float getAnimationId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["animationId"];
    }
}
