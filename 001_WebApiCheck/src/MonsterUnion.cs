// A group of monsters that act together.
public class MonsterUnion
{
}
