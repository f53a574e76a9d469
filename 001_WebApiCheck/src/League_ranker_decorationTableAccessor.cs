/*
 * Reads ranker decoration rows: an id, a rank range given by rank_min and rank_max, and a particle
 * name. Each getter returns 0 or an empty string when the key has no row.
 */
using UnityEngine;

public class League_ranker_decorationTableAccessor : TableAccessorCore
{
	public League_ranker_decorationTableAccessor()
	{
		reset("league_ranker_decoration.json", "league_ranker_decoration");
	}

	// get method --- begin ---

	public float getId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["id"];
	}

	public float getRank_min(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Nothing here checks that rank_min is at most rank_max; a missing row returns 0 for both
		// ends.
		return (float)(double)columnMap["rank_min"];
	}

	public float getRank_max(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["rank_max"];
	}

	public string getParticle_name(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["particle_name"];
	}

	// get method ---  end  ---
}
