// Loads the boot settings file: the host list (one entry per server: name, api, assets, tables, url_base, photon ...),
// from the address the setting BOOT_SETTINGS_URL holds, and sets Configs up with it (a saved host name, else the first entry).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class ConfigurationLoader
{
	// The setting (an environment variable) that holds the boot settings file's address.
	public const string settingsUrlKey_g = "BOOT_SETTINGS_URL";

	// Yields while it loads; its last Current is the host list, or null after a failure (once onError's window has run).
	public static IEnumerator process(Func<IEnumerator> onError)
	{
		List<Hashtable> hostList = null;
		string url = Environment.GetEnvironmentVariable(settingsUrlKey_g);
		if (!string.IsNullOrEmpty(url))
		{
			WWW www = new WWW(url + Loader.getQuery());
			float startTime = Time.realtimeSinceStartup;
			while (!www.isDone && Time.realtimeSinceStartup - startTime < Configs.bootSettingFileRequestTimeOut)
			{
				yield return null;
			}
			if (www.isDone && string.IsNullOrEmpty(www.error))
			{
				hostList = parse(www.text);
			}
			www.Dispose();
		}

		if (hostList == null)
		{
			Debug.Log("ConfigurationLoader: no host list from " + settingsUrlKey_g + " (" + url + ")");
			if (onError != null)
			{
				IEnumerator e = onError();
				while (e.MoveNext())
				{
					yield return e.Current;
				}
			}
			yield return null;
			yield break;
		}

		Configs configs = ServiceLocator<Configs>.Instance;
		configs.setupList(hostList);
		configs.setupWithDefault((string)hostList[0]["name"]);
		yield return hostList;
	}

	// The file is a JSON array of host entries, each with a "name"; anything else gives null.
	private static List<Hashtable> parse(string json)
	{
		ArrayList entries = MiniJSON.JsonDecode(json) as ArrayList;
		if (entries == null)
		{
			return null;
		}
		List<Hashtable> list = new List<Hashtable>();
		foreach (object entry in entries)
		{
			Hashtable host = entry as Hashtable;
			if (host != null && host["name"] is string)
			{
				list.Add(host);
			}
		}
		return list.Count > 0 ? list : null;
	}
}
