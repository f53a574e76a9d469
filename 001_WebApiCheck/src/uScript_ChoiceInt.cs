using UnityEngine;

[FriendlyName("Choice Int", "重み付きで整数を一つ選ぶ")]
[NodePath("Nest/Actions")]
public class uScript_ChoiceInt : uScriptLogic
{
	private Xorshift generator_;

	public bool Out { get { return true; } }

	/// <summary>
	/// weight[i] is the weight of list[i]; an entry without a weight, or with a weight of zero or
	/// less, is never picked. defaultValue comes out when nothing can be picked.
	/// Example: list {1, 2}, weight {100, 300} gives 2 three times in four.
	/// </summary>
	public void In(int[] list, float[] weight, [SocketState(false, false)] int defaultValue, out int result)
	{
		result = defaultValue;
		int count = (list == null || weight == null) ? 0 : Mathf.Min(list.Length, weight.Length);
		float total = 0f;
		for (int i = 0; i < count; i++) {
			if (weight[i] > 0f) {
				total += weight[i];
			}
		}
		if (total <= 0f) {
			return;
		}
		float rand = generator_.Range(0, total);
		float sum = 0f;
		for (int i = 0; i < count; i++) {
			if (weight[i] <= 0f) {
				continue;
			}
			sum += weight[i];
			result = list[i];
			if (sum >= rand) {
				return;
			}
		}
	}

	/// <summary>
	/// A uScriptRandom on the parent object gives this node that object's generator; without one
	/// the shared global generator is used.
	/// </summary>
	public override void SetParent(GameObject parent)
	{
		base.SetParent(parent);
		uScriptRandom rand = parent.GetComponent<uScriptRandom>();
		generator_ = (rand == null) ? uScriptRandom.GlobalGenerator : rand.Generator;
	}
}
