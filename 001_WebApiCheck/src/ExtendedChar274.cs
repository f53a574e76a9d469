/*
 * Sets up an aura that adds cannon wait to buildings of chosen categories. setup reads a
 * level-chosen extra wait and span, an effect name, a category bitmask and a follow-effect id from
 * the character table. activeAct passes the values to the building manager, centred on the middle
 * grid cell of the field, and then registers an AngelaAuraCondition carrying the follow effect. If
 * setup has not run, activeAct sends zeros and an empty effect.
 */
using System;
using UnityEngine;

/// <summary>
/// フィールド中央を基点に、対象カテゴリの建物の砲撃待ち時間を増加させるオーラを発生させる
/// </summary>
public class ExtendedChar274 : ExtendedAction {
    private const string columnEffectLvList = "effectLvList";
    private const string columnAdditionalWaitList = "additionalWaitList";
    private const string columnAdditionalSpanList = "additionalSpanList";
    private const string columnSpanCategoryList = "spanCategoryList";
    private const string columnSkillEffect = "skillEffect";
    private const string columnSkillFollowEffect = "skillFollowEffect";

    private AngelaAuraCondition.Description description_;

    private string skillEffect_ = string.Empty;
    private int additionalWait_;
    private int additionalSpan_;
    private ulong spanCategory_;

    public ExtendedChar274( CommonMonster monster ) : base( monster ) {
    }

    /// <summary>
    /// Same lookup as ExtendedChar134.getTableParam: effectLvList holds the thresholds and the
    /// named column holds the values. A missing array gives 0.
    /// </summary>
    private int getTableParam( int lv, string column, Monster_legend_characterTableAccessor mlcta ) {
        // 魔人候補の能力値参照用拡張パラメータロード
        // 順番：レベルリミット値、元値
        ParameterTable.Array lv_array = mlcta.getArray( columnEffectLvList );
        ParameterTable.Array atkadd_array = mlcta.getArray( column );

        //配列が設定されていない場合の対策
        if ( lv_array == null || lv_array.Count == 0 ) {
            return 0;
        }

        if ( atkadd_array == null || atkadd_array.Count == 0 ) {
            return 0;
        }

        int idx = lv_array.Count - 1;
        for ( int i = idx; i >= 0; i-- ) {
            if ( lv >= ( int )( double )lv_array[ i ] ) {
                idx = i;
                break;
            }
        }
        if ( idx >= atkadd_array.Count ) {
            idx = atkadd_array.Count - 1;
        }

        return ( int )( double )atkadd_array[ idx ];
    }

    public override void setup() {
        Monster_legend_characterTableAccessor mlcta = getTable();

        // Both the wait list and the span list use effectLvList as their level thresholds.
        additionalWait_ = getTableParam( monster_.Level, columnAdditionalWaitList, mlcta );
        additionalSpan_ = getTableParam( monster_.Level, columnAdditionalSpanList, mlcta );

        skillEffect_ = mlcta.getString( columnSkillEffect );

        ParameterTable.Array spanCategoryList = mlcta.getArray( columnSpanCategoryList );
        // A missing or empty category list leaves spanCategory_ unchanged (0 before the first
        // setup). Otherwise the mask is rebuilt by ORing the target id of each listed category.
        int size = spanCategoryList == null ? 0 : spanCategoryList.Count;
        if ( size > 0 ) {
            spanCategory_ = 0;
            for ( int i = 0; i < size; ++i ) {
                spanCategory_ |= monster_.monsterMgr_.getAttackTargetId( PoliticBuildingCategoryConv.stringToDefenseCategory( spanCategoryList[ i ].ToString() ) );
            }
        }

        description_.shieldEffectId_ = mlcta.getString( columnSkillFollowEffect );
    }

    public override void activeAct( int remainCount ) {
        Vector3 worldPos = Vector3.zero;

        PoliticField map = BattleShare.Map.field_;
        // Takes half of each grid dimension, so a 20 x 14 field gives grid (10, 7). The main grid
        // then converts that cell to a world position.
        worldPos = map.MainGrid.getGridToWorldPosition( new Vector2( BattleShare.Map.Field.FieldGridNumX / 2, BattleShare.Map.Field.FieldGridNumY / 2 ) );

        // The cannon-wait change is applied through the building manager, keyed by the summoning
        // user's id. This is separate from the condition registered below, which only carries the
        // follow-effect description.
        BattleShare.Map.BuildingManager.setAdditionalCannonWaitRate( monster_.summonUserId_, skillEffect_, worldPos, additionalSpan_, additionalWait_, spanCategory_, remainCount );

        monster_.Buffs.register( new AngelaAuraCondition( monster_, monster_.AngAuraData, description_, remainCount ) );
    }
}
