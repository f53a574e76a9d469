using UnityEngine;

[FriendlyName("Can Use MonsterBall", "城ボスがモンスターボールを使えるか判断する")]
[NodePath("Nest/Actions/Boss/014")]
public class uScript_BossBase014CanUseMonsterBall : uScriptLogic
{
	public bool OK { get; private set; }
	public bool NG { get { return !OK; } }

	/// <summary>
	/// OK when the boss's level parameters name the monster that a bronze ball (the commonest
	/// grade) lets out and at least one of it.
	/// </summary>
	public void In(
		[SocketState(true, false)]
			BossBase bossBase
	)
	{
		var levelParams = (bossBase.BossBehavior as BossBehaviorMecanimBase).LevelParams;
		OK = levelParams.ContainsKey("chr_id_bronz")
			&& !string.IsNullOrEmpty(levelParams.getString("chr_id_bronz"))
			&& levelParams.ContainsKey("unit_cnt_bronz")
			&& levelParams.getInt("unit_cnt_bronz") > 0;
	}
}
