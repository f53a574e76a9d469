// Extended action of monster id 998: no actions of its own beyond the base ones.
public class ExtendedChar998 : ExtendedAction
{
    public ExtendedChar998(CommonMonster monster) : base(monster)
    {
    }
}
