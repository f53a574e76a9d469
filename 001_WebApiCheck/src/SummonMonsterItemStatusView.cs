/*
 * Shows a monster's name, level, unit type and experience with a progress bar. setStatus fills the
 * fields from a status, or shows dashes for null. Start writes the label titles and blanks the
 * values if no status was set before it ran.
 */
using UnityEngine;

public class SummonMonsterItemStatusView : MonoBehaviour
{

    [SerializeField] private SpriteText name_;
    [SerializeField] private SpriteText      level_;
    [SerializeField] private SpriteText unit_;
    [SerializeField] private SpriteText exp_;
    [SerializeField] private BTProgressBar  expBar_;

	/// <summary>
	/// Becomes true only after a non-null status, so a status set before Start is not overwritten
	/// with blanks.
	/// </summary>
	private bool       hasSetStatus = false;
    void Start()
    {
        var message = Singleton<MessageTableAccessor>.Instance;
        level_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Level");
        unit_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Unit");
        exp_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Exp");

        if (!hasSetStatus)
        {
            setStatus(null);
        }
    }
  
    // ラベルの文字を登録する
    protected void setLabelText()
    {
        // Writes the same three label titles that Start writes.
        var message = Singleton<MessageTableAccessor>.Instance;
        level_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Level");
        unit_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Unit");
        exp_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Exp");
    }

    public void setStatus(summonMonsterStatus status)
    {
        // サーバーデータが未取得ならブランク画面表示
        if (status == null)
        {
            name_.Text         = "---";
            level_.Text       = "---";
            exp_.Text = "---";
            unit_.Text = "---";
            // The bar rate is only changed while the bar is active in the hierarchy.
            if (expBar_.gameObject.activeInHierarchy)
            {
                expBar_.Rate = 0f;
            }
            return;
        }


		hasSetStatus = true;

        //レベル
        level_.Text = status.Level.ToString();

        MonsterBaseStatusContainer statusContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(status);

        
		unit_.Text = statusContainer.unit_;
		name_.Text = statusContainer.name_;
		
		if (expBar_.gameObject.activeInHierarchy)
		{
			// next is the total experience needed for the next level and need is the span of the
			// current level; for example LevelBaseExp 100, Exp 130 and NextExp 70 give next 200,
			// need 100 and a rate of 1 - 70/100 = 0.3.
			var next = status.NextExp + status.Exp;
			var need = next - status.LevelBaseExp;	// このレベルに必要な経験値
			// A zero span would divide by zero, so the bar shows empty instead.
			if(need == 0)
			{
				expBar_.Rate = 0f;
			}
			else
			{
				expBar_.Rate = 1f - (float)status.NextExp / (float)need;
			}
			// The experience text is only updated while the bar is active, and it is formatted
			// with separators.
			exp_.Text = StringUtil.ToSeparatorString(status.Exp);
		}
    }
}
