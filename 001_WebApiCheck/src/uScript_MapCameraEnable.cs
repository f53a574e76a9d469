/*
 * Switches the political map camera's GameObject on or off.
 */
using UnityEngine;
using UnityEngine.Events;
using PathologicalGames;

[FriendlyName ("Map Camera Enable", "マップカメラの有効設定")]
[NodePath("Nest/Actions/Boss")]
public class uScript_MapCameraEnable
	: uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}




	//
	//####################################################################################
	//




	public void In (
		bool enable
	)
	{
		// When either the map or its camera is missing, the node does nothing and reports no
		// error.
		PoliticMap instance = PoliticMap.Instance;
		if ( instance == null ) {
			return;
		}

		PoliticMapCamera camera = instance.MapCamera;
		if ( camera == null ) {
			return;
		}

		camera.gameObject.SetActive( enable );
	}
}
