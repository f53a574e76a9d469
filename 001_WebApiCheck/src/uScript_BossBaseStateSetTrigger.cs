using UnityEngine;

[FriendlyName("State Set Trigger", "ボスのメカニムのトリガーを立てる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseStateSetTrigger : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// With hostOnly set, only the device that runs the host logic sets the trigger.
	/// </summary>
	public void In(BossBase bossBase, string name, [SocketState(false, false)] bool hostOnly)
	{
		var behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if (!hostOnly || behavior.IsAllowHostOnlyLogic) {
			behavior.MainAnimator.SetTrigger(name);
		}
	}
}
