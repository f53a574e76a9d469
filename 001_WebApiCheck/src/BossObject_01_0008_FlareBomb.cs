/*
 * Launches five flare bombs, one from each finger node of the boss. Each bomb follows its finger
 * for duration seconds, then flies on its own under gravity. When it goes below ground it leaves
 * an impact effect and stops. The object destroys itself once every bomb reports finished.
 */
using UnityEngine;

public class BossObject_01_0008_FlareBomb : BossObjectBase
{
	static readonly Vector3 gravity = new Vector3(0, -0.98f, 0);
	static readonly string[] fingerNodeList = {
		"finger1",
		"finger2",
		"finger3",
		"finger4",
		"finger5",
	};
	// 指ごとのオフセット角度。
	// 正面を基準に方位を設定する。
	// 右に行くほど0
	static readonly float[] bombOffsetAngle = {
		30,
		15,
		0,
		-15,
		-30,
	};

	public void setup(
		BossBase bossBody,
		float duration,
		float force,
		Xorshift generator
	) {
		// Bomb i uses finger i and angle i, so both tables must keep five entries in the same
		// order.
		bombs = new Bomb[5];
		for(int i=0; i<bombs.Length; ++i) {
			bombs[i] = new Bomb(bossBody);
		}
		for(int i=0; i<bombs.Length; ++i) {
			bombs[i].start(fingerNodeList[i], bombOffsetAngle[i], duration, force, generator);
		}

	}
	protected override void	bossUpdate()
	{
		bool isAllFinished = true;
		foreach(var bomb in bombs) {
			bomb.update();
			// Every bomb must finish; any bomb still flying keeps the object alive.
			isAllFinished &= bomb.IsFinished;
		}
		if(isAllFinished) {
			Destroy(gameObject);
		}
	}
	
	class Bomb {
		const float RandomRange = 0.2f;	// 速度に対してランダムファクターを乗算する。その処理用。
		const float UpperVelocity = 1.0f;	// 放物線を描くようにするための浮きを与える速度

		BossBase bossBody;
		Vector3 velocity;
		PoliticEffectBody bodyEffectBomb;
		Transform trackNode;
		float remainTraceTime;

		internal Bomb(BossBase bossBody0) {
			bossBody = bossBody0;
		}

		internal bool IsFinished {
			get {
				// A bomb is finished once its effect has been stopped and released.
				return bodyEffectBomb == null;
			}
		}

		PoliticEffectBody createEffect(string name, Transform node) {
			var behavior = bossBody.BossBehavior as BossBehaviorMecanimBase;
			return behavior.createEffect(name, node.position, node.rotation);
		}

		void playSE(string name) {
			ServiceLocator<SoundPlayer>.Instance.sePlay(name);
		}

		internal void start(string nodeName, float rotation, float duration, float force, Xorshift generator)
		{
			trackNode = bossBody.findNode(nodeName);
			bodyEffectBomb = createEffect("eff_bo01_08_07", trackNode);
			
			Quaternion q = Quaternion.Euler(Vector3.up * rotation);
			// Example with angle 0 and forward (0,0,1): the sum is (0,1,1), normalized to about
			// (0,0.71,0.71) before scaling by force, which gives a 45° launch. Other angles turn
			// this direction about the vertical axis.
			velocity = q * bossBody.transform.forward + Vector3.up * UpperVelocity;	// ボスの正面をを基準にroatateオフセットで方向を決める。また放物線を描くために上に向ける。
			velocity = velocity.normalized * force;	// 速度を設定
			remainTraceTime = duration;
		}

		internal void	update()
		{
			if(bodyEffectBomb == null) {
				return;
			}
			Vector3 nextPos = bodyEffectBomb.Position;
			
			// 手についていくフェイズ
			if(remainTraceTime > 0) {
				// Velocity is not changed while tracking, so the launch direction is the one fixed
				// in start, not the finger's later heading.
				bodyEffectBomb.setPosition(trackNode.position, false);
				remainTraceTime -= Time.fixedDeltaTime;
				// 放物線を描く飛び方してくれ
			}else {
				// 移動するぅぅ
				nextPos += velocity;
				// 落下？
				velocity += gravity;
				// 消去チェック、動かす
				if (nextPos.y < 0) {
					createEffect("eff_bo01_08_08", bodyEffectBomb.transform);
					bodyEffectBomb.stop();
					bodyEffectBomb = null;
				}else {
					bodyEffectBomb.setPosition(nextPos, false);
				}
			}
		}
	}
	

	Bomb[] bombs;
}
