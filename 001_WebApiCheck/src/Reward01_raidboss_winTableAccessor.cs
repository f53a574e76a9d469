/*
 * Reads raidboss win reward rows. getMostValueableItem just returns the itemId1 column, or
 * string.Empty for a missing row.
 */
using UnityEngine;

public class Reward01_raidboss_winTableAccessor : TableAccessorCore
{
	public Reward01_raidboss_winTableAccessor() {
		reset( "reward01_raidboss_win.json", "reward01_raidboss_win" );
	}
	public string getItemId1( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["itemId1"]);
	}
    public string getMostValueableItem(string key)
    {
        return getItemId1(key);
    }
}
