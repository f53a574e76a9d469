/*
 * Every method here has an empty body, so calling it changes nothing.
 */
using UnityEngine;

public class PoliticMapController : MonoBehaviour {
	
	public void setPoliticCameraData( Vector3 pos, float zoom ) {
	}
	
	public void addMonster( string monster_id, Vector3 Pos ) {
	}

	public void pause() {
	}	
	
	public void restart() {
	}
}
