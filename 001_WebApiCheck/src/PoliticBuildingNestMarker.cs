using UnityEngine;

/// <summary>
/// Holds a building reference and no behaviour.
/// </summary>
public class PoliticBuildingNestMarker : MonoBehaviour {
	private PoliticBuilding building_;
	// Use this for initialization
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
