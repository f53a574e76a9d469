/*
 * Reads the purchaseItem table from purchaseItem.json and returns one column of a keyed row per
 * getter. The store ids come back as strings and the other columns as floats narrowed from double,
 * with an empty string or 0 when get finds no row.
 */
using System;

public class PurchaseitemTableAccessor : TableAccessorCore
{
	public PurchaseitemTableAccessor()
	{
		reset("purchaseItem.json", "purchaseItem");
	}

	public System.String getIosId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["iosId"];
	}


	public System.Single getIosItemId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		// Unlike iosId above, iosItemId is numeric. It is narrowed to float, which holds every
		// integer exactly only up to 2^24 (16,777,216).
		return (System.Single)(double)row["iosItemId"];
	}


	public System.String getAndroidId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["androidId"];
	}


	public System.Single getPackage_id(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["package_id"];
	}


	public System.Single getFgem(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["fgem"];
	}


	public System.Single getPgem(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["pgem"];
	}


	public System.Single getJpyen(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["jpyen"];
	}

}
