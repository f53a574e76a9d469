using UnityEngine;

[FriendlyName("State Transition", "ボスのメカニムを指定した状態へ遷移させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseStateTransition : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// Goes through the same path as a motion's transit event, so nothing changes once the game
	/// has ended. With hostOnly set, only the device that runs the host logic moves the state.
	/// </summary>
	public void In(BossBase bossBase, string name, [SocketState(false, false)] bool hostOnly)
	{
		var behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if (!hostOnly || behavior.IsAllowHostOnlyLogic) {
			behavior.onMotionTransitState(name);
		}
	}
}
