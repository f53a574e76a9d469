/*
 * Draws a value from a lottery box and sends the flow to Found or NotFound according to the
 * boolean that lot returns.
 */
using UnityEngine;

[NodePath ("Nest/Actions")]
[FriendlyName ("LotteryBox Lot", "抽選オブジェクトから値を抽選する")]
public class uScript_LotteryBoxLot : uScriptLogic
{
	#region データバインディング可能な変数
	public bool Found { get { return found; } }
	public bool NotFound { get { return !found; } }
	#endregion データバインディング可能な変数




	//
	//####################################################################################
	//

	private bool found = false;





	public void In (
		uScriptLotteryBox lotteryBox,
		out int number
	)
	{
		// This starts at int.MaxValue, so number reports that value whenever lot leaves the
		// reference unchanged.
		int result_number = int.MaxValue;
		found = lotteryBox.lot( ref result_number );
		number = result_number;
	}




	public override void SetParent (GameObject parent)
	{
		base.SetParent (parent);
	}
}
