// Loads the models and textures of the characters shown on the town map, from the bundle the character asset table names for each map image.
public class PoliticCharacterLoader : PoliticLannoriaLoader
{
	public override string getAssetGroup(string baseName)
	{
		return Singleton<CharacterassetsTableAccessor>.Instance.getFileGroup(baseName);
	}

	public override string getModelName(string baseName)
	{
		return baseName + ".lannoria";
	}

	public override string getGroupName()
	{
		return typeof(PoliticCharacterLoader).Name;
	}

	// A map image the character asset table knows.
	public bool isLoadTarget(string baseName)
	{
		return !string.IsNullOrEmpty(baseName) && !string.IsNullOrEmpty(getAssetGroup(baseName));
	}
}
