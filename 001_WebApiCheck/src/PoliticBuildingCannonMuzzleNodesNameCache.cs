using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Linq;

/// <summary>
/// Orders child names "pos_mzl_N" into a list where index N-1 holds that node.
/// </summary>
public class PoliticBuildingCannonMuzzleNodesNameCache
{
	private Dictionary<UInt32, List<String>> nodeNamesCache_ = new Dictionary<UInt32, List<String>>();
	
	public void clear( )
	{
		
		nodeNamesCache_.Clear();
	}

	public List<String> getNodeList( String name, GameObject root )
	{
		// Keyed by CRC32 of the name, so any later root with the same name reuses the first list
		// built.
		var hash = CRC32.Compute( name );
		if( nodeNamesCache_.ContainsKey( hash ) )
		{
			return nodeNamesCache_[hash];
		}

		var parent = root.transform;

		var regex = new Regex("pos_mzl_([0-9]*)", RegexOptions.IgnoreCase);
		var mzlNameDictionary = new Dictionary<int, String>();

		// 節点idの最大値 (0: a root without muzzle nodes keeps its first child at index 0)
		int maxNodeId = 0;
		foreach (Transform node in parent)
		{
			var match = regex.Match(node.name);
			Int32 nodeId = 0;
			if (match.Success && 1 < match.Groups.Count)
			{
				Int32.TryParse(match.Groups[1].ToString(), out nodeId);
				// pos_mzl_1 lands on index 0. pos_mzl_0 or a missing number also land on 0; a name
				// that does not match is skipped.
				nodeId = Mathf.Max(0, (nodeId - 1));	// 0スタートの配列に節点idが 0..n に対応するようにマイナスしておく
			}
			else
			{
				continue;
			}
			maxNodeId = Mathf.Max(maxNodeId, nodeId);

			// 節点idは unique よね
			if (mzlNameDictionary.ContainsKey(nodeId))
			{
				// When ids repeat, the first child seen keeps the index.
				continue;
			}

			// 配列順が構築できないので、連想配列にしておく
			mzlNameDictionary.Add(nodeId, node.name);
		}

		// ノード名のデフォルト（ノードidに含まれてなかった時のデフォルト値）
		var defaultNodeName = parent.GetChild(0).name;
		var nodeNames = new List<String>();

		// 配列順に直す
		for (int i = 0; i < maxNodeId + 1; i++)
		{
			if (mzlNameDictionary.ContainsKey(i))
			{
				nodeNames.Add(mzlNameDictionary[i]);
			}
			else
			{
				// Gaps take the first child's name. With pos_mzl_1 and pos_mzl_3 the list is
				// [pos_mzl_1, first child, pos_mzl_3].
				nodeNames.Add(defaultNodeName);
			}
		}

		nodeNamesCache_.Add( hash, nodeNames );

		return nodeNames;
	}
}
