// Changes to one of the scenes built into the app (login, install, game): fades out, drops the queued requests and loads the scene.
using System.Collections;
using UnityEngine;

public class SceneChanger : MonoBehaviour
{
	private bool isRunning_;

	public void process(string sceneName, float fadeTime)
	{
		if (isRunning_) {
			return;
		}
		isRunning_ = true;
		StartCoroutine(change(sceneName, fadeTime));
	}

	private IEnumerator change(string sceneName, float fadeTime)
	{
		if (0.0f < fadeTime) {
			yield return ServiceLocator<Fader>.Instance.play(1.0f, fadeTime, true, null);
		}
		ServiceLocator<RpcQueue>.Instance.dropAllRequests();
		ServiceLocator<CallbackQueue>.Instance.dropAllRequests();
		isRunning_ = false;
		UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
	}
}
