/*
 * Reads a quest area list whose file and table name are both the name passed to the constructor or
 * to setup. Times come back as long, counts and ids as int, text as strings, and openCond as the
 * table's array. The earlier getters only guard against a missing row, while the later ones also
 * check ContainsKey and return -1 or an empty string when the column is absent.
 */
using System;

public class Quest_area_listTableAccessor : TableAccessorCore
{
	public Quest_area_listTableAccessor(string name)
	{
		setup(name);
	}
	
	public void setup(string name)
	{
		reset(name+".json", name);
	}

	/// <summary>
	/// The stored double is truncated toward zero to long. A missing row gives 0, which callers
	/// cannot tell apart from a stored 0.
	/// </summary>
	public System.Int64 getStartPeriod(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["startAt"];
	}


	public System.Int64 getEndPeriod(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["endAt"];
	}


	/// <summary>
	/// The missing-row default here is the string "none", not an empty string.
	/// </summary>
	public System.String getRepeatType(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return "none"; }
		return (System.String)row["repeatType"];
	}


	/// <summary>
	/// Returns -1 for a missing row; a fractional value is truncated, so 2.9 gives 2.
	/// </summary>
	public System.Int32 getRepeatParams(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }
		return (System.Int32)(double)row["repeatParams"];
	}


	public System.Int64 getRepeatStartTime(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["repeatStartTime"];
	}


	/// <summary>
	/// The Sec variant reads its own repeatStartTimeSec column; it is not derived from
	/// repeatStartTime.
	/// </summary>
	public System.Int64 getRepeatStartTimeSec(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["repeatStartTimeSec"];
	}


	public System.Int64 getRepeatEndTime(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["repeatEndTime"];
	}


	public System.Int64 getRepeatEndTimeSec(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (long)(double)row["repeatEndTimeSec"];
	}


	public System.String getLayout(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["layout"];
	}


	public System.String getName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["name"];
	}


	public System.String getDesc(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["desc"];
	}


	public System.String getMapImgIdName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["mapImgIdName"];
	}


	public System.String getBtnImgIdName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["btnImgIdName"];
	}


	/// <summary>
	/// Returns null, not an empty array, when get finds no row.
	/// </summary>
	public ParameterTable.Array getOpenCond(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["openCond"];
	}


	public System.String getStageTableName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["stageTableName"];
	}


	public System.Int32 getSort(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }
		return (System.Int32)(double)row["sort"];
	}


	/// <summary>
	/// From here on each column may be absent from a row, so ContainsKey is checked first, and -1
	/// is returned for an absent column as well as for a missing row.
	/// </summary>
	public System.Int32 getInsertEventId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("insertEventId") ){ return -1; }
		return (System.Int32)(double)row["insertEventId"];
	}


	/// <summary>
	/// An absent thumbImgIdName column gives an empty string, the same as a missing row.
	/// </summary>
	public System.String getThumbImgIdName(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("thumbImgIdName") ){ return string.Empty; }
		return (System.String)row["thumbImgIdName"];
	}


	public System.Int32 getCampaignId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("campaignId") ){ return -1; }
		return (System.Int32)(double)row["campaignId"];
	}


	public System.Int32 getCategory(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("category") ){ return -1; }
		return (System.Int32)(double)row["category"];
	}


	public System.Int32 getPush(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("push") ){ return -1; }
		return (System.Int32)(double)row["push"];
	}


	public System.Int32 getIsInfoWin(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("infoWin") ){ return -1; }
		return (System.Int32)(double)row["infoWin"];
	}


	/// <summary>
	/// This reads the openEpisode column, while the stage list accessor reads openEpisodeId.
	/// </summary>
	public System.Int32 getOpenEpisodeId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("openEpisode") ){ return -1; }
		return (System.Int32)(double)row["openEpisode"];
	}


	public System.Int32 getEndEpisodeId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("endEpisode") ){ return -1; }
		return (System.Int32)(double)row["endEpisode"];
	}

}
