// Base of the machines that carry battle rewards off the field.
using UnityEngine;

public class PoliticBattleRewardRecoveryMachineBase : MonoBehaviour
{
}
