/*
 * Shows an anima illustration on the attached SimpleSprite. setDrawSpriteById builds a zero-padded
 * texture name, loads it from the bundle and applies it tinted gray; color reads or tints the
 * sprite when one exists.
 */
using UnityEngine;

//--------------------------------------------------------------
/*!
 * @brief アニマのライブラリー[簡易版]
 */
//--------------------------------------------------------------
public class AnimaSnapShotObject : MonoBehaviour {
	
	private	SimpleSprite			simpleSprite_					=		null;
	[SerializeField]
	private string					bundleName_						=		"animaImageAssets.unity3d";
	private string 					prefixName_						=	"anima_illust_";
	
	public Color color{
		set {
			if(simpleSprite_ == null){
				return;
			}
			simpleSprite_.SetColor(value);
		}
		get {
			if(simpleSprite_ == null){
				return Color.white;
			}
			return simpleSprite_.Color;
		}
	}
	
	/// <summary>
	/// If the texture is not found, the sprite is left unchanged.
	/// </summary>
	public void setDrawSpriteById(int in_idNum){
		string texFileName = createTexFileName(in_idNum);
		
		Texture2D loadTex = SceneResources.load<Texture2D>(bundleName_, texFileName);
		if(loadTex == null){
			return;
		}
		
		// Fetches the sprite now when this runs before Awake has.
		if(simpleSprite_ == null){
			this.Awake();
		}
		
		simpleSprite_.SetTexture(loadTex);
		simpleSprite_.SetColor(Color.gray);
		
	}
	
	private string createTexFileName(int in_idNum) {
		// Id 7 gives anima_illust_0007; ids over four digits are kept whole.
		return prefixName_ + string.Format("{0:0000}",in_idNum);
	}
	
	void Awake () {
		simpleSprite_	=	GetComponent<SimpleSprite>();
		gameObject.SetActive(true);
	}
}
