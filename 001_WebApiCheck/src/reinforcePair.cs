/*
 * Places two list items side by side by parenting each to its slot and moving it to the slot's
 * world position; the right item may be null. GetLeft finds the first item under the left slot.
 */
using UnityEngine;

public class reinforcePair : MonoBehaviour {

	[SerializeField]
	private Transform leftObjRoot;
	[SerializeField]
	private Transform rightObjRoot;

	public void Setup(ReinforcementListItem left, ReinforcementListItem right) {
		left.gameObject.transform.parent = leftObjRoot;
		left.gameObject.transform.position = leftObjRoot.position;
		if(null != right) {
		right.gameObject.transform.parent = rightObjRoot;
		right.gameObject.transform.position = rightObjRoot.position;
		}
	}

	public ReinforcementListItem GetLeft() {
		return leftObjRoot.GetComponentInChildren<ReinforcementListItem>();
	}
}
