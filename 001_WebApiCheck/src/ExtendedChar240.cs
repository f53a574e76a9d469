/*
 * Configures a barrier condition. setup reads the shield effect ids, builds two penetration
 * category bitmasks (one general, one for knockback), reads the defense and knockback-defense
 * rates, and builds an ailment-resist mask from every status ailment type except none. activeAct
 * registers a BarrierCondition with this description, the monster's BarrierData and the given
 * count.
 */
using System;
using UnityEngine;

/// <summary>
/// 防壁を張る
/// 貫通カテゴリ・ノックバック貫通カテゴリ・防御率を設定し、全ての状態異常に耐性を持たせる
/// </summary>
public class ExtendedChar240 : ExtendedAction {
    private const string columnEffectIdList = "effectIdList";
    private const string columnShieldFirstEffect = "shieldFirstEffectId";
    private const string columnPenetrateCategory = "shieldPenetrateCategory";
    private const string columnKnockbackCategory = "knockbackPenetrateCategory";
    private const string columnAntiDefenseRate = "antiDefenseRate";
    private const string columnAntiNockbackRate = "antiNockbackRate";

    private BarrierCondition.Description description_;

    public ExtendedChar240(CommonMonster monster) : base(monster) {
    }

    public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

        description_.shieldEffectId_      = table.getString( columnEffectIdList );
        description_.shieldFirstEffectId_ = table.getString( columnShieldFirstEffect );

        ParameterTable.Array penetrateCategoryArray = table.getArray( columnPenetrateCategory );
        if ( penetrateCategoryArray != null && penetrateCategoryArray.Count > 0 ) {
            // Each category string becomes a defense category and then a target id from the
            // monster manager, and the ids are ORed into one mask. When the column is missing or
            // empty, the description field keeps its previous value.
            ulong defenseTarget = 0;
            for ( int i = 0; i < penetrateCategoryArray.Count; ++i ) {
                defenseTarget |= monster_.monsterMgr_.getAttackTargetId( PoliticBuildingCategoryConv.stringToDefenseCategory( penetrateCategoryArray[ i ].ToString() ) );
            }
            description_.penetrateCategory_ = defenseTarget;
        }

        ParameterTable.Array knockbackPenetrateCategoryArray = table.getArray( columnKnockbackCategory );
        // Built the same way as the penetrate mask, but from the knockback column.
        if ( knockbackPenetrateCategoryArray != null && knockbackPenetrateCategoryArray.Count > 0 ) {
            ulong defenseTarget = 0;
            for ( int i = 0; i < knockbackPenetrateCategoryArray.Count; ++i ) {
                defenseTarget |= monster_.monsterMgr_.getAttackTargetId( PoliticBuildingCategoryConv.stringToDefenseCategory( knockbackPenetrateCategoryArray[ i ].ToString() ) );
            }
            description_.knockbackPenetrateCategory_ = defenseTarget;
        }

        description_.defenseRate_         = table.getValueInt( columnAntiDefenseRate );
        description_.knockbackDefenseRate_= table.getValueInt( columnAntiNockbackRate );

        // Enum.GetValues lists every StatusAilmentType member. Each member's integer value except
        // none is ORed into the resist mask, so flag-valued members combine into one mask.
        var array = ( DamageParameter.StatusAilmentType[] )Enum.GetValues(typeof(DamageParameter.StatusAilmentType));
        for ( int i = 0; i < array.Length; ++i ) {
            var curType = array[ i ];
            if ( curType != DamageParameter.StatusAilmentType.none ) {
                description_.ailmentResist_ |= ( int )array[ i ];
            }
        }
    }

    public override void activeAct( int remainCount ) {
        monster_.Buffs.register( new BarrierCondition( monster_, monster_.BarrierData, description_, remainCount ) );
    }
}
