/*
 * Drops a ball that summons monsters where it lands. setup places the ball, reads the grade's
 * monster id, level and count, and attaches a model that spins. Each bossUpdate tick moves the
 * ball under gravity, allowing one damped bounce. Once the ball rests at ground level it waits
 * delaySpawn, removes the model and, on the host only, spawns the monsters around the landing grid
 * cell. On a later tick the object destroys itself.
 */
using UnityEngine;
using System.Linq;

public class BossObject_01_0014_MonsterBall : BossObject_01_0014_Base
{
	public enum Grade {
		Bronze,
		Silver,
		Gold,
	}
	
	
	private Vector3 velocity_;
	private float delaySpawn_;
	private GameObject bodyEffectBall_;
	private Xorshift generator_;
	private string monsterId_;
	private int monsterLevel_;
	private int monsterCount_;
	private Vector3 gravity_ = new Vector3(0f, -0.98f, 0f);
	/// <summary>
	/// Remaining rebounds; starting at 1, the ball bounces once and stops on its next ground
	/// crossing.
	/// </summary>
	private int bounds_ = 1;
	private Quaternion rotation_;
	

	public void setup(Vector3 pos, Vector3 velocity, float delaySpawn, Grade grade, Xorshift generator)
	{
		transform.position = pos;
		velocity_ = velocity;
		delaySpawn_ = delaySpawn;
		

		generator_ = generator;
		string level = string.Empty;
		switch (grade)
		{
			case Grade.Bronze: level = "bronz"; break;
			case Grade.Silver: level = "silver"; break;
			case Grade.Gold: level = "gold"; break;
		}
		
		// Keys are built from the grade suffix, e.g. Silver reads chr_id_silver, chr_level_silver
		// and unit_cnt_silver.
		monsterId_ = Behavior.LevelParams.getString("chr_id_" + level);
		monsterLevel_ = Behavior.LevelParams.getInt("chr_level_" + level);
		monsterCount_ = Behavior.LevelParams.getInt("unit_cnt_" + level);


		var modelName = string.Empty;
		switch (grade)
		{
			case Grade.Bronze: modelName = "bos1_014_ef06"; break;
			case Grade.Silver: modelName = "bos1_014_ef05"; break;
			case Grade.Gold: modelName = "bos1_014_ef04"; break;
		}

		bodyEffectBall_ = Behavior.createModelEffect(modelName, transform);
		bodyEffectBall_.transform.position = transform.position;
		bodyEffectBall_.transform.rotation = transform.rotation;

		var cross = Vector3.Cross(Vector3.up, velocity);
		// Spin applied on each airborne tick: 10 degrees about the horizontal axis perpendicular
		// to the launch velocity, then 5 degrees about up.
		rotation_ = Quaternion.AngleAxis(10f, cross) * Quaternion.AngleAxis(5f, Vector3.up);
	}

	protected override void bossUpdate()
	{
		if (transform.position.y > 0.0f)
		{
			// Velocity is added once per tick, not scaled by frame time, and gravity accumulates
			// the same way.
			var newpos = transform.position + velocity_;
			if (newpos.y < 0f)
			{
				if (bounds_ > 0)
				{
					velocity_ *= 0.25f;
					velocity_.y = -velocity_.y;

					// Example: velocity (0,-2,0) from y 1 gives newpos.y -1, then velocity
					// (0,0.5,0), so y = max(-0.5, 0.001) = 0.001, which keeps the ball airborne
					// for the next tick.
					newpos.y = Mathf.Max(newpos.y + velocity_.y, 0.001f);
					--bounds_;
				}
				else
				{
					newpos.y = 0f;
					// The landing effect uses the last airborne position, not the clamped one.
					Behavior.createEffect("eff_bo01_14_14", transform.position, transform.rotation);
				}
			}
			velocity_ += gravity_;
			transform.position = newpos;

			// 回転させる.
			bodyEffectBall_.transform.rotation *= rotation_;
		}
		else if (delaySpawn_ > 0f)
		{
			delaySpawn_ -= Time.fixedDeltaTime;
			// The spawn runs once; on the next tick delaySpawn_ is no longer positive, so the
			// object is destroyed, and a ball set up with no delay is destroyed on landing without
			// spawning.
			if (delaySpawn_ <= 0f)
			{
				Destroy(bodyEffectBall_);

				// ホストのみの処理
				if(Behavior.IsAllowHostOnlyLogic)
				{
					var gridPos = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(transform.position);
					var damageParam = DamageParameter.createFromMonster(monsterId_, monsterLevel_);
					for (int i = 0; i < monsterCount_; ++i)
					{
						const float r = 4f;
						// Each monster gets a random offset of up to 4 grid units on each axis
						// from the landing cell, drawn from the shared generator.
						Vector2 pos = gridPos + new Vector2(generator_.Range(-r, r), generator_.Range(-r, r));
						BattleShare.Map.Battle.MonsterOperator.addDefenseMonsterLog(monsterId_, monsterLevel_, damageParam, PoliticMonster.Belong.Own, ref pos, null, 0);
					}
				}
			}
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
