/*
 * Wraps one atlas UV holder, set up in Awake with fixed bundle, material and texture-prefix names,
 * and answers frame queries for banners. Every query appends ".png" to the given name, so callers
 * pass names without an extension. OnDestroy clears the holder.
 */
using UnityEngine;

/// <summary>
/// バナー用UVテーブル
/// </summary>
public class bannerUvCache : MonoBehaviour {

	/// <summary>
	/// UVテーブル（フレームNo＞UV情報）
	/// </summary>
	private atlasImageUvHolder uvHolder_;

	private static readonly string extension_g = ".png";

	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = "bannerAssets.unity3d";
		uvHolder_.baseMaterialName_ = "bannerMaterial";
		uvHolder_.textureNamePrefix_ = "banners";
		uvHolder_.setup();
	}

	/// <summary>
	/// p_frameNamにアトラスデータが存在するか
	/// </summary>
	/// <param name='frameName'>
	/// アトラスデータ名
	/// </param>
	public bool containsFrame(string frameName) {
		return uvHolder_.containsFrame(frameName + extension_g);
	}
	
	/// <param name="frameName">フレーム名</param>
	/// <returns>フレーム名に合わせたUVとtextureにセットするmaterial</returns>
	public Material getMaterial(string frameName)
	{
		return uvHolder_.getMaterial(frameName + extension_g);
	}

	public Rect getUvCoords(string frameName) {
		return uvHolder_.getUvCoords(frameName + extension_g);
	}

	void OnDestroy()
	{
		uvHolder_.clear();
	}

}
