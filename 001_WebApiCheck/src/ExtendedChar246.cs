/*
 * Switches a power-up state on and off from damage(). When HP drops to or below a threshold
 * percentage of max HP, the monster gets a level-chosen attack rate and acceleration, another
 * shadow id and double its default scale. When HP rises above the threshold again, these are reset
 * to fixed values. Before setup the threshold is 0, so only HP at or below 0 would trigger the
 * power-up.
 */
using System;
using UnityEngine;

/// <summary>
/// HPが一定以下になると攻撃力・移動速度が上昇し、巨大化する
/// HPが閾値を上回ると元に戻る
/// </summary>
public class ExtendedChar246 : ExtendedAction {
    private const string columnPowerupThresholdHpRate = "powerupThresholdHpRate";
    private const string columnPowerupLvList = "powerupLvList";
    private const string columnPowerupAtkList = "powerupAtkList";
    private const string columnPowerupMoveSpeedList = "powerupMoveSpeedList";

    private long powerupThresholdHp_;

    private int powerUpAtk_;
    private int powerUpMoveSpeed_;

    /// <summary>
    /// Lets powerUp and resetPowerUp run only when HP crosses the threshold, not on every hit.
    /// </summary>
    private bool isDuringPowerup_;

    public ExtendedChar246( CommonMonster monster ) : base( monster ) {
    }

    static readonly Vector3 powerUpScale = new Vector3( 2.0f, 2.0f, 2.0f );

    public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

        setAntiCategory( table );
        setAttackCutRate( table );
        setAntiKnockbackForce( table );

        isDuringPowerup_ = false;
        
        int hpRate = table.getValueInt( columnPowerupThresholdHpRate );
        // Percent of max HP. For example, max HP 10000 with rate 30 gives 3000.
        powerupThresholdHp_ = monster_.MaxHpL * hpRate / 100;

        ParameterTable.Array lvList = table.getArray( columnPowerupLvList );
        int changeLevelIndex = getChangeLevelIndex( monster_.Level, lvList );

        ParameterTable.Array powerUpAtkList = table.getArray( columnPowerupAtkList );
        if ( changeLevelIndex >= 0 && powerUpAtkList != null && powerUpAtkList.Count > 0 ) {
            // The level index is clamped into the value list, so a shorter list uses its last
            // entry. Without level data or values, the rate defaults to 100.
            powerUpAtk_ = ( int )( double )powerUpAtkList[ Mathf.Clamp( changeLevelIndex, 0, powerUpAtkList.Count - 1 ) ];
        } else {
            powerUpAtk_ = 100;
        }

        ParameterTable.Array powerUpMoveSpeedList = table.getArray( columnPowerupMoveSpeedList );
        if ( changeLevelIndex >= 0 && powerUpMoveSpeedList != null && powerUpMoveSpeedList.Count > 0 ) {
            powerUpMoveSpeed_ = ( int )( double )powerUpMoveSpeedList[ Mathf.Clamp( changeLevelIndex, 0, powerUpMoveSpeedList.Count - 1 ) ];
        } else {
            // Missing speed data means no acceleration during the power-up.
            powerUpMoveSpeed_ = 0;
        }
    }

    public override void damage() {
        long curHpL = monster_.HpL;
        // HP exactly at the threshold counts as under it.
        bool isUnderThresholdHp = curHpL <= powerupThresholdHp_;

        if ( !isDuringPowerup_ ) {
            if ( isUnderThresholdHp ) {
                powerUp();
            }
        } else {
            if ( !isUnderThresholdHp ) {
                resetPowerUp();
            }
        }
    }

    private void powerUp() {
        isDuringPowerup_ = true;

        monster_.DamageParameter.attack_.specialBoostAtkRate_ = powerUpAtk_;
        monster_.Acceleration = powerUpMoveSpeed_;

        monster_.Model.ShadowId = 5;
        monster_.Model.Scale = powerUpScale * monster_.DefaultScale;
    }

    private void resetPowerUp() {
        isDuringPowerup_ = false;

        // Writes fixed values (rate 100, acceleration 0, shadow 4, default scale) rather than
        // values saved before powerUp.
        monster_.DamageParameter.attack_.specialBoostAtkRate_ = 100;
        monster_.Acceleration = 0.0f;

        monster_.Model.ShadowId = 4;
        monster_.Model.Scale = Vector3.one * monster_.DefaultScale;
    }
}
