using System.Collections;
using UnityEngine;

/// <summary>
/// Bobs the ship up and down, with the shadow pulsing against it, until flyAway is called.
/// </summary>
public class FloatingShip : MonoBehaviour {
	[SerializeField] private GameObject ship_;
	[SerializeField] private GameObject shadow_;

	private bool isFlyAway_ = false;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// f has a period of 2 seconds; the shadow scale runs from 0.4 at f = 1 up to 0.5 at f =
		// -1.
		float f = Mathf.Sin(Time.time * Mathf.PI);
		if (!isFlyAway_) {
			// After flyAway the ship position and the shadow scale are left to the iTween tweens,
			// so Update stops setting them.
			ship_.transform.localPosition = new Vector3(0, f, 0);
			shadow_.transform.localScale = Vector3.one * (f * -0.1f + 0.9f) * 0.5f;
		}
	}
	
	/// <summary>
	/// From here on Update leaves the ship to the move tween.
	/// </summary>
	public void flyAway() {
		isFlyAway_ = true;
		Hashtable h = iTween.Hash("name", "move",
		                          "x", ship_.transform.position.x + 1000.0f, "y", ship_.transform.position.y + 1000.0f,
		                          "time", 10.0f,
		                          "easetype", iTween.EaseType.linear);
		iTween.MoveTo(ship_.gameObject, h);

		Hashtable h2 = iTween.Hash("name", "scale",
		                          "x", 0.0f, "y", 0.0f,
		                          "time", 0.5f,
		                          "easetype", iTween.EaseType.linear);
		iTween.ScaleTo(shadow_.gameObject, h2);

		Hashtable h3 = iTween.Hash("name", "move2",
		                          "x", ship_.transform.position.x + 1000.0f,
		                          "time", 10.0f,
		                          "easetype", iTween.EaseType.linear);
		// The shadow only moves along x, staying on the ground while the ship climbs.
		iTween.MoveTo(shadow_.gameObject, h3);
	}
}
