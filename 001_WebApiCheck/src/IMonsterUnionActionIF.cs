// The actions a monster-model union (dragon, hero) runs in place of the common ones.
public interface IMonsterUnionActionIF
{
	void Init(PoliticMonsterModel body);
	int stateAttacking_Attacking(int signal);
	int stateSkill_DoActive(int signal);
	int stateAttacking_BreakingWall(int signal);
}
