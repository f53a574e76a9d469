// The battle scene's once-only guides, checked by name: found_ tells whether the named guide is still unread, and checking marks it read. Guides OneTimeGuideManager also knows share its read flags (PlayerPrefs).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class OneTimeGuide
{
	private const string readKeyPrefix_g = "OneTimeGuideRead_";

	private static readonly Dictionary<string, OneTimeGuideManager.Type> managerTypes_g = new Dictionary<string, OneTimeGuideManager.Type>
	{
		{ "Guidance for the first battle", OneTimeGuideManager.Type.FirstBattle },
		{ "Guidance for Event Quest", OneTimeGuideManager.Type.EventQuest },
		{ "Guidance for Raidboss Quest", OneTimeGuideManager.Type.RaidBoss },
	};

	// True when the last checked guide had not been shown yet.
	public static bool found_;

	// The read flags are kept in PlayerPrefs, which are loaded already; there is no table to fetch.
	public static IEnumerator GetTable()
	{
		yield break;
	}

	public static IEnumerator CheckIfFirstTime(string name)
	{
		string key = readKey(name);
		found_ = PlayerPrefs.GetInt(key, 0) == 0;
		if (found_)
		{
			PlayerPrefs.SetInt(key, 1);
			PlayerPrefs.Save();
		}
		yield break;
	}

	private static string readKey(string name)
	{
		OneTimeGuideManager.Type type;
		if (managerTypes_g.TryGetValue(name, out type))
		{
			return readKeyPrefix_g + type;
		}
		return readKeyPrefix_g + name;
	}
}
