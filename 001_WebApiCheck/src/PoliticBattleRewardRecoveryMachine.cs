// The pooled machine that carries a battle reward off the field; the building manager steps it once a fixed frame.
public class PoliticBattleRewardRecoveryMachine : PoliticBattleRewardRecoveryMachineBase
{
	private void Awake()
	{
		fsm_ = new Fsm();
	}

	public void update()
	{
		procCnt_++;
		if (enabled)
		{
			fsm_.update();
		}
	}
}
