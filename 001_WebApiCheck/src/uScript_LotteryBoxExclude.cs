/*
 * Passes one number to the given lottery box's exclude call, then continues through Out.
 */
using UnityEngine;

[FriendlyName ("LotteryBox Exclude", "抽選オブジェクトから特定の値を除外する")]
[NodePath ("Nest/Actions")]
public class uScript_LotteryBoxExclude : uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}

	public void In (
		uScriptLotteryBox lotteryBox,
		int number
	)
	{
		lotteryBox.exclude( number );
	}
}
