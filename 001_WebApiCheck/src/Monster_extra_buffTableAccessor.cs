/// <summary>
/// Reads monster_extra_buff rows by key. Its getters read the same columns as
/// Monster_buffTableAccessor except monsterGroupId, monsterNum and hitPoint: a string id; float
/// attack, attack_wait, move_speed, defence and critical_ratio; and the string start_eff and
/// end_eff.
/// </summary>
public class Monster_extra_buffTableAccessor : TableAccessorCore
{
	public Monster_extra_buffTableAccessor()
	{
		reset( "monster_extra_buff.json", "monster_extra_buff" );
	}

	public string getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "id" ];
	}

	public float getAttack( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		// As in the other tables, the float getters return 0 for a missing row and throw if the
		// column holds anything other than a boxed double.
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
