/*
 * Empty MonoBehaviour in the Prime31 namespace that declares no members.
 */
using UnityEngine;


namespace Prime31
{
	public class StoreKitEventListener : MonoBehaviour
	{
	}
}
