/*
 * Loads and caches, per boss, the param, drop-rate, raid stage list and colour tables that a
 * lookup table names, and answers per-key queries against them. A query key is matched by prefix.
 * getLookUpLabel and getParamLabel pick an id that the key starts with, and load that boss on
 * first use through createLookUpRow; the row inside the boss's table is then read with the full
 * key. Colour queries add a step: getColorTableName gets a colour table name from the param row,
 * and that name both picks the colour table and serves as its row key. The four dictionaries and
 * lookup are shared state, and createLookUpList must create them before any row is added.
 */
using System;
using System.Collections.Generic;

public class BossTableAccessor
{
	/// <summary>
	/// Keyed by boss id as found in lookup. Its keys are the guard that keeps one entry per boss
	/// here, in bossDropList and in bossStageList.
	/// </summary>
	public Dictionary<string, Boss_param_TableAccessor> bossParamTable;
	/// <summary>
	/// Keyed by colour table name, not by boss id, so several bosses can share one entry.
	/// </summary>
	public Dictionary<string, Boss_color_TableAccessor> bossClrList;
	public Dictionary<string, Boss_drop_rate_TableAccessor> bossDropList;
	public Dictionary<string, Raidboss_stagelist_TableAccessor> bossStageList;

	/// <summary>
	/// Supplies the boss ids, and for each id the table names that createLookUpRow loads.
	/// </summary>
	public Boss_lookupTableAccessor lookup;

	/// <summary>
	/// Loads every boss listed in lookup. lookup has no initializer, so it is null here and
	/// createLookUpList always runs first.
	/// </summary>
	public		BossTableAccessor()
	{
		if (lookup == null)
		{
			this.createLookUpList();
		}
		foreach(string key in lookup.Keys)
		{
			this.createLookUpRow(key);
		}
		return;
	}

	/// <summary>
	/// Matches bossId exactly, with no prefix search. An id that lookup lacks leaves the
	/// dictionaries empty until a getter loads a boss on demand.
	/// </summary>
	public		BossTableAccessor(string bossId)
	{
		if (lookup == null)
		{
			this.createLookUpList();
		}
		createLookUpRow(bossId);
		return;
	}

	private		void	createLookUpList()
	{
		this.lookup = new Boss_lookupTableAccessor();
		this.bossClrList = new Dictionary<string, Boss_color_TableAccessor>();
		this.bossParamTable = new Dictionary<string, Boss_param_TableAccessor>();
		this.bossDropList = new Dictionary<string, Boss_drop_rate_TableAccessor>();
		this.bossStageList = new Dictionary<string, Raidboss_stagelist_TableAccessor>();
		return;
	}

	/// <summary>
	/// Adds one boss's tables at most once. The param table's key is the guard, so the four tables
	/// stay in step. An id missing from the lookup, including the empty label from
	/// getLookUpLabel, adds nothing.
	/// </summary>
	private		void	createLookUpRow(string bossId)
	{
		if (!this.bossParamTable.ContainsKey(bossId) && this.lookup.ContainsKey(bossId))
		{
			this.bossParamTable.Add(bossId, new Boss_param_TableAccessor(this.lookup.getParamTable(bossId)));
			this.bossDropList.Add(bossId, new Boss_drop_rate_TableAccessor(this.lookup.getDropTable(bossId)));
			this.bossStageList.Add(bossId, new Raidboss_stagelist_TableAccessor(this.lookup.getStageListTable(bossId)));
			// Two bosses may share a colour table name, so the colour table is added only once.
			if (!this.bossClrList.ContainsKey(this.lookup.getColorTable(bossId)))
				this.bossClrList.Add(this.lookup.getColorTable(bossId), new Boss_color_TableAccessor(this.lookup.getColorTable(bossId)));
		}
		return;
	}

	/// <summary>
	/// Unlike the id constructor, this resolves bossId by prefix first, so a longer key that starts
	/// with a lookup id still loads that boss.
	/// </summary>
	public		void	addBossRow(string bossId)
	{
		this.createLookUpRow(getLookUpLabel(bossId));
		return;
	}

	/// <summary>
	/// Returns -1 for an empty column or a missing row. Otherwise it returns the column's value,
	/// and the cast requires that value to be a double.
	/// </summary>
	public		double	getParamByLabel(string key, string column)
	{
		if(column == string.Empty)
			return -1f;

		double checkParam = -1;
		// An empty label, meaning no loaded id prefixes key, makes the indexer below throw
		// KeyNotFoundException instead of returning -1.
		string tableKey = this.getParamLabel(key);
		ParameterTable.Map pair = this.bossParamTable[tableKey].get(key);
		if(null == pair)
		{
			return -1f;
		}

		checkParam = (double)pair[column];
		return checkParam;
	}

	/// <summary>
	/// Narrows the double to float, so the -1 sentinels come through as -1f.
	/// </summary>
	public		float	getFloatParamByLabel(string key, string column)
	{
		return (float)getParamByLabel(key, column);
	}

	public		long	getHpL(string key)
	{
		string boss_param_label = this.getParamLabel(key);
		// The label picks the boss's table, and the whole key picks the row inside it.
		return DamageParameter.getHp(this.bossParamTable[boss_param_label], key);
	}

	public		float	getAttack(string key)
	{
		float Attack = 0.0f;
		string boss_param_label = this.getParamLabel(key);
		Attack = this.bossParamTable[boss_param_label].getAtk(key);
		return Attack;
	}

	public		float	getDefense(string key)
	{
		float Defense = 0.0f;
		string boss_param_label = this.getParamLabel(key);
		Defense = this.bossParamTable[boss_param_label].getDef(key);
		return Defense;
	}

	/// <summary>
	/// The cast to int truncates toward zero, so an attack of 12.9 yields 12 and -0.5 yields 0.
	/// </summary>
	public		int	getAttackInt(string key)
	{
		int atk = 0;
		string boss_param_label = getParamLabel(key);
		atk = (int)this.bossParamTable[boss_param_label].getAtk(key);
		return atk;
	}

	public		int	getDefenseInt(string key)
	{
		int def = 0;
		string boss_param_label = getParamLabel(key);
		def = (int)this.bossParamTable[boss_param_label].getDef(key);
		return def;
	}

	public		string	getName(string key)
	{
		string Name = string.Empty;
		string boss_param_label = this.getParamLabel(key);
		Name = this.bossParamTable[boss_param_label].getName(key);
		return Name;
	}

	public		string	getBossImgIdName(string key)
	{
		// The later load attempt inside getParamLabel finds the boss already present and adds
		// nothing.
		this.createLookUpRow(this.getLookUpLabel(key));
		string ImageIdName = string.Empty;
		string boss_param_label = this.getParamLabel(key);
		ImageIdName = this.bossParamTable[boss_param_label].getBossImgIdName(key);
		return ImageIdName;
	}

	/// <summary>
	/// Unlike the other public getters that index bossParamTable, this one checks for an unmatched
	/// key and returns null instead of letting the indexer throw.
	/// </summary>
	public		string	getImageName(string key)
	{
		string boss_param_label = this.getParamLabel(key);
		if (boss_param_label == string.Empty)
		{
			return null;
		}
		string ImageName = this.bossParamTable[boss_param_label].getImageName(key);
		return ImageName;
	}

	public		ParameterTable.Array	getHelpmessage(string key)
	{
		string boss_param_label = this.getParamLabel(key);
		ParameterTable.Array Helpmessage = this.bossParamTable[boss_param_label].getHelpmessage(key);
		return Helpmessage;
	}

	public		string	getWeakTable(string key)
	{
		string boss_param_label = this.getParamLabel(key);
		string WeakTable = this.bossParamTable[boss_param_label].getWeakTable(key);
		return WeakTable;
	}

	/// <summary>
	/// Returns the first loaded colour table whose name the key starts with, or null if none
	/// matches. It loads nothing, so it cannot find a boss that is not yet loaded.
	/// </summary>
	public		Boss_color_TableAccessor	getColorTable(string key)
	{
		foreach (string table_key in this.bossClrList.Keys)
		{
			if (key.StartsWith(table_key))
			{
				return this.bossClrList[table_key];
			}
		}
		return null;
	}

	/// <summary>
	/// Uses the same prefix search over boss ids and also loads nothing. Call a param getter or
	/// addBossRow first so the boss is present.
	/// </summary>
	public		Boss_drop_rate_TableAccessor	getDropTable(string key)
	{
		foreach (string table_key in this.bossDropList.Keys)
		{
			if (key.StartsWith(table_key))
			{
				return this.bossDropList[table_key];
			}
		}
		return null;
	}

	public		Boss_param_TableAccessor	getParamTable(string key)
	{
		foreach (string table_key in this.bossParamTable.Keys)
		{
			if (key.StartsWith(table_key))
			{
				return this.bossParamTable[table_key];
			}
		}
		return null;
	}

	public		Raidboss_stagelist_TableAccessor	getRaidStageListTable(string key)
	{
		foreach (string table_key in this.bossStageList.Keys)
		{
			if (key.StartsWith(table_key))
			{
				return this.bossStageList[table_key];
			}
		}
		return null;
	}

	/// <summary>
	/// tableKey keeps being overwritten, so when several ids prefix key the last one enumerated
	/// wins. With ids ab and abc and key abcd, the result depends on the order of lookup.Keys, not
	/// on length.
	/// </summary>
	private		string	getLookUpLabel(string key)
	{
		string tableKey = string.Empty;
		foreach(string lkey in this.lookup.Keys)
		{
			if(key.StartsWith(lkey))
			{
				tableKey = lkey;
			}
		}
		return tableKey;
	}

	/// <summary>
	/// createLookUpRow runs before the label is chosen, so a not-yet-loaded boss is loaded first
	/// and its label is returned.
	/// </summary>
	private		string	getParamLabel(string key)
	{
		this.createLookUpRow(this.getLookUpLabel(key));
		string table_key = string.Empty;
		// As in getLookUpLabel, when several loaded ids match, the last one enumerated wins.
		foreach (string key2 in this.bossParamTable.Keys)
		{
			if (key.StartsWith(key2))
			{
				table_key = key2;
			}
		}
		return table_key;
	}

	/// <summary>
	/// Returns the key itself when a loaded colour table name prefixes it, so callers may pass a
	/// colour table name directly. Otherwise it loads the boss and reads the name from the key's
	/// param row through getBoss_color. It returns empty when no boss matches.
	/// </summary>
	private		string	getColorTableName(string key)
	{
		if (this.getColorTable(key) != null)
		{
			return key;
		}
		string colorTableName = string.Empty;
		string paramTableKey = this.getParamLabel(key);
		if (string.IsNullOrEmpty(paramTableKey))
		{
			return colorTableName;
		}
		colorTableName = this.bossParamTable[paramTableKey].getBoss_color(key);
		return colorTableName;
	}

	public		string	getColorLine(string key, string column)
	{
		string colorTableName = this.getColorTableName(key);
		// An unmatched name makes getColorTable return null, and the call on it then throws
		// NullReferenceException. The row is not null-checked either, before the value is cast to
		// string.
		ParameterTable.Map pair = this.getColorTable(colorTableName).get(colorTableName);
		return (string)pair[column];
	}

	public		string	getId(string key)
	{
		string colorTableName = this.getColorTableName(key);
		// Every colour getter below repeats this resolve-then-read pattern, and only the column
		// read differs.
		string Id = this.getColorTable(colorTableName).getId(colorTableName);
		return Id;
	}

	public		int	getElemId1(string key)
	{
		string colorTableName = this.getColorTableName(key);
		int ElemId1 = this.getColorTable(colorTableName).getElemId1(colorTableName);
		return ElemId1;
	}

	public		int	getElemId2(string key)
	{
		string colorTableName = this.getColorTableName(key);
		int ElemId2 = this.getColorTable(colorTableName).getElemId2(colorTableName);
		return ElemId2;
	}

	public		ParameterTable.Array	getModelAsset(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array ModelAsset = this.getColorTable(colorTableName).getModelAsset(colorTableName);
		return ModelAsset;
	}

	public		float	getModelScale(string key)
	{
		string colorTableName = this.getColorTableName(key);
		float ModelScale = this.getColorTable(colorTableName).getModelScale(colorTableName);
		return ModelScale;
	}

	public		ParameterTable.Array	getNeedParts(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array NeedParts = this.getColorTable(colorTableName).getNeedParts(colorTableName);
		return NeedParts;
	}

	public		ParameterTable.Array	getMaterials(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array Materials = this.getColorTable(colorTableName).getMaterials(colorTableName);
		return Materials;
	}

	public		ParameterTable.Array	getTextures(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array Textures = this.getColorTable(colorTableName).getTextures(colorTableName);
		return Textures;
	}

	public		string	getRootNode(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string RootNode = this.getColorTable(colorTableName).getRootNode(colorTableName);
		return RootNode;
	}

	public		float	getWall_size(string key)
	{
		string colorTableName = this.getColorTableName(key);
		float Wall_size = this.getColorTable(colorTableName).getWall_size(colorTableName);
		return Wall_size;
	}

	public		float	getWall_force(string key)
	{
		string colorTableName = this.getColorTableName(key);
		float Wall_force = this.getColorTable(colorTableName).getWall_force(colorTableName);
		return Wall_force;
	}

	public		string	getIconName(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string IconName = this.getColorTable(colorTableName).getIconName(colorTableName);
		return IconName;
	}

	public		string	getNodeTable(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string NodeTable = this.getColorTable(colorTableName).getNodeTable(colorTableName);
		return NodeTable;
	}

	public		string	getEffectTable(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string EffectTable = this.getColorTable(colorTableName).getEffectTable(colorTableName);
		return EffectTable;
	}

	public		string	getClass_name(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string Class_name = this.getColorTable(colorTableName).getClass_name(colorTableName);
		return Class_name;
	}

	public		string	getAnimation(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string Animation = this.getColorTable(colorTableName).getAnimation(colorTableName);
		return Animation;
	}

	public		string	getAsset_name(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string Asset_name = this.getColorTable(colorTableName).getAsset_name(colorTableName);
		return Asset_name;
	}

	public		float	getShadow_scale(string key)
	{
		string colorTableName = this.getColorTableName(key);
		float Shadow_scale = this.getColorTable(colorTableName).getShadow_scale(colorTableName);
		return Shadow_scale;
	}

	public		string	getDamage(string key)
	{
		string colorTableName = this.getColorTableName(key);
		string Damage = this.getColorTable(colorTableName).getDamage(colorTableName);
		return Damage;
	}

	public		ParameterTable.Array	getStart_position(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array Start_position = this.getColorTable(colorTableName).getStart_position(colorTableName);
		return Start_position;
	}

	public		ParameterTable.Array	getField_range(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array Field_range = this.getColorTable(colorTableName).getField_range(colorTableName);
		return Field_range;
	}

	public		ParameterTable.Array	getCollision_names(string key)
	{
		string colorTableName = this.getColorTableName(key);
		ParameterTable.Array Collision_names = this.getColorTable(colorTableName).getCollision_names(colorTableName);
		return Collision_names;
	}

	/// <summary>
	/// The gold, silver and bronze values come from the param table, not the drop-rate table, and
	/// are read with the full key.
	/// </summary>
	public		int	getGoldDamage(string key)
	{
		int DropGold = 0;
		string boss_param_label = this.getParamLabel(key);
		DropGold = this.bossParamTable[boss_param_label].getGoldDamage(key);
		return DropGold;
	}

	public		int	getSilverDamage(string key)
	{
		int DropSilver = 0;
		string boss_param_label = this.getParamLabel(key);
		DropSilver = this.bossParamTable[boss_param_label].getSilverDamage(key);
		return DropSilver;
	}

	public		int	getBronzeDamage(string key)
	{
		int DropBronze = 0;
		string boss_param_label = this.getParamLabel(key);
		DropBronze = this.bossParamTable[boss_param_label].getBronzeDamage(key);
		return DropBronze;
	}
}
