/// <summary>
/// Reads a table whose name is supplied at run time. The constructor body calls no reset; setup
/// passes tableName + ".json" and tableName to reset, so "abc" gives "abc.json" and "abc". Each
/// row's single value column can be read as float, int, array or string, and the cast chosen must
/// match what the row stores.
/// </summary>
public class Monster_legend_characterTableAccessor : TableAccessorCore
{
	public static Monster_legend_characterTableAccessor Instance { get { return Singleton<Monster_legend_characterTableAccessor>.Instance; } }

	public Monster_legend_characterTableAccessor()
	{
	}

	public void setup( string tableName )
	{
		reset( tableName + ".json", tableName  );
	}

	public float getValue( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "value" ];
	}

//	※intの場合は多くのケースでdoubleより他の型で格納したほうが、型変換が少なくて済む
	public int getValueInt( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (int)(double)row[ "value" ];
	}

	public ParameterTable.Array getArray( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		return (ParameterTable.Array)row[ "value" ];
	}

	public string getString( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return null;
		// Unlike the string getters in the other accessors, a missing row here gives null rather
		// than string.Empty.
		return (string)row[ "value" ];
	}
}
