/// <summary>
/// Returns the columns of an event_images row by key: id as string, imgName as an array, and
/// startAt and endAt as float. A missing row yields string.Empty, null or 0f.
/// </summary>
public class Event_imagesTableAccessor : TableAccessorCore
{
    public Event_imagesTableAccessor()
    {
        reset("event_images.json", "event_images");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public ParameterTable.Array getImgName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["imgName"];
    }

    public float getStartAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is narrowed from double to float, so whole values above 16777216 (2^24) can
        // lose their last digits; for example, 16777217 becomes 16777216.
        return (float)(double)map["startAt"];
    }

    public float getEndAt(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["endAt"];
    }
}
