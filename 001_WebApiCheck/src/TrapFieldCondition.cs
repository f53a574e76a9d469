/*
 * Trap field placed at a monster. The constructor computes the skill's damage parameters from the
 * monster's own and sets their range from the shared Data. prepare replaces any trap already
 * recorded in Data, plays an optional start effect and aura, and spawns the damaging trap effect
 * at the monster's position. Each update lowers the remaining count and moves the trap and aura
 * effects to the monster; the condition stays available while the count is above zero. dispose
 * stops the trap and aura effects.
 */
using UnityEngine;

/// <summary>
/// トラップフィールド条件
/// </summary>
public class TrapFieldCondition : ConditionBase {

    protected CommonMonster monster_;
    protected Data data_;
    private SkillParam skill_;
    private DamageParameter skillDamage_;

    // トラップモンスター設定情報
    protected Description description_;

    // 残り設置数
    protected int remainCount_;

    // 常時発生エフェクト
    protected ParticlePlayer.Handle effectHandle_;
    protected PoliticEffectBody trapEffect_;

    // 常時発生背景エフェクト
    protected ParticlePlayer.Handle auraHandle_;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="monster">条件を付与するモンスター</param>
    /// <param name="data">ステータスを保持する</param>
    /// <param name="description">トラップ設定情報</param>
    /// <param name="remainCount">残り設置数</param>
    /// <param name="trapSkill">トラップのスキル</param>
    public TrapFieldCondition( CommonMonster monster, Data data, Description description, int remainCount, SkillParam trapSkill ) {
        monster_ = monster;
        data_ = data;
        skill_ = trapSkill;
        // The skill damage is computed once, when the condition is constructed.
        skillDamage_ = skill_.calcActiveSkillDamage( monster_.DamageParameter, 1 );
        // Range comes from Data.skillRange_, which ExtendedChar134.setup fills before any
        // condition is built.
        skillDamage_.base_.range_ = data_.skillRange_;

        description_ = description;
        remainCount_ = remainCount;
        effectHandle_ = null;
        auraHandle_ = null;
    }

	protected override bool isAvailable() {
        return remainCount_ > 0;
	}

	protected override void update() {
        // The count drops by one per update, so it counts updates. For example, 3 gives three
        // updates before isAvailable returns false.
        if ( remainCount_ > 0 ) {
            remainCount_--;
        }

		// The trap effect body and its particle handle are moved together, and only while the
		// handle is active.
		if ( effectHandle_ != null && effectHandle_.IsActive ) {
			effectHandle_.Position = monster_.Position;
			trapEffect_.Position = monster_.Position;
		}

        if ( auraHandle_ != null && auraHandle_.IsActive ) {
            auraHandle_.Position = monster_.Position;
        }
    }

    protected override void prepare() {
        // Data tracks one trap at a time. The previous trap is invalidated before this one is
        // recorded.
        if ( data_.LatestCondition != null ) {
            //上書き登録時は上書きされる側のモンスターの情報を更新させる
            data_.LatestCondition.invalidate();
        }
        data_.LatestCondition = this;

        // 設置時一回目発生エフェクトを再生
        if ( description_.trapFirstEffectId_ != string.Empty ) {
            BattleShare.Map.EffectPlayer.play( description_.trapFirstEffectId_, monster_.Position, Quaternion.identity, Side.Type.None, null );
        }


        if ( description_.trapAuraEffectId_ != string.Empty ) {
            // Requested before each playback whose result this condition keeps and moves.
            BattleShare.Map.EffectPlayer.setNextPlayClone();
            auraHandle_ = BattleShare.Map.ParticlePlayer.play( description_.trapAuraEffectId_, monster_.Position, Vector3.one, Color.white );
        }

        BattleShare.Map.EffectPlayer.setNextPlayClone();
        // The trap effect carries skillDamage_ and its attacker side. It is then tagged with the
        // effect id as its hit skill and with the skill itself.
        trapEffect_ = BattleShare.Map.EffectPlayer.play( 
            description_.trapEffectId_, 
            monster_.Position, 
            Quaternion.identity, 
            skillDamage_, 
            skillDamage_.event_.attackerSide_, 
            null );
        trapEffect_.DamageParam.event_.hitSkill_ = description_.trapEffectId_;
        trapEffect_.EffectSkill = skill_;
        effectHandle_ = trapEffect_.ParticleHandle;
    }

    protected override void dispose() {
        // The trap body is stopped only while its particle handle is still active.
        if ( effectHandle_ != null && effectHandle_.IsActive ) {
            effectHandle_.stop();
            effectHandle_ = null;

            trapEffect_.stop();
            trapEffect_ = null;
        }
		if ( auraHandle_ != null && auraHandle_.IsActive ) {
            auraHandle_.stop();
            auraHandle_ = null;
        }
    }

    // トラップフィールド保持用クラス
    public class Data {
        /// <summary>
        /// Range that each new TrapFieldCondition copies into its skill damage.
        /// </summary>
        public int skillRange_;

        public Data() {
            LatestCondition = null;
        }

        public TrapFieldCondition LatestCondition { get; set; }

        /// <summary>
        /// Returns false when no trap is recorded; otherwise it returns the recorded trap's
        /// remaining-count check.
        /// </summary>
        public bool isAvailable() {
            if ( LatestCondition == null ) {
                return false;
            }
            return LatestCondition.isAvailable();
        }
    }

    // トラップフィールド情報
    public struct Description {
        // 設置中に発生するエフェクト
        public string trapEffectId_;
        // 設置開始時に一回だけ発生するエフェクト
        public string trapFirstEffectId_;
        // 設置中に常時発生する背景エフェクト(Particle)
        public string trapAuraEffectId_;
	}
}
