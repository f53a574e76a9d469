using UnityEngine;

/// <summary>
/// Maps announce ids to atlas material and UV rectangles from a bundle picked by display language.
/// </summary>
public class UnionRaidAnnounceObjectObjectUvCache : MonoBehaviour {
	/// <summary>
	/// 共戦ガイドのUVキャッシュ.
	/// </summary>
	atlasImageUvHolder uvHolder_ = null;

	/// <summary>
	/// ファイル名接頭子.
	/// </summary>
	readonly string prefix_g = "uraid_";

	/// <summary>
	/// ファイル名拡張子.
	/// </summary>
	readonly string extension_g = ".png";

	/// <summary>
	/// 起動.
	/// </summary>
	void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = ServiceLocator<Configs>.Instance.getLanguageAssetName("uraidAnnounceAssets", null);
		uvHolder_.baseMaterialName_ = "first_GuideImage";
		uvHolder_.textureNamePrefix_ = "uraid_Announce";
		// Assignments must come before setup, which uses the bundle, material and texture names.
		uvHolder_.setup();
	}


	/// <summary>
	/// uv座標を取得します.
	/// </summary>
	/// <param name="imageId">イメージID.</param> 
	public Rect getUvCoords(string imageId)
	{
		string fileName = getFileName(imageId);
		return uvHolder_.getUvCoords(fileName);
	}

	/// <summary>
	/// マテリアルを取得します.
	/// </summary>
	/// <param name="imageId">イメージID.</param> 
	public Material getMaterial(string imageId)
	{
		string fileName = getFileName(imageId);
		return uvHolder_.getMaterial(fileName);
	}

	/// <summary>
	/// ファイル名を返却.
	/// </summary>
	/// <returns>テクスチャ名.</returns> 
	private string getFileName(string imageId)
	{
		// Example: id "12" gives "uraid_12.png".
		return prefix_g + imageId + extension_g;
	}

	/// <summary>
	/// 破棄.
	/// </summary>
	void OnDestroy()
	{
		// Releases the holder's cached atlas data when this object is destroyed.
		uvHolder_.clear();
	}
}
