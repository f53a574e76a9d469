/*
 * Reads the music table from music.json and returns a row's file name as a string and its volume
 * as a float, or an empty string or 0 when get finds no row.
 */
using System;

public class MusicTableAccessor : TableAccessorCore
{
	public MusicTableAccessor()
	{
		reset("music.json", "music");
	}

	public System.String getFileName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["fileName"];
	}


	public System.Single getVolume(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["volume"];
	}

}
