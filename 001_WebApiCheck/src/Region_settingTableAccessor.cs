/*
 * Reads region settings. getId returns the numeric id as float, while getCode and getMsg return
 * strings; a missing row gives 0 or string.Empty.
 */
using UnityEngine;

public class Region_settingTableAccessor : TableAccessorCore
{
	public Region_settingTableAccessor() {
		reset( "region_setting.json", "region_setting" );
	}

	public float getId(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["id"]);
	}
	public string getCode(string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["code"]);
	}
	public string getMsg(string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["msg"]);
	}
}
