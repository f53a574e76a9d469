using UnityEngine;

[FriendlyName("Create Flare Bomb", "巨人ボスの指から焼夷弾を放つ")]
[NodePath("Nest/Actions/Boss/008")]
public class uScript_BossBase008CreateFlareBomb : uScriptLogic
{
	private Xorshift generator_;

	public bool Out { get { return true; } }

	/// <summary>
	/// One bomb from each finger of the given boss part, flying for about duration seconds.
	/// </summary>
	public void In(
		[SocketState(true, false)]
			BossBase bossBase,
		float duration,
		float force
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var body = new GameObject("FlareBomb");
		var bomb = body.AddComponent<BossObject_01_0008_FlareBomb>();
		bomb.initialize(bossBase);
		bomb.setup(bossBase, duration, force, generator_);
		mecanim.registerGameObject(body);
	}

	/// <summary>
	/// Uses the parent's uScriptRandom generator when there is one, and the global generator
	/// otherwise.
	/// </summary>
	public override void SetParent(GameObject parent)
	{
		base.SetParent(parent);
		var random = parent.GetComponent<uScriptRandom>();
		generator_ = (random == null) ? uScriptRandom.GlobalGenerator : random.Generator;
	}
}
