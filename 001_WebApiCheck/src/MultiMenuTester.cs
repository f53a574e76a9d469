/*
 * Loads the charaTopMenu prefab from the global asset bundle and opens it as a scene on start.
 */
using UnityEngine;

public class MultiMenuTester : MonoBehaviour
{
    void Start()
    {
		GameObject resource = SceneResources.load<GameObject>( "globalAssets.unity3d", "charaTopMenu" );
		ServiceLocator<SceneManager>.Instance.createScenePrefab( resource );
    }
}
