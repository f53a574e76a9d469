/*
 * Builds a test scene from two bundle prefabs, a Back button and a text reading mi_test2, parented
 * under this object; the button calls changeToBack, which removes the scene through the inherited
 * onDelete.
 */
using UnityEngine;
using System.Collections;

public class MiTest2Prefab : ScenePrefab {

	protected override IEnumerator onStart(Hashtable initHash) { 

		// ゲームオブジェクト生成
		GameObject buttonObject;
		GameObject textObject;

		// ボタン
		buttonObject = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>(
			"globalAssets.unity3d",
			"TestButton"
			));
		UIButton button = buttonObject.GetComponent<UIButton>();
		button.Text = "Back";
		button.scriptWithMethodToInvoke = this;
		// The button finds this method by its name string, so renaming changeToBack breaks the
		// link without a compile error.
		button.methodToInvoke = "changeToBack";
		buttonObject.transform.localPosition = new Vector3(0, 200, 0);
		buttonObject.transform.parent = transform; 

		// テキスト
		textObject = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>(
			"globalAssets.unity3d",
			"TestText"
			));
		SpriteText text = textObject.GetComponent< SpriteText >();
		text.Text = "mi_test2";
		textObject.transform.localPosition = new Vector3(0, -200, 0);
		textObject.transform.parent = transform;

		return null;
	}

	private void changeToBack() {
		onDelete(null);
	}
}
