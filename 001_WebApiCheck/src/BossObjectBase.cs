using UnityEngine;

/// <summary>
/// Base of the objects that a boss puts on the map (bombs, feathers, breath, pillars). The
/// behavior that creates one hands it the boss; it then moves on the fixed step.
/// </summary>
public class BossObjectBase : MonoBehaviour
{
	public BossBase Boss { get; private set; }

	public void initialize(BossBase boss)
	{
		Boss = boss;
	}

	protected virtual void OnEnable()
	{
	}

	protected virtual void OnDisable()
	{
	}

	/// <summary>
	/// Nothing moves before initialize has handed over the boss.
	/// </summary>
	private void FixedUpdate()
	{
		if (Boss != null) {
			bossUpdate();
		}
	}

	protected virtual void bossUpdate()
	{
	}
}
