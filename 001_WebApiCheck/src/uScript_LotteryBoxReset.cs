/*
 * Calls reset on the given lottery box and continues through Out.
 */
using UnityEngine;

[FriendlyName ("LotteryBox Reset", "抽選オブジェクトを初期化する")]
[NodePath ("Nest/Actions")]
public class uScript_LotteryBoxReset : uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}

	public void In (
		uScriptLotteryBox lotteryBox
	)
	{
		lotteryBox.reset();
	}
}
