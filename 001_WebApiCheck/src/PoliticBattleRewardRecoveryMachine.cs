// The pooled machine that carries a battle reward off the field.
using UnityEngine;

public class PoliticBattleRewardRecoveryMachine : PoliticBattleRewardRecoveryMachineBase
{
}
