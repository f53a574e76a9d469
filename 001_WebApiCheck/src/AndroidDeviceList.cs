// Lists the Android device models the game treats specially; immersive (full-screen) mode is allowed only on listed models, and this desktop build runs on none of them.
using UnityEngine;

public class AndroidDeviceList : MonoBehaviour
{
	public bool isAllowedImmersiveMode()
	{
		return false;
	}
}
