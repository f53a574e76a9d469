/*
 * Turns entries of the hud_position table into Vector3 positions, with Vector3.zero returned for
 * any missing row or column.
 */
using UnityEngine;
using System;

public class Hud_positionTableAccessor : TableAccessorCore
{
    /// <summary>
    /// D2 pads to at least two digits: posNo 3 gives pos03, 12 gives pos12 and 100 gives pos100.
    /// </summary>
    private const string posKeyFormat_g = "pos{0:D2}";
	public Hud_positionTableAccessor()
	{
		reset("hud_position.json", "hud_position");
	}

	// get method --- begin ---

	public Vector3 getPos(string key, int posNo)
	{
		var columnMap = get(key);
		if(columnMap == null) { return Vector3.zero; }
        string posKey = string.Format(posKeyFormat_g, posNo);
        if(!columnMap.ContainsKey(posKey)) { return Vector3.zero; }
        ParameterTable.Array pos = (ParameterTable.Array)columnMap[posKey];
        Vector3 ret = new Vector3((float)(double)pos[0], (float)(double)pos[1], (float)(double)pos[2]);
        return ret;
	}

	// get method ---  end  ---
}
