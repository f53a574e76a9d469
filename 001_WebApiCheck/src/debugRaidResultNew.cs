/*
 * Loads the raid result prefab from the global asset bundle, clears the scene stack and pushes the
 * prefab with no parameters when the object starts, then sets debugFlag. StartBoss is a coroutine
 * that sends three web API requests in order: the raid list, a boss call (only when debugFlag is
 * set) and a raid start. It waits for each reply before sending the next, and finally pushes the
 * result scene with a fixed parameter hashtable.
 */
using UnityEngine;
using System.Collections;

public class debugRaidResultNew : MonoBehaviour
{
	private int bossHP;
	private bool debugFlag = false;
	/// <summary>
	/// シーンの生成.
	/// </summary>
	private void setup(){
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "raidResult" );
		SceneManager manager = ServiceLocator<SceneManager>.Instance;		
		manager.removeAllScene();
		manager.pushScenePrefab_visiblePrev(prefab, null);
		return ;
	}
	/// <summary>
	/// 開始処理.
	/// </summary>
	void Start () {
		setup();
		debugFlag = true;
	}
	
	/// <summary>
	/// デバッグレイド開始処理.
	/// </summary>
	private IEnumerator StartBoss(){
		
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "raidResult" );
		SceneManager manager = ServiceLocator<SceneManager>.Instance;		
		manager.removeAllScene();
		
		// The callbacks capture startFlag and clear it when their reply arrives. Each while loop
		// yields one frame at a time until that happens, and the flag is set back to true
		// afterwards so the next wait does not pass at once.
		bool startFlag = true;

		startFlag = true;
		//getList
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object senderCall){
			WebApiClient webApiClient = (WebApiClient)senderCall;
			webApiClient.raidGetList(delegate(object resultGet){
				HashAccessor hashAccessor = new HashAccessor((System.Collections.Hashtable)resultGet);
				System.Collections.Hashtable bossList = hashAccessor.getHash("boss_list");
				startFlag = false;
			});
		});
		while (startFlag)
		{
			yield return null;
		}
		startFlag = true;
		// The boss call runs only after Start has set debugFlag, which happens right after setup.
		if(debugFlag){
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object senderCall){
				WebApiClient webApiClient = (WebApiClient)senderCall;
				webApiClient.raidCallBoss(0,1,delegate(object resultCall){
					startFlag = false;
				});
			});
			while (startFlag)
			{
				yield return null;
			}
			startFlag = true;
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object senderStart){
			WebApiClient webApiClient = (WebApiClient)senderStart;
			webApiClient.raidStart(76, 1, 0, 0, delegate(object resultStart){
				startFlag = false;
			});
		});
		while (startFlag)
		{
			yield return null;
		}
		// The raidboss_id here matches the first argument sent to raidStart above. crystal and
		// continue are passed as null entries.
		Hashtable resHash = new Hashtable();
		resHash.Add("raidboss_id", 76);
		resHash.Add("damage", 100000);
		resHash.Add("crystal", null );
		resHash.Add("continue", null );
		manager.pushScenePrefab_visiblePrev(prefab, resHash);
	}
	
	/// <summary>
	/// 定常処理.
	/// </summary>
	void Update () {
	}
}
