/*
 * Keeps one DamageParameter per name, keyed by the CRC32 of that name. getReference returns the
 * stored entry, or builds it once through a factory chosen by the name's prefix and stores it.
 * copy resolves the name through getReference before copying, and clear empties the dictionary so
 * later lookups rebuild their entries.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// DamageParameterを複数持つ
/// プールみたいなイメージ
/// </summary>
public class DamageParameterCache
{
	/// <summary>
	/// DP
	/// </summary>
	private Dictionary<uint, DamageParameter> cache_ = new Dictionary<uint, DamageParameter>();

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public DamageParameterCache()
	{
	}

	/// <summary>
	/// パラメータ
	/// </summary>
	/// <param name="name">指定名</param>
	/// <returns>キャッシュされたパラメータ</returns>
	public DamageParameter getReference(string name)
	{
		DamageParameter dp = null;
		// Keys are hashes, so two names with the same CRC32 share one entry.
		uint key = CRC32.Compute(name);
		if (cache_.TryGetValue (key, out dp)) {
			return dp;
		} else if (name.StartsWith ("eff")) {
			dp = DamageParameter.createFromEffect (name);
		} else if (name.StartsWith ("bld")) {
			dp = DamageParameter.createFromBuilding (name);
		} else if (name.StartsWith ("chr")) {
			dp = DamageParameter.createFromMonster (name);
		} else if (name.StartsWith ("building")) {
			dp = DamageParameter.createFromBuilding (name);
		} else if (name.StartsWith ("monster")) {
			dp = DamageParameter.createFromMonster (name);
		}
		// A name matching no prefix reaches here with dp null. That null is cached, so later calls
		// return it from the first branch.
		cache_.Add (key, dp);
		return dp;
	}


	/// <summary>
	/// コピー
	/// </summary>
	/// <param name="name">名前</param>
	/// <param name="other">DP</param>
	/// <returns>キャッシュされたパラメータ</returns>
	public DamageParameter copy(string name, DamageParameter other)
	{
		DamageParameter dp = getReference (name);
		// The result is whatever the cached instance's copy returns for other.
		return dp.copy (other);
	}

	/// <summary>
	/// キャッシュクリア
	/// </summary>
	public void clear()
	{
		cache_.Clear ();
	}
}
