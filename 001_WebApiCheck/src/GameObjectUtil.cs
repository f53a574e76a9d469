using UnityEngine;

public static class GameObjectUtil
{
	//--------------------------------------------------------------------
	// メンバ
	//--------------------------------------------------------------------
	
	/// <summary>
	/// ゲームオブジェクトの子供も含めてアクティブ状態を再帰的に処理
	/// </summary>
	/// <param name="go">ゲームオブジェクト</param>
	/// <param name="isActive">true if this instance is active; otherwise, false.</param>
	public static void SetActiveRecursively(GameObject go, bool isActive)
	{
		if (null == go) {
			return;
		}
		
		// Children are handled before their parent, and each child is set active twice, once in
		// the recursive call and once here.
		foreach (Transform child in go.transform) {
			SetActiveRecursively(child.gameObject, isActive);
			child.gameObject.SetActive (isActive);
		}
		
		go.SetActive (isActive);
	}
	

	/// <summary>
	/// 指定のオブジェクトを複製する処理
	/// </summary>
	/// <returns>生成したオブジェクト</returns>
	/// <param name="goOrig">複製して生成するオブジェクトのオリジナル</param>
	/// <param name="name">生成したオブジェクトに改めて付与する名前</param>
	public static GameObject instantiate(GameObject goOrig, string name = "")
	{
		// A null goOrig makes Instantiate throw, so the null check only covers a failed cast.
		GameObject result = (GameObject.Instantiate (goOrig) as GameObject);
		if (null == result) {
			return null;
		}

		if (!string.IsNullOrEmpty (name)) {
			result.name = name;
		}
		
		return result;
	}
	

	/// <summary>
	/// 指定のオブジェクトを複製する処理で型指定による生成（複製したゲームオブジェクトが持つコンポーネントを返却する）
	/// </summary>
	/// <returns>生成したオブジェクトの型情報</returns>
	/// <param name="t">複製して生成する型付きオブジェクトのオリジナル</param>
	/// <param name="name">生成したオブジェクトに改めて付与する名前</param>
	/// <typeparam name="T">生成オブジェクトのの型</typeparam>
	public static T instantiate<T> (T t, string name = "") where T : Component
	{
		GameObject result = (GameObject.Instantiate (t.gameObject) as GameObject);
		if (null == result) {
			return null;
		}

		if (!string.IsNullOrEmpty (name)) {
			result.name = name;
		}

		// Returns the clone's first T, found through GetComponent.
		return result.GetComponent<T> ();
	}
}
