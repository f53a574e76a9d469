/*
 * Base view type whose clearList does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class MissionRootBase : MonoBehaviour {

	public virtual void clearList()
	{
	}
}
