/*
 * Creates two language-specific text objects from prefabs in the asset named by Configs. Each one
 * is placed at zero offset under its own anchor transform.
 */
using UnityEngine;

public class LobiButton : MonoBehaviour {
	[SerializeField]
	private Transform runTextPos;
	private	GameObject	runText;

	[SerializeField]
	private Transform runningTextPos;
	private	GameObject	runningText;
	
	/// <summary>セットアップ.</summary>
	public void setup () {
		string key = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		// The null checks mean repeated setup calls create each text only once.
		if ( this.runText == null ) {
			GameObject obj = SceneResources.load<GameObject>(key, "politicHudLobiRun");
			runText = UnityEngine.Object.Instantiate(obj) as GameObject;
			runText.transform.parent = runTextPos;
			runText.transform.localPosition = Vector3.zero;
		}
		if ( this.runningText == null ) {
			GameObject obj = SceneResources.load<GameObject>(key, "PoliticHudLobiRunning");
			runningText= UnityEngine.Object.Instantiate(obj) as GameObject;
			runningText.transform.parent = runningTextPos;
			runningText.transform.localPosition = Vector3.zero;
		}
	}
}
