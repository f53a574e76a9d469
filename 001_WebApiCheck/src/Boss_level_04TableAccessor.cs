/*
 * Reads rows of the boss_level_04 parameter table by key and returns their numeric columns as
 * floats. The constructor passes the file name and table name to the base class through reset, and
 * get(key) then yields a row map or null. getFloatParamByLabel reads any named column and turns a
 * missing row or a failed read into -1.0f. Each typed getter reads one fixed column and returns
 * 0.0f only when the row is missing.
 */
using System;
using UnityEngine;

public class Boss_level_04TableAccessor : TableAccessorCore
{
    /// <summary>
    /// Every getter below goes through get, so none of them should be called before this reset has
    /// run.
    /// </summary>
    public Boss_level_04TableAccessor()
    {
        reset("boss_level_04.json", "boss_level_04");
    }
    
    /// <summary>
    /// Reads any column chosen by label. A stored value of -1 cannot be told apart from the failure
    /// result.
    /// </summary>
    public float getFloatParamByLabel( string key, string column )
    {
        float ret = -1.0f;
        
        ParameterTable.Map map = this.get(key);
        // A key with no row gives -1.0f here, while the typed getters give 0.0f for the same miss.
        if( null == map )
        {
            return -1.0f;
        }
        
        try{
            // The double cast is an unboxing, so it succeeds only when the cell holds a boxed
            // double. A stored 0.25 returns 0.25f. A boxed int such as 3 throws
            // InvalidCastException, which the empty catch swallows, so ret stays -1.0f.
            ret = (float)(double)map[ column ];
        }catch( Exception )
        {
        }
        
        return ret;
    }
	/// <summary>
	/// Each typed getter returns 0.0f for a missing row but has no try/catch. Any exception from
	/// the column lookup or the unboxing reaches the caller instead of becoming a default.
	/// </summary>
	public float getId(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["id"]; }
	/// <summary>
	/// Column names come in sets of three per action (lotrate, move_wait and action_wait), starting
	/// with tornado. A new action needs three getters whose strings match the JSON column names
	/// exactly.
	/// </summary>
	public float getTornado_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tornado_lotrate"]; }
	public float getTornado_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tornado_move_wait"]; }
	public float getTornado_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tornado_action_wait"]; }
	public float getShout_air_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_air_lotrate"]; }
	public float getShout_air_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_air_move_wait"]; }
	public float getShout_air_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_air_action_wait"]; }
	public float getTailattack_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tailattack_lotrate"]; }
	public float getTailattack_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tailattack_move_wait"]; }
	public float getTailattack_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["tailattack_action_wait"]; }
	public float getWingattack_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["wingattack_lotrate"]; }
	public float getWingattack_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["wingattack_move_wait"]; }
	public float getWingattack_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["wingattack_action_wait"]; }
	public float getMovecenter_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["movecenter_lotrate"]; }
	public float getMovecenter_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["movecenter_move_wait"]; }
	public float getMovecenter_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["movecenter_action_wait"]; }
	public float getLinebreath_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["linebreath_lotrate"]; }
	public float getLinebreath_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["linebreath_move_wait"]; }
	public float getLinebreath_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["linebreath_action_wait"]; }
	public float getCirclebreath_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["circlebreath_lotrate"]; }
	public float getCirclebreath_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["circlebreath_move_wait"]; }
	public float getCirclebreath_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["circlebreath_action_wait"]; }
	public float getLightning_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["lightning_lotrate"]; }
	public float getLightning_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["lightning_move_wait"]; }
	public float getLightning_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["lightning_action_wait"]; }
	public float getShout_grd_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_grd_lotrate"]; }
	public float getShout_grd_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_grd_move_wait"]; }
	public float getShout_grd_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["shout_grd_action_wait"]; }
	/// <summary>
	/// As with every typed getter, a 0.0f result for a missing key cannot be told apart from a
	/// stored zero.
	/// </summary>
	public float getMultitornado_lotrate(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["multitornado_lotrate"]; }
	public float getMultitornado_move_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["multitornado_move_wait"]; }
	public float getMultitornado_action_wait(string key) { ParameterTable.Map row=get( key );if( null == row ) return 0.0f;return (float)( double )row["multitornado_action_wait"]; }
}
