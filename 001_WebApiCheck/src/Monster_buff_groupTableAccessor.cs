/// <summary>
/// Reads monster_buff_group rows by key, returning the id as a string and monster_id as a
/// ParameterTable.Array, with string.Empty or null for a missing row.
/// </summary>
public class Monster_buff_groupTableAccessor : TableAccessorCore
{
	public Monster_buff_groupTableAccessor()
	{
		reset( "monster_buff_group.json", "monster_buff_group" );
	}

	public string getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "id" ];
	}

	public ParameterTable.Array getMonster_id( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		return (ParameterTable.Array)row[ "monster_id" ];
	}
}
