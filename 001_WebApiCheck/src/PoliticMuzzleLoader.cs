// Loads the muzzle effects of the town map buildings.

public class PoliticMuzzleLoader
{
}
