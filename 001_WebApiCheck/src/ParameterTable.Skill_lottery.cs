/// <summary>
/// Reads rows of a skill lottery table, set up by reset, where each row holds four skill id and
/// weight pairs. Each getter fetches the row for key with get and returns one column, or
/// string.Empty or 0 when no row is found.
/// </summary>
public class Skill_lotteryTableAccessor : TableAccessorCore {
	public Skill_lotteryTableAccessor() {
		reset("skill_lottery.json", "skill_lottery");
	}

	public string getId(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["id"];
	}

	public string getSkill_id1(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["skill_id1"];
	}

	public float getWeight1(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		// The value must be a boxed double; it is unboxed to double and then narrowed, since
		// unboxing straight to float throws.
		return (float)(double)map["weight1"];
	}

	public string getSkill_id2(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["skill_id2"];
	}

	public float getWeight2(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["weight2"];
	}

	public string getSkill_id3(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["skill_id3"];
	}

	public float getWeight3(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["weight3"];
	}

	public string getSkill_id4(string key) {
		var map = @get(key);
		if (map == null) {
			return string.Empty;
		}
		return (string)map["skill_id4"];
	}

	public float getWeight4(string key) {
		var map = @get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(double)map["weight4"];
	}
}
