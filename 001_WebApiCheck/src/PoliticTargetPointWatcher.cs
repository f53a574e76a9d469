// Holds a target point for an AI and notices when the point is gone or has been reused for another target.
public class PoliticTargetPointWatcher
{
}
