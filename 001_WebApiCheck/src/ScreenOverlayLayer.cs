using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class ScreenOverlayLayer : MonoBehaviour {
	BoxCollider		collider_;
	Texture2D		image_;

	public float	alpha_ = 0.5f;

	// Use this for initialization
	void Awake () {
		collider_ = GetComponent<BoxCollider>();
		collider_.center = Vector3.zero;
		// Sized to the screen resolution and centred, so it catches touches over the whole view.
		collider_.size = new Vector3(Screen.currentResolution.width, Screen.currentResolution.height, 1.0f);
	}
	
	// Use this for initialization
	void Start () {
		image_ = new Texture2D(1, 1);
		
		Color col = new Color(0.0f, 0.0f, 0.0f);
		image_.SetPixel(0, 0, col);
		
		image_.Apply();
	}

	// Update is called once per frame
	void Update () {
		// Reapplied every frame so a resolution change is followed; here the depth is 0.
		collider_.size = new Vector3(Screen.currentResolution.width, Screen.currentResolution.height, 0.0f);
	}
}
