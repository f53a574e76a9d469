/*
 * Maps building model base names to asset lookups. The model file name adds .lannoria. The texture
 * name and the asset group both come from the building asset table, keyed by the name without its
 * last three characters. isLoadTarget accepts names that follow either the bld or the building1
 * numbered pattern.
 */
using System.Text.RegularExpressions;

public class PoliticBuildingLoader : PoliticLannoriaLoader
{
	private readonly Regex baseNameRegexOld_ = new Regex("^building1([0-9]+)_([0-9]+)_([0-9]+)$");

	private readonly Regex baseNameRegex_ = new Regex("^bld([0-9]+)_([0-9]+)_([0-9]+)$");

	public string getBaseName(string baseName)
	{
		// Names of three characters or fewer give an empty key; a 12-character name yields its
		// first 9 characters.
		if (3 >= baseName.Length)
		{
			return string.Empty;
		}
		return baseName.Substring(0, baseName.Length - 3);
	}

	public override string getAssetGroup(string baseName)
	{
		string fileId = getBaseName(baseName);
		return Singleton<BuildingassetsTableAccessor>.Instance.getFileGroup(fileId);
	}

	public override string getModelName(string baseName)
	{
		return baseName + ".lannoria";
	}

	public override string getTextureName(string baseName)
	{
		return getAssetGroup(baseName);
	}

	public override string getGroupName()
	{
		return AssetGroupName.Building;
	}

	public bool isLoadTarget(string baseName)
	{
		return baseNameRegex_.IsMatch(baseName) || baseNameRegexOld_.IsMatch(baseName);
	}
}
