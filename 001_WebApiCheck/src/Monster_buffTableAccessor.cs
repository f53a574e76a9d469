/// <summary>
/// Reads monster_buff rows by string key. The id and the start_eff and end_eff names come back as
/// strings and monsterGroupId as a ParameterTable.Array. The numeric columns (monsterNum, attack,
/// attack_wait, move_speed, defence, hitPoint, critical_ratio) are unboxed as doubles and narrowed
/// to float. A missing row gives string.Empty, null or 0, depending on the return type.
/// </summary>
public class Monster_buffTableAccessor : TableAccessorCore
{
	public Monster_buffTableAccessor()
	{
		reset( "monster_buff.json", "monster_buff" );
	}

	public string getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		// string.Empty is returned only for a missing row. A row whose id is null returns null,
		// and a non-string value throws InvalidCastException.
		return (string)row[ "id" ];
	}

	public ParameterTable.Array getMonsterGroupId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		// Returns null for a missing row, so callers walking the group ids must check for null
		// before use.
		return (ParameterTable.Array)row[ "monsterGroupId" ];
	}

	public float getMonsterNum( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "monsterNum" ];
	}

	public float getAttack( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "attack" ];
	}

	public float getAttack_wait( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "attack_wait" ];
	}

	public float getMove_speed( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "move_speed" ];
	}

	public float getDefence( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "defence" ];
	}

	public float getHitPoint( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "hitPoint" ];
	}

	public float getCritical_ratio( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "critical_ratio" ];
	}

	public string getStart_eff( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "start_eff" ];
	}

	public string getEnd_eff( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "end_eff" ];
	}
}
