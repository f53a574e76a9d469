/// <summary>
/// Reads monster_legend rows by key: a bool useActiveSkill, a string tableName and a float classId,
/// with false, string.Empty or 0 for a missing row.
/// </summary>
public class Monster_legendTableAccessor : TableAccessorCore
{
	public static Monster_legendTableAccessor Instance { get { return Singleton<Monster_legendTableAccessor>.Instance; } }

	public Monster_legendTableAccessor()
	{
		reset( "monster_legend.json", "monster_legend" );
	}

	public bool getUseActiveSkill( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return false;
		// (bool) is an unbox, so the column must hold a boxed bool; a null value throws
		// NullReferenceException.
		return (bool)row[ "useActiveSkill" ];
	}

	public string getTableName( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return string.Empty;
		return (string)row[ "tableName" ];
	}

	public float getClassId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "classId" ];
	}
}
