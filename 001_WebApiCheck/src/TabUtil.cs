/*
 * Coroutine that waits for the first tab's BoxCollider, then shifts and enlarges the colliders of
 * active tabs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TabUtil : MonoBehaviour
{
	public static IEnumerator InitTabs(GameObject[] tabs) {
		Vector3 scalingVec = new Vector3(1, 1.5f, 1);
		Vector3 adjustVector = new Vector3(0, 11, -1);
		
		// Checks once per frame, and only tabs[0] is checked.
		while (tabs[0].GetComponent<BoxCollider>() == null) { yield return null; }
		
		foreach (GameObject go in tabs) {
			if (go.activeSelf) {
				BoxCollider bc = go.GetComponent<BoxCollider>();
				bc.center += adjustVector;
				// Only height grows: a size of (2,4,1) becomes (2,6,1).
				bc.size = Vector3.Scale(bc.size, scalingVec);
			}
		}
	}
}
