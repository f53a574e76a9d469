// Animation id tables of the buildings' motions.

public static class PoliticBuildingMotion
{
}
