/// <summary>
/// Reads string fields of an html_place row by key, returning an empty string when no row matches,
/// so a missing row and an empty stored value look alike.
/// </summary>
public class Html_placeTableAccessor : TableAccessorCore
{
	public Html_placeTableAccessor()
	{
		reset("html_place.json", "html_place");
	}

	public string getId(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["id"];
	}

	public string getHtmlPlace(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["htmlPlace"];
	}

	public string getTitleMsgId(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["titleMsgId"];
	}

}
