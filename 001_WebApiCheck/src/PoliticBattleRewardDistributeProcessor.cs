// Pays out the rewards of the buildings broken in a battle.
using System.Collections;

public class PoliticBattleRewardDistributeProcessor
{
}
