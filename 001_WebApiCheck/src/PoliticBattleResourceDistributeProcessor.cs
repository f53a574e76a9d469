// Shares out the resources taken in a battle among the buildings that store them.
using System.Collections;

public class PoliticBattleResourceDistributeProcessor
{
}
