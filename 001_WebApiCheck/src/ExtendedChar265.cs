/*
 * Registers a condition that acts while the monster's DamageParameter reports a buff: it sets the
 * ailment resistance to all bits and keeps an effect on the monster's position. When the buff is
 * gone, the condition restores the resistance captured at its construction and stops the effect.
 * setup looks up the effect name in the extra-buff table using a key built from monster id and
 * level, and registers the condition even when no table is available.
 */
using UnityEngine;

/// <summary>
/// バフ中は全ての状態異常を無効化し、エフェクトを表示する
/// </summary>
public class ExtendedChar265 : ExtendedAction {
    private string effectName_;

    public ExtendedChar265(CommonMonster monster) : base(monster) {
        effectName_ = null;
	}

	public override void setup() {
        Monster_extra_buffTableAccessor mebta = Singleton<Monster_extra_buffTableAccessor>.Instance;
        if ( mebta != null ) {
            // The key is the id, an underscore and the level padded to three digits. For example,
            // id 12 at level 5 gives "12_005".
            string key = monster_.monsterId_ + "_" + monster_.Level.ToString( "D3" );
            effectName_ = mebta.getStart_eff( key );
        }
        // When the lookup is skipped, the name stays null and the effect is simply never played.
        monster_.Buffs.register(new Extender(monster_, effectName_) );
    }


    public class Extender : ConditionBase {
        CommonMonster monster_;
        string effectName_;
        ParticlePlayer.Handle effectHandle_;
        int resistStatusAilmentType_backup;

        public Extender( CommonMonster monster, string effectName ) {
            monster_ = monster;
            effectName_ = effectName;

            effectHandle_ = null;
            // Resistance value at construction time, written back whenever no buff is active.
            resistStatusAilmentType_backup = monster_.DamageParameter.defense_.resistStatusAilmentType_;
        }

        protected override void update() {
            if ( monster_.DamageParameter.isBuff() )
            {
                // int.MaxValue sets every bit except the sign bit.
                monster_.DamageParameter.defense_.resistStatusAilmentType_ = int.MaxValue;

                // Starts the effect once per buff period. The handle is cleared when the buff
                // ends, so a later buff plays the effect again.
                if ( effectHandle_ == null && !string.IsNullOrEmpty( effectName_ ) ) {
                    effectHandle_ = BattleShare.Map.ParticlePlayer.play( effectName_, monster_.Position, Vector3.one, Color.white );
                }

                // Follows the monster only while the effect is still active.
                if ( effectHandle_ != null && effectHandle_.IsActive ) {
                    effectHandle_.Position = monster_.Position;
                }
            }
            else
            {
                monster_.DamageParameter.defense_.resistStatusAilmentType_ = resistStatusAilmentType_backup;
                if ( effectHandle_ != null && effectHandle_.IsActive ) {
                    effectHandle_.forceStop();
                    effectHandle_ = null;
                }
            }
        }

        protected override void dispose() {
            // Stops the effect only; the resistance value is left as it is.
            if ( effectHandle_ != null && effectHandle_.IsActive ) {
                effectHandle_.forceStop();
                effectHandle_ = null;
            }
        }
    }
}
