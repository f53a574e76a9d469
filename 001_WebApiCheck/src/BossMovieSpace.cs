/*
 * Staging space for boss movie scenes. init clears it, resets its camera and moves the whole space
 * to a fixed far offset. A boss can be reparented under it, a textured background sprite or a
 * prefab can be created as local children, and camera clips can be loaded and played. clear undoes
 * this: it hands the boss back to the monster manager, destroys the background and its material,
 * and unloads the texture.
 */
using UnityEngine;

//quest080 悪意1-1戦 ボスたちがムービーを見せるときのシーン控え
public class BossMovieSpace : MonoBehaviour
{
	[SerializeField] UtilityCamera camera_;
	BossBase childBossbase_;
	SimpleSprite bg_;
	/// <summary>
	/// Fixed position that init moves this space to.
	/// </summary>
	readonly Vector3 basePos_g = new Vector3(50000, 50000, 50000);
	Texture2D texture_;

	//ボスたちがいるシーンにあるカメラは、深度的な処理を行うためにこのスペースでのカメラを動かす必要がない。
	//そこでカメラへはプロパティでのみ触ることができるようにする。
	public UtilityCamera Camera { get { return camera_; } }

	public void init()
	{
		clear();
		camera_.transform.localPosition = Vector3.zero;
		Camera.Far = 10000.0f;
		Camera.Depth = 2.0f;
		transform.localPosition = basePos_g;
	}

	public void clear()
	{
		camera_.clear();
		if (childBossbase_ != null)
		{
			//戻した時にエラーが起こらないようにしよう。
			PoliticMonsterManager mon_mgr = PoliticMap.Instance.MonsterManager;
			// The boss is put back under the monster manager's transform instead of staying under
			// this space.
			childBossbase_.transform.parent = mon_mgr.transform;
		}

		destroyBg();

		if (texture_ != null)
		{
			Resources.UnloadAsset(texture_);
			texture_ = null;
		}
	}

	public void addChildBossbase(BossBase boss)
	{
		childBossbase_ = boss;
		boss.transform.parent = transform;
	}

	//自分の子供に貼る BossMovieSpaceの子はobject_01_0000bgをinstantiateして直接移動した時、
	//layerが移動していない関係で表示されないためつくっている空間
	public void createBg(string textureName, float scale, Vector3 position, Vector3 eulerAngle)
	{
		// If the texture fails to load, the method returns without creating anything. texture_ is
		// then null, so clear has nothing to unload.
		texture_ = SceneResources.load<Texture2D>(textureName);
		if (null == texture_)
		{
			return;
		}

		Quaternion qua = new Quaternion();
		qua.eulerAngles = eulerAngle;

		//movieSpaceのローカルのZが30くらいのときは、だいたいカメラの前にいるように見える
		SimpleSprite spr = new GameObject("movieSpaceBg").AddComponent<SimpleSprite>();
		Transform trans = spr.transform;
		trans.parent = transform;
		trans.localPosition = position;
		trans.localRotation = qua;
		trans.localScale = new Vector3(scale, scale, 1.0f);

		MeshRenderer rend = spr.GetComponent<MeshRenderer>();
		if (null == rend)
		{
			return;
		}

		//マテリアルインスタンスを作成。  元がクエストのテクスチャ表示用のマテリアルです。
		Material mate = new Material(SceneResources.load<Material>("insertEventSpriteMaterial"));
		// A copy of the loaded material is edited, so its colour, name and textures belong to
		// this sprite alone.
		mate.SetColor("_Color", Color.white);
		mate.name = texture_.name;
		rend.material = mate;
		mate.SetTexture("_MaskTex", null);
		mate.SetTexture("_MainTex", texture_);
		// The same copy is also assigned as sharedMaterial, which is how destroyBg finds and
		// destroys it.
		rend.sharedMaterial = mate;

		// 元画像に合わせた描画のためにカスタマイズをする。
		spr.pixelPerfect = false;
		spr.autoResize = false;
		spr.anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;

		// サイズと頂点座標のセット
		Vector2 spr_size = new Vector2(texture_.width, texture_.height);
		Vector2 vertex_bottom_left = spr_size;
		Vector2 vertex_top_right = spr_size;
		spr.supposedTextureSize = vertex_bottom_left;

		// サイズと頂点座標をセットする。
		spr.Setup(spr_size.x, spr_size.y, new Vector2(0, spr_size.y), vertex_top_right, rend.material);

		bg_ = spr;
	}

	//自分の子供に貼る
	public GameObject loadAndCreateGameObject(string prefabName, float scale, Vector3 position, Vector3 eulerAngle)
	{
		var obj = SceneResources.load<GameObject>(prefabName);
		// Scale is applied to x and y only, and z stays 1, as in createBg.
		var newObj = Instantiate(obj) as GameObject;

		Quaternion qua = new Quaternion();
		qua.eulerAngles = eulerAngle;

		Transform trans = newObj.transform;
		trans.parent = transform;
		trans.localPosition = position;
		trans.localRotation = qua;
		trans.localScale = new Vector3(scale, scale, 1.0f);

		return newObj;
	}

	//bg消すよ。
	public void destroyBg()
	{
		if (bg_ != null)
		{
			MeshRenderer rend = bg_.GetComponent<MeshRenderer>();
			if (rend != null)
			{
				// Destroys the per-sprite material copy made in createBg before destroying the
				// object itself.
				Destroy(rend.sharedMaterial);
			}
			Destroy(bg_.gameObject);
			bg_ = null;
		}
	}

	//UtilityCameraにクリップAddするよ。playAnimもしておくね。アニメーションClipをロードします。
	public void loadAndPlayCameraAnim(string animName)
	{
		// A missing clip is logged, and nothing is added to or played on the camera.
		AnimationClip clip = SceneResources.load<AnimationClip>(animName);
		if (clip == null)
		{
			Debug.LogError("アニメーションクリップが見つかりません : " + animName);
			return;
		}
		camera_.addAnimClip(clip);
		camera_.playAnim(clip.name);
	}
}
