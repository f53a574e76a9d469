/*
 * Keeps a serialized HUD root reference and a scroll position; every method body is empty.
 */
using UnityEngine;

public class LandarioHudTest4_Controller : MonoBehaviour {

	[SerializeField]
	private LandarioHudTest4_Root hudRoot_;

	private Vector2 scrollPosition_;

	private void Awake() {
	}

	private void Start() {
	}

	private void Update() {
	}
	
	private void log(string text) {
	}	
}
