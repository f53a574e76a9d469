/*
 * Wraps an atlasImageUvHolder that Awake sets up with the language-specific shopItemImageAssets
 * bundle, the itemImage material and the shopItemPackageImages prefix. Each lookup appends ".png"
 * to the frame name, so callers pass names without the extension, and OnDestroy clears the holder.
 */
using UnityEngine;

public class ShopPackageItemUvCache : MonoBehaviour
{
    private atlasImageUvHolder uvHolder_;

	private readonly string extension_g = ".png";

    private void Awake()
	{
		uvHolder_ = new atlasImageUvHolder();
		uvHolder_.bundleName_ = ServiceLocator<Configs>.Instance.getLanguageAssetName( "shopItemImageAssets" );
		uvHolder_.baseMaterialName_ = "itemImage";
		uvHolder_.textureNamePrefix_ = "shopItemPackageImages";
		uvHolder_.setup();
    }
    
    public Rect getUvCoords( string frameName )
    {
        return uvHolder_.getUvCoords( frameName + extension_g );
    }

    public Material getMaterial( string frameName )
    {
        return uvHolder_.getMaterial( frameName + extension_g );
    }
    
    public bool hasItem( string frameName )
    {
        return uvHolder_.containsFrame( frameName + extension_g );
    }

    private void OnDestroy()
	{
        uvHolder_.clear();
    }
}
