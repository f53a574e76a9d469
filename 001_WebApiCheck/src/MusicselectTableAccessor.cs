/*
 * Reads the musicSelect table from musicSelect.json and returns a row's bgmId and titleNameId
 * strings, each an empty string when get finds no row.
 */
using System;

public class MusicselectTableAccessor : TableAccessorCore
{
	public MusicselectTableAccessor()
	{
		reset("musicSelect.json", "musicSelect");
	}

	public System.String getBgmId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["bgmId"];
	}


	public System.String getTitleNameId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["titleNameId"];
	}

}
