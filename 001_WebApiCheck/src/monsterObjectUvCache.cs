// Service holding the monster picture atlas (bundle "monsterImageAssets.unity3d"): material and pixel rect of a monster's picture by its table image id; looked up by monsterObject, mail and reward icons.
using UnityEngine;

public class monsterObjectUvCache : MonoBehaviour
{
	private readonly string extension_g = ".png";

	private atlasImageUvHolder uvHolder_;

	private void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = "monsterImageAssets.unity3d";
		uvHolder_.baseMaterialName_ = "monsterImage";
		uvHolder_.textureNamePrefix_ = "monsterImages";
		uvHolder_.setup();
	}

	public Rect getUvCoords(monsterObject.SpriteType type, string monsterId)
	{
		return uvHolder_.getUvCoords(getFileName(monsterId));
	}

	public Material getMaterial(monsterObject.SpriteType type, string monsterId)
	{
		return uvHolder_.getMaterial(getFileName(monsterId));
	}

	private string getFileName(string monsterId)
	{
		return Singleton<MonsterTableAccessor>.Instance.getImageId(monsterId) + extension_g;
	}

	private void OnDestroy()
	{
		uvHolder_.clear();
	}
}
