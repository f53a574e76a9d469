using System.Collections;
using UnityEngine;

// Removes its effect object KillTime seconds after it starts (the cut-in player also waits that long).
public class eff_Anima_Effect_Destroy : MonoBehaviour
{
	public float KillTime = 1f;

	private IEnumerator Start()
	{
		yield return new WaitForSeconds(KillTime);
		Destroy(gameObject);
	}
}
