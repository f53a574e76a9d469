// A throw-away object that runs one coroutine for callers that may be stopped or destroyed before it ends, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class OneTimeCoroutineCaller : MonoBehaviour
{
	public static void call(Func<IEnumerator> coroutine)
	{
		OneTimeCoroutineCaller caller = new GameObject("OneTimeCoroutineCaller").AddComponent<OneTimeCoroutineCaller>();
		DontDestroyOnLoad(caller.gameObject);
		caller.StartCoroutine(caller.run(coroutine()));
	}

	private IEnumerator run(IEnumerator coroutine)
	{
		yield return StartCoroutine(coroutine);
		Destroy(gameObject);
	}
}
