/// <summary>
/// Reads count, min and max from the user_deck_count table as floats for a row key. Each getter
/// fetches the row through the inherited get and returns 0 if none exists. Unlike the unlock
/// accessors, it offers no Instance property.
/// </summary>
public class User_deck_countTableAccessor : TableAccessorCore
{
    public User_deck_countTableAccessor():base()
    {
        reset("user_deck_count.json", "user_deck_count");
        return ;
    }
    
    // property count
    public float getCount(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"count"]));
    }
    
    // property min
    public float getMin(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // A key with no row gives 0 for min and for max alike.
        return ((float)((double)result[@"min"]));
    }
    
    // property max
    public float getMax(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"max"]));
    }
}
