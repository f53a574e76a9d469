/// <summary>
/// Serves numeric columns of the unlock_buildings table as float lookups keyed by row. The
/// constructor passes the JSON file name and table name to the inherited reset. Every getter then
/// follows one path: it fetches the row with the inherited get and returns 0 when no row comes
/// back. Otherwise it reads one bld1_ column, converts it to double and narrows it to float. The
/// getters hold no state of their own; whatever get reads was set up through reset in the base
/// class. Instance is read through Singleton&lt;Unlock_buildingsTableAccessor&gt;, but the public
/// constructor still lets callers build separate instances, each of which calls reset again.
/// </summary>
public class Unlock_buildingsTableAccessor : TableAccessorCore
{
	/// <summary>
	/// The class keeps no static field, so each read of Instance goes to
	/// Singleton&lt;Unlock_buildingsTableAccessor&gt;.Instance, and any reuse of one object comes
	/// from that generic type.
	/// </summary>
	public static Unlock_buildingsTableAccessor Instance { get { return Singleton<Unlock_buildingsTableAccessor>.Instance; } }

    public Unlock_buildingsTableAccessor():base()
    {
        // This runs after base() has finished, so the base constructor's setup comes first. The
        // file name and table name given here are what every getter below reads through get.
        reset("unlock_buildings.json", "unlock_buildings");
        return ;
    }
    
    // property bld1_001
    public float getBld1_001(string key)
    {
        // Each getter looks the row up again, so reading three columns for one key makes three get
        // calls rather than sharing one row.
        var result = get(key);
        
        // A null row yields 0, so a caller cannot tell a key with no row from a row whose bld1_001
        // is 0.
        if((result == null))
        {
            return 0;
        }
        
        // The column value is converted to double first and only then narrowed to float. Float
        // keeps about seven significant digits, so 16777217 comes back as 16777216 and 0.1 as
        // roughly 0.100000001.
        return ((float)((double)result[@"bld1_001"]));
    }
    
    // property bld1_002
    public float getBld1_002(string key)
    {
        // The key picks the row and the method fixes the column; apart from the column literal,
        // this getter matches getBld1_001 step for step.
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_002"]));
    }
    
    // property bld1_003
    public float getBld1_003(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The column name is a verbatim string literal, so renaming the column in the JSON data
        // means editing this literal; the method name plays no part in the lookup.
        return ((float)((double)result[@"bld1_003"]));
    }
    
    // property bld1_004
    public float getBld1_004(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            // The int literal 0 is widened to the float return type, giving 0f.
            return 0;
        }
        
        return ((float)((double)result[@"bld1_004"]));
    }
    
    // property bld1_005
    public float getBld1_005(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Because every getter repeats this body, a change to the null rule or the conversion has
        // to be made in each method separately.
        return ((float)((double)result[@"bld1_005"]));
    }
    
    // property bld1_006
    public float getBld1_006(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The guard tests only the row. Once a row exists, a missing or non-numeric bld1_006 entry
        // is not checked in this method and goes straight to the cast.
        return ((float)((double)result[@"bld1_006"]));
    }
    
    // property bld1_007
    public float getBld1_007(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Small whole numbers pass through unchanged: a stored 250 is read as 250.0 and returned
        // as 250f, since every integer up to 2^24 fits exactly in a float.
        return ((float)((double)result[@"bld1_007"]));
    }
    
    // property bld1_008
    public float getBld1_008(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // No caching happens here; the row that get returns on this call is read once and then
        // dropped.
        return ((float)((double)result[@"bld1_008"]));
    }
    
    // property bld1_009
    public float getBld1_009(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // After narrowing, values between 2^25 and 2^26 are held in steps of 4, so a stored
        // 33554435 is returned as 33554436.
        return ((float)((double)result[@"bld1_009"]));
    }
    
    // property bld1_010
    public float getBld1_010(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Fractions with no exact binary form, such as 0.3, come back as the nearest float, about
        // 0.300000012, so comparing the result with == against a double constant can fail.
        return ((float)((double)result[@"bld1_010"]));
    }
    
    // property bld1_011
    public float getBld1_011(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_011"]));
    }
    
    // property bld1_012
    public float getBld1_012(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The key is passed to get as given; this accessor does no trimming or case change, so
        // "A1" and "a1" are looked up separately.
        return ((float)((double)result[@"bld1_012"]));
    }
    
    // property bld1_013
    public float getBld1_013(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_013"]));
    }
    
    // property bld1_014
    public float getBld1_014(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Negative stored values keep their sign through both conversions: -12.5 is returned as
        // exactly -12.5f, since it has a short binary form.
        return ((float)((double)result[@"bld1_014"]));
    }
    
    // property bld1_015
    public float getBld1_015(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_015"]));
    }
    
    // property bld1_016
    public float getBld1_016(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The explicit double-to-float conversion does not throw. A value beyond float's range,
        // above about 3.4e38, becomes infinity instead.
        return ((float)((double)result[@"bld1_016"]));
    }
    
    // property bld1_017
    public float getBld1_017(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_017"]));
    }
    
    // property bld1_018
    public float getBld1_018(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Very small fractions below float's range, such as 1e-50, narrow to 0, which then looks
        // the same as a missing row.
        return ((float)((double)result[@"bld1_018"]));
    }
    
    // property bld1_019
    public float getBld1_019(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_019"]));
    }
    
    // property bld1_020
    public float getBld1_020(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_020"]));
    }
    
    // property bld1_021
    public float getBld1_021(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // Because the column name is part of the literal, adding a new bld1_ column to the data
        // exposes nothing until a getter with a matching literal is written.
        return ((float)((double)result[@"bld1_021"]));
    }
    
    // property bld1_022
    public float getBld1_022(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_022"]));
    }
    
    // property bld1_023
    public float getBld1_023(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_023"]));
    }
    
    // property bld1_024
    public float getBld1_024(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The result is always a float, even where the data holds whole numbers; callers that need
        // an int must convert it themselves, choosing truncation or rounding.
        return ((float)((double)result[@"bld1_024"]));
    }
    
    // property bld1_025
    public float getBld1_025(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_025"]));
    }
    
    // property bld1_026
    public float getBld1_026(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_026"]));
    }
    
    // property bld1_027
    public float getBld1_027(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // A caller summing several of these getters for one key gets one get call per term, so
        // adding up forty columns means forty lookups of the same row.
        return ((float)((double)result[@"bld1_027"]));
    }
    
    // property bld1_028
    public float getBld1_028(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_028"]));
    }
    
    // property bld1_029
    public float getBld1_029(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_029"]));
    }
    
    // property bld1_030
    public float getBld1_030(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_030"]));
    }
    
    // property bld1_031
    public float getBld1_031(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // There is no clamping or default here beyond the null-row case; whatever the column holds
        // is returned after narrowing.
        return ((float)((double)result[@"bld1_031"]));
    }
    
    // property bld1_032
    public float getBld1_032(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_032"]));
    }
    
    // property bld1_033
    public float getBld1_033(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_033"]));
    }
    
    // property bld1_034
    public float getBld1_034(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_034"]));
    }
    
    // property bld1_035
    public float getBld1_035(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The same key yields the same row for every getter, so values from different columns of
        // one key can be compared directly.
        return ((float)((double)result[@"bld1_035"]));
    }
    
    // property bld1_036
    public float getBld1_036(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_036"]));
    }
    
    // property bld1_037
    public float getBld1_037(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_037"]));
    }
    
    // property bld1_038
    public float getBld1_038(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_038"]));
    }
    
    // property bld1_039
    public float getBld1_039(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_039"]));
    }
    
    // property bld1_040
    public float getBld1_040(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_040"]));
    }
    
    // property bld1_041
    public float getBld1_041(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_041"]));
    }
    
    // property bld1_042
    public float getBld1_042(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_042"]));
    }
    
    // property bld1_043
    public float getBld1_043(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // bld1_043 ends the contiguous run of getters. After it, only bld1_131, 135, 136, 137, 140
        // and 141 have getters, so other numbers in that range cannot be read through this class.
        return ((float)((double)result[@"bld1_043"]));
    }
    
    // property bld1_131
    public float getBld1_131(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // The number in the column name does not change how the value is fetched or converted;
        // this reads exactly like the lower-numbered columns.
        return ((float)((double)result[@"bld1_131"]));
    }
    
    // property bld1_135
    public float getBld1_135(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_135"]));
    }
    
    // property bld1_136
    public float getBld1_136(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_136"]));
    }
    
    // property bld1_137
    public float getBld1_137(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_137"]));
    }
    
    // property bld1_140
    public float getBld1_140(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        return ((float)((double)result[@"bld1_140"]));
    }
    
    // property bld1_141
    public float getBld1_141(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
            return 0;
        }
        
        // This is the last getter of the class. Its column list matches that of
        // Unlock_buildings_gradeTableAccessor, which reads a different file.
        return ((float)((double)result[@"bld1_141"]));
    }
}
