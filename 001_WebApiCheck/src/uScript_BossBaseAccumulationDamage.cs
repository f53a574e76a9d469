/*
 * Reads the boss's accumulated damage. Reset reads the value first and clears it afterwards, so
 * its output is the total from before the reset.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Accumulation Damage", "累積ダメージの取得")]
public class uScript_BossBaseAccumulationDamage : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)]
		BossBase bossBase,
		out long value
	)
	{
		value = bossBase.AccumulationDamage;
	}

	public void Reset(
		[SocketState(true, false)]
		BossBase bossBase,
		out long value
	)
	{
		value = bossBase.AccumulationDamage;
		bossBase.resetAccumulationDamage();
	}
}
