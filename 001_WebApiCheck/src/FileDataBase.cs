// The asset files packaged with the application (its streaming-assets folder): whether a file is there, and
// the language variant of an asset name (name + "Jp", "En", ... by 0-based language index).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class FileDataBase
{
	private HashSet<string> files_;

	private void collect()
	{
		files_ = new HashSet<string>();
		string root = Application.streamingAssetsPath;
		if (!Directory.Exists(root))
		{
			return;
		}
		foreach (string path in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
		{
			files_.Add(path.Substring(root.Length).TrimStart('/', '\\').Replace('\\', '/'));
		}
	}

	public bool isExist(string name)
	{
		if (null == files_)
		{
			collect();
		}
		return null != name && files_.Contains(name.Replace('\\', '/'));
	}

	// An index outside the supported languages gives the first ("jp") variant.
	public string getLanguageAssetName(string assetName, int languageIndex)
	{
		List<string> languages = Configs.supportLanguages_g;
		string code = (0 <= languageIndex && languageIndex < languages.Count) ? languages[languageIndex] : languages[0];
		return assetName + CultureInfo.InvariantCulture.TextInfo.ToTitleCase(code);
	}
}
