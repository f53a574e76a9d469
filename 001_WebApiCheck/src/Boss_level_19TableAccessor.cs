#pragma warning disable 1591
using ParameterTable;

/// <summary>
/// Accessor of boss_level_19.json
/// </summary>
public class Boss_level_19TableAccessor : TableAccessorCore
{
	/// <summary>
	/// Constructor
	/// </summary>
	public Boss_level_19TableAccessor()
	{
		// Binds this accessor to the boss_level_19.json source under the "boss_level_19" name;
		// every getter below reads rows through get(key) from that data.
		reset("boss_level_19.json", "boss_level_19");
	}

	/// <summary>
	/// Get float param by label
	/// </summary>
	/// <param name="key">The key of boss_level_19.json</param>
	/// <param name="column">The property of json</param>
	public float getFloatParamByLabel(string key, string column)
	{
		// -1 is the fallback both for a missing row and for a column that is absent or not a
		// double, so callers cannot tell those cases apart from a stored -1.
		float returnValue = -1;
		Map map = get(key);
		if(map == null) return -1;
		try
		{
			// The value must be boxed as a double; unboxing straight to float would throw, and the
			// empty catch turns any such failure into the -1 result.
			returnValue = (float)(double)map[column];
		}
		catch{}
		return returnValue;
	}
	/// <summary>
	/// Gets the value of 'id' property.
	/// </summary>
	/// <returns>The value of 'id'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getId(string key)
	{
		Map map = get(key);
		// A missing row gives 0 here, unlike getFloatParamByLabel which gives -1.
		if(map == null)	return 0;

		// No try block in the typed getters: a missing column or a value not stored as a double
		// throws instead of returning a default.
		var value = map["id"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tornado_lotrate' property.
	/// </summary>
	/// <returns>The value of 'tornado_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTornado_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		// Same pattern as getId: 0 for a missing row, an exception for a missing or non-double
		// column.
		var value = map["tornado_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tornado_move_wait' property.
	/// </summary>
	/// <returns>The value of 'tornado_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTornado_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["tornado_move_wait"];
		// Each attack has three columns (lotrate, move_wait, action_wait), and every getter
		// converts the double to float the same way.
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tornado_action_wait' property.
	/// </summary>
	/// <returns>The value of 'tornado_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTornado_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["tornado_action_wait"];
		// Like the other getters, this narrows double to float, so very precise table values lose
		// precision.
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_air_lotrate' property.
	/// </summary>
	/// <returns>The value of 'shout_air_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_air_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_air_lotrate"];
		// The shout attack has separate air and ground column sets (shout_air_* here, shout_grd_*
		// further down).
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_air_move_wait' property.
	/// </summary>
	/// <returns>The value of 'shout_air_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_air_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_air_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_air_action_wait' property.
	/// </summary>
	/// <returns>The value of 'shout_air_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_air_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_air_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tailattack_lotrate' property.
	/// </summary>
	/// <returns>The value of 'tailattack_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTailattack_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["tailattack_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tailattack_move_wait' property.
	/// </summary>
	/// <returns>The value of 'tailattack_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTailattack_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["tailattack_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'tailattack_action_wait' property.
	/// </summary>
	/// <returns>The value of 'tailattack_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getTailattack_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["tailattack_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'wingattack_lotrate' property.
	/// </summary>
	/// <returns>The value of 'wingattack_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getWingattack_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["wingattack_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'wingattack_move_wait' property.
	/// </summary>
	/// <returns>The value of 'wingattack_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getWingattack_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["wingattack_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'wingattack_action_wait' property.
	/// </summary>
	/// <returns>The value of 'wingattack_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getWingattack_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["wingattack_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'movecenter_lotrate' property.
	/// </summary>
	/// <returns>The value of 'movecenter_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMovecenter_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["movecenter_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'movecenter_move_wait' property.
	/// </summary>
	/// <returns>The value of 'movecenter_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMovecenter_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["movecenter_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'movecenter_action_wait' property.
	/// </summary>
	/// <returns>The value of 'movecenter_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMovecenter_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["movecenter_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'linebreath_lotrate' property.
	/// </summary>
	/// <returns>The value of 'linebreath_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLinebreath_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["linebreath_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'linebreath_move_wait' property.
	/// </summary>
	/// <returns>The value of 'linebreath_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLinebreath_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["linebreath_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'linebreath_action_wait' property.
	/// </summary>
	/// <returns>The value of 'linebreath_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLinebreath_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["linebreath_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'circlebreath_lotrate' property.
	/// </summary>
	/// <returns>The value of 'circlebreath_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getCirclebreath_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["circlebreath_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'circlebreath_move_wait' property.
	/// </summary>
	/// <returns>The value of 'circlebreath_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getCirclebreath_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["circlebreath_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'circlebreath_action_wait' property.
	/// </summary>
	/// <returns>The value of 'circlebreath_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getCirclebreath_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["circlebreath_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'lightning_lotrate' property.
	/// </summary>
	/// <returns>The value of 'lightning_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLightning_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["lightning_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'lightning_move_wait' property.
	/// </summary>
	/// <returns>The value of 'lightning_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLightning_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["lightning_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'lightning_action_wait' property.
	/// </summary>
	/// <returns>The value of 'lightning_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getLightning_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["lightning_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_grd_lotrate' property.
	/// </summary>
	/// <returns>The value of 'shout_grd_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_grd_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_grd_lotrate"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_grd_move_wait' property.
	/// </summary>
	/// <returns>The value of 'shout_grd_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_grd_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_grd_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'shout_grd_action_wait' property.
	/// </summary>
	/// <returns>The value of 'shout_grd_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getShout_grd_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["shout_grd_action_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'multitornado_lotrate' property.
	/// </summary>
	/// <returns>The value of 'multitornado_lotrate'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMultitornado_lotrate(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["multitornado_lotrate"];
		// Same contract as the other typed getters: 0 when the key is not found, an exception when
		// the column is absent.
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'multitornado_move_wait' property.
	/// </summary>
	/// <returns>The value of 'multitornado_move_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMultitornado_move_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["multitornado_move_wait"];
		return (float)(double)value;
	}
	/// <summary>
	/// Gets the value of 'multitornado_action_wait' property.
	/// </summary>
	/// <returns>The value of 'multitornado_action_wait'.</returns>
	/// <param name="key">The key of boss_level_19.json</param>
	public float getMultitornado_action_wait(string key)
	{
		Map map = get(key);
		if(map == null)	return 0;

		var value = map["multitornado_action_wait"];
		return (float)(double)value;
	}
}
