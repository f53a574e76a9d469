// The root of the "restart" scene, which GameRestarter loads for a full restart: lets the behaviours it paused run
// again and takes input again, releases the services and the releasable singletons, so that the next boot creates
// them anew, and goes back to the title ("login").
using UnityEngine;

public class Restart : MonoBehaviour
{
	void Awake()
	{
		if (UIManager.Exists())
		{
			UIManager.instance.blockInput = false;
		}
		ServiceLocator<ServiceLocatorRoot>.Instance.play();
		ServiceLocatorClassCollection.release();
		SingletonClassCollection.release();
		UnityEngine.SceneManagement.SceneManager.LoadScene("login");
	}
}
