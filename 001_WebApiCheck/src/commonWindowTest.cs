/*
 * On start, opens the common window prefab as a mini shop showing 1000 gems, with the previous
 * scene still visible.
 */
using UnityEngine;
using System.Collections;

public class commonWindowTest : MonoBehaviour
{
	void Start ()
	{
		Hashtable hash = new Hashtable ();
		hash.Add (commonWindow.windowTypeKey_g, commonWindow.WindowType.MiniShop);
		hash.Add (commonWindow.gemAmountKey_g, 1000);

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev (SceneResources.load<GameObject> ("globalAssets.unity3d", "commonWindow"), hash, null, null);
	}
}
