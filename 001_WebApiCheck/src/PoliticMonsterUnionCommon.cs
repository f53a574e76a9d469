/// <summary>
/// PoliticMonsterUnionCommon structure.
/// </summary>
public struct PoliticMonsterUnionCommon
{
        // The state machine's signals; a handler may shift them by SIGNEL_OFFSET and match the *_OFFSET values.
        public const int ENTRY_SIGNAL = FSMBase.Signal.Enter;
        public const int UPDATE_SIGNAL = FSMBase.Signal.Update;
        public const int EXIT_SIGNAL = FSMBase.Signal.Exit;
        /// <summary>
        /// SIGNEL_OFFSET is 100, so each *_OFFSET constant is the matching FSM signal plus 100.
        /// </summary>
        public const int SIGNEL_OFFSET = 100;
        public const int ENTRY_SIGNAL_OFFSET = ENTRY_SIGNAL + SIGNEL_OFFSET;
        public const int UPDATE_SIGNAL_OFFSET = UPDATE_SIGNAL + SIGNEL_OFFSET;
        public const int EXIT_SIGNAL_OFFSET = EXIT_SIGNAL + SIGNEL_OFFSET;

        /// <summary>
        /// Because this is a struct, the delegates and other fields must be assigned through the
        /// owning object's field, as this.common.fire_ is, since an assignment to a copy would be
        /// lost.
        /// </summary>
        public PoliticMonsterModel.ModelAction fire_;
        public FSMBase.State stateAttacking_Attacking_;
        public FSMBase.State stateSkill_DoActive_;
        public FSMBase.State stateAttacking_BreakingWall_;
        
        /// <summary>
        /// Int-backed patterns starting at 0, passed to updateUnionAnimation to choose the
        /// animation.
        /// </summary>
        public enum PatternEnum : int
        {
                PE_STAND,
                PE_MOVE,
                PE_IDLE,
                PE_ATTACK,
                PE_SKILL,
        }
        
        public delegate void Init(PoliticMonsterModel body);
        /// <summary>
        /// Each union stores its own Init here so that callers can start it through
        /// common.init(body).
        /// </summary>
        public Init init;
        public UnionId unionId_ {get; set;}
        public PoliticMonsterModel body_ {get; set;}
        public PoliticBrains.MonsterBrain brain_ {get; set;}
        /// <summary>
        /// Write-only: assigning a model stores it in body_ and copies that model's brain_ into
        /// brain_, so the model's brain must already exist.
        /// </summary>
        public PoliticMonsterModel monster
        {
                set
                {
                        this.body_ = value;
                        this.brain_ = this.body_.brain_;
                }
        }
        public FSMBase fsm_ {get; set;}
        public FSMBase fsmSub_ {get; set;}
}
