/// <summary>
/// Reads monster_mana rows by key: a string id, float rare, mana and lvmaxmana, and the array
/// columns count, begin1000, diff1000 and unit1000 as ParameterTable.Array. A missing row gives
/// string.Empty, 0 or null, depending on the return type.
/// </summary>
public class Monster_manaTableAccessor : TableAccessorCore
{
	public Monster_manaTableAccessor()
	{
		reset( "monster_mana.json", "monster_mana" );
	}

	public string getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "id" ];
	}

	public float getRare( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "rare" ];
	}

	public float getMana( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "mana" ];
	}

	public ParameterTable.Array getCount( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		// The four array getters return null for a missing row, so code indexing count, begin1000,
		// diff1000 or unit1000 must check first. A present row whose value is not an array throws
		// InvalidCastException.
		return (ParameterTable.Array)row[ "count" ];
	}

	public ParameterTable.Array getBegin1000( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		return (ParameterTable.Array)row[ "begin1000" ];
	}

	public ParameterTable.Array getDiff1000( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		return (ParameterTable.Array)row[ "diff1000" ];
	}

	public ParameterTable.Array getUnit1000( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		return (ParameterTable.Array)row[ "unit1000" ];
	}

	public float getLvmaxmana( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "lvmaxmana" ];
	}
}
