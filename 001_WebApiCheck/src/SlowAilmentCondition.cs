/*
 * Slow status ailment. It holds a remaining duration and an effect amount, lowers the duration by
 * the fixed time step on each update, and stays available while the duration is above zero. The
 * shared Data records the latest slow condition: prepare invalidates any earlier one, records
 * itself, tints the model and plays the hit effect. dispose clears the record.
 */
using UnityEngine;

/// <summary>
/// スロー状態異常条件
/// </summary>
public class SlowAilmentCondition : ConditionBase {
    // 状態異常発動エフェクト
    const string effectName_ = "eff_bld1_hit_shock";

    CommonMonster monster_;
    Data data_;
    float durationTime_;
    float effectivity_;

    public SlowAilmentCondition( CommonMonster monster, Data data, float durationTime, float effectivity ) {
        monster_ = monster;
        data_ = data;
        durationTime_ = durationTime;
        effectivity_ = effectivity;
    }

    // モンスターの色変更
    static readonly Color modelColor_ = new Color( 0.423f, 0.749f, 1f );

    /// <summary>
    /// 効果量を返す
    /// </summary>
    public float getEffectivity() {
        return effectivity_;
    }

    protected override bool isAvailable() {
        // For example, a duration of 3.0 with a 0.02 step lasts about 150 updates.
        return durationTime_ > 0;
    }

    protected override void update() {
        durationTime_ -= PoliticUtil.fixedDeltaTime;
    }

    protected override void prepare() {
        if ( data_.LatestCondition != null ) {
            // 上書き登録時は上書きされる側のモンスターの情報を更新させる
            data_.LatestCondition.invalidate();
        }
        // Recorded last, so Data always points at the newest slow condition.
        data_.LatestCondition = this;

        monster_.setColor( modelColor_ );

        // 状態異常発動時のエフェクトを再生
        BattleShare.Map.EffectPlayer.play( effectName_, monster_.Position, Quaternion.identity, ( DamageParameter )null, null );
    }

    protected override void dispose() {
        data_.LatestCondition = null;
    }

    // スロー状態保持用クラス
    public class Data {
        public Data() {
            LatestCondition = null;
        }

        public SlowAilmentCondition LatestCondition { get; set; }

        /// <summary>
        /// Returns false when no condition is recorded; otherwise it returns that condition's
        /// duration check.
        /// </summary>
        public bool isAvailable() {
            if ( LatestCondition == null ) {
                return false;
            }
            return LatestCondition.isAvailable();
        }
    }
}
