/// <summary>
/// Reads monster_levelup rows by key. The first group of getters returns level, total_exp,
/// material_point, mana_rate, grow_cost, param_grow_total, mana_rate_1000, param_grow_total_10000
/// and granCost as floats, and grow_cost_type as a ParameterTable.Array. The group after the
/// comment reads hp, attackNear, attackFar, range, damageArea, attack, defense and
/// param_grow_total_10000 again, truncating each to int. A missing row yields 0, or null for the
/// array.
/// </summary>
public class Monster_levelupTableAccessor : TableAccessorCore
{
	public Monster_levelupTableAccessor()
	{
		reset( "monster_levelup.json", "monster_levelup" );
	}

	public float getLevel( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "level" ];
	}

	public float getTotal_exp( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "total_exp" ];
	}

	public float getMaterial_point( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "material_point" ];
	}

	public float getMana_rate( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "mana_rate" ];
	}

	public float getGrow_cost( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "grow_cost" ];
	}

	public ParameterTable.Array getGrow_cost_type( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		// Returns null for a missing row, unlike the numeric getters, which return 0.
		return (ParameterTable.Array)row[ "grow_cost_type" ];
	}

	public float getParam_grow_total( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "param_grow_total" ];
	}

	public float getMana_rate_1000( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "mana_rate_1000" ];
	}

	/// <summary>
	/// Float view of param_grow_total_10000; getParam_grow_total_10000_int below reads the same
	/// column truncated, e.g. a stored 12345.6 gives about 12345.6f here and 12345 there.
	/// </summary>
	public float getParam_grow_total_10000( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "param_grow_total_10000" ];
	}

	public float getGranCost( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "granCost" ];
	}

	//ゼロを返した時にエラーに気づきにくいのでget'Name'しかない関数を追加

	public int getParam_grow_total_10000_int( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "param_grow_total_10000" ];
	}

	/// <summary>
	/// hp and the columns after it have no float getter in this class. These int getters unbox a
	/// double and cast it, so 99.9 becomes 99, and a value beyond the int range gives an
	/// unspecified result.
	/// </summary>
	public int getHpInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "hp" ];
	}

	public int getAttackNearInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "attackNear" ];
	}

	public int getAttackFarInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "attackFar" ];
	}

	public int getRangeInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "range" ];
	}

	public int getDamageAreaInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "damageArea" ];
	}

	public int getAttackInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "attack" ];
	}

	public int getDefenseInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "defense" ];
	}
}
