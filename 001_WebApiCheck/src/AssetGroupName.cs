// Names of the Loader groups that several classes share, so one unload or cancel covers all their bundles.
public static class AssetGroupName
{
	// Building models and textures (PoliticBuildingLoader, the building power-up window).
	public const string Building = "Building";
}
