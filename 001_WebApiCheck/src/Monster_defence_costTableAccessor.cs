/// <summary>
/// Reads monster_defence_cost rows by key, through an Instance property backed by Singleton: a
/// float id, a string costType and a float costAmount. A missing row gives 0 or string.Empty.
/// </summary>
public class Monster_defence_costTableAccessor : TableAccessorCore
{
	public static Monster_defence_costTableAccessor Instance { get { return Singleton<Monster_defence_costTableAccessor>.Instance; } }

	public Monster_defence_costTableAccessor()
	{
		reset( "monster_defence_cost.json", "monster_defence_cost" );
	}

	public float getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "id" ];
	}

	public string getCostType( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "costType" ];
	}

	public float getCostAmount( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "costAmount" ];
	}
}
