/*
 * Prepares a defeat-reinforcement condition. setup fills a description with two fixed effect ids
 * and three level-chosen values: the shot effect, the far-attack rise and the attack ratio id. It
 * also stores the collision size of the shot effect. activeAct registers a
 * DefeatReinforcementCondition with that description, the monster's DefeatReinforcementData and
 * the given count.
 */
using UnityEngine;

/// <summary>
/// 撃破時援軍条件を付与する
/// </summary>
public class ExtendedChar189 : ExtendedAction {
    private const string columnSkillActivateEffect = "skillEffect";
    private const string columnSkillTrackingEffect = "skillFollowEffect";
    private const string columnSkillShotIdLvList = "shotIdLvList";
    private const string columnSkillShotIdList = "shotIdList";
    private const string columnSkillRiseAtkFarLvList = "riseAttackFarLvList";
    private const string columnSkillRiseAtkFarList = "riseAttackFarList";
    private const string columnSkillAtkRatioIdLvList = "atkRatioIdLvList";
    private const string columnSkillAtkRatioIdList = "atkRatioIdList";

    private DefeatReinforcementCondition.Description description_;

    public ExtendedChar189(CommonMonster monster) : base(monster) {
    }

    public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

        description_.activateEffectId_  = table.getString( columnSkillActivateEffect );
        description_.trackingEffectId_  = table.getString( columnSkillTrackingEffect );
        // Each of these three values is indexed by the level found in its own level list. A
        // missing level list gives an empty string or 0.
        description_.shotEffectId_      = getTableValueStr( table, columnSkillShotIdLvList, columnSkillShotIdList );
        description_.riseAttackFar_     = getTableValueInt( table, columnSkillRiseAtkFarLvList, columnSkillRiseAtkFarList );
        description_.atkRatioId_        = getTableValueInt( table, columnSkillAtkRatioIdLvList, columnSkillAtkRatioIdList );

        // The size comes from the effect table, looked up by the level-chosen shot effect id.
        ParameterTable.Array sizeArray = Singleton<EffectTableAccessor>.Instance.getCollision_size( description_.shotEffectId_ );
        if ( sizeArray != null ) {
            // Only the entry at index 0 is used as the collision size. A null or empty array
            // leaves the size unchanged.
            for (int i = 0; i < sizeArray.Count; ++i) {
                if ( i == 0 ) {
                    description_.effectCollisionSize_ = (float)(double)sizeArray[i];
                }
            }
        }
    }

    public override void activeAct( int remainCount ) {
        monster_.Buffs.register( new DefeatReinforcementCondition( monster_, monster_.DefeatReinforcementData, description_, remainCount ) );
    }
}
