/*
 * Reads rows of a building muzzle-position table through the inherited get lookup, with one typed
 * getter per column. Every getter calls get(key) itself and returns a fixed fallback when no row
 * comes back: an empty string for id, 0 for id_num, and null for each of the thirty-six mzlPos
 * arrays. Nothing is cached between calls, so reading several columns of one row repeats the
 * lookup each time. The constructor passes reset a file name and a second name.
 */
using UnityEngine;

public class Building_muzzle_posTableAccessor : TableAccessorCore {
	public Building_muzzle_posTableAccessor() {
		// Both names are fixed here, so every instance of this accessor is set up for the same
		// building_muzzle_pos source.
		reset ("building_muzzle_pos.json", "building_muzzle_pos");
	}	

	
	/// <summary>
	/// Returns the row's id column as a string. When the map is null it returns string.Empty rather
	/// than null, so callers cannot tell a missing row from an empty id. A non-string value in the
	/// column makes the cast throw InvalidCastException.
	/// </summary>
	public string getId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["id"];
	}
	
	/// <summary>
	/// Numbers come out of the map boxed, and C# unboxing needs the exact stored type. The value is
	/// therefore unboxed as double and then narrowed to float, because casting straight to float
	/// would throw. Narrowing can drop precision: a stored 16777217 comes back as 16777216.
	/// </summary>
	public float getId_num(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["id_num"];
	}
	
	/// <summary>
	/// Each mzlPos getter returns the column's array without checking its length or element types,
	/// and null means the key matched no row. The cast throws InvalidCastException if the column
	/// holds something other than a ParameterTable.Array.
	/// </summary>
	public ParameterTable.Array getMzlPos01(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos01"];
	}
	
	/// <summary>
	/// Uses the same lookup and fallback as getMzlPos01, reading column mzlPos02. Column names use
	/// two digits, so the key is mzlPos02 and not mzlPos2.
	/// </summary>
	public ParameterTable.Array getMzlPos02(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos02"];
	}
	
	public ParameterTable.Array getMzlPos03(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos03"];
	}
	
	public ParameterTable.Array getMzlPos04(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos04"];
	}
	
	public ParameterTable.Array getMzlPos05(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos05"];
	}
	
	public ParameterTable.Array getMzlPos06(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos06"];
	}
	
	public ParameterTable.Array getMzlPos07(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos07"];
	}
	
	public ParameterTable.Array getMzlPos08(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos08"];
	}
	
	public ParameterTable.Array getMzlPos09(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos09"];
	}
	
	/// <summary>
	/// From mzlPos10 on, both digits are significant. Each slot has its own method, and this class
	/// offers no accessor that takes a slot number.
	/// </summary>
	public ParameterTable.Array getMzlPos10(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos10"];
	}
	
	public ParameterTable.Array getMzlPos11(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos11"];
	}
	
	public ParameterTable.Array getMzlPos12(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos12"];
	}
	
	public ParameterTable.Array getMzlPos13(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos13"];
	}
	
	public ParameterTable.Array getMzlPos14(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos14"];
	}
	
	public ParameterTable.Array getMzlPos15(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos15"];
	}
	
	public ParameterTable.Array getMzlPos16(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos16"];
	}
	
	public ParameterTable.Array getMzlPos17(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos17"];
	}
	
	/// <summary>
	/// Each call repeats get(key), so fetching all thirty-six positions for one building costs
	/// thirty-six lookups.
	/// </summary>
	public ParameterTable.Array getMzlPos18(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos18"];
	}
	
	public ParameterTable.Array getMzlPos19(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos19"];
	}
	
	public ParameterTable.Array getMzlPos20(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos20"];
	}
	
	public ParameterTable.Array getMzlPos21(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos21"];
	}
	
	public ParameterTable.Array getMzlPos22(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos22"];
	}
	
	public ParameterTable.Array getMzlPos23(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos23"];
	}
	
	public ParameterTable.Array getMzlPos24(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos24"];
	}
	
	public ParameterTable.Array getMzlPos25(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos25"];
	}
	
	/// <summary>
	/// A null return here, as in every mzlPos getter, only says the row was missing.
	/// </summary>
	public ParameterTable.Array getMzlPos26(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos26"];
	}
	
	public ParameterTable.Array getMzlPos27(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos27"];
	}
	
	public ParameterTable.Array getMzlPos28(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos28"];
	}
	
	public ParameterTable.Array getMzlPos29(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos29"];
	}
	
	public ParameterTable.Array getMzlPos30(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos30"];
	}
	
	public ParameterTable.Array getMzlPos31(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos31"];
	}
	
	public ParameterTable.Array getMzlPos32(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos32"];
	}
	
	public ParameterTable.Array getMzlPos33(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos33"];
	}
	
	/// <summary>
	/// The caller receives the array reference itself rather than a copy, since a reference cast
	/// copies nothing.
	/// </summary>
	public ParameterTable.Array getMzlPos34(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos34"];
	}
	
	public ParameterTable.Array getMzlPos35(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["mzlPos35"];
	}
	
	public ParameterTable.Array getMzlPos36(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		// mzlPos36 is the last column this class reads, so a row with more positions needs a new
		// getter here.
		return  (ParameterTable.Array)map["mzlPos36"];
	}
}
