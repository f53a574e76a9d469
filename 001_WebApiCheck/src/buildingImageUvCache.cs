using UnityEngine;

// Building pictures (by building grade id) cut from the building image atlases, laid out like the item and monster caches.
public class buildingImageUvCache : MonoBehaviour
{
	private readonly string extension_g = ".png";

	private atlasImageUvHolder uvHolder_;

	private void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = "buildingImageAssets.unity3d";
		uvHolder_.baseMaterialName_ = "buildingImage";
		uvHolder_.textureNamePrefix_ = "buildingImages";
		uvHolder_.setup();
	}

	public Rect getUvCoords(string buildingGradeId)
	{
		return uvHolder_.getUvCoords(buildingGradeId + extension_g);
	}

	public Material getMaterial(string buildingGradeId)
	{
		return uvHolder_.getMaterial(buildingGradeId + extension_g);
	}

	private void OnDestroy()
	{
		uvHolder_.clear();
	}
}
