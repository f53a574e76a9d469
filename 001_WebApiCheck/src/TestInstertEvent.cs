/*
 * An empty MonoBehaviour whose Start method does nothing.
 */
using UnityEngine;

public class TestInstertEvent : MonoBehaviour {

	void Start () {
	}

}
