/*
 * Summons children from node positions under the left and right child transforms. setup records
 * one Child per node, start resets all children and gives each a staggered delay by pattern, and
 * bossUpdate steps every Child. Each Child waits, shows an appear splash, spawns a body effect
 * after appearEffectTime_, moves it in a fixed direction, shows an out splash near lifeTimeMax_,
 * and then removes the body. Each Child reads the public tuning fields every tick through parent_,
 * so changing them affects children already running.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ガーゴイル召喚.
/// </summary>
public class BossObject_01_0018_Children : BossObjectBase
{
	public float appearEffectTime_;		// 登場エフェクトの再生時間.
	public float outEffectTime_;		// 消失エフェクトの再生時間.
	public float delayStep_ = 0.3f;		// 次の子供を召喚するまでのディレイタイム.
	public float moveSpeed_ = 100f;		// 子供の移動速度.
	public float lifeTimeMax_ = 4f;		// 子供の消失するまでのライフタイム.

	// 子供情報のリスト. 召喚場所はbossObject18内にあるrootを親として配置しているnodeの座標.
	private List<Child> childrenL_ = new List<Child>();
	private List<Child> childrenR_ = new List<Child>();

	private BossBehaviorMecanimBase Behavior
	{
		get { return Boss.BossBehavior as BossBehaviorMecanimBase; }
	}


	/// <summary>
	/// 子供情報のsetup.
	/// </summary>
	private void setupSide(List<Child> list, Transform root, Child.Side side)
	{
		foreach (Transform transform in root)
		{
			// Node positions are copied as world positions here, so later node moves do not change
			// where children appear.
			list.Add(new Child(this, transform.position, side));
		}
	}

	/// <summary>
	/// セットアップ.
	/// </summary>
	public void setup()
	{
		setupSide(childrenL_, transform.FindChild("left"), Child.Side.Left);
		setupSide(childrenR_, transform.FindChild("right"), Child.Side.Right);
	}

	/// <summary>
	/// 呼び出し開始.
	/// </summary>
	public void start(Pattern pattern)
	{
		stop();

		switch (pattern)
		{
			case Pattern.Left:	startSide(childrenL_, delayStep_, 0f); break;
			case Pattern.Right:	startSide(childrenR_, delayStep_, 0f); break;
			case Pattern.Double:
				// Example with delayStep_ 0.3: left children start at 0, 0.6 and 1.2, and right
				// children at 0.3, 0.9 and 1.5, so the two sides interleave.
				startSide(childrenL_, delayStep_ * 2f, 0f);
				startSide(childrenR_, delayStep_ * 2f, delayStep_);
				break;
		}
	}

	/// <summary>
	/// 呼び出し開始(片方).
	/// </summary>
	private void startSide(List<Child> children, float delayStep, float delayOffset)
	{
		float delay = delayOffset;
		foreach (var child in children)
		{
			child.start(delay);
			delay += delayStep;
		}
	}

	/// <summary>
	/// 呼び出し停止.
	/// </summary>
	public void stop()
	{
		foreach (var child in childrenL_)
		{
			child.stop();
		}
		foreach (var child in childrenR_)
		{
			child.stop();
		}
	}

	/// <summary>
	/// ボス更新処理.
	/// </summary>
	protected override void bossUpdate()
	{
		foreach (var child in childrenL_)
		{
			child.update();
		}
		foreach (var child in childrenR_)
		{
			child.update();
		}
	}

	/// <summary>
	/// 呼び出し子クラス.
	/// </summary>
	private class Child
	{
		/// <summary>
		/// 向き.
		/// </summary>
		public enum Side
		{
			// 左向き/右向き.
			Left,
			Right,
		}

		/// <summary>
		/// 状態遷移.
		/// </summary>
		private enum Phase
		{
			/// <summary>
			/// start sets Wait, and the child then advances through Sign, Appear, Attack and Out;
			/// Out holds until start or stop, and only the constructor and stop set Inactive.
			/// </summary>
			Inactive,
			Wait,
			Sign,
			Appear, 
			Attack,
			Out,
		}

		private BossObject_01_0018_Children parent_;	// 親クラスのポインタ.
		private Vector3 basePosition_;					// 基準座標.
		private Side side_;								// 向き.
		private float delay_;							// ディレータイム.
		private float lifeTime_;						// ライフタイム.
		private PoliticEffectBody body_;				// エフェクト.
		private Phase phase_;							// 状態遷移.
		private float effectStoppableDelay_;			// 停止時ディレータイム.


		/// <summary>
		/// 移動速度.
		/// </summary>
		private Vector3 Velocity
		{
			get
			{
				switch (side_)
				{
					case Side.Left:		return new Vector3(0f, 0f, -1f) * MoveSpeed;	// 左向き.
					case Side.Right:	return new Vector3(-1f, 0f, 0f) * MoveSpeed;	// 右向き.
					default:			return Vector3.zero;
				}
			}
		}

		/// <summary>
		/// ライフタイム.
		/// </summary>
		private float LifeTimeMax
		{
			get { return parent_.lifeTimeMax_; }
		}

		/// <summary>
		/// 移動速度.
		/// </summary>
		private float MoveSpeed
		{
			get { return parent_.moveSpeed_; }
		}

		public float AppearEffectTime
		{
			get { return parent_.appearEffectTime_; }
		}

		public float OutEffectTime
		{
			get { return parent_.outEffectTime_; }
		}


		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public Child(BossObject_01_0018_Children parent, Vector3 basePosition, Side side)
		{
			parent_ = parent;
			basePosition_ = basePosition;
			side_ = side;

			phase_ = Phase.Inactive;
		}

		/// <summary>
		/// 更新処理.
		/// </summary>
		public void update()
		{
			switch (phase_)
			{
				case Phase.Inactive:
					clearBody();
					return;
				case Phase.Wait:
					// 召喚抽選開始までのディレイタイムの更新処理.
					delay_ -= Time.fixedDeltaTime;
					if (delay_ <= 0f)
					{
						delay_ = 0f;
						phase_ = Phase.Sign;
					}
					break;
				case Phase.Sign:
					// 召喚予兆エフェクトの生成.
					createSplash(basePosition_, true);
					phase_ = Phase.Appear;
					break;
				case Phase.Appear:
					// 召喚エフェクトの再生終了後, 子供エフェクトの召喚.
					if (lifeTime_ > AppearEffectTime)
					{
						createBody();
						phase_ = Phase.Attack;
					}
					break;
				case Phase.Attack:
					// 移動処理.
					move();
					// 消失エフェクトの再生開始.
					if (lifeTime_ > LifeTimeMax - OutEffectTime)
					{
						createSplash(body_.transform.position, false);
						phase_ = Phase.Out;
					}
					break;
				case Phase.Out:
					// 寿命終了で子供エフェクトを削除.
					if (lifeTime_ > LifeTimeMax)
					{
						// The phase stays Out, so clearBody runs on every later tick and stops the
						// body one tick after the first call.
						clearBody();
					}
					break;
			}
			// 寿命時間の更新.
			if (delay_ == 0f)
			{
				lifeTime_ += Time.fixedDeltaTime;
			}
		}

		/// <summary>
		/// 呼び出し開始.
		/// </summary>
		public void start(float delay)
		{
			lifeTime_ = 0f;
			delay_ = delay;
			phase_ = Phase.Wait;
		}

		/// <summary>
		/// 呼び出し停止.
		/// </summary>
		public void stop()
		{
			// stop releases the body at once, skipping the one-tick deferral in clearBody.
			if (body_ != null)
			{
				body_.stop();
				body_ = null;
			}
			phase_ = Phase.Inactive;
		}

		/// <summary>
		/// 移動処理.
		/// </summary>
		private void move()
		{
			if (body_ == null)
			{
				return;
			}

			var pos = body_.transform.position;
			// Left children move along -z and right children along -x, at moveSpeed_ units per
			// second.
			pos += Velocity * Time.fixedDeltaTime;
			body_.setPosition(pos, false);
		}

		/// <summary>
		/// 表示エフェクト生成.
		/// </summary>
		private void createSplash(Vector3 position, bool appear)
		{
			var id = string.Empty;
			switch (side_)
			{
				case Side.Left:
					id = appear ? "eff_bo01_18_14" : "eff_bo01_18_16";	// 左.
					break;
				case Side.Right:
					id = appear ? "eff_bo01_18_13" : "eff_bo01_18_15";	// 右.
					break;
			}
			parent_.Behavior.createEffect(id, position, Quaternion.identity);
		}

		/// <summary>
		/// 子供エフェクト生成.
		/// </summary>
		private void createBody()
		{
			switch (side_)
			{
				case Side.Left:
					body_ = parent_.Behavior.createEffect("eff_bo01_18_09", basePosition_, Quaternion.identity);	// 左.
					break;
				case Side.Right:
					body_ = parent_.Behavior.createEffect("eff_bo01_18_08", basePosition_, Quaternion.identity);	// 右.
					break;
			}
			// Makes clearBody wait one fixed step before it may stop this body.
			effectStoppableDelay_ = Time.fixedDeltaTime;
		}

		/// <summary>
		/// 子供エフェクト削除.
		/// </summary>
		private void clearBody()
		{
			// The first call after createBody only counts this down to zero; a later call stops
			// and releases the body, and with no body nothing else happens.
			if (effectStoppableDelay_ > 0f)
			{
				effectStoppableDelay_ -= Time.fixedDeltaTime;
			}
			else if (body_ != null)
			{
				body_.stop();
				body_ = null;
			}
		}
	}

	/// <summary>
	/// 呼び出しパターン.
	/// </summary>
	public enum Pattern
	{
		// 左/右/両方.
		Left,
		Right,
		Double,
	}
}
