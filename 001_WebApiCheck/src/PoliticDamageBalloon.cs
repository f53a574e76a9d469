// The balloon that shows who dealt a skill's damage and how much, for a few seconds (its text drawing does nothing here).
using UnityEngine;

public class PoliticDamageBalloon : MonoBehaviour
{
	private const float lifeTime_g = 2f;

	private float remainTime_;

	public int Damage { get; private set; }
	public string UserName { get; private set; }

	public void setParam(int damage, string userName)
	{
		Damage = damage;
		UserName = userName;
		remainTime_ = lifeTime_g;
		gameObject.SetActive(true);
	}

	private void Update()
	{
		remainTime_ -= Time.deltaTime;
		if (remainTime_ <= 0f)
		{
			gameObject.SetActive(false);
		}
	}
}
