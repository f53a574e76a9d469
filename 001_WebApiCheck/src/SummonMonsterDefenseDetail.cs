/*
 * Shows a defense slot's stat limits. Start loads the fixed labels and the empty-value text. setup
 * scales the monster's HP and attack by a percentage rate, or falls back to setEmpty when HP is
 * zero. A negative attack is shown under the heal label as a positive amount.
 */
using UnityEngine;

/// <summary>
/// ディフェンスモンスター枠の詳細表示Viewクラス
/// </summary>
public class SummonMonsterDefenseDetail : MonoBehaviour {

	[SerializeField] 
	private SpriteText paramRateLabel_;
	[SerializeField] 
	private SpriteText paramRateValue_;
    [SerializeField]
	private SpriteText paramRateDesc_;
	[SerializeField] 
	private SpriteText hpLabel_;
	[SerializeField] 
	private SpriteText hpValue_;
	[SerializeField] 
	private SpriteText atkLabel_;
	[SerializeField] 
	private SpriteText atkValue_;

    private string noParamMsg_ = string.Empty;
    private string atkLabelString_ = string.Empty;
    private string healLabelString_ = string.Empty;

    /// <summary>
    /// 開始
    /// </summary>
    private void Start() {
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

        this.noParamMsg_ = msgTable.getMessage( "SystemMsg_DefenceNothing" );
        this.paramRateLabel_.Text = msgTable.getMessage( "SystemMsg_DefenceLimit_Title" );  
        this.hpLabel_.Text = msgTable.getMessage( "SystemMsg_Hp" );
        this.atkLabelString_ = msgTable.getMessage( "SystemMsg_Atk" );
        this.healLabelString_ = msgTable.getMessage( "SystemMsg_Heal" );  
        this.paramRateDesc_.Text = msgTable.getMessage( "SystemMsg_DefenceLimit_Body2" );  
    }

    /// <summary>
    /// セットアップ
    /// </summary>
    /// <param name="paramRate">制限レート</param>
    /// <param name="hp">hp</param>
    /// <param name="atk">atk</param>
    public void setup( double paramRate, long hp, int atk ) {
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

        // An HP of zero is treated as no monster, so every value shows the no-parameter text.
        if( hp != 0 ) {
            this.paramRateValue_.Text = StringUtil.format( msgTable.getMessage( "SystemMsg_DefenceLimit_Body" ), paramRate );
            // paramRate is a percentage; HP 12000 at rate 50 gives 6000, and the cast truncates
            // any fraction.
            this.hpValue_.Text = StringUtil.ToSeparatorString( ( long )( hp * paramRate / 100f ) );
            int atkNextValue = (int)(atk * paramRate / 100f);
            // A positive attack that truncates to 0 is shown as 1; for example, attack 1 at rate
            // 50 gives 0.5, which truncates to 0 and is raised to 1.
            if (atkNextValue == 0 && atk > 0)
            {
                atkNextValue = 1;
            }
            if (atk >= 0)
            {
                this.atkLabel_.Text = this.atkLabelString_;
            }
            else
            {
                // A negative attack is shown as healing and the scaled value is negated, so -300
                // at rate 50 becomes -150 and is shown as 150.
                this.atkLabel_.Text = this.healLabelString_;
                if (atk<0)
                {
                    atkNextValue*= -1;
                }
            }
            this.atkValue_.Text = StringUtil.ToSeparatorString(atkNextValue);
        }
        else {
            this.setEmpty();
        }
    }

    public void setEmpty() {
        this.paramRateValue_.Text = this.noParamMsg_;
        this.hpValue_.Text = this.noParamMsg_;
        this.atkValue_.Text = this.noParamMsg_;
        // The label goes back to attack because setup may have switched it to heal.
        this.atkLabel_.Text = this.atkLabelString_;
    }

}
