/*
 * Spawns the anima_lvup prefab and puts the same dragon image on both character objects. setup
 * first unloads the textures those renderers held, then loads the new one. clear unloads the
 * loaded texture, and appear and starfinish set public flags that callers can read.
 */
using UnityEngine;

public class BattleAnimaLvUpAnimation : MonoBehaviour
{
	//フィールド作成
	[SerializeField]
	private GameObject chr_1;
	[SerializeField]
	private GameObject chr_2;

	[SerializeField]
	private Transform lightPos_;

	public Transform LightPos
	{
		get{return this.lightPos_;}
	}

	public bool isAppearanceFinish = false;
	private void appear()
	{
		this.isAppearanceFinish = true;
	}
	
	public bool finish = false;
	
	//----------自作関数------------
	//作成
	public static BattleAnimaLvUpAnimation create(string id)
	{
		GameObject prefab = SceneResources.load<GameObject> ("anima_lvup");
		GameObject g = (GameObject)Object.Instantiate (prefab);
		BattleAnimaLvUpAnimation blan = g.GetComponent<BattleAnimaLvUpAnimation> ();
		blan.setup (id);
		
		return blan;
	}
	
	/// <summary>
	/// Holds the texture loaded by setup so that clear can unload it; a later setup replaces it.
	/// </summary>
	private Texture2D tex;
	//セットアップ
	public void setup(string id)
	{
		Texture prevTextureL = chr_1.GetComponent<Renderer> ().material.mainTexture;
		Texture prevTextureR = chr_2.GetComponent<Renderer> ().material.mainTexture;
		// Unloads the old textures before replacing them, so they do not stay in memory once
		// unreferenced.
		Resources.UnloadAsset (prevTextureL);
		Resources.UnloadAsset (prevTextureR);
		
		DragonTableAccessor dmta = Singleton<DragonTableAccessor>.Instance;
		var path   = dmta.getImageName (id);
		this.tex = SceneResources.load<Texture2D> (path);
		chr_1.GetComponent<Renderer> ().material.mainTexture = this.tex;
		chr_2.GetComponent<Renderer> ().material.mainTexture = this.tex;

		
	}
	
	//フィニッシュ
	public void starfinish()
	{
		this.finish = true;
	}

	//クリア
	public void clear()
	{
		// Unloads the texture that is still assigned to both renderers.
		Resources.UnloadAsset (this.tex);
	}
}
