/*
 * Service that turns an item id into its icon file name through ItemTableAccessor and returns that
 * name's UV rectangle and material from an atlasImageUvHolder, which it sets up in Awake and
 * clears in OnDestroy.
 */
using UnityEngine;


// 360度館のマテリアルキャッシュ機能
// itemListやitemPageCollectionでuv座標使うキャッシュが存在するが
// インスタンスごとに動的にuv割り当て用のテクスチャを削除して生成する動きをしているためキャッシュ機能をもとのままに流用するのは不可能
// 一から作ることにする
public class itemObjectUvCache : MonoBehaviour
{
	private atlasImageUvHolder uvHolder_;

	private readonly string extension_g = ".png";


	private void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = "itemImageAssets.unity3d";
		uvHolder_.baseMaterialName_ = "itemImage";
		uvHolder_.textureNamePrefix_ = "itemImages";
		
		uvHolder_.setup();
	}

	public Rect getUvCoords(string itemId)
	{
		string fileName = getFileName(itemId);
		return uvHolder_.getUvCoords( fileName );
	}

	public Material getMaterial(string itemId)
	{
		string fileName = getFileName(itemId);
		return uvHolder_.getMaterial( fileName );
	}

	private string getFileName(string itemId)
	{
		// The icon name from the item table with ".png" appended, so an icon named abc becomes
		// abc.png.
		return Singleton<ItemTableAccessor>.Instance.getIconName(itemId) + extension_g;
	}

	private void OnDestroy()
	{
		uvHolder_.clear();
	}

}
