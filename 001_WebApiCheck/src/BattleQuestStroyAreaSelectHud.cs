using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleQuestStroyAreaSelectHud : MonoBehaviour 
{

	/// <summary>
	/// Root of this screen's own list UI; it is hidden while a child area HUD is open and shown
	/// again when pushExitBtn closes that child.
	/// </summary>
	[SerializeField]
	GameObject  hud_;
	/// <summary>
	/// Template built once in setup and passed to every area button created from the server
	/// response.
	/// </summary>
	GameObject  btnBasePrefab_;
	public BattleSelectPanel selectPanel_ { get; private set; }
	BattleQuestSelectHud battleQuestSelectHud_ = null;
	BattleQuestSelectListHud battleQuestSelectListHud_ = null;
	BattleQuestEventAreaSelectHud battleQuestEventSelectHud_ = null;
	
	/// <summary>
	/// Raised with this HUD, the area id captured in openMapOrList, the quest id text and the new
	/// flag forwarded from whichever child HUD started a battle.
	/// </summary>
	public event Action<BattleQuestStroyAreaSelectHud,string,string,bool> onChangeBattleScene;
	public event Action<BattleQuestSelectHud> onChangeBattleQuestSelectScene;
	public event Action<BattleQuestSelectListHud> onChangeBattleQuestSelectListScene;

	//==========================================================================================
	//	public
	//==========================================================================================
	public static BattleQuestStroyAreaSelectHud create(string id,HashAccessor boostHash)
	{
		// Loads and instantiates the prefab, then runs setup; the instance is returned only when
		// setup reports success, otherwise the caller gets null.
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestStroyAreaSelectHud");
		GameObject newObj = Instantiate(prefab) as GameObject;
		BattleQuestStroyAreaSelectHud inst = newObj.GetComponent<BattleQuestStroyAreaSelectHud>();
		if(inst.setup(id,boostHash) == false)
		{
			return null;
		}
		return inst;
	}
	//--------------------------------------------------
	public static void	destroy(BattleQuestStroyAreaSelectHud in_inst)
	{
		UnityEngine.Object.Destroy(in_inst.gameObject);
	}
	//--------------------------------------------------
	public bool pushExitBtn()
	{
		// Closes at most one child per call, checking the list HUD first, then the map HUD, then
		// the event HUD; false means a child was closed and this HUD restored, true means nothing
		// was open so the caller may leave the screen.
		if(battleQuestSelectListHud_ != null){
			BattleQuestSelectListHud.destroy(battleQuestSelectListHud_);
			battleQuestSelectListHud_ = null;
			hud_.gameObject.SetActive(true);
			// The scene is looked up on the parent transform, so this HUD must be parented under a
			// BattleQuestStroyScene before the exit button is pushed.
			BattleQuestStroyScene scene = transform.parent.GetComponent<BattleQuestStroyScene>();
			if( scene.buttonRoot_ != null ){
				scene.buttonRoot_.gameObject.SetActive(true);
			}
			return false;
		}
		if(battleQuestSelectHud_ != null){
			BattleQuestSelectHud.destroy(battleQuestSelectHud_);
			battleQuestSelectHud_ = null;
			hud_.gameObject.SetActive(true);
			BattleQuestStroyScene scene = transform.parent.GetComponent<BattleQuestStroyScene>();
			if( scene.buttonRoot_ != null ){
				scene.buttonRoot_.gameObject.SetActive(true);
			}
			return false;
		}
		if(battleQuestEventSelectHud_ != null){
			BattleQuestEventAreaSelectHud.destroy(battleQuestEventSelectHud_);
			battleQuestEventSelectHud_ = null;
			hud_.gameObject.SetActive(true);
			BattleQuestStroyScene scene = transform.parent.GetComponent<BattleQuestStroyScene>();
			if( scene.buttonRoot_ != null ){
				scene.buttonRoot_.gameObject.SetActive(true);
			}
			return false;
		}
		return true;
	}

	//==========================================================================================
	//	private
	//==========================================================================================	
	private	bool	setup(string resultId, HashAccessor boostHash)
	{
		// Clears the shared quest settings before reading the story area table from them;
		// openMapOrList later calls setup on the same singleton.
		Singleton<PoliticQuestSettings>.Instance.clear();
		btnBasePrefab_ = BattleSelectButtonBase.createPrefab();
		
		selectPanel_ = BattleSelectPanel.createInst();
		selectPanel_.transform.parent = hud_.transform;
		selectPanel_.transform.localPosition = Vector3.zero;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
			
		// Maps each boost entry's area id, read from key "0" of its "info" hash, to that entry;
		// two entries with the same area id make Dictionary.Add throw.
		Dictionary<string, HashAccessor> hashs = new Dictionary<string, HashAccessor>();
		if(boostHash != null && boostHash.Count > 0){
			List<string> boostKeys = boostHash.getKeyList();
			foreach(string key in boostKeys){
				HashAccessor keyHash = boostHash[key];
				string area_id = keyHash["info"].getString("0");

				hashs.Add(area_id, keyHash);
			}
		}
		MessageTableAccessor		msgTable = Singleton<MessageTableAccessor>.Instance;
		// Input stays locked and the loading panel shown until the area list callback runs, where
		// both are released.
		UIManager.instance.LockInput();
		UIScrollList listObj = selectPanel_.scrollList;
		listObj.ClearList(true);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender){
			WebApiClient client = (WebApiClient)sender;
			client.battleQuestAreaList(delegate(object result){
				panel.onDisable();
				Quest_area_listTableAccessor questAreaTable = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Story);
				UIManager.instance.UnlockInput();
				HashAccessor listHash = new HashAccessor((Hashtable)result);
				Hashtable hash = listHash.getHash("areas");
				HashAccessor hashAccessor = new HashAccessor(hash);
				List<string> areas = hashAccessor.getKeyList();
				// Sorts area ids ascending by the table's sort value; with sorts 1, 2 and 3 the
				// list becomes 1, 2, 3.
				areas.Sort( 
					delegate(string x, string y) {
						int sortX = questAreaTable.getSort(x);
						int sortY = questAreaTable.getSort(y);
						return sortX - sortY;
					}
				);
				// When the caller passed an area id that the server also returned, that area is
				// opened right away, before the button list is filled.
				if(!string.IsNullOrEmpty(resultId) && areas.Contains(resultId)){
					// 勝利した画面から飛んできてる
					openMapOrList(resultId);
				}
				bool setupNew = true;
				// Walks the sorted list from the end, so buttons are added in descending sort
				// order: with sorts 1, 2, 3 the buttons appear as 3, 2, 1.
				for(int i = areas.Count - 1; i >= 0; i --) {
					string key = areas[i];
					HashAccessor horaHash = new HashAccessor(hashAccessor.getHash(key));
					BattleSelectButtonBase inst = null;
					BattleSelectButtonBase.SETUP_DATA_ST data = new BattleSelectButtonBase.SETUP_DATA_ST();
					bool clear = horaHash.getBool("cleared");
					int status = horaHash.getInt("stage_status");
					bool isNew = horaHash.getBool("is_new");
					// setupNew limits this to the first new area met in that order, so the scene's
					// new marker is switched on at most once per setup.
					if(setupNew && isNew){
						BattleQuestStroyScene spScene = transform.parent.GetComponent<BattleQuestStroyScene>();
						spScene.newButton[0].gameObject.SetActive(true);
						setupNew = false;
					}
					
					string descKey = questAreaTable.getDesc(key);
					string descText = msgTable.getMessage(descKey);
					string nameKey = questAreaTable.getName(key);
					string nameText = msgTable.getMessage(nameKey);
					
					data.bClear 				= clear;
					data.state					= status;
					data.isNew					= isNew;
					data.descText 				= descText;
					data.nameText 				= nameText;
					data.id 					= key;
					data.imageSpName 			= questAreaTable.getMapImgIdName(key);
					data.lvText					= string.Empty;
					data.isBackDisp				= false;
					data.nameTextPosOffset		= Vector3.zero;
					data.isUseTextMesh			= false;
					data.isArrowIconDisp		= true;
					// Areas without a boost entry get null boost data.
					if(hashs.ContainsKey(key)){
						data.setBoostData(hashs[key]["info"]);
					}else{
						data.setBoostData(null);
					}
					inst = BattleSelectButtonBase.createInst(btnBasePrefab_ , data );

					// Each button gets a list item container before being added to the scroll
					// list, and its push opens the same area through openMapOrList.
					inst.gameObject.AddComponent<UIListItemContainer>();
					inst.onPush += delegate(BattleSelectButtonBase in_btnBaseInst) {
						openMapOrList(in_btnBaseInst.setupData.id);
					};
					listObj.AddItem(inst.gameObject);
				}
				// Clipping and slider size are set only after all buttons exist, since the slider
				// measures the filled list.
				listObj.clipContents = true;
				selectPanel_.slider.calcSize();
			});
		});
		return true;
	}
	
	//--------------------------------------------------
	public void openMapOrList(string areaId)
	{
		// Returns early while a map or event HUD is open; the area list HUD is not part of this
		// check.
		if(battleQuestSelectHud_ != null || battleQuestEventSelectHud_ != null){
			// 何か開いていたら何もしない
			return;
		}
		MessageTableAccessor	msgTable = Singleton<MessageTableAccessor>.Instance;
		hud_.gameObject.SetActive(false);
		HudMain.Instance.Generic.BackButtonEnable = true;
		BattleQuestStroyScene scene = transform.parent.GetComponent<BattleQuestStroyScene>();
		if( scene.buttonRoot_ != null ){
			scene.buttonRoot_.gameObject.SetActive(false);
		}
		// Reloads story quest data into the shared settings so AreaListTable matches the story
		// areas shown here.
		Singleton<PoliticQuestSettings>.Instance.setup(PoliticQuestSettings.QuestType.Story);
		Quest_area_listTableAccessor	questAreaTable = Singleton<PoliticQuestSettings>.Instance.AreaListTable;
		string imgName = questAreaTable.getMapImgIdName(areaId);
		// An area without a map image opens a plain stage list named by the table; an area with
		// one opens the map HUD.
		if( string.IsNullOrEmpty( imgName ) ){	// 画像情報なし 詳細情報なしエリアリストID
			string listID = questAreaTable.getStageTableName(areaId);
			battleQuestSelectListHud_ = BattleQuestSelectListHud.create(areaId, listID, Singleton<PoliticQuestSettings>.Instance );
			// Setting transform.parent keeps the world position, so the prefab's local position is
			// saved and put back after reparenting.
			Vector3 pos = battleQuestSelectListHud_.transform.localPosition;
			battleQuestSelectListHud_.transform.parent = this.transform;
			battleQuestSelectListHud_.transform.localPosition = pos;
			if(onChangeBattleQuestSelectListScene != null){
				onChangeBattleQuestSelectListScene( battleQuestSelectListHud_ );
			}
			// The handler captures areaId, so the outer event reports which area the chosen quest
			// belongs to.
			battleQuestSelectListHud_.onChangeBattleScene += delegate(BattleQuestSelectListHud in_hud, string in_questIdText, bool bNew) {
				if(onChangeBattleScene != null)
				{
					onChangeBattleScene(this, areaId, in_questIdText, bNew);
				}
			};
		}else{	// 画像情報あり 詳細情報ありエリア
			battleQuestSelectHud_ = BattleQuestSelectHud.create();
			Vector3 pos = battleQuestSelectHud_.transform.localPosition;
			battleQuestSelectHud_.transform.parent = this.transform;
			// Vector3.back is (0, 0, -1), so the map HUD sits 5 units lower on local Z than its
			// prefab position.
			battleQuestSelectHud_.transform.localPosition = pos + (Vector3.back * 5.0f);
			string mapName = questAreaTable.getName(areaId);
			battleQuestSelectHud_.setup(areaId , mapName, imgName, Singleton<PoliticQuestSettings>.Instance );
			if(onChangeBattleQuestSelectScene != null){
				onChangeBattleQuestSelectScene( battleQuestSelectHud_ );
			}
			battleQuestSelectHud_.onChangeBattleScene += delegate(BattleQuestSelectHud in_hud, string in_questIdText, bool bNew) {
				// Input is locked only while onChangeBattleScene listeners run and is unlocked as
				// soon as they return.
				UIManager.instance.LockInput();
				if(onChangeBattleScene != null)
				{
					onChangeBattleScene(this, areaId, in_questIdText, bNew);
				}
				UIManager.instance.UnlockInput();
			};
		}
	}
}
