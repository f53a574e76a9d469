using System.Collections.Generic;

using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Guide Effect", "開始位置から終了位置までに予兆エフェクトを出す")]
public class uScript_BossBaseCreateGuideEffect : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		Vector3 start,
		Vector3 target
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		Transform t = bossBase.transform;
		// A zero start means the boss position, so a start at the origin is treated the same way.
		if(start == Vector3.zero)
		{
			start = bossBase.Position;
		}
		// Direction and count come from start to the target.
		Vector3 d = target - start;
		Vector3 n = d.normalized * 600f;
		Vector3 p = start;
		List<BossEffectBody> effects = new List<BossEffectBody>();
		// Markers sit every 600 units, counting both ends. A distance of 1500 gives markerSteps 2 and
		// markers at 0, 600 and 1200.
		int markerSteps = (int)(d.magnitude/n.magnitude);
		for(int i = 0 ; i <= markerSteps ; i++)
		{
			effects.Add(new BossEffectBody(mecanim.createEffect("eff_bo01_08_18", p, Quaternion.identity)));
			p += n;
		}
	}
}
