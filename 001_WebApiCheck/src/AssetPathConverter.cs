/*
 * Turns an asset name into a path by matching it against a prefix table. A matching prefix puts
 * its first string, then the prefix itself as a folder, in front of the name. A name with no match
 * gets the default path. The unity3d overloads also append the bundle extension.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class AssetPathConverter
{
	private static readonly string defaultFilePathName_g = string.Empty;
	private static readonly Dictionary<string, KeyValuePair<string, string[]>> prefixNames_g =
			new Dictionary<string, KeyValuePair<string, string[]>>();
	
	public static string convertUnity3dUrl(string name)
	{
		string output = name + ".unity3d";
		// When several prefixes match, the first one met in dictionary enumeration order is used.
		foreach(KeyValuePair<string, KeyValuePair<string, string[]>> itr in prefixNames_g)
		{
			if(!name.StartsWith(itr.Key))
			{
				continue;
			}
			KeyValuePair<string, string[]> value = itr.Value;
			return value.Value[0] + value.Key + "/" + output;
		}
		return defaultFilePathName_g + output;
	}
	
	/// <summary>
	/// Compares only the first checkLength characters with each prefix, testing for equality, so
	/// checkLength must not exceed the name's length.
	/// </summary>
	public static string convertUnity3dUrl(string name, int checkLength)
	{
		string output = name + ".unity3d";
		string prefix = name.Substring(0, checkLength);
		foreach(KeyValuePair<string, KeyValuePair<string, string[]>> itr in prefixNames_g)
		{
			if(prefix != itr.Key)
			{
				continue;
			}
			KeyValuePair<string, string[]> value = itr.Value;
			return value.Value[0] + value.Key + "/" + output;
		}
		return defaultFilePathName_g + output;
	}
	
	public static string convertUrl(string name)
	{
		string output = name;
		foreach(KeyValuePair<string, KeyValuePair<string, string[]>> itr in prefixNames_g)
		{
			if(!name.StartsWith(itr.Key))
			{
				continue;
			}
			KeyValuePair<string, string[]> value = itr.Value;
			return value.Value[0] + value.Key + "/" + output;
		}
		return defaultFilePathName_g + output;
	}
	
	public static string convertUrl(string name, int checkLength)
	{
		string output = name;
		string prefix = name.Substring(0, checkLength);
		foreach(KeyValuePair<string, KeyValuePair<string, string[]>> itr in prefixNames_g)
		{
			if(prefix != itr.Key)
			{
				continue;
			}
			KeyValuePair<string, string[]> value = itr.Value;
			return value.Value[0] + value.Key + "/" + output;
		}
		return defaultFilePathName_g + output;
	}
};
