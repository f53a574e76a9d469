// Extended action of monster class 286; its harem buff (HaremCondition) speeds up the monster's attacks while it lasts.
public class ExtendedChar286 : ExtendedAction
{
    public ExtendedChar286(CommonMonster monster) : base(monster)
    {
    }

    public class HaremCondition : ConditionBase
    {
        /// <summary>Shared per monster; only the newest harem condition is current.</summary>
        public class Data
        {
            public HaremCondition LatestCondition { get; set; }

            public bool isAvailable()
            {
                return LatestCondition != null && LatestCondition.isAvailable();
            }
        }

        private readonly float attackSpeed_;

        public HaremCondition(float attackSpeed)
        {
            attackSpeed_ = attackSpeed;
        }

        /// <summary>The rate the attack wait is divided by.</summary>
        public float getAttackSpeed()
        {
            return attackSpeed_;
        }
    }
}
