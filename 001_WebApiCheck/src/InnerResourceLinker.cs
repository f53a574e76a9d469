/*
 * Unity component holding one inspector-assignable reference to any engine asset.
 */
using UnityEngine;

public class InnerResourceLinker : MonoBehaviour
{
	public Object asset;
}
