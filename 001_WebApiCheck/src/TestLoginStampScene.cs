/*
 * Opens the login stamp prefab on start, with an end callback that does nothing.
 */
using System.Collections;
using UnityEngine;

public class TestLoginStampScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		LoginStampMain.createInstans( null, null, new SceneManager.PrefabEndCallback( endCB ) );
	}

    void endCB(Hashtable ht)
    {
        
    }
}
