using UnityEngine;

[FriendlyName("State Set Bool", "ボスのメカニムの真偽パラメータを設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseStateSetBool : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// With hostOnly set, only the device that runs the host logic sets the value.
	/// </summary>
	public void In(BossBase bossBase, string name, bool value, [SocketState(false, false)] bool hostOnly)
	{
		var behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if (!hostOnly || behavior.IsAllowHostOnlyLogic) {
			behavior.MainAnimator.SetBool(name, value);
		}
	}
}
