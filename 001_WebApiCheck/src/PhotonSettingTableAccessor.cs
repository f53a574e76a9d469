/*
 * Returns the v column of a photon_setting row as a float, or 0 when get finds no row.
 */
using System;

public class PhotonSettingTableAccessor : TableAccessorCore
{
	public PhotonSettingTableAccessor()
	{
		reset("photon_setting.json", "photon_setting");
	}

	public System.Single getValue(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["v"];
	}

}
