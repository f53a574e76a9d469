// One pooled damage number over the battle field: setup shows it at a point for a moment, then it hides itself for reuse (the number's drawing does nothing here).
using UnityEngine;

public class PoliticBattleDamageValue : MonoBehaviour
{
	// Seconds a number stays, and how far it rises meanwhile.
	private const float lifeTime_g = 1f;
	private const float rise_g = 60f;

	private float remainTime_;
	private Vector3 basePosition_;

	public int Damage { get; private set; }

	public void setup(int damage, Vector3 pos, Side.Type side, DamageParameter.HitParameter hit, float dispRange)
	{
		Damage = damage;
		basePosition_ = pos + new Vector3(0f, dispRange, 0f);
		transform.position = basePosition_;
		PoliticUtil.billBoard(transform);
		remainTime_ = lifeTime_g;
		gameObject.SetActive(true);
	}

	private void Update()
	{
		remainTime_ -= Time.deltaTime;
		if (remainTime_ <= 0f)
		{
			gameObject.SetActive(false);
			return;
		}
		transform.position = basePosition_ + new Vector3(0f, rise_g * (1f - remainTime_ / lifeTime_g), 0f);
	}
}
