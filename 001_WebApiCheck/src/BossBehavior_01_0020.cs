/*
 * Runs one Mecanim-based boss. It supplies the boss's table names and down-time offset, sets fixed
 * boss flags at setup, and runs a barrier plus two pools of reusable effect objects. setup must
 * run first, because it builds the wave and pillar pools that the setup and destroy methods later
 * search. openBarrior hooks onDamage to the boss's damage event. Each hit with any element then
 * costs one point of durability. At zero, closeBarrior(true) unhooks the handler and sets
 * IsBarriorBroken.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossBehavior_01_0020 : BossBehaviorMecanimBase
{
	#region -------- フィールド --------

	/// <summary>
	/// バリアが開いているか
	/// </summary>
	private bool barriorOpended = false;

	/// <summary>
	/// 耐久値
	/// </summary>
	private int durability_ = 0;

	/// <summary>
	/// 渦波とうね
	/// </summary>
	private List<BossObject_01_0020_WhirlingWave> whirlingWaves_;

	/// <summary>
	/// 氷柱
	/// </summary>
	private List<BossObject_01_0020_IcePillar> icePillars_;

	#endregion
	#region -------- プロパティ --------

	/// <summary>
	/// プロパティ名:ロジックスクリプト名
	/// 用途　　　　:ロジックスクリプトのテーブル名
	/// </summary>
	protected override string LogicScriptName
	{
		get { return "boss_020_logic"; }
	}

	/// <summary>
	/// プロパティ名:パラメータテーブル名
	/// 用途　　　　:パラメータテーブルのテーブル名
	/// </summary>
	protected override string ParamTableName
	{
		get { return "boss_param_20"; }
	}

	/// <summary>
	/// プロパティ名:レベルテーブル名
	/// 用途　　　　:レベルテーブルのテーブル名
	/// </summary>
	protected override string LevelTableName
	{
		get { return "boss_level_20"; }
	}

	/// <summary>
	/// ダウン時間のオフセット
	/// </summary>
	protected override float DownTimeOffset { get { return 3.0f; } }

	/// <summary>
	/// バリアを破壊したか
	/// </summary>
	public bool IsBarriorBroken { get; private set; }

	#endregion
	#region -------- メソッド --------

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public BossBehavior_01_0020(BossBase bossBase) : base(bossBase, false)
	{ }

	/// <summary>
	/// 初期化
	/// </summary>
	public override void setup()
	{
		base.setup();

		// モデルの向きを調整する
		var nextEulerAngle = new Vector3(0.0f, 225.0f, 0.0f);
		bossBase_.transform.eulerAngles = nextEulerAngle;

		// 気絶ダメージを受けない
		bossBase_.isStunDamage_ = false;

		// 気絶状態にならない
		bossBase_.isStunState = false;

		// 壁に挟まっても動けるようにする
		bossBase_.isWallEnable_ = false;

		// 手前にある弱点を表示状態にする
		bossBase_.isShowWeakForefront_ = true;

		// バリアの初期設定
		barriorOpended = false;
		IsBarriorBroken = false;

		// 渦波とうねを作成
		whirlingWaves_ = new List<BossObject_01_0020_WhirlingWave>();
		// The pool is fixed at 8 objects, so at most 8 waves can run at once.
		for (int i = 0; i < 8; i++)	// 一度に最大で8個まで使用
		{
			var go = new GameObject("WhirlingWave");
			var script = go.AddComponent<BossObject_01_0020_WhirlingWave>();
			script.initialize(bossBase_);
			whirlingWaves_.Add(script);
			registerGameObject(go);
			// Pooled objects start inactive, and an inactive object is what the setup methods
			// treat as free.
			go.SetActive(false);
		}

		// 氷柱の作成
		icePillars_ = new List<BossObject_01_0020_IcePillar>();
		// This pool is fixed at 16 pillars, built the same way as the wave pool.
		for (int i = 0; i < 16; i++)	// 一度に最大で16個まで使用
		{
			var go = new GameObject("IcePillar");
			var script = go.AddComponent<BossObject_01_0020_IcePillar>();
			script.initialize(bossBase_);
			icePillars_.Add(script);
			registerGameObject(go);
			go.SetActive(false);
		}
	}

	/// <summary>
	/// バトル開始
	/// </summary>
	protected override void startBattle()
	{
		base.startBattle();

		// 初期ステートへ
		bossBase_.playWeakMotion("in_init", 0.0f);
	}

	/// <summary>
	/// 指定された弱点を破壊する
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		// Once the whole boss is broken, further weak-point breaks are ignored.
		if (isBroken_) return;

		if (nowWeak != null)
		{
			nowWeak.HpL = 1;
			nowWeak.IsWeak = false;
			nowWeak.breakClear();
			brokenMotion = nowWeak.brokenMotion_;

			// If WeakList.Count is 4 and weakIndex is 2, then 3 >= 3 and a break-down is reported.
			// At weakIndex 1, 2 < 3, so it counts as an ordinary weak-point break.
			if (weakIndex + 1 >= (WeakList.Count - 1))	// 次を取得すると -1 になる場合
			{
				notifyBreakDown(nowWeak);
			}
			else
			{
				notifyBreakWeakPoint(nowWeak);
			}
			// The index moves on after either notification.
			setNextWeakPoint();
		}
	}

	/// <summary>
	/// 全ステートの初期化
	/// </summary>
	public override void resetState()
	{
		// パラメータが Trigger のものをリセット
		foreach (var param in MainAnimator.parameters)
		{
			// Only Trigger parameters are reset, so bool, int and float parameters keep their
			// values.
			if (param.type == AnimatorControllerParameterType.Trigger)
			{
				MainAnimator.ResetTrigger(param.name);
			}
		}
	}

	/// <summary>
	/// 協力戦モードであれば実行される
	/// </summary>
	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{ }

	/// <summary>
	/// 協力戦用の同期データを取得
	/// </summary>
	protected override int[] getCoopSyncData(int stateHash)
	{
		// No co-op data is sent, and receiving is likewise empty.
		return new int[0];
	}

	/// <summary>
	/// バリアを出す
	/// </summary>
	public void openBarrior()
	{
		// This guard stops onDamage from being subscribed twice and durability from refilling
		// while the barrier is already open.
		if (barriorOpended) return;

		// Durability and damage cut are read fresh from the level table on every open.
		durability_ = LevelParams.getInt("barrior_durability");
		bossBase_.DamageParameter.defense_.damageCutValue_ = LevelParams.getInt("barrior_damage_cut");

		// ダメージ時の処理を登録
		bossBase_.onDamageEvent += onDamage;

		barriorOpended = true;
		IsBarriorBroken = false;
	}

	/// <summary>
	/// バリアを閉じる
	/// </summary>
	public void closeBarrior(bool broken=false)
	{
		if (!barriorOpended) return;

		// The damage cut returns to 0 whether the barrier broke or was closed by a caller.
		bossBase_.DamageParameter.defense_.damageCutValue_ = 0;

		// ダメージ時の処理を解除
		bossBase_.onDamageEvent -= onDamage;

		barriorOpended = false;
		// The default false means a plain closeBarrior() reports the barrier as closed, not
		// broken.
		IsBarriorBroken = broken;
	}

	/// <summary>
	/// ダメージ時の処理
	/// </summary>
	private void onDamage(int id, DamageParameter attacker, ref Vector3 dir)
	{
		if (!barriorOpended) return;

		// 属性攻撃ならば耐久値を減らす
		bool isFood = false;
		// Types [None, Fire] count as elemental. [None] alone does not.
		for (int i = 0; i < attacker.base_.elementTypes_.Length; i++)
		{
			if (attacker.base_.elementTypes_[i] != DamageParameter.ElementType.None)
			{
				isFood = true;
				break;
			}
		}

		// Each elemental hit removes exactly one point, whatever the damage. With durability 3,
		// the third such hit breaks the barrier.
		if (isFood && durability_ > 0)
		{
			durability_--;
			if (durability_ <= 0)
			{
				// This unsubscribes onDamage from inside its own handler call.
				closeBarrior(broken: true);
			}
		}
	}

	/// <summary>
	/// 渦波とうねをセットアップ
	/// </summary>
	public void setupWhirlingWave(Vector3 position, Vector3 destination1, float time1, float waitTime, Vector3 destination2, float time2)
	{
		// The first inactive wave is reused. If all 8 are active, the request is silently dropped.
		var setupObject = whirlingWaves_.Find(x => !x.gameObject.activeSelf);
		if (setupObject != null)
		{
			setupObject.setup(position, destination1, time1, waitTime, destination2, time2);
		}
	}

	/// <summary>
	/// 全ての渦波とうねを破壊
	/// </summary>
	public void destroyAllWhirlingWaves()
	{
		foreach (var whirlingWave in whirlingWaves_)
		{
			if (whirlingWave.gameObject.activeSelf)
			{
				// Only active waves are stopped, so idle pool entries are left alone.
				whirlingWave.stop();
			}
		}
	}

	/// <summary>
	/// 氷柱をセットアップ
	/// </summary>
	public void setupIcePillar(Vector3 position, float chargeTime)
	{
		// The first inactive pillar is reused. If all 16 are active, nothing is placed.
		var setupObject = icePillars_.Find(x => !x.gameObject.activeSelf);
		if (setupObject != null)
		{
			setupObject.setup(position, chargeTime);
		}
	}

	/// <summary>
	/// 全ての氷柱を破壊
	/// </summary>
	public void destroyAllIcePillar()
	{
		foreach (var icePillar in icePillars_)
		{
			if (icePillar.gameObject.activeSelf)
			{
				// Only active pillars are stopped, so idle pool entries are left alone.
				icePillar.stop();
			}
		}
	}

	#endregion
}
