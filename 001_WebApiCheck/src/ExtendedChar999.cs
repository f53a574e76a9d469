// Extended action of monster id 999: no actions of its own beyond the base ones.
public class ExtendedChar999 : ExtendedAction
{
    public ExtendedChar999(CommonMonster monster) : base(monster)
    {
    }
}
