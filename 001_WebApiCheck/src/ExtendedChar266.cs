// Extended action of monster id 266: no actions of its own beyond the base ones.
public class ExtendedChar266 : ExtendedAction
{
    public ExtendedChar266(CommonMonster monster) : base(monster)
    {
    }
}
