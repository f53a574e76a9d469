/// <summary>
/// Reads id and cost columns by key from a table set up by reset, returning empty or 0 for missing
/// rows.
/// </summary>
public class Vs_costTableAccessor : TableAccessorCore {
	public Vs_costTableAccessor() {
		reset("vs_cost.json", "vs_cost");
	}

	public string getId(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["id"];
	}

	public float getCost(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["cost"];
	}
}
