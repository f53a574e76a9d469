/// <summary>
/// PoliticMonsterUnionCommon structure.
/// </summary>
public struct PoliticMonsterUnionCommon
{
        public PoliticMonsterModel.ModelAction fire_;
        public FSMBase.State stateAttacking_Attacking_;
        public FSMBase.State stateSkill_DoActive_;
        public FSMBase.State stateAttacking_BreakingWall_;
        
        public enum PatternEnum : int
        {
                PE_STAND,
                PE_MOVE,
                PE_IDLE,
                PE_ATTACK,
                PE_SKILL,
        }
        
        public delegate void Init(PoliticMonsterModel body);
        public Init init;
        public UnionId unionId_ {get; set;}
        public PoliticMonsterModel body_ {get; set;}
        public PoliticBrains.MonsterBrain brain_ {get; set;}
        public PoliticMonsterModel monster
        {
                set
                {
                        this.body_ = value;
                        // Setting the monster also caches its brain, so body_ must already hold a
                        // brain when assigned.
                        this.brain_ = this.body_.brain_;
                }
        }
        public FSMBase fsm_ {get; set;}
        public FSMBase fsmSub_ {get; set;}
}
