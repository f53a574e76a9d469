/*
 * Action nodes for boss 014. The monster ball node launches a ball from a named node with a
 * random, mostly upward velocity and a random grade, and hands the ball the same random generator.
 * The rapid gun node builds a gun parented to a named node and outputs it, so the set-active node
 * can switch it later. The weak activity node reads the state of a named weak point from
 * BossBehavior_01_0014.
 */
using System;

using UnityEngine;

[FriendlyName( "Create MonsterBall", "城ボスのモンスターボール" )]
[NodePath("Nest/Actions/Boss/014")]
public class uScript_BossBase014CreateMonsterBall : uScriptLogic
{
	Xorshift generator;
	/// <summary>
	/// Uses the parent's uScriptRandom generator when that component exists and the global one
	/// otherwise, so balls draw from the same sequence as other users of that generator.
	/// </summary>
	public override void SetParent(GameObject parent)
	{
		base.SetParent(parent);
		
		var random = parent.GetComponent<uScriptRandom>();
		generator = (random == null) ? uScriptRandom.GlobalGenerator : random.Generator;
	}

	public bool Out { get { return true; } }

	public void In(
		[SocketState(true,false)]
			BossBase bossBase,
		string nodeName,
		float speed,
		float delaySpawn
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var trackNode = bossBase.findNode(nodeName);
		/* 球に与える初速度を算出(ランダムな方向へ) */
		var randomDirection = new Vector3(generator.Range(-0.3f, 0), 1, generator.Range(-0.3f, 0));
		// x and z come from Range(-0.3, 0) and y is 1, so the ball leans only toward negative x
		// and z. For example, (-0.3, 1, -0.3) normalizes to about (-0.28, 0.92, -0.28), and speed
		// 10 turns it into (-2.8, 9.2, -2.8).
		var spawnVelocity = randomDirection.normalized * speed;
		mecanim.createEffect("eff_bo01_14_13", trackNode.position, trackNode.rotation);
		/* 球の等級を選出 */
		var grade = BossObject_01_0014_MonsterBall.Grade.Bronze;
		// Values below 10 give Gold, values from 10 to 19 give Silver, and all others stay Bronze;
		// for example, 15 gives Silver.
		var gradeOrigin = generator.Range(0, 99);
		if (gradeOrigin < 10)
		{
			grade = BossObject_01_0014_MonsterBall.Grade.Gold;
		}
		else if (gradeOrigin < 10 + 10)
		{
			grade = BossObject_01_0014_MonsterBall.Grade.Silver;
		}
		/* 生成 */
		var body = new GameObject("MonsterBall");
		var ball = body.AddComponent<BossObject_01_0014_MonsterBall>();
		ball.initialize(bossBase);
		// The ball receives the same generator, so its own random draws continue the shared
		// sequence.
		ball.setup(trackNode.position, spawnVelocity, delaySpawn, grade, generator);
		// Registering hands the ball object to the boss behavior, as the other spawn nodes do.
		mecanim.registerGameObject(body);
	}
}

[FriendlyName("Create RapidGun", "城ボス速射砲")]
[NodePath("Nest/Actions/Boss/014")]
public class uScript_BossBase014CreateRapidGun : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true,false)]
			BossBase bossBase,
		string nodeName,
		float interval,
		float limit,
		out BossObject_01_0014_RapidGun instance
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var trackNode = bossBase.findNode(nodeName);
		var body = new GameObject("RapidGun");
		body.transform.position = trackNode.position;
		body.transform.rotation = trackNode.rotation;
		// The world position and rotation are copied first; parenting then makes the gun move with
		// the boss node.
		body.transform.parent = trackNode;
		instance = body.AddComponent<BossObject_01_0014_RapidGun>();
		instance.initialize(bossBase);
		// instance is an out value, so the set-active node can toggle this gun later.
		instance.setup(interval, limit);
		mecanim.registerGameObject(body);
	}
}

[NodePath("Nest/Actions/Boss/014")]
[FriendlyName("Get Weak Activity", "城ボス弱点状態取得")]
public class uScript_BossBase014GetWeakActivity : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		string name,
		out bool active
	)
	{
		var behavior_ = bossBase.BossBehavior as BossBehavior_01_0014;
		active = behavior_.getWeakActivity(name);
	}
}

[NodePath("Nest/Actions/Boss/014")]
[FriendlyName("Set Active RapidGun", "城ボス速射砲の有効/無効")]
public class uScript_BossBase014SetActiveRapidGun : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
	BossObject_01_0014_RapidGun instance,
	bool value
	)
	{
		instance.IsActive = value;
	}
}
