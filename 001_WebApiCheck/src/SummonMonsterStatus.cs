/*
 * Holds one summon monster's identity, growth values, skills and combat parameters. An instance is
 * filled by setupInitMonster for a new monster, by setup(Hashtable) from server data that uses
 * either short or long keys, or by setup(DragonData, skillSetId) for a dragon. Each path first
 * sets MonsterId, Level and Exp, then calls setTableData to pull table values and experience
 * thresholds. The non-dragon paths then build the DamageParameter from the legend or monster table
 * depending on Rare. Monsters with Rare equal to L also get a LegendStatus that overrides Unit and
 * MaxLevel, and when its powerup flag changes from true to false, Level rises by one and the
 * parameters are rebuilt.
 */
using System.Collections;
using UnityEngine;

public class summonMonsterStatus
{
	/// <summary>
	/// Pairs a message id from the favorite table with its numeric id, which is later cast to
	/// TargetType.
	/// </summary>
	public class MonsterTypeNameConvertData
	{
		public string identifier_;
		public int typeNum_;
		public MonsterTypeNameConvertData( string in_identifier, int in_typeNum )
		{
			identifier_ = in_identifier;
			typeNum_ = in_typeNum;
		}
	};

	/// <summary>
	/// Most fields have a short key ending in _ver1 and a long key. setup reads the short set
	/// whenever the "mid" key is present.
	/// </summary>
	public static readonly string idKey_g = "id";
	public static readonly string monsterIdKey_g_ver1 = "mid";
	public static readonly string monsterIdKey_g = "monster_id";

	public static readonly string levelKey_g_ver1 = "lv";
	public static readonly string levelKey_g = "level";

	public static readonly string unitKey_g_ver1 = "ut";
	public static readonly string unitKey_g = "unit";

	public static readonly string protectKey_g_ver1 = "fv";
	public static readonly string protectKey_g = "favorite";

	public static readonly string createdKey_g_ver1 = "ca";
	public static readonly string createdKey_g = "created_at";

	public static readonly string increaseKey_g_ver1 = "ic";
	public static readonly string increaseKey_g = "increase_count";

	public static readonly string expKey_g = "exp";

	public static readonly string hpKey_g = "hp";
	public static readonly string atkKey_g = "atk";
	public static readonly string defKey_g = "def";

	public static readonly string attributeKey_g = "attributes";
	public static readonly string skillKey_g = "skills";
	public static readonly string skillIdKey_g = "skill_id";
	public static readonly string skillLevelKey_g = "skill_level";
	public static readonly string paramRateKey_g = "rate";

	public static readonly string limitKey_g = "limit";

	//攻撃の種類
	public enum AttackType
	{
		Single,		//単体
		Area,		//範囲
	}
	//レアリティ　バトルエフェクトと同期する。
	public enum RareRank
	{
		/// <summary>
		/// Starting at 1 makes L equal to 5. Rare is compared against (int)RareRank.L to detect
		/// legend monsters.
		/// </summary>
		N = 1,
		R,
		SR,
		SSR,
		L,
	};
	//攻撃タイプ　バトルエフェクトと同期する
	public enum TargetType
	{
		Any,			//何でも
		Defense,		//防衛
		Resource,		//リポップ地点（マナタワー）
		Wall,			//防御壁
		Assault,		//侵略者
		SmallDragon,	//召喚ドラゴン
		Trap,			//トラップ　天敵
		AntiAireBreak,	//対空破壊　対空モンスター
	}
	public struct Skill
	{
		public int skillId__;
		public int level_;
	}

	private DamageParameter damageParameter_;
	/// <summary>
	/// unit_ is the value behind Unit, while intUnit_ is a plain copy kept in step by the Unit
	/// setter and read by ForSortUnit.
	/// </summary>
	private EntangledInt unit_;
	private int intUnit_;
	private int maxLevel_;
	private double paramRate_;

	/// <summary>
	/// Scans the table keys for one equal to in_identifier and returns that entry's message id and
	/// numeric id. It returns null when no key matches.
	/// </summary>
	public static MonsterTypeNameConvertData getStatusContainerByTargetType( string in_identifier )
	{
		FavoriteTableAccessor accessor = Singleton<FavoriteTableAccessor>.Instance;
		foreach( string key in accessor.Keys )
		{
			if( key.CompareTo( in_identifier ) == 0 )
			{
				return new MonsterTypeNameConvertData(accessor.getParamMessageId(in_identifier),(int)accessor.getId(in_identifier) );
			}
		}
		return null;
	}
	/// <summary>
	/// Returns the first table entry whose numeric id equals the enum value, or null if none does.
	/// </summary>
	public static MonsterTypeNameConvertData getStatusContainerByTargetType( TargetType type )
	{
		FavoriteTableAccessor accessor = Singleton<FavoriteTableAccessor>.Instance;
		foreach( string key in accessor.Keys )
		{
			if( (int)accessor.getId(key) == (int)type )
			{
				return new MonsterTypeNameConvertData(accessor.getParamMessageId(key), (int)accessor.getId(key) );
			}
		}
		return null;
	}

	public DamageParameter DamageParameter{ get { return damageParameter_; } }
	public int Id { get; set; }
	public string MonsterId { get; set; }
	public int Level { get; set; }
	public int Exp { get; private set; }
	public int Unit
	{
		get
		{
			// Legend monsters read their unit from LegendData, so unit_ is consulted only when
			// LegendData is null.
			if( LegendData != null )
			{
				return LegendData.Unit;
			}
			else
			{
				return unit_.Value;
			}
		}
		set
		{
			// The setter writes LegendData when it exists and always writes unit_ and intUnit_.
			// For that reason unit_ must be created before the first assignment.
			if( LegendData != null )
			{
				LegendData.Unit = value;
			}
			unit_.Value = value;
			intUnit_ = value;
		}
	}
	public int ForSortUnit
	{
		get
		{
			if( LegendData != null )
			{
				return LegendData.Unit;
			}
			else
			{
				return intUnit_;
			}
		}
	}
	public int IncreaseUnit { get; set; }
	public int Atk{ get{ return damageParameter_.attack_.attack_; } private set{ damageParameter_.attack_.attack_ += value; } }
	public int Def{ get{ return damageParameter_.defense_.defense_; } private set{ damageParameter_.defense_.defense_ += value; } }
	public int Speed{ get{ return (int)damageParameter_.base_.moveSpeed_; } private set{ damageParameter_.base_.moveSpeed_ += value; } }
	public long HpL{ get{ return damageParameter_.base_.hitPointL_; } private set{ damageParameter_.base_.hitPointL_ += value; } }
	public Skill[] Skills { get; private set; }
	public bool IsProtect { get; set; }

	public bool IsLimit { get; private set; }
	public int MaxUnit { get; private set; }

	public int MaxLevel
	{
		get
		{
			// MaxLevel comes from LegendData only when the monster is a legend and LegendData
			// exists. Otherwise it comes from the table value stored by setTableData.
			if( isLegend() && LegendData != null )
			{
				return LegendData.MaxLevel;
			}
			else
			{
				return maxLevel_;
			}
		}
		private set{ maxLevel_ = value; }
	}
	public float Range { get{ return damageParameter_.base_.attackFar_; } private set{ damageParameter_.base_.attackFar_ = value; } }
	public int Rare { get; set; }
	public bool MoveAir { get; private set; }
	public bool DisableZoc { get; private set; }

	public AttackType attackType { get; private set; }
	public TargetType targetType{ get; private set;}
	public int CostPvp { get; private set; }
	public DamageParameter.ElementTypes types
	{
		get
		{
			return damageParameter_.base_.elementTypes_;
		}
		private set
		{
			damageParameter_.base_.elementTypes_ = value;
		}
	}
	public int NextExp { get; set; }
	public int MaxTotalExp { get; private set; }
	public int ManaRate1000 { get; private set; }
	public float MaterialPoint { get; private set; }
	public string GrowUpType { get; private set; }
	public string GrowMana { get; private set; }
	public int LevelBaseExp { get; private set; }
	public bool IsNew{ get; set; }

	public int CreatedTime { get; private set; }

	public LegendStatus LegendData { get; private set; }

	public float AttackInterval //seconds  攻撃間隔　データベースの数値そのもの
	{
		get
		{
			return damageParameter_.base_.attackWait_;
		}
	}
	/// <summary>
	/// The result is the attack divided by the interval and truncated toward zero. For example, Atk
	/// 300 with an interval of 1.5 gives 200, and with an interval of 0.7 gives 428.
	/// </summary>
	public int DPS //Damage Per Seconds　秒間ダメージ
	{
		get
		{
			int atk = Atk;
			double interval = AttackInterval;
			return (int)(atk/interval);
		}
	}
	/// <summary>
	/// MonsterId, Level and Exp must already be set. The levelup key is GrowUpType, an underscore
	/// and the level padded to three digits. For GrowUpType "A" at Level 7, the key is "A_007".
	/// NextExp is the total_exp of "A_008" minus Exp.
	/// </summary>
	private void setTableData()
	{
		MonsterTableAccessor accessor = Singleton<MonsterTableAccessor>.Instance;
		MaxLevel = accessor.getMaxLevel( MonsterId );
		MaxUnit = accessor.getMaxUnit( MonsterId );
		MoveAir = accessor.getMoveAir( MonsterId );
		DisableZoc = accessor.getIsPutAnywhere( MonsterId );
		Rare = accessor.getRare( MonsterId );
		GrowUpType = accessor.getGrowType( MonsterId );
		GrowMana = accessor.getGrowMana( MonsterId );
		CostPvp = accessor.getPvpCost( MonsterId );
		int id = accessor.getTargetTypeId( MonsterId );
		// The numeric target type id is looked up as a string. If no entry matches, targetType
		// keeps its previous value.
		MonsterTypeNameConvertData status = getStatusContainerByTargetType( id.ToString() );
		if( status != null )
		{
			targetType = (TargetType)status.typeNum_;
		}


		Monster_levelupTableAccessor levelupAccessor = Singleton<Monster_levelupTableAccessor>.Instance;
		string key = GrowUpType + "_" + Level.ToString("D3");
		ParameterTable.Map m = levelupAccessor.get( key );
		LevelBaseExp = TableAccessorCore.getIntFromMap( m, "total_exp" );
		ManaRate1000 = TableAccessorCore.getIntFromMap( m, "mana_rate_1000" );
		MaterialPoint = levelupAccessor.getMaterial_point( key );

		string next = GrowUpType + "_" + (Level+1).ToString("D3");
		NextExp = TableAccessorCore.getIntFromMap( levelupAccessor.get( next ), "total_exp" ) - Exp;

		// During setup, LegendData is still null when this runs, so MaxTotalExp uses the table max
		// level even for legend monsters.
		string max = GrowUpType + "_" + MaxLevel.ToString("D3");
		MaxTotalExp = TableAccessorCore.getIntFromMap( levelupAccessor.get( max ), "total_exp" );

		setSkillData();
	}

	/// <summary>
	/// The skill is built only when Skills is null, so skills already assigned by a caller or by
	/// the dragon setup are kept. It makes a single level-1 skill. That skill is the monster's
	/// first skill once Level reaches the unlock level, and the "empty" skill id otherwise. A zero
	/// id from the skill table falls back to the dragon skill table.
	/// </summary>
	private void setSkillData()
	{
		MonsterTableAccessor accessor = Singleton<MonsterTableAccessor>.Instance;
		if( Skills == null )
		{
			Skills = new Skill[1];
			int get = accessor.getSkill_get_lv( MonsterId );
			if( get <= Level )
			{
				string name = accessor.getSkill( MonsterId )[0].ToString();
				int id = Singleton<SkillTableAccessor>.Instance.getId_num( name );
				if( id == 0 )
				{
					id = (int)Singleton<Dragon_skillTableAccessor>.Instance.getId_num( name );
				}
				Skills[0].skillId__ =  id;
			}
			else
			{
				Skills[0].skillId__ = Singleton<SkillTableAccessor>.Instance.getId_num("empty");
			}
			Skills[0].level_ = 1;
		}
	}

	public void setupInitMonster( int id, string monsterId, Skill[] skills = null )
	{
		Id = id;
		MonsterId = monsterId;
		Level = 1;
		Exp = 0;
		unit_ = new EntangledInt();
		// unit_ is created just above because the Unit setter writes to it.
		Unit = Singleton<MonsterTableAccessor>.Instance.getBaseUnit( monsterId);
		IncreaseUnit = 0;
		IsProtect = false;
		IsLimit = false;
		Skills = skills;

		setTableData();

		if( Rare == (int)RareRank.L )
		{
			damageParameter_ = DamageParameter.createFromLegendTable( monsterId, Level );
			LegendData = new LegendStatus( MaxUnit );
			setLegendMaxLevel();
		}
		else
		{
			damageParameter_ = DamageParameter.createFromMonster( monsterId );
		}

		// A value of -1 marks a monster that did not come from server data.
		CreatedTime = -1 ;
	}

	/// <summary>
	/// Only the damage parameter and the skill are rebuilt for the new level. Table values such as
	/// NextExp and LevelBaseExp keep the values computed for the earlier level.
	/// </summary>
	public void setParameterByLevel( int lv )
	{
		Level = lv;
		if( !isLegend() )
		{
			damageParameter_ = DamageParameter.createFromMonster( MonsterId, lv);
		}
		else
		{
			damageParameter_ = DamageParameter.createFromLegendTable( MonsterId, lv );
		}

		Skills = null;
		setSkillData();
	}

	/// <summary>
	/// unit_ is created here so that Unit can be assigned before any setup call.
	/// </summary>
	public summonMonsterStatus(){ LegendData = null; unit_ = new EntangledInt();}
	public summonMonsterStatus(Hashtable hash){ LegendData = null; setup( hash ); }
	public summonMonsterStatus(Hashtable hash, int legendMonsterMakerGrade ){ LegendData = null; setup( hash, -1, legendMonsterMakerGrade ); }
	public void setup( Hashtable hash, double rate = -1, int legendMonsterMakerGrade = 0 )
	{
		HashAccessor access = new HashAccessor( hash );
		Id = access.getInt( idKey_g );
		unit_ = new EntangledInt();
		if( access.hasKey( monsterIdKey_g_ver1 ) )
		{
			MonsterId = access.getString(monsterIdKey_g_ver1);
			Level = access.getInt( levelKey_g_ver1 );
			Unit = access.getInt( unitKey_g_ver1 );
			IncreaseUnit = access.getInt( increaseKey_g_ver1 );
			IsProtect = access.getInt( protectKey_g_ver1 ) == 1;
			CreatedTime = access.getInt( createdKey_g_ver1 );
		}
		else
		{
			MonsterId = access.getString(monsterIdKey_g);
			Level = access.getInt( levelKey_g );
			Unit = access.getInt( unitKey_g );
			IncreaseUnit = access.getInt( increaseKey_g );
			IsProtect = access.getInt( protectKey_g ) == 1;
			CreatedTime = access.getInt( createdKey_g );
		}
		Exp = access.getInt( expKey_g );
		IsLimit = access.getInt( limitKey_g ) == 1;
		paramRate_ = rate;

		setTableData();

		if( Rare == (int)RareRank.L )
		{
			damageParameter_ = DamageParameter.createFromLegendTable( MonsterId, Level );
			LegendData = new LegendStatus(MaxUnit);
			// A positive maker grade passed by the caller sets the legend max level. Otherwise the
			// owner's LegendMakerGrade is used.
			if( legendMonsterMakerGrade > 0 )
			{
				LegendData.setMaxLevel( legendMonsterMakerGrade );
			}
			else
			{
				setLegendMaxLevel();
			}
		}
		else
		{
			damageParameter_ = DamageParameter.createFromMonster( MonsterId, Level );
		}
		// Runs for both the legend and the non-legend branch, after the damage parameter has been
		// built.
		damageParameter_.setParamByRate( paramRate_ );
	}

	/// <summary>
	/// Linear search by skill id only, so skill levels are ignored. status.Skills must not be null.
	/// </summary>
	public static bool hadEqualSkill( Skill baseSkill, summonMonsterStatus status )
	{
		for ( int j = 0; j < status.Skills.Length ; j++ )
		{
			if( baseSkill.skillId__ == status.Skills[j].skillId__ ){ return true; }
		}
		return false;
	}

	/// <summary>
	/// Builds a dragon status with Id -1 and Unit 1. A negative skillSetId collects the skills from
	/// the skill frames, and any other value indexes skillSetDatas. Because Skills is filled before
	/// setTableData, setSkillData leaves it unchanged. The damage parameter comes from the dragon
	/// data and is not rebuilt from the tables.
	/// </summary>
	public void setup( DragonDataContainer.Data data, int skillSetId)
	{
		Id = -1;
		MonsterId = data.id_;
		damageParameter_ = DamageParameter.createFromDragon( data );
		Level = data.level_;
		Exp = data.exp_;
		unit_ = new EntangledInt();
		Unit = 1;
		IncreaseUnit = 0;

		System.Collections.Generic.List<DragonDataContainer.Data.SkillData> skills = new System.Collections.Generic.List<DragonDataContainer.Data.SkillData>();
		if( skillSetId < 0 )
		{
			System.Collections.Generic.List<DragonDataContainer.Data.SettingSkillDataFrame> frames = data.aSkillDataFrameList_;
			for( int i = 0; i < frames.Count; i++ )
			{
				DragonDataContainer.Data.SkillData d = frames[i].haveSkill_;
				if( d != null ){ skills.Add( d ); }
			}
		}
		else
		{
			System.Collections.Generic.List<DragonDataContainer.Data.SkillData> setSkills = data.skillSetDatas[skillSetId].GetAllSkills();
			for( int i = 0; i < setSkills.Count; i++ )
			{
				DragonDataContainer.Data.SkillData d = setSkills[i];
				if( d != null ){ skills.Add( d ); }
			}
		}


		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		Dragon_skillTableAccessor monsterSKillTable = Singleton<Dragon_skillTableAccessor>.Instance;
		Skills = new Skill[skills.Count];
		for ( int i = 0; i < skills.Count; i++ )
		{
			int id = skillTable.getId_num( skills[i].idName_ );
			// A zero id from the general skill table means no match there, so the dragon skill
			// table is tried instead.
			if( id == 0 ) 
			{
				id = (int)monsterSKillTable.getId_num( skills[i].idName_ );
			}
			Skills[i].skillId__ = id;
			Skills[i].level_ = skills[i].lvNum_;
		}
		
		setTableData();
	}

	/// <summary>
	/// Does nothing without LegendData. The earlier powerup flag is remembered only when
	/// withMonsterData is false, so only that call form can trigger a level-up.
	/// </summary>
	public void setLegendDataFromServer( Hashtable ha, bool withMonsterData = true )
	{
		if( ha == null || LegendData == null )
		{
			return;
		}
		bool stockPlusFlg = false;
		if( LegendData != null && withMonsterData == false )
		{
			stockPlusFlg = LegendData.IsPowerup;
		}
		LegendData.setup( new HashAccessor( ha ) );
		if( stockPlusFlg && LegendData.IsPowerup == false )
		{
			levelUpLegend();
		}
	}



	public void checkLegendData()
	{
		if( LegendData == null ){ return; }
		// A powerup flag that was true before check() and is false afterwards counts as one
		// completed level-up.
		bool prevLegendFlg = LegendData.IsPowerup;
		LegendData.check();
		if( prevLegendFlg && LegendData.IsPowerup == false )
		{
			levelUpLegend();
		}
	}
	/// <summary>
	/// Level rises by one and the damage parameter is rebuilt. NextExp and the other table values
	/// are not recomputed.
	/// </summary>
	private void levelUpLegend()
	{
		Level += 1;
		recreateDamageParameter();
	}


	public bool isLegend()
	{
		return Rare == (int)RareRank.L;
	}

	public void setLegendMaxLevel()
	{
		if( LegendData != null )
		{
			LegendData.setMaxLevel( UserDataHolder.Own.Status.LegendMakerGrade );
		}
	}

	public void recreateDamageParameter()
	{
		damageParameter_ = null;
		if( Rare == (int)RareRank.L )
		{
			damageParameter_ = DamageParameter.createFromLegendTable( MonsterId, Level );
		}
		else
		{
			damageParameter_ = DamageParameter.createFromMonster( MonsterId, Level );
		}

	}
}
