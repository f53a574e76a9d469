/*
 * Reads a quest stage list whose file and table name are both the given name, and returns one
 * column of a keyed row per getter. The no, name and desc columns hold message ids that are
 * resolved to text through the MessageTableAccessor singleton, so those getters return display
 * text rather than ids. Many columns are guarded with ContainsKey and fall back to defaults such
 * as -1, "none", 2 or an empty string, while others only guard against a missing row. The map and
 * header image fall back to fixed asset names.
 */
using System;

public class Quest_stage_listTableAccessor : TableAccessorCore
{
	public Quest_stage_listTableAccessor(string name)
	{
		setup(name);
	}
	
	public void setup(string name)
	{
		reset(name+".json", name);
	}

	public System.Int32 getLv(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["lv"];
	}


	public System.String getLayout(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["layout"];
	}


	/// <summary>
	/// useBp is truncated to int; a missing row gives 0.
	/// </summary>
	public System.Int32 getUseBp(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["useBp"];
	}


	/// <summary>
	/// The hasGuide cell must be boxed as a bool; a missing row gives false.
	/// </summary>
	public System.Boolean hasGuideButton(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return false; }
		return (System.Boolean)row["hasGuide"];
	}


	/// <summary>
	/// Despite its name, this returns the stored string rather than a bool, with "none" for a
	/// missing row.
	/// </summary>
	public System.String isLimitedDeck(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return "none"; }
		return (System.String)row["isLimitedDeck"];
	}

	/// <summary>
	/// ToString is used rather than a cast, so any cell type is accepted; an absent column gives
	/// "none", the same as a missing row.
	/// </summary>
	public System.String isLimitedAnima(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("isLimitedAnima") ){ return "none"; }
		return (row["isLimitedAnima"].ToString());
	}

	/// <summary>
	/// True only when the column is present and its text differs from "none". For example, "none"
	/// gives false, while any other value gives true.
	/// </summary>
	public System.Boolean isLimitedAnimaQuest(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("isLimitedAnima") ){ return false; }
		return (row["isLimitedAnima"].ToString() != "none");
	}
	
	public System.String getReward(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["completeReward"];
	}


	/// <summary>
	/// The no column holds a message id. An absent or empty id yields an empty string without
	/// calling the message table; otherwise the looked-up message is returned.
	/// </summary>
	public System.String getNo(System.String key)
	{
		var row = get(key);
		string name = string.Empty;
		if ( row == null ){ return name; }
		
		if ( row.ContainsKey("no") )
		{
			string no = (System.String)row["no"];
			if(!string.IsNullOrEmpty(no))
				name = Singleton<MessageTableAccessor>.Instance.getMessage(no);
		}
		
		return name;
	}


	public System.String getName(System.String key)
	{
		var row = get(key);
		string name = string.Empty;
		if ( row == null ){ return name; }
		
		if ( row.ContainsKey("name") )
		{
			string nameId = (System.String)row["name"];
			if(!string.IsNullOrEmpty(nameId))
				name = Singleton<MessageTableAccessor>.Instance.getMessage(nameId);
		}
		
		return name;
	}


	public System.String getDesc(System.String key)
	{
		var row = get(key);
		string desc = string.Empty;
		if ( row == null ){ return desc; }

		if ( row.ContainsKey("desc") )
		{
			string descId = (System.String)row["desc"];
			if(!string.IsNullOrEmpty(descId))
				desc = Singleton<MessageTableAccessor>.Instance.getMessage(descId);
		}
		
		return desc;
	}


	public System.Int32 getLimitCount(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["limitCount"];
	}


	/// <summary>
	/// Defaults to 2 both for a missing row and for a row without attackSide; a stored value is
	/// truncated to int.
	/// </summary>
	public System.Int32 getAttackerSide(System.String key)
	{
		var row = get(key);
		System.Int32 atkSide = 2;
		if ( row == null ){ return atkSide; }
		
		if ( row.ContainsKey("attackSide") )
			atkSide = (System.Int32)(double)row["attackSide"];
		
		return atkSide;
	}


	public System.String getBossName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["bossName"];
	}


	public System.Int32 getBossLv(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		// The JSON parser boxes numbers as double, so the value is unboxed as double and then
		// truncated to int.
		return (System.Int32)(double)row["bossLv"];
	}


	public System.Boolean isBossStar(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return false; }
		return (System.Boolean)row["isBossStar"];
	}


	public System.Int32 getBossBuildingSpace(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["bossBuildingSpace"];
	}


	public System.Boolean isBossStageComplete(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return false; }
		return (System.Boolean)row["isBossStageComplete"];
	}


	public System.String getBgmName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["bgmName"];
	}


	/// <summary>
	/// A missing row gives the fixed map name "map1_001" instead of an empty string.
	/// </summary>
	public System.String getMapName(System.String key)
	{
		var row = get(key);

		if ( row == null ){ return "map1_001"; }
		return (System.String)row["mapName"];
	}

	public System.Int32 getMarkerXPos(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["markerXPos"];
	}


	public System.Int32 getMarkerYPos(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["markerYPos"];
	}


	/// <summary>
	/// The bit field is returned as a plain int, and the meaning of its bits is left to callers.
	/// </summary>
	public System.Int32 getZocTypeBitField(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["zocTypeBitField"];
	}


	public System.Int32 getMana(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["mana"];
	}


	public System.Int32 getGold(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["gold"];
	}


	/// <summary>
	/// gran is optional; both an absent column and a missing row give 0.
	/// </summary>
	public System.Int32 getGran(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		
		if(row.ContainsKey("gran")){
			return (System.Int32)(double)row["gran"]; 
		}
		
		return 0;
	}


	/// <summary>
	/// Reads the imgName column; a missing row gives "quest_stage_001".
	/// </summary>
	public System.String getHeaderImageName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return "quest_stage_001"; }
		return (System.String)row["imgName"];
	}


	/// <summary>
	/// The three event id getters return -1 for a missing row or an absent column, so a stored 0
	/// stays distinct from both.
	/// </summary>
	public int getOpenEventId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }

		if(row.ContainsKey("openEventId")){
			return (int)(double)row["openEventId"]; 
		}
		
		return -1;
	}

	
	public int getStartEventId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }

		if(row.ContainsKey("startEventId")){
			return (int)(double)row["startEventId"]; 
		}
		
		return -1;
	}
	
	
	public int getFinishEventId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }

		if(row.ContainsKey("finishEventId")){
			return (int)(double)row["finishEventId"]; 
		}
		
		return -1;
	}


	/// <summary>
	/// historyMsgId is returned as the raw id, unlike getName and getDesc, which resolve their ids
	/// through the message table.
	/// </summary>
	public System.String getHistoryMsgId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }

		if(row.ContainsKey("historyMsgId")){
			return (System.String)row["historyMsgId"]; 
		}
		
		return string.Empty;
	}
	
	public System.Int32 getOpenEpisodeId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("openEpisodeId") ){ return -1; }
		return (System.Int32)(double)row["openEpisodeId"];
	}


	public System.Int32 getEndEpisodeId(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("endEpisodeId") ){ return -1; }
		return (System.Int32)(double)row["endEpisodeId"];
	}
	
	/// <summary>
	/// Copies the limitedRentalUser array into a new int[], truncating each element, so [3.0, 7.9]
	/// gives {3, 7}. A missing row or absent column gives null, while an empty array gives a
	/// zero-length int[].
	/// </summary>
	public int[] getLimitedRentalUser(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("limitedRentalUser")){ return null; }
		
		var list = (ParameterTable.Array)row["limitedRentalUser"];
		int[] array = new int[list.Count];
		for(int i = 0; i < list.Count; i++)
			array[i] = (int)(double)list[i];
		
		return array;
	}

	public System.String getTimeReward(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("timeReward")){ return string.Empty; }
		return (System.String)row["timeReward"];
	}

	public System.String getLimitCostReward(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("limitCostReward")){ return string.Empty; }
		return (System.String)row["limitCostReward"];
	}

	/// <summary>
	/// limitTime and limitCost return -1 when absent, while the reward getters above return an
	/// empty string.
	/// </summary>
	public System.Int32 getLimitTime(System.String key)
	{
		var row = get(key);
		if ( row == null ||  !row.ContainsKey("limitTime")){ return -1; }
		return (System.Int32)(double)row["limitTime"];
	}
	
	public System.Int32 getLimitCost(System.String key)
	{
		var row = get(key);
		if ( row == null || !row.ContainsKey("limitCost")){ return -1; }
		return (System.Int32)(double)row["limitCost"];
	}
}
