using System.Collections;
using UnityEngine;

// The root object of the town map (the map's parent): suspending the map switches it off, resuming switches it on.
// When the main scene instantiates it, it sets up the map and the HUD and loads the player's own town in edit mode,
// feeding the loading screen the setup's progress and closing it when the town shows. When the login found the town under
// attack and its live view open (SessionKeeper: Configs.isAttacked, attackedUserId), it shows the attack's live view
// instead (its room joined, the map in LiveViewPvp mode), whose end goes back to the own town.
public class Politic : MonoBehaviour
{
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}

	IEnumerator Start()
	{
		PoliticMap map = GetComponentInChildren<PoliticMap>();
		LoadingRoot loading = ServiceLocator<LoadingRoot>.InstanceOrNull;
		if (loading != null)
		{
			loading.start();
			loading.changeState(LoadingRoot.State.Start);
		}

		// The monster pool has to exist before map.setup, because the map takes it as a parameter.
		var monsters = new FlexibleGameObjectPool<PoliticMonster, CommonMonster>();
		monsters.setup(PoliticMap.monsterDefaultPoolCount_g, PoliticMap.monsterMaxPoolCount_g, null, null);
		bool isFinished = false;
		map.setup(PoliticMap.MapMode.Edit, monsters, (progress) =>
			{
				if (loading != null)
				{
					loading.setProgressRatio((float)progress / PoliticMap.setupProgressCount_g);
				}
			},
			() => { isFinished = true; });
		while (!isFinished)
		{
			yield return null;
		}
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.clearLayout();

		ServiceLocator<summonMonsterCache>.Instance.init();
		InsertEventManager insertEvent = ServiceLocator<InsertEventManager>.Instance;
		insertEvent.setup();
		insertEvent.convertApiResultCache();

		bool isLoaded = false;
		UserDataHolder.loadOwn(() => { isLoaded = true; });
		while (!isLoaded)
		{
			yield return null;
		}
		// The player's monsters, decks and breeding slots (the HUD, the monster maker's timers and the monster screens
		// read them from the cache), and the animas (the hero's HP gauge of the town's start, the decks' anima slots).
		yield return StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.setDeckMonsterData(null));
		DragonDataContainer dragons = Singleton<DragonDataContainer>.Instance;
		isLoaded = false;
		dragons.loadListWebApi(() => { isLoaded = true; });
		while (!isLoaded)
		{
			yield return null;
		}
		dragons.convertListFromCache();

		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		loader.setup();
		HashAccessor liveView = null;
		if (ServiceLocator<Configs>.Instance.isAttacked)
		{
			yield return StartCoroutine(joinLiveView(result => liveView = result));
		}
		if (liveView != null)
		{
			loader.loadFromPreloadPvpMap(liveView, null, () =>
				{
					if (loading != null)
					{
						loading.hidePanel(true);
					}
				},
				PoliticMap.MapMode.LiveViewPvp);
			yield break;
		}
		loader.loadFromPlayer(UserDataHolder.Own.UserId, QuestSelectSceneChanger.toHome, () =>
			{
				if (loading != null)
				{
					loading.hidePanel(true);
				}
			},
			PoliticMap.MapMode.Edit);
	}

	// The live view of the attack on the own town (battle/pvp/get_battle_live_view), its room joined on the realtime
	// server as SessionKeeper joined it; null when either is refused (the attack has ended).
	IEnumerator joinLiveView(System.Action<HashAccessor> callback)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		HashAccessor ha = null;
		bool isWait = true;
		ServiceLocator<RpcQueue>.Instance.sequential(sender =>
		{
			((WebApiClient)sender).getPvpBattleLiveView(int.Parse(configs.attackedUserId), result =>
			{
				ha = new HashAccessor(result as Hashtable);
				isWait = false;
			});
		});
		while (isWait)
		{
			yield return null;
		}
		if (ha.getInt("result") != 0)
		{
			callback(null);
			yield break;
		}
		isWait = true;
		int photonErrCode = 0;
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null)
		{
			photonManager.clearDelegate();
			photonManager.disconnect(false);
			photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
			while (ServiceLocator<NestPhotonManager>.InstanceOrNull != null)
			{
				yield return null;
			}
		}
		photonManager = ServiceLocator<NestPhotonManager>.Instance;
		photonManager.startReadyArchiveBattle(configs.attackedUserId + ":" + configs.UserId, -1L, errCode =>
		{
			photonErrCode = errCode;
			isWait = false;
		});
		while (isWait)
		{
			yield return null;
		}
		callback(photonErrCode == 0 ? ha : null);
	}
}
