/// <summary>
/// Serves the unlock_buildings_grade table as float lookups keyed by row, with getters for the same
/// bld1_ columns as Unlock_buildingsTableAccessor. The constructor hands the JSON file name and
/// table name to the inherited reset. Each getter then calls the inherited get for a key and
/// returns 0 if no row comes back. Otherwise it reads its one column, converts it to double and
/// narrows it to float. Nothing is stored in this class itself, so every call reads through the
/// base class again. Instance goes through Singleton&lt;Unlock_buildings_gradeTableAccessor&gt;,
/// while the public constructor still allows other instances.
/// </summary>
public class Unlock_buildings_gradeTableAccessor : TableAccessorCore
{
	/// <summary>
	/// Instance has no backing field here; the generic Singleton type decides whether repeated
	/// reads see the same object.
	/// </summary>
	public static Unlock_buildings_gradeTableAccessor Instance { get { return Singleton<Unlock_buildings_gradeTableAccessor>.Instance; } }

    public Unlock_buildings_gradeTableAccessor():base()
    {
        // reset is reached only after base() completes. Its file and table names differ from those
        // of the non-grade accessor, so the two classes read separate data even though their
        // getters match.
        reset("unlock_buildings_grade.json", "unlock_buildings_grade");
        return ;
    }
    
    // property bld1_001
    public float getBld1_001(string key)
    {
        // The row is fetched on every call and not kept afterwards, so two getters for one key
        // perform two lookups.
        var result = get(key);
        
        // With no row for the key, 0 comes back, so a stored 0 and an unknown key look the same to
        // the caller.
        if((result == null))
        {
            return 0;
        }
        
        // The conversion has two steps: the value is read as double, then narrowed to float. Whole
        // numbers up to 2^24 (16777216) survive exactly, while 16777217 is returned as 16777216.
        return ((float)((double)result[@"bld1_001"]));
    }
    
    // property bld1_002
    public float getBld1_002(string key)
    {
        // Apart from the column literal, each getter repeats this body, so a change to the null
        // rule or the conversion has to be made in every method.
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
        
        // Only the row is tested for null. A row without a bld1_003 entry, or with a value that is
        // not a number, is not checked here and goes straight to the cast.
        return ((float)((double)result[@"bld1_003"]));
    }
    
    // property bld1_004
    public float getBld1_004(string key)
    {
        var result = get(key);
        
        if((result == null))
        {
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
            // The int literal 0 widens to float for the return type, giving 0f.
            return 0;
        }
        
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
        
        // A stored 3 is read as 3.0 and returned as 3f unchanged, as are all whole numbers between
        // -2^24 and 2^24.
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
        
        // After narrowing, values between 2^25 and 2^26 are spaced 4 apart, so 33554435 comes back
        // as 33554436.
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
        
        // A 0.1 in the data is returned as the nearest float, about 0.100000001, so a comparison
        // with the double 0.1 will not match exactly.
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
        
        // The key reaches get as given; this class applies no trimming or case folding to it.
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
        
        // The verbatim literal is the only link to the data column; the getter's name is not used
        // in the lookup.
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
        
        // The sign is preserved: a stored -7.25 is returned as exactly -7.25f, since quarters have
        // a finite binary form.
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
        
        // Reading a whole row this way costs one get per column, so forty columns for one key
        // means forty lookups.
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
        
        // Values larger than float can hold, above about 3.4e38, become infinity when narrowed;
        // the explicit conversion does not throw.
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
        
        // Very small fractions below float's range, such as 1e-50, come back as 0, which then
        // looks like a missing row.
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
        
        // A new bld1_ column in the JSON stays out of reach from this class until a getter with
        // its literal is added.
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
        
        // The result is a float even for values the data may hold as whole numbers; callers
        // wanting an int must convert it, choosing truncation or rounding.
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
        
        // bld1_043 closes the contiguous run. After it, only bld1_131, 135, 136, 137, 140 and 141
        // have getters.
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
        
        // Higher column numbers are read and converted exactly like the lower ones.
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
        
        // Like every getter here, this returns the converted value directly, with no clamping or
        // default beyond the null-row case.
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
        
        // This is the last getter; the column list ends at bld1_141, matching the list in
        // Unlock_buildingsTableAccessor.
        return ((float)((double)result[@"bld1_141"]));
    }
}
