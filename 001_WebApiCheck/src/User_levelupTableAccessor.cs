/// <summary>
/// Reads level and total_exp as floats per row key from the user_levelup table, which the
/// constructor loads through reset. A key with no row yields 0 for both.
/// </summary>
public class User_levelupTableAccessor : TableAccessorCore
{
    public User_levelupTableAccessor():base()
    {
        reset("user_levelup.json", "user_levelup");
        return ;
    }
    
    // property level
    public float getLevel(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"level"]));
    }
    
    // property total_exp
    public float getTotal_exp(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"total_exp"]));
    }
}
