/*
 * Draws one side of the evolution comparison. It fills the sibling SummonMonsterStatusView,
 * attaches a pooled monster icon and formats the name and level line. The icon taken in setStatus
 * must go back through free, so setStatus has to run before free.
 */
using UnityEngine;

public class SummonMonsterEvolutionStatusView : MonoBehaviour {

	[SerializeField]
	private GameObject monsterRoot_;
	[SerializeField]
	private SpriteText nameLevelText_;
	private monsterIcon icon_;
	
	public void setStatus(summonMonsterStatus status)
	{
		GetComponent<SummonMonsterStatusView>().setStatus(status, SummonMonsterSubDetailController.Disp.LegendEvolution, true);
		
		// The icon is borrowed from the shared pool and returned in free.
		icon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		icon_.transform.parent = monsterRoot_.transform;
		icon_.transform.localPosition = Vector3.zero;
		icon_.transform.localScale = Vector3.one;
		icon_.setup(status, monsterIcon.ParameterView.None);
		
		var msgTable = Singleton<MessageTableAccessor>.Instance; 
		string text_ = msgTable.getMessage("SystemMsg_AnimaUnlock_AnimaLv");
		nameLevelText_.Text = StringUtil.format(text_, new object[]{
			msgTable.getMessage( Singleton<MonsterTableAccessor>.Instance.getNameId(status.MonsterId) ),
			status.Level
		});
	}

	/// <summary>
	/// Passes both statuses to the sibling status view for comparison colouring.
	/// </summary>
	public void changeComparisonColor(summonMonsterStatus x, summonMonsterStatus y)
	{
		var view = GetComponent<SummonMonsterStatusView>();
		view.changeColorComparisonState(x, y);
	}

	public void free()
	{
		icon_.transform.parent = null;
		icon_.free();
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(icon_);
	}
}
