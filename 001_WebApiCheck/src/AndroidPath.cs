// The app's storage folders by kind, as Configs (keychain folder) and the debug info page ask for them; all lie under the engine's data paths.
using System.IO;
using UnityEngine;

public class AndroidPath
{
	public enum Dir
	{
		FILES,
		ActivityFiles,
		ActivityCache,
		ActivityExternalFiles,
		ActivityExternalCache,
		EnvData,
		EnvDownloadCache,
		EnvExternalStorage,
		EnvtRoot,
	}

	public string getDir(Dir dir)
	{
		switch (dir) {
		case Dir.ActivityCache:
		case Dir.ActivityExternalCache:
		case Dir.EnvDownloadCache:
			return Application.temporaryCachePath;
		case Dir.EnvtRoot:
			return Path.GetPathRoot(Path.GetFullPath(Application.persistentDataPath));
		default:
			return Application.persistentDataPath;
		}
	}
}
