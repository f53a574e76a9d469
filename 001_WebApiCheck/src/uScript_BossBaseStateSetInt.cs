using UnityEngine;

[FriendlyName("State Set Int", "ボスのメカニムの整数パラメータを設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseStateSetInt : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// With hostOnly set, only the device that runs the host logic sets the value.
	/// </summary>
	public void In(BossBase bossBase, string name, int value, [SocketState(false, false)] bool hostOnly)
	{
		var behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if (!hostOnly || behavior.IsAllowHostOnlyLogic) {
			behavior.MainAnimator.SetInteger(name, value);
		}
	}
}
