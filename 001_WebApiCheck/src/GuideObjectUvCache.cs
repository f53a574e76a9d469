/*
 * Looks up guide images in a language-specific atlas bundle by turning an image id into a file
 * name, then into the UV rectangle and material for that file.
 */
using UnityEngine;

public class GuideObjectUvCache : MonoBehaviour
{
	private void Awake()
	{
		this.uvHolder_ = new atlasImageUvHolder();
		this.uvHolder_.bundleName_ = ServiceLocator<Configs>.Instance.getLanguageAssetName("firstguideAssets", null);
		this.uvHolder_.baseMaterialName_ = "first_GuideImage";
		this.uvHolder_.textureNamePrefix_ = "first_Guide";
		this.uvHolder_.setup();
	}

	public Rect getUvCoords(string imageId)
	{
		string fileName = this.getFileName(imageId);
		return this.uvHolder_.getUvCoords(fileName);
	}

	public Material getMaterial(string imageId)
	{
		string fileName = this.getFileName(imageId);
		return this.uvHolder_.getMaterial(fileName);
	}

	private string getFileName(string imageId)
	{
		// For example, imageId "3" becomes "guide_3.png".
		return this.prefix_g + imageId + this.extension_g;
	}

	private void OnDestroy()
	{
		// Clears the holder that was set up in Awake.
		this.uvHolder_.clear();
	}

	private atlasImageUvHolder uvHolder_;

	private readonly string prefix_g = "guide_";

	private readonly string extension_g = ".png";
}
