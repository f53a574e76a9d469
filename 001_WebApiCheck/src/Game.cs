/*
 * Game registers itself as the service-located Game in Awake and drops rendering quality to the
 * lowest level. Start instantiates the "politic" prefab under itself, reparents the HUD root, and
 * loads every row of preloadResources_g into a dictionary keyed by resource name;
 * getPreloadResource reads from it. OnDestroy destroys that root, clears the listed service
 * locators and singletons, and unregisters itself only if it is still the registered instance.
 */
using UnityEngine;
using System.Collections.Generic;
using ExitGames.Client.Photon;

public class Game : MonoBehaviour {
	public static Game Instance
	{
		get
		{
			// Null until some Game's Awake has run, and again after the registered Game is
			// destroyed.
			return ServiceLocator<Game>.InstanceOrNull;
		}
	}
	
	GameObject root_;
	GameObject hudRoot_;
	/// <summary>
	/// Each row is {asset bundle name, resource name}; the resource name in column 1 becomes the
	/// dictionary key.
	/// </summary>
	private static string[,] preloadResources_g = new string[,] {
	{"globalAssets.unity3d", "bldgEventButton"}
	};
	private Dictionary<string, GameObject> preloadGameObjects_;
	public PoliticCameraProperty PoliticCameraProperty{get; private set;}

	public GameObject getPreloadResource(string key)
	{
		GameObject go;
		// The dictionary is created in Start, so a lookup made before Start has run has nothing to
		// read; an unknown key returns null.
		if(!preloadGameObjects_.TryGetValue(key, out go))
		{
			return null;
		}
		return go;
	}
	
	void Awake()
	{
		QualitySettings.SetQualityLevel(0, false);
        QualitySettings.lodBias = 0.1f;
        QualitySettings.particleRaycastBudget = 1;
        ServiceLocator<Game>.set(this);
	}
	
	void OnDestroy()
	{
		if(null != root_)
		{
			DestroyImmediate(root_);
			root_ = null;
		}
		
		ServiceLocator<HudRoot>.clear();
		hudRoot_ = null;
		ServiceLocator<PoliticNotificationScheduler>.clear();
		ServiceLocator<PoliticSimpleDynamics>.clear();
		ServiceLocator<PoliticMapLoader>.clear();
		ServiceLocator<SceneManager>.clear();
		ServiceLocator<monsterObjectUvCache>.clear();
        Singleton<UserDataHolderRoot>.clear();
        Singleton<HudNewMarkerManager>.clear();
		// Another Game may have registered itself since this one did; only clear the locator entry
		// if it still points here.
		if(Object.ReferenceEquals(Instance, this))
		{
			ServiceLocator<Game>.clear();
		}
	}

	// Use this for initialization
	void Start () {
		PoliticCameraProperty = GetComponent<PoliticCameraProperty>();
		
		GameObject main = SceneResources.load<GameObject>("politic");
		if(null != main)
		{
			root_ = Instantiate(main) as GameObject;
			root_.transform.parent = this.transform;
			root_.transform.localPosition = Vector3.zero;
		}
				
		hudRoot_ = ServiceLocator<HudRoot>.Instance.gameObject;
		hudRoot_.transform.parent = transform;
		
		preloadGameObjects_ = new Dictionary<string, GameObject>();
		// GetLength(0) counts rows, so adding a row preloads one more resource; a repeated
		// resource name overwrites the earlier entry.
		for(int i = 0; i < preloadResources_g.GetLength(0); ++i)
		{
			string assetName = preloadResources_g[i, 0];
			string resourceName = preloadResources_g[i, 1];
			GameObject go = SceneResources.load<GameObject>(assetName, resourceName);
			preloadGameObjects_[resourceName] = go;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
