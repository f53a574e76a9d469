/*
 * Builds a uScriptLotteryBox from number, weight and frequency arrays, and gives it the random
 * generator that was chosen when the node was parented.
 */
using UnityEngine;

[FriendlyName ("LotteryBox Create", "抽選オブジェクトを作成する")]
[NodePath ("Nest/Actions")]
public class uScript_LotteryBoxCreate : uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}




	//
	//####################################################################################
	//

	private Xorshift generator = null;





	public void In (
		int[] numbers,
		float[] weights,
		int[] frequencies,

		out uScriptLotteryBox lotteryBox
	)
	{
		lotteryBox = new uScriptLotteryBox( generator, numbers, weights, frequencies );
	}




	public override void SetParent (GameObject parent)
	{
		base.SetParent (parent);

		uScriptRandom rand = parent.GetComponent< uScriptRandom >();
		// A uScriptRandom on the parent supplies its own generator, and otherwise the global one
		// is used. In depends on this having run first.
		generator = (rand == null) ? uScriptRandom.GlobalGenerator : rand.Generator;
	}
}
