using UnityEngine;

/// <summary>
/// Keeps an effect on a node of a model each fixed frame. It lives on the model's object, so it
/// ends with it; the effect stops when the node is gone.
/// </summary>
public class BossObject_01_NodeTraceEffect : BossObjectBase
{
	/// <summary>The effect is made from its alias at the node.</summary>
	public void setup(Transform node, string effectAlias)
	{
		var behavior = Boss.BossBehavior as BossBehaviorMecanimBase;
		setup(node, (node == null) ? null : behavior.createEffect(effectAlias, node.position, node.rotation));
	}

	public void setup(Transform node, PoliticEffectBody effect)
	{
		node_ = node;
		effect_ = effect;
		follow();
	}

	protected override void bossUpdate()
	{
		follow();
	}

	private void follow()
	{
		if (effect_ == null) {
			return;
		}
		if (node_ == null || !effect_.IsValid) {
			effect_.stop();
			effect_ = null;
			return;
		}
		effect_.setPosition(node_.position, false);
	}

	private void OnDestroy()
	{
		if (effect_ != null) {
			effect_.stop();
			effect_ = null;
		}
	}

	private Transform node_;
	private PoliticEffectBody effect_;
}
