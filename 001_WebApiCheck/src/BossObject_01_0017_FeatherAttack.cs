/*
 * Throws five feathers in a fan from the boss's root node. setup creates and parks their models
 * once, start relaunches all of them, and bossUpdate steps each one. A feather flies until it
 * crosses ground level, waits its own delay, explodes, and is parked far away again until the next
 * start.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 羽手裏剣攻撃.
/// </summary>
public class BossObject_01_0017_FeatherAttack : BossObjectBase
{
	const int FeathersNum = 5;
	/// <summary>
	/// Created in setup, which must run before start, stop or bossUpdate iterate this list.
	/// </summary>
	private List<Feather> feathers_;

	private BossBehaviorMecanimBase Behavior
	{
		get { return Boss.BossBehavior as BossBehaviorMecanimBase; }
	}


	public void setup()
	{
		feathers_ = new List<Feather>();
		for (int i = 0; i < FeathersNum; ++i)
		{
			feathers_.Add(new Feather(this));
		}
	}

	public void start(float angle, float length, float speed, float exploadDelay)
	{
		stop();

		var pos = Boss.findNode("root").position;
		var delay = exploadDelay;
		for (int i = 0; i < FeathersNum; ++i)
		{
			// The fan is centred on the boss's facing: FeathersNum/2 is integer 2, so with angle
			// 50 the offsets are -20, -10, 0, 10 and 20 degrees.
			var rot = Boss.Rotation.eulerAngles.y + (i - FeathersNum/2) * angle / FeathersNum;
			var zRad = Mathf.Deg2Rad * rot;
			// The vertical part is -pos.y, so at speed 1 a feather reaches y 0 after one second
			// while covering length horizontally; speed s makes that 1/s seconds.
			var vec = new Vector3(Mathf.Sin(zRad) * length, -pos.y, Mathf.Cos(zRad) * length) * speed;
			// Explosion delays stagger by 0.5 s per feather and count down only after that feather
			// lands.
			feathers_[i].start(pos, vec, delay + i * 0.5f);
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_307");
	}

	public void stop()
	{
		foreach (var feather in feathers_)
		{
			feather.stop();
		}
	}

	protected override void bossUpdate()
	{
		foreach (var feather in feathers_)
		{
			feather.update();
		}
	}

	private class Feather
	{
		private BossObject_01_0017_FeatherAttack owner_;
		private GameObject featherBody_;
		private Transform attachNode_;
		// エフェクトの実体
		private PoliticEffectBody effectBody_;
		private Vector3 velocity_;
		private float time_;
		private bool active_;

		public Feather(BossObject_01_0017_FeatherAttack owner)
		{
			owner_ = owner;
			active_ = false;

			featherBody_ = owner_.Behavior.createModelEffect("bos1_017_ef01", Vector3.one * 100000f, Quaternion.identity);
			attachNode_ = PoliticUtil.findNode(featherBody_, "attachnode");

			owner_.Behavior.registerGameObject(featherBody_);
		}

		public void update()
		{
			if (!active_)
			{
				return;
			}

			var pos = featherBody_.transform.position;
			// The phase is read from position and timer: airborne while y > 0, then counting down,
			// then stopped on the tick after time_ runs out.
			if (pos.y > 0f)
			{
				pos += velocity_ * Time.fixedDeltaTime;
				if (pos.y < 0f)
				{
					// Clamping to exactly 0 ends the airborne branch from the next tick, and the
					// flight effect is swapped for a ground effect.
					pos.y = 0f;
					effectBody_.stop();
					effectBody_ = owner_.Behavior.createEffect("eff_bo01_17_04", attachNode_);

					owner_.Behavior.createEffect("eff_bo01_17_11", attachNode_);
				}
			}
			else if (time_ > 0f)
			{
				time_ -= Time.fixedDeltaTime;
				if (time_ <= 0f)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_308");
					owner_.Behavior.createEffect("eff_bo01_17_05", attachNode_);
					effectBody_.stop();
					effectBody_ = null;
				}
			}
			else
			{
				stop();
				return;
			}

			if (effectBody_ != null)
			{
				effectBody_.setPosition(pos, false);
			}
			featherBody_.transform.position = pos;
		}

		public void start(Vector3 position, Vector3 velocity, float time)
		{
			featherBody_.transform.position = position;
			featherBody_.transform.rotation = Quaternion.FromToRotation(Vector3.forward, velocity);
			velocity_ = velocity;
			time_ = time;
			active_ = true;

			effectBody_ = owner_.Behavior.createEffect("eff_bo01_17_03", attachNode_);
		}

		public void stop()
		{
			// Parking the model at 100000 on each axis keeps it far away instead of destroying it,
			// so the same instances are reused by the next start.
			featherBody_.transform.position = Vector3.one * 100000f;
			if (effectBody_ != null)
			{
				effectBody_.stop();
				effectBody_ = null;
			}
			active_ = false;
		}
	}
}
