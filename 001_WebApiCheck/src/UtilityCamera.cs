/*
 * Wraps a serialized camera and shaker so callers can move, aim and shake the main camera, swap
 * its skybox material, and play animations on the same GameObject. Field of view is kept unscaled
 * in fieldOfViewCache_. With fixed width on, the camera itself receives that value scaled by the
 * ratio of the base aspect to the current screen aspect.
 */
using UnityEngine;

/// <summary>
/// メインカメラ管理クラス.
/// </summary>
public class UtilityCamera : MonoBehaviour {

	[SerializeField]
	private Camera camera_;
	[SerializeField]
	private CameraShaker shaker_;
	private Skybox skybox_;
	private float fieldOfViewCache_;
	private bool isFixedWidth_;
	
	public Vector3 CameraLocalPosition { 
		get { return camera_.transform.localPosition;}
		set { camera_.transform.localPosition = value;}
	}
	public Quaternion CameraLocalRotation { 
		get { return camera_.transform.localRotation;}
		set { camera_.transform.localRotation = value;}
	}
	public Transform CameraTransform { get { return camera_.transform;} }
	public float CameraFieldOfView { 
		get { return fieldOfViewCache_;} 
		// Toggling IsFixedWidth does not rescale the camera by itself; the new mode takes effect
		// the next time this setter runs.
		set { 
			fieldOfViewCache_ = value; 
			float changedValue = value;
			if (isFixedWidth_) {
				changedValue = getFixWidthFieldOfView(value);
			}
			camera_.fieldOfView = changedValue;
		}
	}
	public float Far { get { return camera_.farClipPlane;} set { camera_.farClipPlane = value;} }
	public float Depth { get { return camera_.depth;} set { camera_.depth = value;} }
	
	public Vector3 Forwerd{ get{ return camera_.transform.forward;} }
	public Vector3 Right{ get{ return camera_.transform.right; } }
	public Vector3 Up{ get{ return camera_.transform.up;} }

	public bool IsFixedWidth { 
		get{ return isFixedWidth_; }
		set{ isFixedWidth_ = value; }
	}
	
	public float ShakeForceW { get; set; }
	public float ShakeForceH { get; set; }
	public float ShakeWaitTime { get; set; }
	public float ShakeFadeTime { get; set; }
	
	//力を加える.
	public void addShakeForce(Vector2 force, float waitTime, float fadeTime){
		shaker_.addForce(force, waitTime, fadeTime);
	}
	
	//セットしてある力を基に、振動させる.
	public void runShake(){
		// Uses the four Shake properties in place of explicit arguments; they stay at 0 until set.
		shaker_.addForce( new Vector2( ShakeForceW, ShakeForceH ), ShakeWaitTime, ShakeFadeTime );
	}
	
	/// <summary>
	/// スカイボックス設定
	/// ※前提 : このカメラの子要素に、MeshRendererがある
	/// </summary>
	/// <param name='materialName'>
	/// 設定するMaterialの名称. Assets/Resources/Battle/ 配下の名前
	/// </param>
	public void setSkybox(string materialName)
	{
		//　存在しなければスカイボックス作る
		if (skybox_ == null) {
			// Added once and reused by later calls.
			skybox_ = camera_.gameObject.AddComponent<Skybox>();
		}
		
		//　ファイル取得
		Material mat = SceneResources.load<Material>( materialName );
		// On a failed load the current material is kept and nothing is unloaded.
		if (mat == null) {
			return;
		}
		
		//　古いファイルを開放
		unloadSkyboxMaterial();
		
		skybox_.material = mat;
	}

	//　カメラ情報をクリア<br/>
	//　※スカイボックスのマテリアルは解放
	public void clear()
	{
		unloadSkyboxMaterial();

		// Resyncs the cache with the real camera, which may hold a width-adjusted value; the adjustment is undone so the cache stays unscaled.
		fieldOfViewCache_ = isFixedWidth_ ? camera_.fieldOfView / getFixWidthFieldOfView(1f) : camera_.fieldOfView;
	}
	
	/// <summary>
	/// スカイボックスの解放
	/// </summary>
	private void unloadSkyboxMaterial()
	{
		if (skybox_ != null && skybox_.material != null) {
			Material tmpMat = skybox_.material;
			
			skybox_.material = null;
			// The material is detached first so the skybox does not keep a reference to the
			// unloaded asset.
			Resources.UnloadAsset( tmpMat );
			tmpMat = null;
		}
	}

	/// <summary>
	/// These animation methods need an Animation component on this GameObject; PlayMode.StopAll
	/// stops every other clip before playing.
	/// </summary>
	public void addAnimClip(AnimationClip clip) {
		gameObject.GetComponent<Animation> ().AddClip (clip, clip.name);
	}
	/**
	 * アニメになんもないとは思うが、アニメさせる
	 */
	public void playAnim(string name) {
		gameObject.GetComponent<Animation>().Play(name, PlayMode.StopAll);
	}
	
	public bool isPlayAnim() {
		return this.gameObject.GetComponent<Animation>().isPlaying;
	}
	
	//レターボックス入りで画角を変えないようにする.
	private float getFixWidthFieldOfView(float origin)
	{		
		float offSet = Configs.baseAspect_g;
		float nowDispKaku = (float)Screen.width / (float)Screen.height;
		
		// Example: a base aspect of 1.5 on a 1920x1080 screen (about 1.778) gives a rate of about
		// 0.844, so a field of view of 60 becomes about 50.6.
		float rate = offSet / nowDispKaku;
		
		return origin * rate;
	}
}
