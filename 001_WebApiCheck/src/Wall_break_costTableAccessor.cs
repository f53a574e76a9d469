/// <summary>
/// Reads id and break_cost per row key from the wall_break_cost table. When no row exists, getId
/// returns string.Empty and getBreak_cost returns 0.
/// </summary>
public class Wall_break_costTableAccessor : TableAccessorCore
{
    public Wall_break_costTableAccessor():base()
    {
        reset("wall_break_cost.json", "wall_break_cost");
        return ;
    }
    
    // property id
    public string getId(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return string.Empty;
        }
        
        // The id entry is cast straight to string instead of going through double like the numeric
        // columns.
        return ((string)result[@"id"]);
    }
    
    // property break_cost
    public float getBreak_cost(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"break_cost"]));
    }
}
