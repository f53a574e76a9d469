using UnityEngine;

// The root object of the town map (the map's parent): suspending the map switches it off, resuming switches it on.
public class Politic : MonoBehaviour
{
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
}
