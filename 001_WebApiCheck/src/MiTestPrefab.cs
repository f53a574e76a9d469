/*
 * Builds a test scene of a button and a text, both from globalAssets.unity3d; the button's
 * changeToNext pushes the mi_test2 prefab through the SceneManager cached in onStart.
 */
using UnityEngine;
using System.Collections;

public class MiTestPrefab : ScenePrefab {

	private SceneManager manager_;

	protected override IEnumerator onStart(Hashtable initHash) { 
		// The manager is cached here for changeToNext, so the push works only after onStart has
		// run.
		manager_ = ServiceLocator<SceneManager>.Instance;

		// ゲームオブジェクト生成
		GameObject buttonObject;
		GameObject textObject;

		// ボタン
		buttonObject = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>(
			"globalAssets.unity3d",
			"TestButton"
			));
		UIButton button = buttonObject.GetComponent<UIButton>();
		button.Text = "To_mi_test2";
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "changeToNext";
		buttonObject.transform.localPosition = new Vector3(0, -200, 0);
		// Setting parent keeps world position, so the offset above matches the local one only if
		// this object sits at the origin.
		buttonObject.transform.parent = transform; 

		// テキスト
		textObject = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>(
			"globalAssets.unity3d",
			"TestText"
			));
		SpriteText text = textObject.GetComponent< SpriteText >();
		text.text = "mi_test";
		textObject.transform.localPosition = new Vector3(0, 0, 0);
		textObject.transform.parent = transform;

		return null;
	}

	private void changeToNext() {
		GameObject newPrefab = SceneResources.load<GameObject>(
			"mi-test2Assets.unity3d",
			"mi_test2"
			);
		manager_.pushScenePrefab_invisiblePrev(newPrefab, null, null, null);
	}    
}
