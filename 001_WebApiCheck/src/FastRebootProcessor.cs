// Restarts the game after an error without going back to the title: lets the paused services run again and reloads the game scene.
using UnityEngine;

public class FastRebootProcessor
{
	public void process()
	{
		if (UIManager.Exists()) {
			UIManager.instance.blockInput = false;
		}
		ServiceLocator<RegularGarbageCollector>.Instance.IsValid = true;
		ServiceLocator<ServiceLocatorRoot>.Instance.play();
		ServiceLocator<SceneChanger>.Instance.process("game", 0.0f);
	}
}
