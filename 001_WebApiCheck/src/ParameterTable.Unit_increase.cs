/// <summary>
/// Reads rows of a unit increase table set up by reset; each getter fetches the row for key and
/// returns one column, with string.Empty or 0 for a missing row and numeric columns narrowed from
/// double.
/// </summary>
public class Unit_increaseTableAccessor : TableAccessorCore {
	public Unit_increaseTableAccessor() {
		reset("unit_increase.json", "unit_increase");
	}

	public string getId(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["id"];
	}

	public float getRare(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["rare"];
	}

	public float getUnitCount(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["unitCount"];
	}

	public float getIncreaseCost(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["increaseCost"];
	}
}
