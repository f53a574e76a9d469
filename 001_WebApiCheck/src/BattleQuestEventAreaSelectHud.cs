/*
 * Builds and drives an event-area selection HUD in two levels: an area list, then a stage list or
 * map for the chosen area. create loads and instantiates the prefab, then setup queues a
 * battleEventList request and fills selectPanel_ with one button per unexpired area, ordered by
 * the area table's sort value. Pressing an area calls openStage, which hands off to openMap when
 * the area has a map image, or else queues battleEventStageList and fills a second panel,
 * selectPanelNew_, ending with a back button. Picking a stage opens subRankWindow_, whose battle
 * request is forwarded through onChangeBattleScene; pushBackBtn unwinds one level at a time. The
 * sibling "toVs" object is hidden whenever createSubWindow shows a sub window and shown again when
 * it is torn down.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using MsgPack.Serialization;

/** エリア選択画面選択画面.
 *
 * 
 * 前提条件：
 * - エリア画像（ボタン） 
 **/
public class BattleQuestEventAreaSelectHud : MonoBehaviour
{
	/// <summary>
	/// Arguments are this HUD, the area id, the quest id and a new flag; the list HUD, the map HUD
	/// and the stage rank window all forward through it.
	/// </summary>
	public Action<BattleQuestEventAreaSelectHud, String, String, bool> onChangeBattleScene		= null;
	/// <summary>
	/// Raised by openMap with the freshly created map HUD, before its own listener is attached.
	/// </summary>
	public Action<BattleQuestSelectHud>	onChangeBattleQuestSelectScene	    = null;
	/// <summary>
	/// Raised by openMapOrList once the list HUD has been created and parented.
	/// </summary>
	public Action<BattleQuestEventAreaSelectHud, BattleQuestEventSelectListHud> onChangeBattleQuestListHud =null;

	/// <summary>
	/// Parent of both select panels and of the rank sub window; it is hidden while a map or list
	/// HUD covers the screen.
	/// </summary>
	[SerializeField] public	GameObject hud_;
	/// <summary>
	/// Area list panel built by setup; openStage hides it rather than destroying it, so pushBackBtn
	/// can show it again.
	/// </summary>
	private	BattleSelectPanel selectPanel_				= null;
	/// <summary>
	/// Stage list panel; a non-null value is how pushBackBtn knows the stage level is open.
	/// </summary>
	public	BattleSelectPanel selectPanelNew_			= null;
	private GameObject	btnPrefab_								= null;
	private GameObject	btnBasePrefab_							= null;
	private BattleQuestSelectHud		battleQuestSelectHud_  = null;
	/// <summary>
	/// List HUD for areas with no map image; it is parented under this transform so it is destroyed
	/// along with it.
	/// </summary>
	private BattleQuestEventSelectListHud battleQuestSelectListHud_ = null;
	public BattleQuestEventSubRankWindow subRankWindow_ 			= null;
	/// <summary>
	/// Holds the most recently built stage button only; each row of the stage loop overwrites it.
	/// </summary>
	public BattleQuestEventAreaSelectButton btnStageInst			= null;

	/// <summary>
	/// Event area ids from the last battleEventList response, sorted by table sort value; it stays
	/// null until the first response with an "events" hash.
	/// </summary>
	public List<string> areaHashKeyList = null;

	/// <summary>
	/// First area of the sorted list; setRankWindow() uses it to pick the campaign banner to show.
	/// </summary>
	private string subWindowEventAreaId_						= string.Empty;
	
	/// <summary>
	/// Loads the HUD prefab from the global asset bundle, instantiates it and runs setup with the
	/// area to reopen (if any) and the boost data.
	/// </summary>
	public static BattleQuestEventAreaSelectHud create(string id, HashAccessor boostHash)
	{
		GameObject originalObj	= SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventAreaSelectHud");
		GameObject instantObj	= UnityEngine.Object.Instantiate(originalObj) as GameObject;
		BattleQuestEventAreaSelectHud	ins = instantObj.GetComponent<BattleQuestEventAreaSelectHud>();

		// セットアップに失敗したら何かのミス(破棄しない)
		if(false == ins.setup(id, boostHash))return null;
		return ins;
	}

	/// <summary>
	/// Drops the button prefab reference, then destroys the whole HUD object; Unity carries out
	/// Destroy at the end of the current frame.
	/// </summary>
	public static void destroy(BattleQuestEventAreaSelectHud in_inst)
	{
		in_inst.btnPrefab_ = null;

		UnityEngine.Object.Destroy(in_inst.gameObject);
	}

	/// <summary>
	/// Closes one level and returns false, or returns true when neither a stage panel nor a map is
	/// open so the caller handles back itself. The stage panel is checked first, because it sits
	/// above the area list.
	/// </summary>
	public bool pushBackBtn()
	{
		if(null != selectPanelNew_)
		{
			// Tears down the stage list and its rank window, then restores the area panel and
			// "toVs" before rebuilding the campaign banner.
			destroy(selectPanelNew_);
			destroySubWindow(subRankWindow_);
			subRankWindow_ = null;
			selectPanelNew_ 	= null;

			hud_.gameObject.SetActive(true);
			selectPanel_.gameObject.SetActive(true);
			
			transform.parent.FindChild("toVs").gameObject.SetActive(true);

			// Rebuilds the campaign sub window for subWindowEventAreaId_, since the stage rank
			// window it replaced has just been destroyed.
			setRankWindow();
		}
		else if(null != battleQuestSelectHud_)
		{
			BattleQuestSelectHud.destroy(battleQuestSelectHud_);
			battleQuestSelectHud_ = null;
			hud_.gameObject.SetActive(true);

			// The parent is expected to carry BattleQuestStroyScene; its button root was hidden by
			// openMap and is shown again here.
			BattleQuestStroyScene questStroyScene_ = transform.parent.GetComponent<BattleQuestStroyScene>();
			if(questStroyScene_.buttonRoot_ != null)
			{
				questStroyScene_.buttonRoot_.gameObject.SetActive(true);
			}
		}
		else
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Ignores null, so the panel fields can be passed whether or not they were created.
	/// </summary>
	public static void destroy(BattleSelectPanel in_inst)
	{
		if(null != in_inst)
			UnityEngine.Object.Destroy(in_inst.gameObject);
	}

	public static void destroySubWindow(BattleQuestEventSubRankWindow in_inst)
	{
		if(null != in_inst)
			UnityEngine.Object.Destroy(in_inst.gameObject);
	}
	
	/// <summary>
	/// Returns the end time of an area's availability. "none" areas use the fixed end period.
	/// Repeating areas add the repeat end offset to ServerSec minus the device seconds elapsed in
	/// the current day. Any other type returns 0, which makes the area count as expired.
	/// </summary>
	public long getLeftTime(string resultId)
	{
		Quest_area_listTableAccessor questInfo;
		questInfo = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Event);
		string endPeriodType = questInfo.getRepeatType(resultId);
		long endUnixTime = 0;
		long repeatEndTime;
		ClockTimer clock;
		switch (endPeriodType)
		{
		case "none":
			endUnixTime = questInfo.getEndPeriod(resultId);
			break;
		case "weekly":
		case "weeklyR":
		case "daily":
			repeatEndTime = questInfo.getRepeatEndTimeSec(resultId);
			clock = ServiceLocator<ClockTimer>.Instance;
			// Example: repeat end 72000, ServerSec 1000000, DeviceSec 1030000; 1030000 % 86400 =
			// 79600, so the result is 72000 + 1000000 - 79600 = 992400.
			endUnixTime = questInfo.getRepeatEndTimeSec(resultId) + clock.ServerSec - clock.DeviceSec%(24*60*60);
			break;
		default:
			break;
		}
		return endUnixTime;
	}
	
	/// <summary>
	/// Builds the area list. Prefabs and the panel are created at once, and the buttons are added
	/// only when the queued battleEventList response arrives. A non-empty resultId that appears in
	/// the response also opens that area's stages directly.
	/// </summary>
	private bool setup(string resultId, HashAccessor boostHash)
	{
		MessageTableAccessor	msgTable	= Singleton<MessageTableAccessor>.Instance;
		
		// リソース取得
		btnPrefab_		= BattleQuestEventAreaSelectButton.createPrefab();
		btnBasePrefab_     = BattleSelectButtonBase.createPrefab();

		// HUD基盤生成
		selectPanel_	= BattleSelectPanel.createInst();
		selectPanel_.transform.parent		= hud_.transform;
		selectPanel_.transform.localPosition	= Vector3.zero;
		ConnectingPanel	panel = ServiceLocator<ConnectingPanel>.Instance;
		// The loading panel stays up until the response callback disables it, together with the
		// input lock taken below.
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		// ボタンリストアイテム設置
		UIScrollList	listObj = selectPanel_.scrollList;
		listObj.ClearList(true);
		listObj.clipContents = false;

		// Maps each target quest id, read from the entry's "info" hash at key "0", to its boost
		// entry; Dictionary.Add throws if two entries name the same quest.
		Dictionary<string, HashAccessor> hashs = new Dictionary<string, HashAccessor>();
		if(boostHash!=null && boostHash.Count > 0)
		{
			List<string> keyList = boostHash.getKeyList();
			foreach(string key in keyList)
			{
				HashAccessor option = boostHash[key];
				String	targetQuestID	= option["info"].getString("0");
				hashs.Add(targetQuestID, option);
			}
		}
		// Input stays locked from here until the response callback unlocks it.
		UIManager.instance.LockInput();
		RpcQueue rpcQueue		= ServiceLocator<RpcQueue>.Instance;
		rpcQueue.sequential((sender) =>
		{
			WebApiClient client = (WebApiClient)sender;
			client.battleEventList(	
			(result) =>
				{
					panel.onDisable();
					UIManager.instance.UnlockInput();

					Quest_area_listTableAccessor questAreaListTable = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Event);

					HashAccessor resultHa	= new HashAccessor((Hashtable)result);
					Hashtable eventsHash	= resultHa.getHash("events");

					if(eventsHash != null)
					{
						HashAccessor eventsHa	= new HashAccessor(eventsHash);
						areaHashKeyList			= eventsHa.getKeyList();
						// Ascending by table sort value; for example, sort values 30 and 10 give
						// 20, so the area with 10 comes first.
						areaHashKeyList.Sort((x, y) =>
						{
							int numX = questAreaListTable.getSort(x);
							int numY = questAreaListTable.getSort(y);
							return numX - numY;
						});

						// Reopens the requested area's stages and passes only that area's "stages"
						// boost hash along; the area list is still built behind it.
						if(!string.IsNullOrEmpty(resultId) && areaHashKeyList.Contains(resultId))
						{
							var questSettings = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Event);
							long endUnixTime = getLeftTime(resultId);
							if(hashs.ContainsKey(resultId))
							{
								openStage(resultId, endUnixTime, hashs[resultId]["stages"]);
							}
							else
							{
								openStage(resultId, endUnixTime, null);
							}
						}

						// Makes sure newButton[1] on the parent scene is lit once, by the first
						// area flagged is_new.
						bool bNew = true;
						for(int i = 0 ; i < areaHashKeyList.Count ; i++)
						{
							string idName = areaHashKeyList[i];
							HashAccessor areaHashAccessor = new HashAccessor(eventsHa.getHash(idName));
							BattleQuestEventAreaSelectButton childInst = null;

							BattleSelectButtonBase.SETUP_DATA_ST setupData = new BattleSelectButtonBase.SETUP_DATA_ST();
							setupData.bClear        = areaHashAccessor.getBool("cleared");
							setupData.state         = areaHashAccessor.getInt( "stage_status" );
							setupData.descText		= msgTable.getMessage( questAreaListTable.getDesc( idName ) );
							setupData.nameText      = msgTable.getMessage( questAreaListTable.getName( idName ) );
							setupData.id            = idName;
							setupData.imageSpName   = questAreaListTable.getThumbImgIdName( idName );
							setupData.lvText        = string.Empty;
							setupData.isNew         = areaHashAccessor.getBool("is_new");
							setupData.isBackDisp    = false;
							setupData.nameTextPosOffset = Vector3.zero;
							setupData.isUseTextMesh     = false;
							setupData.isArrowIconDisp   = true;
							// The whole "info" hash is passed here, while openStage receives the
							// "stages" hash for the same area.
							if(hashs.ContainsKey(idName))
							{
								setupData.setBoostData(hashs[idName]["info"]);
							}
							else
							{
								setupData.setBoostData(null);
							}
							
							// Declared inside the loop, so each area's push handler captures its
							// own end time.
							long endUnixTime = getLeftTime(idName);

							// This runs before the expiry check, so an expired area that is new
							// still lights the marker.
							if(bNew == true && setupData.isNew)
							{
								transform.parent.GetComponent<BattleQuestStroyScene>().newButton[1].gameObject.SetActive(true);
								bNew = false;
							}

							// Seconds left for the area; a negative value means it has already
							// ended, and no button is created for it.
							long diffTime =  endUnixTime - ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate);

							if (diffTime < 0)
							{
								continue;
							}
							
							// 子を生成・セットアップ
							childInst = BattleQuestEventAreaSelectButton.createInst(btnPrefab_, btnBasePrefab_, setupData, endUnixTime); 
							// When a button's countdown runs out, the area panel and any open
							// stage level are torn down, and setup runs again with no area to
							// reopen.
							childInst.onOverTime += () =>{
								if(null!= selectPanel_)
								{
									destroy(selectPanel_);
								}
								pushBackBtn();
								setup(String.Empty, null);
							};
							childInst.btnBaseInst.onPush	+=(BattleSelectButtonBase in_btnBaseInst)=>{
								// The area is looked up by the button's own id, and its "stages"
								// boost hash is passed along when one exists.
								if(hashs.ContainsKey(in_btnBaseInst.setupData.id))
								{
									openStage(in_btnBaseInst.setupData.id, endUnixTime, hashs[in_btnBaseInst.setupData.id]["stages"]);
								} 
								else
								{
									openStage(in_btnBaseInst.setupData.id, endUnixTime, null);
								}
							};
						
							// リスト項目に加える
							if(null != listObj)
								listObj.AddItem(childInst.gameObject);
						}

						selectPanel_.slider.calcSize();
						// Set after the list is filled, even if the first area was skipped as
						// expired; setRankWindow() reads it together with areaHashKeyList.
						subWindowEventAreaId_ = areaHashKeyList.Count > 0 ? areaHashKeyList[0] : string.Empty;
						setRankWindow();
					}
				}

								    );
		});
		
		if(null != listObj)
			listObj.clipContents = true;

		return true;	
	}

	/// <summary>
	/// Shows the stage list HUD when the area has no map image and the map HUD otherwise; in both
	/// cases this HUD's own panel is hidden first.
	/// </summary>
	public void openMapOrList(string areaId)
	{
		MessageTableAccessor    msgTable = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.Generic.HeaderTitle.Text = msgTable.getMessage("HeaderMsg_040");
		hud_.gameObject.SetActive(false);

		// Switches the quest settings to event data before AreaListTable is read.
		Singleton<PoliticQuestSettings>.Instance.setup(PoliticQuestSettings.QuestType.Event);

		var questAreaList = Singleton<PoliticQuestSettings>.Instance.AreaListTable;

		string	questMapIdName  = questAreaList.getMapImgIdName(areaId);

		if(String.IsNullOrEmpty(questMapIdName))
		{
			battleQuestSelectListHud_ = BattleQuestEventSelectListHud.create(areaId, questAreaList.getStageTableName(areaId), Singleton<PoliticQuestSettings>.Instance);

			// 親子付け
			var sourcePos = battleQuestSelectListHud_.transform.localPosition;
			battleQuestSelectListHud_.transform.parent		   	 = transform;
			battleQuestSelectListHud_.transform.localPosition   = sourcePos;
			// Adds this HUD and the area id to the list HUD's arguments before passing them on.
			battleQuestSelectListHud_.onChangeBattleScene        += (in_hud,in_questIdName,bNew)=>{
				if(null != onChangeBattleScene)
				{
					onChangeBattleScene(this, areaId, in_questIdName, bNew);
				}
			};

			if(null!=onChangeBattleQuestListHud)
			{
				onChangeBattleQuestListHud(this, battleQuestSelectListHud_);
			}
		}
		else
		{
			openMap(areaId, questMapIdName);
		}
	}

	/// <summary>
	/// Hides the scene's button root and this HUD's panel, then creates the map HUD 5 units along
	/// Vector3.back so it draws in front.
	/// </summary>
	private void openMap(string areaId, string questMapImgIdName)
	{
		BattleQuestStroyScene questStroyScene_ = transform.parent.GetComponent<BattleQuestStroyScene>();
		if(questStroyScene_.buttonRoot_ != null)
		{
			questStroyScene_.buttonRoot_.gameObject.SetActive(false);
		}
		hud_.gameObject.SetActive(false);
		battleQuestSelectHud_ = BattleQuestSelectHud.create();
		
		// 全体を前へ少し出す
		var sourcePos = battleQuestSelectHud_.transform.localPosition;
		battleQuestSelectHud_.transform.parent				= transform;
		battleQuestSelectHud_.transform.localPosition   	= sourcePos + Vector3.back * 5.0f;

		// クエストマップ設定
		String questAreaName = Singleton<PoliticQuestSettings>.Instance.AreaListTable.getName(areaId);
		battleQuestSelectHud_.setup( areaId,questAreaName, questMapImgIdName, Singleton<PoliticQuestSettings>.Instance); 

		if(null!=onChangeBattleQuestSelectScene)
		{
			onChangeBattleQuestSelectScene(battleQuestSelectHud_);
		}
		
		// ==========================
		// イベントリスナ設定
		battleQuestSelectHud_.onChangeBattleScene        +=(in_hud,in_questIdText,bNew)=>{
			if(null != onChangeBattleScene)
			{
				onChangeBattleScene(this, areaId, in_questIdText, bNew);
			}
		};
	}

	/// <summary>
	/// Records endUnixTime as the event escape time, then opens the area. An empty or "none" map
	/// image builds a stage list panel from a battleEventStageList request; any other image opens
	/// the map.
	/// </summary>
	public void openStage(string areaId, long endUnixTime, HashAccessor boostHash)
	{
		var	msgTable = Singleton<MessageTableAccessor>.Instance;
       	HudMain.Instance.Generic.BackButtonEnable       = true;
        hud_.gameObject.SetActive(true);

        PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
        questSettings.setup(PoliticQuestSettings.QuestType.Event);
        
        Quest_area_listTableAccessor questAreaList = Singleton<PoliticQuestSettings>.Instance.AreaListTable;

        // Computed once when the area opens; if it is already negative, every stage row is skipped
        // and only the back button is listed.
        long stageTime = endUnixTime - ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate);

        questSettings.EventEscapeTime = endUnixTime;
        
        string  questMapIdName      = questAreaList.getMapImgIdName(areaId);

        if(String.IsNullOrEmpty(questMapIdName) || questMapIdName == "none")
        {
            HudMain.Instance.Generic.HeaderTitle.Text = msgTable.getMessage("HeaderMsg_040");
            
            // リソース取得
            btnPrefab_      = BattleQuestEventAreaSelectButton.createPrefab();
            btnBasePrefab_  = BattleSelectButtonBase.createPrefab();
            
            // HUD基盤生成
            selectPanel_.gameObject.SetActive(false); // 今のものは消しちゃう
            selectPanelNew_    = null;
            // The new panel takes the area panel's place under hud_, at the same position.
            selectPanelNew_    = BattleSelectPanel.createInst();
            selectPanelNew_.transform.parent        = hud_.transform;
            selectPanelNew_.transform.localPosition = Vector3.zero;
            selectPanelNew_.gameObject.SetActive(true);
            
            // ボタンリストアイテム設置
            UIScrollList listObj = selectPanelNew_.scrollList;
            listObj.ClearList(true);
            listObj.clipContents = false;
            UIManager.instance.LockInput();
            ConnectingPanel panel        = ServiceLocator<ConnectingPanel>.Instance;
            panel.onEnable(ConnectingPanel.PanelType.Loading);
            Dictionary<string, HashAccessor> hashs = new Dictionary<string, HashAccessor>();
            // Entries here are keyed by each entry's own "0" value, because callers pass the
            // "stages" hash rather than the "info" hash.
            if(boostHash != null)
            {
                List<string> keyList = boostHash.getKeyList();
                foreach(string key in keyList)
                {
                    HashAccessor option = boostHash[key];
                    String	targetQuestID	= option.getString("0");
                    hashs.Add(targetQuestID, option);
                }
            }
            RpcQueue rpcQueue   = ServiceLocator<RpcQueue>.Instance;
            rpcQueue.sequential((sender) =>
            {
                WebApiClient client = (WebApiClient)sender;
                client.battleEventStageList(
                    areaId,
                    (result) =>
                    {
                        UIManager.instance.UnlockInput();
                        panel.onDisable();
   
                        HashAccessor resultHa               = new HashAccessor((Hashtable)result);
                        Hashtable  progressHash             = resultHa.getHash("stages");
                        
                        // Gives the stage progress to the quest settings before StageListTable is
                        // read; if that table is null, the panel stays empty, but input is already
                        // unlocked.
                        questSettings.setAreaId(areaId, progressHash);
                        
                        Quest_stage_listTableAccessor   stageListTable = Singleton<PoliticQuestSettings>.Instance.StageListTable;
                        if(stageListTable == null)
                        {
                            return ;
                        }
                        Reward01_battleTableAccessor reward = Singleton<Reward01_battleTableAccessor>.Instance;
                        
                        HashAccessor stageHA = new HashAccessor(progressHash);
                        List<string> keySortList = stageHA.getKeyList();
                        // Descending by the server's "sort" value; for example, sorts 1 and 3 give
                        // 2, so the stage with 3 comes first.
                        keySortList.Sort(delegate(string x, string y){
                            var numX = stageHA.getHashAccessor(x).getInt("sort");
                            var numY = stageHA.getHashAccessor(y).getInt("sort");
                            return numY - numX;
                        });

                        // Counts the rows actually added, so the last added row is the one
                        // compared with keySortList.Count - 1.
                        int RowNum = 0;
                        foreach(string idName in keySortList)
                        {
                            HashAccessor stageSetup = stageHA.getHashAccessor(idName);
            
                            // セットアップデータの生成
                            BattleSelectButtonBase.SETUP_DATA_ST setupData = new BattleSelectButtonBase.SETUP_DATA_ST();
                            setupData.id            = idName;
                            setupData.nameText      = stageListTable.getName( idName );
                            setupData.descText      = stageListTable.getDesc( idName );
                            setupData.lvText        = string.Empty;
                            setupData.imageSpName   = stageListTable.getHeaderImageName( idName );
                            BattleQuestEventSubRankWindow.SETUP_DATA_ST rankData = new BattleQuestEventSubRankWindow.SETUP_DATA_ST();
                            rankData.gold = stageSetup.getInt("gold");
                            rankData.mana = stageSetup.getInt("mana");
                            rankData.max_star = stageSetup.getInt("max_star");
                            rankData.clear_count = stageSetup.getInt("clear_count");
                            rankData.is_new   = stageSetup.getBool("is_new");
                            rankData.nameText = stageListTable.getName( idName );
                            rankData.useBP    = stageListTable.getUseBp( idName );
                            rankData.difficulty = stageListTable.getLv( idName );
                            rankData.name		= idName;
                            string rewardId	            = stageListTable.getReward( idName );
                            // The displayed reward is a single entry "0", holding the reward row's
                            // first item id and its minimum count.
                            rankData.reward   = new Hashtable{
                            {
                                "0", new Hashtable {
                                    { "itemId", reward.getItemId1(rewardId) } ,
                                    { "amount", reward.getCount1min(rewardId) }
                                }
                            }
                            };
                            // Button state: new gives 1 even if stars exist; 3 stars gives 3; 1 or
                            // 2 stars give 2; otherwise 0. For example, is_new false with max_star
                            // 2 gives 2.
                            if( rankData.is_new == true )
                            {
                                setupData.state = 1;
                            }
                            else if(rankData.max_star == 3 )
                            {
                                setupData.state = 3;
                            }
                            else if(rankData.max_star > 0)
                            {
                                setupData.state = 2;
                            }
                            else
                            {
                                setupData.state = 0;
                            }
            
                            if(hashs.ContainsKey(idName))
                            {
                                setupData.setBoostData(hashs[idName]);
                            } 
                            else
                            {
                                setupData.setBoostData(null);
                            }
                            
                            if( stageTime < 0)
                            {
                                continue;
                            }
                            
                            // 子を生成・セットアップ
                            if(RowNum == keySortList.Count - 1)
                            {
                                // Only the last row's countdown triggers the same teardown and
                                // rebuild of the area list that setup's buttons use.
                                btnStageInst = BattleQuestEventAreaSelectButton.createInst(btnPrefab_, btnBasePrefab_, setupData, endUnixTime); 
                                btnStageInst.onOverTime += ()=>{
                                    if(null != selectPanel_)
                                    {
                                        destroy(selectPanel_);
                                    }
                                    pushBackBtn();
                                    setup( String.Empty, null);
                                };
                            }
                            else
                            {
                                btnStageInst = BattleQuestEventAreaSelectButton.createInst(btnPrefab_, btnBasePrefab_, setupData, endUnixTime); 
                            }
                            // Each press opens a new rank window for the stage; createSubWindow
                            // destroys the previous window, so the listener below is attached to
                            // the new one.
                            btnStageInst.btnBaseInst.onPush	+=(BattleSelectButtonBase in_btnBaseInst)=>
                            {
                                HudMain.Instance.Generic.BackButtonEnable = true;
                                setRankWindow(rankData);
                                
                                subRankWindow_.onChangeBattleScene += (in_hud, in_questIdText)=>
                                {
                                    if(null != onChangeBattleScene)
                                    {
                                        // Records the stage's battle point cost before the battle
                                        // request is forwarded.
                                        UserDataHolder.Own.Status.BattlePoint.Use = stageListTable.getUseBp(in_btnBaseInst.setupData.id);
                                        onChangeBattleScene(this, areaId, in_questIdText, rankData.is_new);
                                    }
                                };
                                
                                // A positive open-event id plays an insert event over the list
                                // when the stage is selected.
                                int insertId = stageListTable.getOpenEventId( in_btnBaseInst.setupData.id );
                                if ( 0 < insertId )
                                {
                                    StartCoroutine( playEvent( insertId ) );
                                }
                            };
                            // リスト項目に加える
                            if(null != listObj)
                                listObj.AddItem(btnStageInst.gameObject);
                            
                            //子の数を数える
                            RowNum++;
                        }
                        
                        // 最終スロットは戻るボタン
                        BattleSelectButtonBase.SETUP_DATA_ST backSetupData = new BattleSelectButtonBase.SETUP_DATA_ST();
                        backSetupData.descText      = String.Empty;
                        backSetupData.lvText        = String.Empty; 
                        backSetupData.nameText      = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Back_EventList");
                        backSetupData.imageSpName   = String.Empty;
                        backSetupData.isBackDisp    = true;
                        backSetupData.nameTextPosOffset = new Vector3(-30.0f, -20.0f);
                        BattleSelectButtonBase backInst = BattleSelectButtonBase.createInst( btnBasePrefab_, backSetupData);
                        backInst.onPush += (BattleSelectButtonBase obj)=>{
                            // The back slot runs the current header's back delegate, which is the
                            // same action as the header back button.
                            HudMain.Instance.Generic.getCurHeaderData().BackDelegate.Invoke();
                        };
                        // 「戻る」系はタップ感度が悪いので、個別に付与
                        backInst.gameObject.AddComponent<UIListItemContainer>();
                        listObj.AddItem(backInst.gameObject);
                        listObj.clipContents = true;
                        // Added after the list and clipping are final, together with the slider
                        // size recalculation below.
                        listObj.UpdateCamera();// 必須
                        
                        selectPanelNew_.slider.calcSize();
                        
                        // A positive area insert event id plays once the stage list has been
                        // built.
                        int areaInsertId = questSettings.AreaListTable.getInsertEventId( areaId );
                        if ( 0 < areaInsertId )
                        {
                            StartCoroutine( playEvent( areaInsertId ) );
                        }
                    });
                });
            
            // 読み込み後のリストは乗せない
            if(null != listObj)
                listObj.clipContents = true;
        }
        else
        {
            openMap(areaId, questMapIdName);
        }
	}

	/// <summary>
	/// Shows a campaign banner for subWindowEventAreaId_ only if the area has a campaign id of 0 or
	/// more, the campaign is in period and it has a quest image name. If the window's setup fails,
	/// the reference is dropped and "toVs" is shown again.
	/// </summary>
	public void setRankWindow()
	{
		if(!string.IsNullOrEmpty(subWindowEventAreaId_) && areaHashKeyList.Contains(subWindowEventAreaId_))
		{
			var questSettings       = Singleton<PoliticQuestSettings>.Instance;
			var questAreaTable = questSettings.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Event);

			int campaignId = questAreaTable.getCampaignId(subWindowEventAreaId_);
			if(campaignId < 0)
			{
				return;
			}
			var campaign = Singleton<CampaignDataHolder>.Instance;
			if(!campaign.isDuringPeriod(campaignId))
			{
				return;
			}
			var imageName = campaign.getData(campaignId).QuestImageName;
			if(imageName != null && imageName.Length > 0)
			{
				createSubWindow();

				if(!subRankWindow_.setup(imageName
				                         , null
				                         , campaign.getData(campaignId).TitleMsg
				                         , campaign.getData(campaignId).QuestDescMsg))
				{
					subRankWindow_ = null;
					transform.parent.FindChild("toVs").gameObject.SetActive(true);
				}
			}
		}

	}
	
	// イベント、ステージ選択のパターン
	public void setRankWindow(BattleQuestEventSubRankWindow.SETUP_DATA_ST data)
	{
		createSubWindow();
		subRankWindow_.setup(data);
	}

	/// <summary>
	/// Destroys any existing sub window before creating a new one at a fixed local offset under
	/// hud_, so at most one exists at a time. "toVs" is hidden while it is shown.
	/// </summary>
	private void createSubWindow()
	{
		if(null != subRankWindow_)
		{
			Destroy(subRankWindow_.gameObject);
			transform.parent.FindChild("toVs").gameObject.SetActive(true);
		}

		subRankWindow_ = BattleQuestEventSubRankWindow.createInst();
		subRankWindow_.transform.parent = hud_.transform;
		subRankWindow_.transform.localPosition = new Vector3(-458,-60,-100);
		transform.parent.FindChild("toVs").gameObject.SetActive(false);
	}

	/// <summary>
	/// Blocks taps with a screen-sized collider placed 400 units toward the camera, waits for the
	/// insert event callback to set isEnd, then waits another half second before removing the mask.
	/// </summary>
	IEnumerator playEvent( int insertEventId )
	{
		GameObject mask = new GameObject("mask");
		mask.transform.parent = transform;
		mask.transform.localPosition = Vector3.back * 400.0f;
		mask.transform.localScale = Vector3.one;
		BoxCollider collider = mask.AddComponent<BoxCollider>();
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		collider.size = new Vector3( root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f, 1.0f );

		bool isEnd = false;
		InsertEventManager mng = ServiceLocator< InsertEventManager >.Instance;
		Action act = new Action( ()=>{ isEnd = true; });
		mng.play( InsertEventManager.EventType.Quest, insertEventId, act );

		while( false == isEnd ) yield return null;

		yield return new WaitForSeconds( 0.5f );// アニメ終了前にブロックしない

		// Detaching removes the mask from this transform's children at once, because Destroy only
		// takes effect at the end of the frame.
		mask.transform.parent = null;
		Destroy( mask );
	}
}
