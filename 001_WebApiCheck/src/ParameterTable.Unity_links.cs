/// <summary>
/// Reads rows of a links table set up by reset; each getter fetches the row for key and returns one
/// string column, or string.Empty when no row is found.
/// </summary>
public class Unity_linksTableAccessor : TableAccessorCore {
	public Unity_linksTableAccessor() {
		reset("unity_links.json", "unity_links");
	}

	public string getId(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["id"];
	}

	public string getName(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["name"];
	}

	public string getHref_value(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["href_value"];
	}
}
