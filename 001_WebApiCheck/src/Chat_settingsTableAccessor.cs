/*
 * Reads a key's value column as a float narrowed from its stored double, or 0 when no row matches.
 */
using UnityEngine;

public class Chat_settingsTableAccessor : TableAccessorCore {
	public Chat_settingsTableAccessor() {
		reset ("chat_settings.json", "chat_settings");
	}	

	
	public float getValue(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["value"];
	}
}
