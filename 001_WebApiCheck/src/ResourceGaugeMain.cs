/*
 * Holds three resource gauges: index 0 gold, 1 mana, 2 gem (medal in the alternate setups). setup
 * fills them from the own user's wallet values and capacities. reaveSetup makes each gauge full,
 * with current equal to max. resultReaveSetup starts each at 0 against the given max. The
 * remaining methods index the array by the id passed in, with no range check.
 */
using UnityEngine;

public class ResourceGaugeMain : MonoBehaviour
{
	//! ゲージ配列
	[UnityEngine.SerializeField]
	private ResourceGaugeController[] gauges_;

	public void setup()
	{
		var userDataHolder = UserDataHolder.Own;
		gauges_[0].init(userDataHolder.Status.WalletGold.Value, userDataHolder.Status.WalletGold.Capacity);
		gauges_[1].init(userDataHolder.Status.WalletMana.Value, userDataHolder.Status.WalletMana.Capacity);
		gauges_[2].init(userDataHolder.Status.WalletGem.Value, userDataHolder.Status.WalletGem.Capacity);
	}

	public void reaveSetup(int gold, int mana, int medal )
	{
		gauges_[0].init(gold, gold);
		gauges_[1].init(mana, mana);
		gauges_[2].init(medal, medal);
	}
	
	public void resultReaveSetup(int gold, int mana, int medal )
	{
		gauges_[0].init(0, gold);
		gauges_[1].init(0, mana);
		gauges_[2].init(0, medal);
	}
	
	public void setMaxValue(int id, int param )
	{
		gauges_[id].MaxValue = param;
	}

	public void setCurrentValue(int id, int param )
	{
		gauges_[id].CurrentValue = param;
	}

	public void addCurrentValue(int id, int val)
	{
		gauges_[id].addCurrentValue( val );
	}

}
