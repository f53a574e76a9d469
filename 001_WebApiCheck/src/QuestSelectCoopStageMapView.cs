using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Behaviour with no logic in its Unity callbacks.
/// </summary>
public class QuestSelectCoopStageMapView : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update() 
	{
	
	}
}
