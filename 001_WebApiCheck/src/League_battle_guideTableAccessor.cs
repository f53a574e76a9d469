/*
 * Reads battle guide rows: title and body message ids as strings and a texture id as an int, with
 * an empty string or 0 when the key has no row.
 */
using UnityEngine;

public class League_battle_guideTableAccessor : TableAccessorCore
{
	public League_battle_guideTableAccessor()
	{
		reset("league_battle_guide.json", "league_battle_guide");
	}

	// get method --- begin ---

	public string getTitleMsgId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["titleMsgId"];
	}

	public string getBodyMsgId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["bodyMsgId"];
	}

	public int getTextureId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The int cast truncates the stored double, so 3.0 gives 3 and 3.9 gives 3.
		return (int)(double)columnMap["textureId"];
	}

	// get method ---  end  ---
}
