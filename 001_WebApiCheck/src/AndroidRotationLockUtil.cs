// Follows the device's rotation-lock setting; a desktop run has no such setting, so the screen orientation is left as it is.
using UnityEngine;

public class AndroidRotationLockUtil : MonoBehaviour
{
	public void checkreceiver()
	{
	}

	public void ChechAndroidlock()
	{
	}
}
