/// <summary>
/// Sets up the obstacle table through reset and adds no getters of its own.
/// </summary>
public class ObstacleTableAccessor : TableAccessorCore
{
    public ObstacleTableAccessor()
    {
        reset("obstacle.json", "obstacle");
    }
}
