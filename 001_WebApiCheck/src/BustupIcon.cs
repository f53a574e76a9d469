/*
 * Looks up an image name in the monster table or, for bosses, the boss table, then loads a bust-up
 * texture and its mask. It puts both into the sprite's material and sizes the sprite to the
 * texture.
 */
using UnityEngine;

[RequireComponent(typeof(SimpleSprite))]
/// <summary>敵画像.</summary>
public class BustupIcon : MonoBehaviour {
	private SimpleSprite sprite_;

	private static readonly string extension_g = "_05";
	private static readonly string bossExtension_g = "_04";
	private static readonly string mask_g = "_mask";

	///	<summary>初期化.</summary>
	/// <param name="monsterId">参照するMonsterのID.</param>
	public void setup(string monsterId, bool isBoss = false) {
		if ( null == this.sprite_ ) {
			sprite_ = gameObject.GetComponent<SimpleSprite>();
		}
		string name = string.Empty;
		if ( isBoss == true ) {
			var table = Singleton<BossTableAccessor>.Instance;
			name = table.getIconName(monsterId) + bossExtension_g;
		}
		else {
			var table = Singleton<MonsterTableAccessor>.Instance;
			name = table.getImageId(monsterId) + extension_g;
		}
		// The texture name is the table name plus a suffix. The mask name adds a further suffix to
		// that name, so both assets must follow this pattern.
		Texture2D bustup = SceneResources.load<Texture2D>(name);
		string maskName = name + mask_g;
		Texture2D mask = SceneResources.load<Texture2D>(maskName);

		// If either texture fails to load, the sprite keeps its previous material textures and
		// size.
		if ( null != bustup && null != mask ) {
			sprite_.gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex", bustup);			
			sprite_.gameObject.GetComponent<Renderer>().material.SetTexture("_MaskTex", mask);
			sprite_.SetSize((float)bustup.width, (float)bustup.height);
			sprite_.SetUVs(new Rect(0, 0, 0.99f, 0.99f));
		}
	}
}
