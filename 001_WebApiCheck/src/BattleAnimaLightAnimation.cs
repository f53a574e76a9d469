/*
 * Spawns the chr_flash prefab from the global asset bundle and textures it with the dragon image
 * for an id. A companion "_mask" texture is also set when the material declares _MaskTex. create
 * instantiates the prefab and then calls setup; setup is public and can also be called on an
 * existing instance.
 */
using UnityEngine;

public class BattleAnimaLightAnimation : MonoBehaviour
{
	//----------自作関数------------
	//作成
	public static BattleAnimaLightAnimation create(string id)
	{
		GameObject prefab = SceneResources.load<GameObject> ("globalAssets.unity3d", "chr_flash");
		GameObject g = (GameObject)Object.Instantiate (prefab);
		// Assumes the prefab carries this component.
		BattleAnimaLightAnimation bal = g.GetComponent<BattleAnimaLightAnimation> ();
		bal.setup (id);
		
		return bal;
	}
	
	//セットアップ
	public void setup(string id)
	{
		DragonTableAccessor dmta = Singleton<DragonTableAccessor>.Instance;
		var path   = dmta.getImageName (id);
		Texture2D tex = SceneResources.load<Texture2D> (path);
		// The mask path is the image path plus "_mask".
		Texture2D mask = SceneResources.load<Texture2D> ( path + "_mask" );
		GetComponent<Renderer> ().material.mainTexture = tex;
		GetComponent<Renderer> ().material.mainTexture = tex;
        // Only shaders that declare _MaskTex receive the mask; other materials keep just the main
        // texture.
        if (GetComponent<Renderer> ().material.HasProperty ("_MaskTex"))
        {
			GetComponent<Renderer> ().material.SetTexture ("_MaskTex", mask);
        }
        if (GetComponent<Renderer> ().material.HasProperty ("_MaskTex"))
        {
			GetComponent<Renderer> ().material.SetTexture ("_MaskTex", mask);
        }
	}
}
