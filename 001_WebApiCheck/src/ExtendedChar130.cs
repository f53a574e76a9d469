/*
 * Heals the monster by a percentage of the damage of each critical hit and plays an effect chosen
 * by level at the hit position. setup reads the heal rate and the effect id and also applies the
 * base class's defense category and attack-cut settings. critical uses those values later.
 */
using System;
using UnityEngine;

/// <summary>
/// クリティカル発生時、与ダメージの一定割合を回復しエフェクトを再生する
/// </summary>
public class ExtendedChar130 : ExtendedAction {
    private const string columnCritialHealRate = "criticalHealRate";
    private const string columnEffectLvList = "effectLvList";
    private const string columnEffectIdList = "effectIdList";

    private string criticalEffectId_;
    private int healRate_;

    public ExtendedChar130( CommonMonster monster ) : base( monster ) {
    }

    public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

        setAntiCategory( table );
        setAttackCutRate( table );

        healRate_ = table.getValueInt( columnCritialHealRate );

        ParameterTable.Array lvList = table.getArray( columnEffectLvList );
        // If the level list is missing or empty, no effect id is chosen and the field holds an
        // empty string.
        int changeLevelIndex = getChangeLevelIndex( monster_.Level, lvList );
        if ( changeLevelIndex >= 0 ) {
            ParameterTable.Array effectIdList = table.getArray( columnEffectIdList );
            criticalEffectId_ = effectIdList[ changeLevelIndex ].ToString();
        } else {
            criticalEffectId_ = string.Empty;
        }
    }

    public override void critical( DamageParameter.HitParameter hitParam ) {
        if ( hitParam.isCritical_ ) {

            Vector3 velocity = Vector3.zero;
            // Passes a negative damage amount. For example, damage 500 with rate 20 gives -500 *
            // 20 / 100 = -100.
            monster_.addDamageL( 0, -hitParam.damage_ * healRate_ / 100, ref velocity );

            monster_.Map.EffectPlayer.play( criticalEffectId_, monster_.DamageParameter.event_.hitPosition_, Quaternion.identity, monster_.DamageParameter, monster_.SideType, null );
        }
    }
}
