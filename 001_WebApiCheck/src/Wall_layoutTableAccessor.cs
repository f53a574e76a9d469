/// <summary>
/// Wall layout presets: rows keyed "<preset id>_<n>", each holding one wall's map position.
/// </summary>
public class Wall_layoutTableAccessor : TableAccessorCore
{
	public Wall_layoutTableAccessor()
	{
		reset("wall_layout.json", "wall_layout");
	}

	/// <summary>The [x, y] position of the row; null when the key has no row.</summary>
	public ParameterTable.Array getPos(string key)
	{
		return GetArray(key, "pos");
	}
}
