/*
 * Runs a raid boss selection screen with two lists under hud_. The root list shows the bosses the
 * player entered or was invited to, plus one "call boss" entry per unlocked boss. The second list
 * shows the difficulty buttons for one of those bosses. Only one list is visible at a time: the
 * shown panel sits at local z 0 and the hidden one at z 100. create calls setup, and setup calls
 * updateRaidInfoPanel, which fetches raidGetList through RpcQueue and rebuilds the root list.
 * Pushing a button attaches the shared marker and opens a reward window; confirming leads through
 * openMapOrList to nextScene, which swaps in a BattleQuestRaidReadyHud until releaseReadyHud
 * undoes it.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Utage;

public class BattleQuestRaidAreaSelectHud : MonoBehaviour
{
	public Action<BattleQuestRaidAreaSelectHud, string, string> onChangeBattleScene;
	public Action onHomeCallback       = null;

	[SerializeField]
	private GameObject hud_            = null;

	/// <summary>
	/// Prefab for the selection marker. The marker is instantiated into the obj field, and its
	/// UIButton height is used to centre it on the pushed button.
	/// </summary>
	[SerializeField]
	private GameObject marker_         = null;
	/// <summary>
	/// Holds the entry, invite and call-boss buttons. It is visible while at local z 0.
	/// </summary>
	private BattleSelectPanel rootSelectPanel_                   = null;
	/// <summary>
	/// Holds the difficulty list built when a call-boss entry is pushed. It is parked at z 100
	/// whenever the root list is shown.
	/// </summary>
	private BattleSelectPanel selectPanel_                       = null;
	
	/// <summary>
	/// Local position of the reward window under hud_.
	/// </summary>
	private readonly Vector3 subPos = new Vector3( -456.0f, 70f, 0.0f );
	
	public BattleQuestRaidSubRewardWindow subRewardWindow_       = null;

	private GameObject btnPrefab_;
	private GameObject btnBasePrefab_;
	private BattleQuestRaidReadyHud battleQuestRaidReadyHud_     = null;

	/// <summary>
	/// Base local position of the marker. A downward offset is added to this value for each button.
	/// </summary>
	private Vector3 selectFramePos   = new Vector3( 0.0f, 0.0f, -3.0f );
	private MessageTableAccessor msgTable_;
	private BossTableAccessor bossParamTable_;
	/// <summary>
	/// Sprite used for the call-boss entries and for any difficulty button whose boss_param_id is
	/// empty.
	/// </summary>
	public readonly string CallRaidBossImg = "quest_area_200";
	
	/// <summary>
	/// The single marker instance shared by both lists. It is reused when it already exists,
	/// reparented to each pushed button, and set back to null by deleteMarker_.
	/// </summary>
	private GameObject obj;
	
	/// <summary>
	/// Sentinel used by callRaidBoss to report failure; it is also passed as an argument to
	/// raidFinish.
	/// </summary>
	public readonly int ERROR_RAID_CALL_BOSS       = -1;
	public readonly string ERROR_RAID_OUTSIDE = "-1";

	
	/// <summary>
	/// Set whenever the marker is attached. Callers invoke it and then null it, so the marker is
	/// removed from its item container at most once.
	/// </summary>
	public System.Action deleteMarker_                           = null;
	/// <summary>
	/// Kept only so that nextScene can pass it to BattleQuestRaidReadyHud.create.
	/// </summary>
	private System.Collections.Hashtable initHashtable;
	
	/// <summary>
	/// Drop boost data passed to createCallBossButton on every refresh.
	/// </summary>
	private HashAccessor dropBoost_ = null;
	
	/// <summary>
	/// Event campaign window. It is created lazily, reactivated on later refreshes, and destroyed
	/// when no event is open.
	/// </summary>
	private BattleQuestEventSubRankWindow subEventWindow_ = null;

	/// <summary>
	/// Static, so it outlives this HUD. It maps an int boss id to a bool. openMapOrList treats an
	/// entry holding true as a first fight and writes only false itself.
	/// </summary>
	public static Hashtable isFirstHash = new Hashtable(); 
	
	public string CurrentPeriod { get; private set; }	// 現在開催中の期間
	
	/// <summary>
	/// Write-only. The value reaches the ready HUD only while one exists; otherwise it is dropped.
	/// </summary>
	public bool IsEnableExit {
		set {
			if (battleQuestRaidReadyHud_ != null) {
				battleQuestRaidReadyHud_.IsEnableExit = value;
			}
		}
	}
	
	/// <summary>
	/// Loads and instantiates the prefab, then runs setup. It returns null if setup reports
	/// failure, though setup as shown always returns true.
	/// </summary>
	public static BattleQuestRaidAreaSelectHud create( Hashtable in_hashtable ,HashAccessor dropBoost) {
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "battleQuestRaidAreaSelectHud" );
		GameObject inst   = GameObject.Instantiate(prefab) as GameObject;
		
		BattleQuestRaidAreaSelectHud battle_sel = inst.GetComponent<BattleQuestRaidAreaSelectHud>();
		if ( !battle_sel.setup( in_hashtable, dropBoost) ) { return null; }
		return battle_sel;
	}
	
	public static void destroy( BattleQuestRaidAreaSelectHud in_inst )
	{
		GameObject.Destroy( in_inst.gameObject );
	}

	//戻るボタン(Unity側)
	public bool pushBackBtn() { 
		
		if (battleQuestRaidReadyHud_ != null) {
			releaseReadyHud();
            return false;
		}
		
		// The z check tells the shown position (0) from the hidden one (100). So this branch runs
		// only while the difficulty list is on screen, and it swaps back to the root list.
		if (selectPanel_.transform.localPosition.z < 50f) {
			selectPanel_.transform.localPosition = Vector3.forward * 100f;
			rootSelectPanel_.transform.localPosition = Vector3.zero;
			selectPanel_.scrollList.IsScrolling = false;
			rootSelectPanel_.scrollList.IsScrolling = false;
			
			if ( deleteMarker_ != null )
			{	deleteMarker_();
				deleteMarker_ = null;
			}
			// Closing the reward window also restores the info widgets it had hidden.
			if (subRewardWindow_ != null) { 
				GameObject.Destroy( subRewardWindow_.gameObject );
				infoWindowSetActive(true);
			}
	       	return false;
		}
		return true;
    }

	
	/// <summary>
	/// Reverses nextScene. It destroys the ready HUD, refetches the raid list, reactivates hud_ and
	/// cancels the +100 z shift that nextScene applied. It is also subscribed to the ready HUD's
	/// RaidSuddenDeathCallBack.
	/// </summary>
	private void releaseReadyHud() {
			battleQuestRaidReadyHud_.destroy();
			battleQuestRaidReadyHud_ = null;
			updateRaidInfoPanel();
			hud_.gameObject.SetActive( true );
			hud_.transform.localPosition += Vector3.back * 100f ;
			(base.transform.parent.FindChild("typeButtons")).gameObject.SetActive( true );
	}
	
	/// <summary>
	/// Shows or hides the sibling objects "bp" and "toVs" under this HUD's parent, plus the event
	/// window if there is one. They are hidden while a reward window is open. A missing sibling
	/// makes FindChild return null, and the .gameObject access then throws.
	/// </summary>
	private void infoWindowSetActive( bool isActive ) {
		(base.transform.parent.FindChild("bp")).gameObject.SetActive( isActive );
		if ( subEventWindow_ != null ) {
			subEventWindow_.gameObject.SetActive( isActive );
		}
		(base.transform.parent.FindChild("toVs")).gameObject.SetActive( isActive );
	}
	
	/// <summary>
	/// hud_ must already be set from the prefab, because both panels are parented to it here. Both
	/// panels start at zero; updateRaidInfoPanel then parks selectPanel_ at z 100.
	/// </summary>
	public bool setup( Hashtable in_hashtable ,HashAccessor dropBoost) {
		initHashtable = in_hashtable;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		btnPrefab_ = BattleQuestRaidAreaSelectButton.createPrefab();
		btnBasePrefab_ = BattleSelectButtonBase.createPrefab();
		bossParamTable_ = Singleton<BossTableAccessor>.Instance;
		selectPanel_ = BattleSelectPanel.createInst();
		selectPanel_.transform.parent = hud_.transform;
		selectPanel_.transform.localPosition = Vector3.zero;
		rootSelectPanel_ = BattleSelectPanel.createInst();
		rootSelectPanel_.transform.parent = hud_.transform;
		rootSelectPanel_.transform.localPosition = Vector3.zero;
		dropBoost_ = dropBoost;
		updateRaidInfoPanel();
		
		return true;
	}
	
	/// <summary>
	/// Resets to the root view and re-enables the difficulty buttons. It stops early during raid
	/// maintenance, leaving the old list and input unlocked. Otherwise it clears the root list,
	/// shows the loading panel and locks input. The list is rebuilt only when the raidGetList reply
	/// arrives. Many paths call it to refresh: closing a window, a boss timer expiring, returning
	/// from history.
	/// </summary>
	public void updateRaidInfoPanel() {
		selectPanel_.transform.localPosition = Vector3.forward * 100f;
		rootSelectPanel_.transform.localPosition = Vector3.zero;
		listActive(true);
		
		var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid)) {
			ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
			return;
		}
		
		
		
		// 一度リストを一掃
		rootSelectPanel_.scrollList.IsScrolling = false;
		UIScrollList listObj = rootSelectPanel_.scrollList;
		// The list is cleared before refilling so that repeated refreshes do not stack duplicate
		// buttons.
		listObj.ClearList( true );
		listObj.clipContents = false;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable( ConnectingPanel.PanelType.Loading );
		UIManager.instance.LockInput();
		
		// This local obj is the "refresh" icon found by name. It shadows the marker field of the
		// same name and spins every 2 seconds until the reply stops it.
		GameObject obj = GameObject.Find("refresh");
		if(obj != null) {
			iTween.RotateTo(obj,iTween.Hash("z",360,
			                                "easetype",iTween.EaseType.linear,
			                                "looptype",iTween.LoopType.loop,
			                                "time",2));
		}
		
		ServiceLocator<RpcQueue>.Instance.sequential( (object sender) => {
			WebApiClient client = (WebApiClient)sender;
			client.raidGetList( delegate(object getResult) {
				
				//パネルを解除にする
				panel.onDisable();
				// The loading panel and input lock taken above are released as soon as the reply
				// arrives.
				UIManager.instance.UnlockInput();
				
				if(obj != null) {
					iTween.Stop(obj);
				}
				
				HashAccessor result = new HashAccessor( (Hashtable) getResult );
				// Entries are processed before invites. Only the entries' result decides whether
				// call-boss buttons appear; the result for invites is discarded.
				bool isExistStarting = false;	// エントリーしたまたは勧誘を受けた募集中のボスが存在するかどうか。
				HashAccessor rewardData = null;
				if ( result.hasKey("firstwin") ) {
					rewardData = result.getHashAccessor("firstwin");
				}
				if ( result.hasKey("unlock") ) {
					Singleton<PoliticQuestSettings>.Instance.RaidLevelList = result.getHash("unlock");
				}
				if ( result.hasKey("entry") ) {
					if ( result.getHashAccessor("entry").hasKey("boss_info") ) {
						isExistStarting = setRaidInfoPanel( listObj, result.getHashAccessor("entry").getHash("boss_info"), rewardData );
					}
				}
				if ( result.hasKey("invite") ) {
					if ( result.getHashAccessor("invite").hasKey("boss_info") ) {
						setRaidInfoPanel( listObj, result.getHashAccessor("invite").getHash("boss_info"), rewardData );
					}
				}
				
				// 募集中メニュー表示より前に募集画面へ遷移するとエントリー募集ボタンが再表示されてしまうのでこの位置
				if ( ( !isExistStarting ) && ( result.hasKey("unlock") ) ) {
					createCallBossButton( listObj, result.getHash("unlock"), dropBoost_, rewardData);
				}
				
				rootSelectPanel_.slider.calcSize();
				rootSelectPanel_.scrollList.IsScrolling = false;
				rootSelectPanel_.transform.localPosition = Vector3.zero;
				selectPanel_.transform.localPosition = Vector3.forward * 100f;
				
				
				//開催中のイベントかチェックし、表示
				if(result.hasKey("unlock")) {
					// Keys are sorted in descending numeric order, so keyList[0] is the highest
					// unlocked boss id. For example, "1","3","2" becomes "3","2","1", and "3"
					// selects the event.
					List<string> keyList = result["unlock"].getKeyList();
					keyList.Sort(
						(string obj0,string obj1) => {
					        int data0 = int.Parse(obj0);
					        int data1 = int.Parse(obj1);
					        return data1 - data0;
					    }
					);
					
					string imageName;
					string titleName;
					string descName;
					getOpenEventImageName( keyList[0], out imageName, out titleName, out descName );
					
					// An image name means the campaign for that boss is running now. Otherwise any
					// old event window is destroyed.
					if (imageName != null && imageName.Length > 0) {
						createEventSubWindow();
						// If setup fails, the field is dropped and the info widgets are shown
						// again.
						if( !subEventWindow_.setup( imageName, null, titleName, descName ) ) {
							subEventWindow_ = null;
							infoWindowSetActive(true);
						}
					}
					else {
						if ( subEventWindow_ != null ) {
							GameObject.Destroy( subEventWindow_.gameObject );
							subEventWindow_ = null;
						}
					}
				}
				
			});//rpc
			// The spinner is also stopped when the queued action runs, separately from the reply
			// callback.
			if(obj != null) {
				iTween.Stop(obj);
			}
		});//seq
		listObj.clipContents = true;
		// Any reward window from before the refresh is destroyed, and the info widgets come back.
		if (subRewardWindow_ != null) { 
			GameObject.Destroy( subRewardWindow_.gameObject );
			infoWindowSetActive(true);
		}
	}
	
	/// <summary>
	/// The first call creates and places the window under hud_; later calls only reactivate it.
	/// </summary>
	private void createEventSubWindow() {
		if ( subEventWindow_ == null ) {
			subEventWindow_ = BattleQuestEventSubRankWindow.createInst();
			subEventWindow_.transform.parent = hud_.transform;
			subEventWindow_.transform.localPosition = new Vector3( -458.0f, -60.0f, -100f );
		}
		else {
			subEventWindow_.gameObject.SetActive( true );
		}
	}
	
	/// <summary>
	/// All three outputs stay null unless the boss maps to a campaign id above 0 and
	/// CampaignDataHolder reports that campaign in period.
	/// </summary>
	private void getOpenEventImageName( string bossId, out string imageName, out string titleName, out string descName ) {
		int campaignId = Singleton<Raidboss_list_01TableAccessor>.Instance.getCampaignId(bossId);
		descName = titleName = imageName = null;
		if (campaignId <= 0) {
			return;
		}
		CampaignDataHolder dataHolder = Singleton<CampaignDataHolder>.Instance;
		if ( !dataHolder.isDuringPeriod(campaignId) ) {
			return;
		}
		imageName = dataHolder.getData(campaignId).RaidImageName;
		titleName = dataHolder.getData(campaignId).TitleMsg;
		descName =dataHolder.getData(campaignId).RaidDescMsg;
		
	}
	
	//結果のDispResult
	private bool setRaidInfoPanel( UIScrollList listObj, Hashtable hashData, HashAccessor rewardData ) {
		if ( ( hashData == null )
		  || ( listObj == null ) ) {
			return false;
		}
		
		HashAccessor hashAccessor = new HashAccessor( hashData );
		if ( hashAccessor == null ) {
			return false;
		}
		bool isExistStarting = false;
		
		// Example: with a cap of 3 and 3 bosses in the hash, the result is true and
		// updateRaidInfoPanel adds no call-boss buttons.
		if ( (int)Singleton<DefinesTableAccessor>.Instance.getValue("userRaidbossEntryMaxCount") <= hashAccessor.Count ) {	// ボスリストが限界（設定ファイル参照）に達している場合
			isExistStarting = true;
		}
		
		foreach ( string key in hashAccessor.Keys ) {
			Hashtable hash    = hashAccessor.getHash( key );
			string bossParamId = (string)hash["boss_param_id"];
			string bossName = bossParamTable_.getName( bossParamId );
			// These fields are cast or parsed without checks. A missing key or a wrong type throws
			// and aborts the rest of the list.
			int bossLevel = int.Parse((string)hash["level"]);
			
			int nowHP =(int)((double)hash["real_hp"]);
			int maxHP = int.Parse((string)hash["maxhp"]);
			
			int restTime =(int)((double)hash["rest_time"]);
			long end_at = long.Parse((string)hash["end_at"]);
			int boss_manage_id = int.Parse( (string)hash["boss_manage_id"] );
			
			// A boss_manage_id of 0 is skipped and gets no button.
			if ( boss_manage_id == 0 ) {
				continue;
			}
			string owner_name = (string)hash["owner_name"];
			string owner_id = (string)hash["owner_id"];
			string boss_id = (string)hash["boss_id"];
			string defeat_time = string.Empty;
			string user_id = (string)hash["user_id"];
			bool myboss = ( owner_id == UserDataHolder.Own.Status.UserId );
			
			if (hash.ContainsKey("defeated_at")) {
				defeat_time = (string)hash["defeated_at"];
			}
			string state_id = string.Empty;
			if (hash.ContainsKey("status")) {
				state_id = (string)hash["status"];
			}
			
			// A defeated_at other than "0" marks the boss finished and isUnion. With "0", the boss
			// is finished when HP is 0 or below, or time has run out, and isUnion only when HP is
			// 0 or below. The status field can then add flags but never clear them: 0 repeats the
			// HP and time rules, 1 sets both flags, 2 sets finished only.
			bool isFinish = false;
			bool isUnion = false;
			if (defeat_time != string.Empty) {
				if (defeat_time != "0") {
					isFinish = true;
				} else if (0 < nowHP) {
					if (restTime <= 0) {
						isFinish = true;
					}
				} else {
					isFinish = true;
				}
				
				if (defeat_time != "0") {
					isUnion = true;
				} else if (nowHP <= 0) {	// 残存時間では判定しない
					isUnion = true;
				}
			}
			if (state_id != string.Empty) {
				switch (int.Parse(state_id)) {	// 数字を文字列にパースしているため、文字での処理としているが本来は数値で処理していくことが望ましい
				case 0:
					if (nowHP <= 0) {	// HPが無かったら倒された判定とする
						isUnion = true;
						isFinish = true;
					}
					if (restTime <= 0) {	// 残存時間が無かったら終了判定とする
						isFinish = true;
					}
					break;
				case 1:
					isFinish = true;
					isUnion = true;
					break;
				case 2:
					isFinish = true;
					break;
				default:
					break;
				}
			}
			// Defeated bosses show their update_time, or DateTime(0) if the key is absent. Other
			// bosses show their end_at Unix time.
			DateTime dt = new DateTime(0);
			if ( isUnion == true ) {
				if (hash.ContainsKey("update_time")) {
					dt = ClockTimer.getDateTimeByString((string)hash["update_time"]);
				}
			}
			else {
					ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
					dt = ClockTimer.getDateTimeByUnixTime(end_at);
			}
			
			string updateTimeText = Singleton<TimeFormatter>.Instance.formatDateTime_YMD_diagonal(dt);
			
			
			BattleQuestRaidAreaSelectButton btnInst = null;
			BattleSelectButtonBase.SETUP_DATA_ST setupData = new BattleSelectButtonBase.SETUP_DATA_ST { 
				descText = string.Empty, 
				nameText = owner_name, 
				id = hash["boss_id"].ToString(),
				lvText = string.Format( msgTable_.getMessage("SystemMsg_LevelValue") , bossLevel ),
				imageSpName = bossParamTable_.getBossImgIdName(bossParamId),
				isUseTextMesh = true,
				updateTimeText = updateTimeText
			};
			
			// Finished bosses get a plain button. Running ones get an HP gauge and an end time,
			// and when the timer expires the whole panel is refreshed.
			if ( isFinish ) {
				btnInst = BattleQuestRaidAreaSelectButton.createInst( btnBasePrefab_, setupData, isUnion );
			} else {
				btnInst = BattleQuestRaidAreaSelectButton.createInst( btnPrefab_,btnBasePrefab_, setupData, maxHP,nowHP,end_at);
				btnInst.onTimeup += () => {
					updateRaidInfoPanel();
				};
				// A running boss owned by the player counts as starting, which suppresses the
				// call-boss buttons.
				if (owner_id == UserDataHolder.Own.UserId) {
					isExistStarting = true;
				}
			}
			
			if (btnInst == null) {
				continue;
			}
			listObj.AddItem( btnInst.gameObject );
			// The handler captures this iteration's locals, so each button acts on its own boss.
			// It first closes any open reward window.
			btnInst.btnBaseInst.onPush += ( BattleSelectButtonBase in_btnBaseInst ) => {
				listObj.IsScrolling = false;
				if ( subRewardWindow_ != null ) {
					GameObject.Destroy( subRewardWindow_.gameObject );
					infoWindowSetActive(true);
				}
				if (isFinish) {
					// Finished bosses go straight to their result history instead of the marker
					// and reward window.
					StartCoroutine(createRaidHistory(boss_manage_id));
				} else {
					if ( obj == null ) {
						obj = GameObject.Instantiate( marker_ ) as GameObject;
					}
					obj.transform.parent = in_btnBaseInst.transform;
					
					BTButton btnBase = obj.GetComponent<BTButton>();
					
					// The marker is moved down by half the height difference. For example, a
					// 100-high button and an 80-high marker put it 10 below selectFramePos.
					obj.transform.localPosition = selectFramePos + Vector3.down * ( ( in_btnBaseInst.bg.height - marker_.GetComponent<UIButton>().height )*0.5f );
					btnBase.SetSize(in_btnBaseInst.bg.width,in_btnBaseInst.bg.height);
					UIListItemContainer itemContainer = btnInst.GetComponent<UIListItemContainer>();
					itemContainer.AddChild( obj );
					
					// The marker copies the item's clipping so it scrolls out of view with the
					// button.
					btnBase.Clipped = itemContainer.Clipped;
					if ( btnBase.Clipped != itemContainer.Clipped ) {
						btnBase.Clipped = itemContainer.Clipped;
					}
					if ( btnBase.Clipped ) {
						btnBase.ClippingRect = itemContainer.ClippingRect;
					}
					
					// itemContainer is captured so that removal detaches the marker from the same
					// item it was added to.
					deleteMarker_ = () => {
						if (obj != null) {
							itemContainer.RemoveChild( obj );
							UnityEngine.Object.Destroy( obj.gameObject );
							obj = null;
						}
					};
					
					subRewardWindow_ = BattleQuestRaidSubRewardWindow.createInst();
					subRewardWindow_.transform.parent = hud_.transform;
					subRewardWindow_.transform.localPosition = subPos;
					HashAccessor boss_reward_hash = null;
					if ( rewardData != null ) {
						// Rewards are looked up by boss_id. A null rewardData leaves the window
						// with no reward hash.
						boss_reward_hash = rewardData[boss_id];
					}
					subRewardWindow_.setup( bossParamId, false ,boss_reward_hash,bossLevel, bossName, myboss);
					subRewardWindow_.Title = "Lv " + bossLevel + " " + msgTable_.getMessage(bossName);
					infoWindowSetActive( false );
					
					// Closing returns to the root list and refetches it.
					subRewardWindow_.exit_.SetInputDelegate( delegate(ref POINTER_INFO ptr)
					{
						if ( ptr.evt != POINTER_INFO.INPUT_EVENT.PRESS )
						{
							return;
						}
						selectPanel_.scrollList.IsScrolling = false;
						rootSelectPanel_.scrollList.IsScrolling = false;
						selectPanel_.transform.localPosition = Vector3.forward * 100f;
						rootSelectPanel_.transform.localPosition = Vector3.zero;
						infoWindowSetActive(true);
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						updateRaidInfoPanel();
					} );
					
					// Joining checks raid maintenance, then runs
					// BattleQuestStroyScene.checkInboxBattle. That may run openMapOrList with this
					// boss as one the player does not own.
					subRewardWindow_.button_.SetInputDelegate( delegate(ref POINTER_INFO ptr)
					{
						if ( ptr.evt != POINTER_INFO.INPUT_EVENT.PRESS )
						{
							return;
						}
							
						var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
						if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid)) {
							ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
							return;
						}
						
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						Action pushBtn = () => {
							HudMain.Instance.Generic.BackButtonEnable = true;
							openMapOrList( boss_manage_id, false );
						};
						
						BattleQuestStroyScene.checkInboxBattle( pushBtn );
					} );
				}
			};
		}
		selectPanel_.slider.calcSize();
		return isExistStarting;
	}
	
	/// <summary>
	/// Adds one call-boss entry per unlocked key, highest first. Boosts are indexed by the int
	/// stored at info/"0", which is matched against the unlock key. Two stages with the same value
	/// make Dictionary.Add throw.
	/// </summary>
	private void createCallBossButton( UIScrollList listObj, Hashtable haTbl, HashAccessor dropBoost, HashAccessor rewardData ) {
		HashAccessor hashAccessor = new HashAccessor( haTbl );
		if ( hashAccessor == null ) {
			return;
		}
		List<string> keyList = hashAccessor.getKeyList();
		keyList.Sort(
			(string obj0,string obj1) => {
		        int data0 = int.Parse(obj0);
		        int data1 = int.Parse(obj1);
		        return data1 - data0;
		    }
		);
		
		Dictionary<string, HashAccessor> dropBoostData = new Dictionary<string, HashAccessor>();
		if ( ( dropBoost != null )
		  && ( 0 < dropBoost.Count ) ) {
			List<string> stageKeyList = dropBoost.getKeyList();
			foreach ( string stagekey in stageKeyList ) {
				HashAccessor dropBoostHash = dropBoost[stagekey];
				// ドロップブーストのlevelは仕様的にboss_param_idと一致するため、boss_param_idをキーにしておく
				int dropBoostLevelOnly = dropBoostHash["info"].getInt("0");
				string dropBoostPramId = dropBoostLevelOnly.ToString();
				dropBoostData.Add( dropBoostPramId, dropBoostHash );
			}
		}
		foreach ( string key in keyList ) {
			Hashtable raidbossHashTable = hashAccessor.getHash(key);
			BattleQuestRaidCallBossButton raidCallBossBtn;
			if ( dropBoostData.ContainsKey(key) ) {
				raidCallBossBtn = createCallRaidRootButton( int.Parse(key), raidbossHashTable, dropBoostData[key], rewardData );
			} else {
				raidCallBossBtn = createCallRaidRootButton( int.Parse(key), raidbossHashTable, null, rewardData );
			}
			listObj.AddItem( raidCallBossBtn.gameObject );
		}
	}
	
	/// <summary>
	/// Only items with a BattleQuestRaidAreaSelectButton in selectPanel_ change state; other items
	/// are skipped. Touch scrolling follows the same flag.
	/// </summary>
	private void listActive( bool active ) {
		UIScrollList scrollList = selectPanel_.scrollList;
		for (int i = 0; i < scrollList.Count; i++) {
			IUIListObject item = scrollList.GetItem(i);
			BattleQuestRaidAreaSelectButton raidAreaSelect = item.gameObject.GetComponent<BattleQuestRaidAreaSelectButton>();
			if ( raidAreaSelect == null ) {
				continue;
			}
			if ( active ) {
				raidAreaSelect.btnBaseInst.bg.SetControlState (  UIButton.CONTROL_STATE.NORMAL );
			} else {
				raidAreaSelect.btnBaseInst.bg.SetControlState (  UIButton.CONTROL_STATE.DISABLED );
			}
		}
		scrollList.touchScroll = active;
	}
	
	/// <summary>
	/// Locks input, sends raidFinish for the finished boss and polls until the reply sets starFlag.
	/// It then pushes the raidResult scene, which refreshes this panel when it closes. Input is
	/// unlocked even when the result is null and no scene is pushed.
	/// </summary>
	IEnumerator createRaidHistory( int bossId ) {
		UIManager.instance.LockInput();
		Hashtable resultTable = null;
		bool starFlag = false;
		ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
		
		ServiceLocator<RpcQueue>.Instance.sequential( (object sender) => {
			WebApiClient client = (WebApiClient)sender;
			client.raidFinish( bossId, ERROR_RAID_CALL_BOSS, null, null, clock.ServerSec, (object raidResult) => {
				resultTable = (Hashtable)raidResult;
				starFlag = true;
			});
		});
		while( !starFlag ) {
			yield return null;
		}
		
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "raidResult" );
		SceneManager manager = ServiceLocator<SceneManager>.Instance;
		// Passed in the result table under "OnBack". Hashtable.Add throws if the reply already
		// holds that key or "raidfinishboss_id".
		Action<Action> onBack = callback =>
		{
			HudBattle.onReturnMyMap(callback);
		};
		if ( resultTable != null ) {
			resultTable.Add ("raidfinishboss_id", true ); 
			resultTable.Add ("OnBack", onBack ); 
			manager.pushScenePrefab_visiblePrev( prefab, resultTable, null, delegate( Hashtable hash )
			{
				updateRaidInfoPanel();
			});
		}
		UIManager.instance.UnlockInput();
	}
	
	/// <summary>
	/// Builds a root entry for one unlocked boss. Its name key is built from the id: boss 3 gives
	/// "RaidbossMsg_Name_030". Pushing it fills selectPanel_ with that boss's difficulties in
	/// descending key order, followed by a back button, and swaps the panels.
	/// </summary>
	private BattleQuestRaidCallBossButton createCallRaidRootButton( int bossId, Hashtable raidbossHashTable, HashAccessor dropBoost, HashAccessor rewardData ) {
		BattleSelectButtonBase.SETUP_DATA_ST bossData = new BattleSelectButtonBase.SETUP_DATA_ST();
		bossData = new BattleSelectButtonBase.SETUP_DATA_ST {
			descText = string.Empty,
			lvText   = string.Empty,
			nameText = msgTable_.getMessage("RaidbossMsg_Name_0" + bossId.ToString () + "0") + msgTable_.getMessage("SystemMsg_RaidSearchMonster"),
			imageSpName = CallRaidBossImg,
			isArrowIconDisp = true
		};
		if ( dropBoost != null ) {
			bossData.setBoostData( dropBoost["info"] );
		} else {
			bossData.setBoostData( null );
		}
		HashAccessor raidbossHashAccessor = new HashAccessor( raidbossHashTable );
		BattleQuestRaidCallBossButton btnInst = BattleQuestRaidCallBossButton.createInst( btnBasePrefab_, bossData );
		
		btnInst.btnBaseInst.onPush += ( BattleSelectButtonBase in_btnBaseInst ) => {
			
			// Any existing marker is removed before the panels move, so it is not left on a button
			// that is scrolled away.
			HudMain.Instance.Generic.BackButtonEnable = true;
			//動かす前にスクロールマーカーを外す
			if ( deleteMarker_ != null )
			{	deleteMarker_();
				deleteMarker_ = null;
			}
			
			
			rootSelectPanel_.scrollList.IsScrolling = false;
			rootSelectPanel_.transform.localPosition = Vector3.forward * 100f;
			if ( subRewardWindow_ != null ) {
				GameObject.Destroy( subRewardWindow_.gameObject );
				infoWindowSetActive(true);
			}

			UIScrollList listObj = selectPanel_.scrollList;
			listObj.ClearList( true );
			listObj.clipContents = false;
			listObj.IsScrolling = false;

			//ここで入手できるようなボスをソートして入れる
			List<string> keyList = raidbossHashAccessor.getKeyList();
			keyList.Sort(
				(string obj0,string obj1) => {
			        int data0 = int.Parse(obj0);
			        int data1 = int.Parse(obj1);
			        return data1 - data0;
			    }
			);
			
			// Here the boosts come from dropBoost["stages"] and are keyed by each stage's "0"
			// value, then matched to difficulty keys.
			Dictionary<string, HashAccessor> dropBoostData = new Dictionary<string, HashAccessor>();
			if ( ( dropBoost != null )
			  && ( 0 < dropBoost["stages"].Count ) ) {
				List<string> stageKeyList = dropBoost["stages"].getKeyList();
				foreach ( string stageKey in stageKeyList ) {
					HashAccessor dropBoostHash = dropBoost["stages"][stageKey];
					// ドロップブーストのlevelは仕様的にboss_param_idと一致するため、boss_param_idをキーにしておく
					int dropBoostLevelOnly = dropBoostHash.getInt("0");
					string dropBoostPramId = dropBoostLevelOnly.ToString();
					dropBoostData.Add( dropBoostPramId, dropBoostHash );
				}
			}
			foreach( string key in keyList ) {
				HashAccessor boostData = null;
				if ( dropBoostData.ContainsKey( key ) ) {
					boostData = dropBoostData[key];
				}
				HashAccessor raidboss = new HashAccessor( raidbossHashAccessor.getHash(key) );
				
				HashAccessor rewardHash = null;
				// Every difficulty of this boss uses the same reward hash, looked up by bossId.
				if ( rewardData != null && rewardData.Count != 0 ) {
					rewardHash = rewardData[bossId.ToString()];
				}
				// The difficulty key is parsed as the difficulty number sent to raidCallBoss.
				BattleQuestRaidCallBossButton buttonInst = createCallRaidButton( bossId, boostData, raidboss.getString("boss_param_id"),raidboss.getInt("call_level"),raidboss.getInt("use_gold"),int.Parse(key),raidboss.getInt("start_level"),raidboss.getInt("end_level"),rewardHash);
				listObj.AddItem( buttonInst.gameObject );
			}
			
			// The back entry returns to the root list without refetching, dropping the marker and
			// reward window.
			BattleSelectButtonBase.SETUP_DATA_ST setupData = new BattleSelectButtonBase.SETUP_DATA_ST {
				descText = string.Empty,
				lvText   = string.Empty,
				nameText = msgTable_.getMessage("SystemMsg_Back_BossList"),
				imageSpName = string.Empty,
				isBackDisp = true,
				nameTextPosOffset = new Vector3( -30.0f, -20.0f )
			};

			BattleSelectButtonBase battleSelInst =
				BattleSelectButtonBase.createInst( btnBasePrefab_, setupData );
			battleSelInst.onPush += ( BattleSelectButtonBase obj ) => {
				selectPanel_.scrollList.IsScrolling = false;
				rootSelectPanel_.scrollList.IsScrolling = false;
				//動かす前にスクロールマーカーを外す
				if ( deleteMarker_ != null )
				{	deleteMarker_();
					deleteMarker_ = null;
				}
				
				selectPanel_.transform.localPosition = Vector3.forward * 100f;
				rootSelectPanel_.transform.localPosition = Vector3.zero;
				if ( subRewardWindow_ != null ) {
					GameObject.Destroy( subRewardWindow_.gameObject );
					infoWindowSetActive(true);
				}
			};
			battleSelInst.gameObject.AddComponent<UIListItemContainer>();
			listObj.AddItem( battleSelInst.gameObject );
			
			// Clipping is turned on only after all items are in, then the camera and slider are
			// recomputed before the list is shown.
			listObj.clipContents = true;
			listObj.UpdateCamera();
			selectPanel_.slider.calcSize();
			selectPanel_.scrollList.IsScrolling = false;
			selectPanel_.transform.localPosition = Vector3.zero;
		};
		return btnInst;
	}
	
	/// <summary>
	/// Builds one difficulty button. Its name is the difficulty name with a level range, or a
	/// search label when bossId is 0 or less. A level of 0 or below shows "??". Pushing it shows
	/// the marker and a reward window, and confirming runs the call flow.
	/// </summary>
	private BattleQuestRaidCallBossButton createCallRaidButton( int bossId, HashAccessor dropBoost, string boss_param_id,int level ,int ammount,int difficulty, int startLevel, int endLevel, HashAccessor bossRewardData) {
		BattleSelectButtonBase.SETUP_DATA_ST bossData = new BattleSelectButtonBase.SETUP_DATA_ST();
		bossData.bClear   = false;
		bossData.state    = 0;
		bossData.descText = string.Empty;
		bossData.setBoostData( dropBoost );
		Raidboss_difficulty_nameTableAccessor nameTable = Singleton<Raidboss_difficulty_nameTableAccessor>.Instance;
		// The same message key format as the root entry; it is used for the reward window title.
		string bossName = "RaidbossMsg_Name_0" + bossId.ToString () + "0";
		if (0 < bossId) { 
			bossData.nameText = msgTable_.getMessage(nameTable.getDifficulty_namme(difficulty.ToString())) + " " + string.Format( msgTable_.getMessage("RaidbossMsg_Difficulty_Lv") , startLevel  , endLevel );
		} else {
			bossData.nameText = msgTable_.getMessage("SystemMsg_RaidSearch");
		}
		
		bossData.id = "id";
		if (0 < level) {
			bossData.lvText   = string.Format( msgTable_.getMessage("SystemMsg_LevelValue") , level );
		} else {
			bossData.lvText   = string.Format( msgTable_.getMessage("SystemMsg_LevelValue") , "??" );
		}
		if ( boss_param_id == string.Empty ) {
			bossData.imageSpName = CallRaidBossImg;
		} else {
			bossData.imageSpName = bossParamTable_.getBossImgIdName(boss_param_id);
		}
		
		BattleQuestRaidCallBossButton btnInst = null;

		// The cost is formatted with thousands separators, so 12345 becomes "12,345".
		string gemText = string.Format("{0:#,0}", ammount);
		btnInst = BattleQuestRaidCallBossButton.createInst( btnBasePrefab_, bossData,gemText );
		
		btnInst.btnBaseInst.onPush += ( BattleSelectButtonBase in_btnBaseInst ) => {

			if ( subRewardWindow_ != null ) {
				GameObject.Destroy( subRewardWindow_.gameObject );
				infoWindowSetActive(true);
			}
			if ( obj == null ) {
				obj = GameObject.Instantiate( marker_ ) as GameObject;
			}
			obj.transform.parent = in_btnBaseInst.transform;
			BTButton btnBase = obj.GetComponent<BTButton>();
			obj.transform.localPosition = selectFramePos + Vector3.down * ( ( in_btnBaseInst.bg.height - marker_.GetComponent<UIButton>().height )*0.5f );
			btnBase.SetSize(in_btnBaseInst.bg.width,in_btnBaseInst.bg.height);
			
			UIListItemContainer itemContainer = btnInst.GetComponent<UIListItemContainer>();
			itemContainer.AddChild( obj );
			
			btnBase.Clipped = itemContainer.Clipped;
			//レイドボタンif用
			if ( btnBase.Clipped != itemContainer.Clipped ) {
				btnBase.Clipped = itemContainer.Clipped;
			}
			if ( btnBase.Clipped ) {
				btnBase.ClippingRect = itemContainer.ClippingRect;
			}
			
			subRewardWindow_ = BattleQuestRaidSubRewardWindow.createInst();
			subRewardWindow_.transform.parent = hud_.transform;
			subRewardWindow_.transform.localPosition = subPos;
			subRewardWindow_.setup( boss_param_id, true, bossRewardData, level, bossName, false);
			subRewardWindow_.Title = "Lv " + level + " " + msgTable_.getMessage(bossName);
			infoWindowSetActive(false);
			
			// Closing checks raid maintenance first, then restores the info widgets and refetches
			// the list.
			subRewardWindow_.exit_.SetInputDelegate( delegate(ref POINTER_INFO ptr)
			{
				if ( ptr.evt != POINTER_INFO.INPUT_EVENT.PRESS ) return;
				if ( Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid) ) {
					ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
					return;
				}
		
				infoWindowSetActive(true);
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				updateRaidInfoPanel();
			} );
			
			subRewardWindow_.button_.SetInputDelegate( delegate(ref POINTER_INFO ptr)
			{
				if ( ptr.evt != POINTER_INFO.INPUT_EVENT.PRESS ) return;
					
					if ( Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid) ) {
						ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
						return;
					}

		
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					string callRaidTitle = msgTable_.getMessage("WindowMsg_170_Title");
					string callRaidMessage = msgTable_.getMessage("WindowMsg_170_Body");
					int raidAmount = ammount;
					string itemId = string.Empty;
					// The list is disabled during confirmation. Each failure path re-enables it;
					// on success it stays disabled until the next updateRaidInfoPanel.
					listActive(false);

					Action pushBtn = () => {
						commonWindow.pushUseResourceOrItemWindow( callRaidTitle, callRaidMessage, null, DataModel.MoneyType.Gold, raidAmount, itemId, -1, null, delegate( Hashtable wndResult ) {
							UIManager.instance.LockInput();
							if ( ! commonWindow_ContentUseGemOrItem.isResultYes(wndResult) ) {
									UIManager.instance.UnlockInput();
									listActive(true);
									return;
							}
							UIManager.instance.UnlockInput();
						
							// Any shortfall in gold is bought before the call. A cancelled
							// purchase re-enables the list and stops.
							StartCoroutine(checkResource( ammount, delegate(bool isComplete) {
								if ( !isComplete ) {
									listActive(true);
									return;
								}
								UIManager.instance.LockInput();
						
								StartCoroutine(callRaidBoss( bossId, difficulty, delegate( int uniqueBossId, int resultCode ) {
									UIManager.instance.UnlockInput();
								
									// On success the new boss opens as the player's own, and the
									// cost is deducted from the local wallet.
									if ( uniqueBossId != ERROR_RAID_CALL_BOSS ) {
										openMapOrList( uniqueBossId, true );
										UserDataHolder.Own.Status.WalletGold.Value -= ammount;
									}
									else {
										listActive(true);
										String errorMessage = msgTable_.getMessage("WindowMsg_270_Body");
										// Each listed result code selects its own message. Codes
										// not listed fall to a generic message.
										switch (resultCode) {
										case 26009:
											errorMessage = msgTable_.getMessage("WindowMsg_270_Body");
											break;
									
										case 26019:
											errorMessage = msgTable_.getMessage("WindowMsg_268_Body");
											break;
									
										case 26020:
											errorMessage = msgTable_.getMessage("WindowMsg_269_Body");
											break;
									
										case 26021:
											errorMessage = msgTable_.getMessage("WindowMsg_270_Body");
											break;
											
										default:
											errorMessage = msgTable_.getMessage("WindowMsg_271_Body");
											break;
									}
											commonWindow.pushOneButtonWindow (
												msgTable_.getMessage ("WindowMsg_268_Title"),
												errorMessage,
												msgTable_.getMessage ("WindowMsg_OK"),
												null, null, 0, null, true
											);
									}
								}));
							}));
						});
					};
					
					BattleQuestStroyScene.checkInboxBattle( pushBtn );
					
			} );
		};
		return btnInst;
	}

	/// <summary>
	/// 足りない分をガチャする処理
	/// </summary>
	/// <returns>The resource.</returns>
	/// <param name="amount">Amount.</param>
	/// <param name="callBack">Call back.</param>
	public delegate void ResourceCheckCallback(bool complete);
	/// <summary>
	/// If the wallet holds less than amount, the buy flow runs for the difference. For example, 500
	/// needed with 320 held buys 180. isComplete stays true when gold already suffices, and the
	/// callback always runs last.
	/// </summary>
	public IEnumerator checkResource( int amount, ResourceCheckCallback callBack) {
		UserStatus us = UserDataHolder.Own.Status;
		bool isComplete = true;
		if ( us.WalletGold.Value < amount ) {
			int additionResource  = Mathf.Max( amount - us.WalletGold.Value, 0 );
			yield return StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow( DataModel.MoneyType.Gold, additionResource, true, delegate( bool complete ) {
				isComplete = complete;
			}, false ) );
		}
		if ( callBack != null ) {
			callBack(isComplete);
		}
	}
	
	public delegate void RaidBossIdCallback(int bossId, int resultCode);
	public IEnumerator callRaidBoss( int bossId, int difficulty, RaidBossIdCallback callback ) {
		// 0 means "no reply yet"; a failed call sets -1, so the loop ends on either a result or an
		// error. A boss id of 0 or less makes no request and the callback receives -1.
		int uniqueBossId = 0;
		// Stays 0 when no request is made, so the callback then receives (-1, 0).
		int resulutCode = 0;
		if (0 < bossId) {
			ServiceLocator<RpcQueue>.Instance.sequential( (object sender) => {
				WebApiClient client = (WebApiClient)sender;
				client.raidCallBoss( bossId, difficulty, (object result) => {
					HashAccessor resultAcc = new HashAccessor( (Hashtable)result );
					resulutCode = resultAcc.getInt( "result" );
					if (resulutCode == 0) {
						uniqueBossId = resultAcc.getInt("raidboss_id");
					} else {
						uniqueBossId = ERROR_RAID_CALL_BOSS;
					}
				});
			} );
		} else {
			uniqueBossId = ERROR_RAID_CALL_BOSS;
		}
		while( uniqueBossId == 0 ) {
			yield return null;
		}
		if ( callback != null ) {
			callback(uniqueBossId, resulutCode);
		}
	}
	
	/// <summary>
	/// Own bosses, and bosses whose isFirstHash entry is true, first open the member-call window;
	/// that entry is then reset to false. An own boss with no entry gets a false entry. All other
	/// bosses go straight to nextScene with callTypeNone_g.
	/// </summary>
	public void openMapOrList(int bossId, bool isMyBoss) {
		
		bool isFirst=false;
		//開く前にisFirstHashをみて、すでにbossIdのHashがあったら、信頼して週の初戦かをみる。
		if(isFirstHash.ContainsKey(bossId)&& (bool)isFirstHash[bossId]){
			isFirst=true;
			isFirstHash[bossId]=false;
		}
		if (isMyBoss && !isFirstHash.ContainsKey(bossId)) {
			isFirstHash.Add(bossId,false);
		}
		
		if ( isMyBoss || isFirst) {
			GameObject prefab = BattleQuestRaidCallMemberWindow.createPrefab();
			Hashtable data = new Hashtable{ { "bossManagedId", bossId } };
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev( prefab, data, null, delegate( Hashtable hash ) {
				// A null result means the window was closed without choosing, so the list is
				// refreshed.
				if ( hash == null ) {
					updateRaidInfoPanel();
				} else {
					if ( hash.ContainsKey( BattleQuestRaidCallMemberWindow.callType_g ) ){
						HashAccessor resultAcc = new HashAccessor( hash );
						int type = resultAcc.getInt( BattleQuestRaidCallMemberWindow.callType_g );
						string title = msgTable_.getMessage("WindowMsg_171_Title");
						string body = msgTable_.getMessage("WindowMsg_171_Body");
						// Guild and recommend choices fill a label into the body and continue
						// after the player confirms. The none choice continues at once with no
						// message.
						if ( type == BattleQuestRaidCallMemberWindow.callTypeGuild_g ) {
							body = string.Format( body, msgTable_.getMessage("SystemMsg_GuildMember") );
						} else if ( type == BattleQuestRaidCallMemberWindow.callTypeRecommend_g ) {
							body = string.Format( body, msgTable_.getMessage("SystemMsg_RecommendPlayer") );
						} else if ( type == BattleQuestRaidCallMemberWindow.callTypeNone_g ) {
							StartCoroutine( nextScene( bossId, type ) );
							return;
						}
						// 下記のcallRaidBoss_from_raidcallresultやGacha_from_raidcallresultと外見的に重複した時に、エラーが出るので対応
						HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
                        Transform tmpTransform = hudRoot.transform.FindChild("commonWindow");
						if (tmpTransform != null) {
                            commonWindow tmpCommonWindow = tmpTransform.GetComponent<commonWindow>();
                            tmpTransform = null;
							if (tmpCommonWindow != null) {
                                tmpCommonWindow.onBackButton();
                            }
						}
						commonWindow.pushOneButtonWindow( title, body, msgTable_.getMessage("WindowMsg_OK"), null, delegate( Hashtable winHash ) {
							StartCoroutine( nextScene( bossId, type ) );
						} );
					}
				}
			});
		} else {
			StartCoroutine( nextScene( bossId, BattleQuestRaidCallMemberWindow.callTypeNone_g ) );
		}
	}
	
	/// <summary>
	/// Disconnects Photon, if present, and waits until it reports Disconnected. It then creates the
	/// ready HUD, waits for the fader, hides hud_ by moving it 100 forward, hides typeButtons and
	/// sets the header title. releaseReadyHud reverses these steps.
	/// </summary>
	private IEnumerator nextScene( int bossId, int type ) {
		Fader fader = ServiceLocator<Fader>.Instance;
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if ( photonManager != null ) {
			photonManager.disconnect( false );
			while ( photonManager.ConnectState != NestPhotonPeerListener.State.Disconnected ) {
				yield return null;
			}
			ServiceLocator<NestPhotonManager>.clear();
		}
		
		battleQuestRaidReadyHud_ = BattleQuestRaidReadyHud.create( initHashtable );
		// Assigning transform.parent keeps the world position, so the local position is saved and
		// restored to keep the prefab's placement.
		Vector3 tmpLocalPos = battleQuestRaidReadyHud_.transform.localPosition;
		battleQuestRaidReadyHud_.transform.parent = base.transform;
		battleQuestRaidReadyHud_.transform.localPosition = tmpLocalPos;
		battleQuestRaidReadyHud_.RaidSuddenDeathCallBack += releaseReadyHud; 
		battleQuestRaidReadyHud_.setup( bossId, type );
		while (fader.IsRunning) {
		    yield return null;
		}
		hud_.transform.localPosition += Vector3.forward * 100f ;
		(base.transform.parent.FindChild("typeButtons")).gameObject.SetActive( false );
		HudMain.Instance.Generic.HeaderTitle.Text = msgTable_.getMessage("HeaderMsg_064");
	}
	
	/// <summary>
	/// Exposes the marker prefab, not the instance held in obj.
	/// </summary>
	public GameObject Marker
	{
		get { return marker_; }
	}
}
