/*
 * Prepares a trap-field skill for the monster. setup loads a skill named in the character table,
 * reads the trap effect ids and the skill range, and scales the skill's attack, speed and attack
 * wait by level-based multipliers. activeAct then registers a TrapFieldCondition built from that
 * skill, the effect description, the monster's TrapData and the given count, so setup has to run
 * first.
 */
using UnityEngine;

/// <summary>
/// トラップフィールドを設置する
/// </summary>
public class ExtendedChar134 : ExtendedAction {
    private const string columnEffectLvList = "effectLvList";
    private const string columnEffectIdList = "effectIdList";
    private const string columnTrapFirstEffect = "trapFirstEffectId";
    private const string columnTrapAuraEffect = "trapAuraEffectId";
    private const string columnEffectSpan = "effectSpan";
	private const string columnTrapSkillId = "trapSkillId";
	private const string columnSkillOrdinal = "skillOrdinal";
	private const string columnSkillRange = "skillRange";
	private const string columnSkillAtkRateList = "SkillAtkRateList";
	private const string columnSkillSpeedRateList = "SkillSpeedRateList";
	private const string columnSkillAtkwaitRateList = "SkillAtkwaitRateList";

	private SkillParam skillParam_;
    private TrapFieldCondition.Description description_;

    public ExtendedChar134( CommonMonster monster ) : base( monster ) {
    }

	/// <summary>
	/// Same level lookup as ExtendedAction.getValueInLvList, but effectLvList is always the
	/// threshold list and the given column supplies the values. It returns 0 when either array is
	/// missing or empty.
	/// </summary>
	private int getTableParam( int lv, string column, Monster_legend_characterTableAccessor mlcta )
	{
		// 魔人候補の能力値参照用拡張パラメータロード
		// 順番：レベルリミット値、元値
		ParameterTable.Array lv_array = mlcta.getArray( columnEffectLvList );
		ParameterTable.Array atkadd_array = mlcta.getArray( column );

		//配列が設定されていない場合の対策
		if ( lv_array == null || lv_array.Count == 0 )
			return 0;

		if ( atkadd_array == null || atkadd_array.Count == 0 )
			return 0;

		int idx = lv_array.Count - 1;
		for ( int i = idx; i >= 0; i-- )
		{
			if ( lv >= ( int )( double )lv_array[ i ] )
			{
				idx = i;
				break;
			}
		}
		if ( idx >= atkadd_array.Count )
		{
			idx = atkadd_array.Count - 1;
		}

		return ( int )( double )atkadd_array[ idx ];
	}

	public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

		skillParam_ = new SkillParam();
		skillParam_.loadSkillLiner( table.getString( columnTrapSkillId ), 1 );
		skillParam_.skillOrdinal_ = table.getValueInt( columnSkillOrdinal );
        // Effect ids are read as single strings.
        description_.trapEffectId_      = table.getString( columnEffectIdList );
        description_.trapFirstEffectId_ = table.getString( columnTrapFirstEffect );
        // The aura effect is optional. When its column is absent, the field keeps whatever value
        // it already had.
        if (table.ContainsKey(columnTrapAuraEffect))
        {
            description_.trapAuraEffectId_ = table.getString(columnTrapAuraEffect);
        }
        // The range is stored on the monster's TrapData, and TrapFieldCondition copies it into its
        // skill damage range.
        monster_.TrapData.skillRange_ = table.getValueInt( columnSkillRange );

        //レベルによる倍率を取得
        DamageParameter.AccelBoostParam boostDamage = default( DamageParameter.AccelBoostParam );
        // Table values are percent offsets: 20 gives (20 + 100) * 0.01 = 1.2, and 0 gives 1.0. A
        // missing speed or attack-wait list also returns 0, because only the attack column is
        // checked here.
        if ( table.ContainsKey( columnSkillAtkRateList ) )
        {
	        boostDamage.attack_   = ( getTableParam( monster_.Level, columnSkillAtkRateList, table ) + 100 ) * 0.01;
	        boostDamage.speed_    = ( getTableParam( monster_.Level, columnSkillSpeedRateList, table ) + 100 ) * 0.01;
	        boostDamage.attackWait_ = ( getTableParam( monster_.Level, columnSkillAtkwaitRateList, table ) + 100 ) * 0.01;
        }
        else
        {
	        // Without the attack-rate column, all three multipliers are neutral.
	        boostDamage.attack_ = 1.0;
	        boostDamage.speed_ = 1.0;
	        boostDamage.attackWait_ = 1.0;
        }
		skillParam_.setAccelSkill( boostDamage );
	}

    public override void activeAct( int remainCount ) {
        // Each call creates a new condition, and the description struct is copied into it.
        monster_.Buffs.register( new TrapFieldCondition( monster_, monster_.TrapData, description_, remainCount, skillParam_ ) );
    }
}
