/// <summary>
/// Maps each row of the monster table, picked by a string key, to typed values, reading one column
/// at a time through the inherited GetInt, GetFloat, GetString, GetBool, GetLong and GetArray
/// helpers. The constructor passes the JSON file name and table name to reset. It then walks Keys
/// and hands each key, with its id_num, to StringSaver, so the numeric id and the string key are
/// registered together. A shared instance is reached through the static Instance property. Every
/// getter takes the row key and names one column; the *Int and *Str methods at the end only wrap
/// getters declared above and convert their results.
/// </summary>
public class MonsterTableAccessor : TableAccessorCore
{
	/// <summary>
	/// Returns the object held by Singleton&lt;MonsterTableAccessor&gt;. Calling new directly
	/// instead gives a separate object whose constructor runs reset and the StringSaver
	/// registration again.
	/// </summary>
	public static MonsterTableAccessor Instance { get { return Singleton<MonsterTableAccessor>.Instance; } }

	public MonsterTableAccessor()
	{
		// The file name and the table name are passed separately; the loop below reads Keys and
		// id_num only after this call.
		reset( "monster.json", "monster" );
		// For each key, the integer id_num column is looked up and registered with StringSaver
		// together with the key itself, e.g. a row with id_num 1001 gives regist(1001, thatKey).
		// There is no try here, so an exception from getId_num for any row propagates out of the
		// constructor.
		foreach (string key in Keys) StringSaver.Instance.regist(getId_num(key), key);
	}

	/// <summary>
	/// Read in the constructor for every key, so this column feeds the StringSaver registration as
	/// well as ordinary callers.
	/// </summary>
	public int getId_num( string key )
	{
		return GetInt( key, "id_num" );
	}

	public int getSortNo( string key )
	{
		return GetInt( key, "sortNo" );
	}

	public int getUse( string key )
	{
		return GetInt( key, "use" );
	}

	public int getRare( string key )
	{
		return GetInt( key, "rare" );
	}

	public int getBaseUnit( string key )
	{
		return GetInt( key, "baseUnit" );
	}

	public int getMaxUnit( string key )
	{
		return GetInt( key, "maxUnit" );
	}

	/// <summary>
	/// growType and growMana (below) are read with GetString, so a caller that needs a number must
	/// parse the result itself.
	/// </summary>
	public string getGrowType( string key )
	{
		return GetString( key, "growType" );
	}

	public int getMaxLevel( string key )
	{
		return GetInt( key, "maxLevel" );
	}

	public string getGrowMana( string key )
	{
		return GetString( key, "growMana" );
	}

	public int getMaxContinue( string key )
	{
		return GetInt( key, "maxContinue" );
	}

	public int getContinueInterval( string key )
	{
		return GetInt( key, "continueInterval" );
	}

	public bool getMoveAir( string key )
	{
		return GetBool( key, "moveAir" );
	}

	public int getAirHeight( string key )
	{
		return GetInt( key, "airHeight" );
	}

	public string getAttackType( string key )
	{
		return GetString( key, "attackType" );
	}

	public string getShotId( string key )
	{
		return GetString( key, "shotId" );
	}

	public string getAtkType( string key )
	{
		return GetString( key, "atkType" );
	}

	public int getTargetTypeId( string key )
	{
		return GetInt( key, "targetTypeId" );
	}

	public int getFavorite_Id( string key )
	{
		return GetInt( key, "favorite_Id" );
	}

	/// <summary>
	/// Array columns (skill, unitMaterials, evoMaterials, the three shot_node_* columns, buffId,
	/// increase_cost_num, increase_timecost_seconds and tourStory) are returned as whatever
	/// ParameterTable.Array GetArray yields for that column.
	/// </summary>
	public ParameterTable.Array getSkill( string key )
	{
		return GetArray( key, "skill" );
	}

	public int getSkill_get_lv( string key )
	{
		return GetInt( key, "skill_get_lv" );
	}

	public string getImageId( string key )
	{
		return GetString( key, "imageId" );
	}

	public string getNameId( string key )
	{
		return GetString( key, "nameId" );
	}

	public string getFlavorId( string key )
	{
		return GetString( key, "flavorId" );
	}

	public ParameterTable.Array getUnitMaterials( string key )
	{
		return GetArray( key, "unitMaterials" );
	}

	public string getEvoMonster( string key )
	{
		return GetString( key, "evoMonster" );
	}

	public int getEvoCost( string key )
	{
		return GetInt( key, "evoCost" );
	}

	public ParameterTable.Array getEvoMaterials( string key )
	{
		return GetArray( key, "evoMaterials" );
	}

	public int getSellType( string key )
	{
		return GetInt( key, "sellType" );
	}

	public int getSellGold( string key )
	{
		return GetInt( key, "sellGold" );
	}

	public string getMapImage( string key )
	{
		return GetString( key, "mapImage" );
	}

	/// <summary>
	/// The float columns are mapScale, hit_timing, attack_wait, damageArea, nockback_attack_ratio,
	/// critical_ratio, nockback_defense_ratio and moving_cost; every other numeric column here is
	/// read as int, except attackTarget, which is read as long.
	/// </summary>
	public float getMapScale( string key )
	{
		return GetFloat( key, "mapScale" );
	}

	public string getShadowType( string key )
	{
		return GetString( key, "shadowType" );
	}

	public int getShadowSize( string key )
	{
		return GetInt( key, "shadowSize" );
	}

	public string getEnterSeId( string key )
	{
		return GetString( key, "enterSeId" );
	}

	public string getAttackVoiceId( string key )
	{
		return GetString( key, "attackVoiceId" );
	}

	public string getAttackSeId( string key )
	{
		return GetString( key, "attackSeId" );
	}

	public string getHitSeId( string key )
	{
		return GetString( key, "hitSeId" );
	}

	public string getAttackEffectId( string key )
	{
		return GetString( key, "attackEffectId" );
	}

	public string getHitEffectId( string key )
	{
		return GetString( key, "hitEffectId" );
	}

	public string getHitCriticalEffectId( string key )
	{
		return GetString( key, "hitCriticalEffectId" );
	}

	public string getDragonId( string key )
	{
		return GetString( key, "dragonId" );
	}

	public string getMapModel( string key )
	{
		return GetString( key, "mapModel" );
	}

	public float getHit_timing( string key )
	{
		return GetFloat( key, "hit_timing" );
	}

	public ParameterTable.Array getShot_node_LeftDown( string key )
	{
		return GetArray( key, "shot_node_LeftDown" );
	}

	public ParameterTable.Array getShot_node_Left( string key )
	{
		return GetArray( key, "shot_node_Left" );
	}

	public ParameterTable.Array getShot_node_LeftUp( string key )
	{
		return GetArray( key, "shot_node_LeftUp" );
	}

	public int getAttackWaitAnime( string key )
	{
		return GetInt( key, "attackWaitAnime" );
	}

	public int getSpecialAI( string key )
	{
		return GetInt( key, "specialAI" );
	}

	/// <summary>
	/// Boolean columns are moveAir, the isStraight through isResistParalyze group, is_penetrable
	/// and is_invalid_critical, all read with GetBool.
	/// </summary>
	public bool getIsStraight( string key )
	{
		return GetBool( key, "isStraight" );
	}

	public bool getIsPutAnywhere( string key )
	{
		return GetBool( key, "isPutAnywhere" );
	}

	public bool getIsPriorMove( string key )
	{
		return GetBool( key, "isPriorMove" );
	}

	public bool getIsSideAttack( string key )
	{
		return GetBool( key, "isSideAttack" );
	}

	public bool getIsShadow( string key )
	{
		return GetBool( key, "isShadow" );
	}

	public bool getIsResistParalyze( string key )
	{
		return GetBool( key, "isResistParalyze" );
	}

	public int getHealerAI( string key )
	{
		return GetInt( key, "healerAI" );
	}

	public string getReviveId( string key )
	{
		return GetString( key, "reviveId" );
	}

	public int getElemId1( string key )
	{
		return GetInt( key, "elemId1" );
	}

	public int getElemId2( string key )
	{
		return GetInt( key, "elemId2" );
	}

	public int getStatus_guard( string key )
	{
		return GetInt( key, "status_guard" );
	}

	public int getHp( string key )
	{
		return GetInt( key, "hp" );
	}

	public int getMove_speed( string key )
	{
		return GetInt( key, "move_speed" );
	}

	public float getAttack_wait( string key )
	{
		return GetFloat( key, "attack_wait" );
	}

	public int getAttackNear( string key )
	{
		return GetInt( key, "attackNear" );
	}

	public int getAttackFar( string key )
	{
		return GetInt( key, "attackFar" );
	}

	public int getRange( string key )
	{
		return GetInt( key, "range" );
	}

	public float getDamageArea( string key )
	{
		return GetFloat( key, "damageArea" );
	}

	public int getAttack( string key )
	{
		return GetInt( key, "attack" );
	}

	public float getNockback_attack_ratio( string key )
	{
		return GetFloat( key, "nockback_attack_ratio" );
	}

	public int getNockback_attack_force( string key )
	{
		return GetInt( key, "nockback_attack_force" );
	}

	public float getCritical_ratio( string key )
	{
		return GetFloat( key, "critical_ratio" );
	}

	public bool getIs_penetrable( string key )
	{
		return GetBool( key, "is_penetrable" );
	}

	public int getAttack_option( string key )
	{
		return GetInt( key, "attack_option" );
	}

	public int getDefense( string key )
	{
		return GetInt( key, "defense" );
	}

	public float getNockback_defense_ratio( string key )
	{
		return GetFloat( key, "nockback_defense_ratio" );
	}

	public int getNockback_defense_force( string key )
	{
		return GetInt( key, "nockback_defense_force" );
	}

	public bool getIs_invalid_critical( string key )
	{
		return GetBool( key, "is_invalid_critical" );
	}

	public int getSkillCategoryId( string key )
	{
		return GetInt( key, "skillCategoryId" );
	}

	public int getDefenseCategoryId( string key )
	{
		return GetInt( key, "defenseCategoryId" );
	}

	/// <summary>
	/// atk_ratio and def_ratio are integers here; getAtk_ratioStr and getDef_ratioStr below turn
	/// these same values into text.
	/// </summary>
	public int getAtk_ratio( string key )
	{
		return GetInt( key, "atk_ratio" );
	}

	public int getDef_ratio( string key )
	{
		return GetInt( key, "def_ratio" );
	}

	public string getAtk_defMsg( string key )
	{
		return GetString( key, "atk_defMsg" );
	}

	public ParameterTable.Array getBuffId( string key )
	{
		return GetArray( key, "buffId" );
	}

	public int getAtk_point_rand( string key )
	{
		return GetInt( key, "atk_point_rand" );
	}

	public int getMotion_wait( string key )
	{
		return GetInt( key, "motion_wait" );
	}

	public float getMoving_cost( string key )
	{
		return GetFloat( key, "moving_cost" );
	}

	public int getIncrease_num( string key )
	{
		return GetInt( key, "increase_num" );
	}

	public int getCost( string key )
	{
		return GetInt( key, "cost" );
	}

	public ParameterTable.Array getIncrease_cost_num( string key )
	{
		return GetArray( key, "increase_cost_num" );
	}

	public ParameterTable.Array getIncrease_timecost_seconds( string key )
	{
		return GetArray( key, "increase_timecost_seconds" );
	}

	public int getBpCost( string key )
	{
		return GetInt( key, "bpCost" );
	}

	public int getLeagueCost( string key )
	{
		return GetInt( key, "leagueCost" );
	}

	public int getPvpCost( string key )
	{
		return GetInt( key, "pvpCost" );
	}

	public int getCharSortNo( string key )
	{
		return GetInt( key, "charSortNo" );
	}

	public int getTourBestChara( string key )
	{
		return GetInt( key, "tourBestChara" );
	}

	public int getTourPoint( string key )
	{
		return GetInt( key, "tourPoint" );
	}

	public ParameterTable.Array getTourStory( string key )
	{
		return GetArray( key, "tourStory" );
	}

	public string getOtherMsg( string key )
	{
		return GetString( key, "otherMsg" );
	}

	/// <summary>
	/// The only 64-bit read in this class. The method name carries a UL suffix, but the column read
	/// is attackTarget and the result is a signed long from GetLong.
	/// </summary>
	public long getAttackTargetUL( string key )
	{
		return GetLong( key, "attackTarget" );
	}

	//ゼロを返した時にエラーに気づきにくいのでget'Name'しかない関数を追加

	public int getHpInt( string key )
	{
		// Returns exactly what getHp returns. The *Int wrappers below add no check of their own,
		// so a zero from the underlying getter passes through unchanged.
		return getHp( key );
	}

	public int getAttackNearInt( string key )
	{
		return getAttackNear( key );
	}

	public int getAttackFarInt( string key )
	{
		return getAttackFar( key );
	}

	public int getRangeInt( string key )
	{
		return getRange( key );
	}

	public int getDamageAreaInt( string key )
	{
		// The float from damageArea is cast to int, which drops the fraction toward zero: 2.75f
		// gives 2 and -1.5f gives -1. In an unchecked context, a float outside the int range gives
		// an unspecified value.
		return (int)getDamageArea( key );
	}

	public int getAttackInt( string key )
	{
		return getAttack( key );
	}

	public int getDefenseInt( string key )
	{
		return getDefense( key );
	}

	public string getAtk_ratioStr( string key )
	{
		// Formats the integer from getAtk_ratio with the parameterless ToString, e.g. 150 becomes
		// "150", with no padding or suffix.
		return getAtk_ratio( key ).ToString();
	}

	public string getDef_ratioStr( string key )
	{
		// Same conversion as getAtk_ratioStr, applied to the def_ratio column.
		return getDef_ratio( key ).ToString();
	}
}
