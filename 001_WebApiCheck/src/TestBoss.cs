/*
 * Runs a quest battle test on one game object. Awake registers it as the Game service, and Start
 * instantiates the politic scene resource, moves the registered HUD root under this object and
 * starts SetUp. SetUp waits five seconds, sets up the map in quest battle mode with a monster
 * pool, waits for the map's finish callback, then builds the HUD and loads the preset map for
 * stageId_. OnDestroy destroys the instantiated root and clears the shared services and
 * singletons.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class TestBoss : Game
{
	private GameObject testRoot_;
	private GameObject testHudRoot_;
	[SerializeField]
	private string bossId_;
	[SerializeField]
	private string stageId_;

	/// <summary>
	/// Get the instance.
	/// </summary>
	public static Game Instance { get { return ServiceLocator<Game>.InstanceOrNull; } }

	/// <summary>
	/// Destroys this instance.
	/// </summary>
	void OnDestroy()
	{
		if (null != testRoot_)
		{
			DestroyImmediate(testRoot_);
			testRoot_ = null;
		}
		ServiceLocator<HudRoot>.clear();
		testHudRoot_ = null;
		// Clear the services.
		ServiceLocator<PoliticNotificationScheduler>.clear();
		ServiceLocator<PoliticSimpleDynamics>.clear();
		ServiceLocator<PoliticMapLoader>.clear();
		ServiceLocator<SceneManager>.clear();
		ServiceLocator<bannerUvCache>.clear();
		ServiceLocator<monsterObjectUvCache>.clear();
		Singleton<UserDataHolderRoot>.clear();
		Singleton<HudNewMarkerManager>.clear();

		// Another Game may have registered since Awake; clearing only while the registration is
		// still this object leaves that one in place.
		if (ReferenceEquals(Instance, this)) {
			ServiceLocator<Game>.clear();
		}
	}



	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		ServiceLocator<Game>.@set(this);
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start()
	{
		// Load resources for staging.
		var tmp = SceneResources.load<GameObject>("politic");
		if (null != tmp)
		{
			// If the resource fails to load, testRoot_ stays null, which OnDestroy checks before
			// destroying it.
			testRoot_ = Instantiate(tmp) as GameObject;
			testRoot_.transform.parent = this.transform;
			testRoot_.transform.localPosition = Vector3.zero;
		}
		testHudRoot_ = ServiceLocator<HudRoot>.Instance.gameObject;
		testHudRoot_.transform.parent = this.transform;
		StartCoroutine(SetUp());
	}

	/// <summary>
	/// Set up the Quest.
	/// </summary>
	private IEnumerator SetUp()
	{
		// Wait for loading of scene.
		yield return new WaitForSeconds(5.0f);

		// Enable for quest battle.
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		bool isFinished = false;

		// 敵をプールしておくを追加（外周処理）
		var monstInst = new FlexibleGameObjectPool<PoliticMonster, CommonMonster>();
		monstInst.setup(512, 832, null, null);

		map.setup(PoliticMap.MapMode.QuestBattle, monstInst,
		(sharingCount) => {
			return;
		},
					   () => { isFinished = true; return; });
		// isFinished is set by the map's second callback; the coroutine yields one frame at a time
		// until then, before any HUD work.
		while (!isFinished) {
			yield return null;
		}
		HudMain.create ();
		HudMain.Instance.BldgEventMenu.clearButtons ();
		HudMain.Instance.clearLayout ();
		string debugStages = "2_16";
		// Load stage data.
		var loader = ServiceLocator<PoliticMapLoader>.Instance;
		loader.setup ();
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null) {
			photonManager.clearDelegate ();
		}
		var questSettings = Singleton<PoliticQuestSettings>.Instance;
		questSettings.setup (PoliticQuestSettings.QuestType.Story);
		questSettings.setAreaId (stageId_, new Hashtable ());
		// The stage id is the area id plus a suffix, so stageId_ "2" gives area "2" and stage
		// "2_1".
		questSettings.setStageId (stageId_ + "_1");
		loader.loadFromPresetMap (questSettings,
								  () => { 
										ServiceLocator<SceneManager>.Instance.removeAll (); 
										HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
										HudMain.Instance.BldgEventMenu.clearButtons ();
									  },
								  null);
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
	{
	}
}
