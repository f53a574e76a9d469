/*
 * Drives the co-op room selection window: the player chooses to create a room, type a room ID, or
 * search for an open room on the stage, and the outcome reaches the caller through EndCallBack.
 * The caller gets an instance from create, sets useBp, then calls setup, and setup re-enters
 * itself to move between sequences. Every server call goes through the RpcQueue and its response
 * handler picks the next step: success reports Create or Join and destroys the HUD, and a failure
 * goes through errorSequence. The room search runs as a polling coroutine that shares
 * searchTimeOut, cmnWnd and the static inputRoomID with the search window's delegates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// バトルコープルーム選択ＨＵＤ
/// </summary>
public class BattleCoopRoomSelectHud : MonoBehaviour 
{
	/// <summary>
	/// 選択肢
	/// </summary>
	public enum Sequence
	{
		Select,		// ルームタイプ選択肢
		IDInput,	// ルームID入力
		Create,		// ルーム作成(ルーム作成後Wait遷移)
		Search,		// ルーム検索しにいく
		Wait,		// ルームメンバーの始まり待ち
		Error,		// AApi通信エラー報告
	}
	
	/// <summary>
	/// 出口
	/// </summary>
	public enum EndType
	{
		Create,		// 作成で終了
		Join,		// 入室で終了
		Cancel,		// 選択肢に戻る
		Error,		// API通信エラー(ルームが壊れた)
	}
	/// <summary>
	/// In every call shown here the hash argument is null; only the EndType carries information.
	/// </summary>
	public delegate void EndCallBack(EndType endtype,System.Collections.Hashtable hash);
	
	[SerializeField] private SpriteText title_ = null;
	[SerializeField] private SpriteText infoText_ = null;
	[SerializeField] private UIButton cloaseBtn_ = null;
	[SerializeField] private GameObject select_ = null;

	[SerializeField] private SpriteText selectCreateTitle_ = null;
	[SerializeField] private SpriteText selectJoinTitle_ = null;
	[SerializeField] private BTButton selectCreateBtn_ = null;
	[SerializeField] private BTButton selectJoinBtn_ = null;
	[SerializeField] private BTButton searchBtn_ = null;
	[SerializeField] private SpriteText searchBtnText_ = null;
	[SerializeField] private GameObject commonBtn_ = null;
	[SerializeField] private GameObject commonBtnYes_ = null;
	[SerializeField] private SpriteText commonBtnYesText_ = null;
	[SerializeField] private GameObject commonBtnNo_ = null;
	[SerializeField] private SpriteText commonBtnNoText_ = null;
	[SerializeField] private SpriteText ownerUseBpText_ = null;
	[SerializeField] private SpriteText memberUseBpText_ = null;

	/// <summary>
	/// Set once by create; null is tolerated in most places, but the Create success path calls it
	/// without a null check.
	/// </summary>
	private EndCallBack callback;
	private string _entrantNo = string.Empty;
	private int androidBackKeyActionId_ = 0;
	private GameObject cmnWnd;

	/// <summary>
	/// Static, so it is shared by all instances: startSearchCoro writes the found room's entrant
	/// number here, and setup(Sequence.Search) reads it back to join that room.
	/// </summary>
	public static int inputRoomID = 0;

	public string areaID { get; private set; }
	public string stageID { get; private set; }
	public Sequence sequence { get; private set; }
	/// <summary>
	/// Read by setup for the displayed cost and by the Create button's BP checks, so it has to be
	/// set before setup is called.
	/// </summary>
	public int useBp{ get; set; }
	public long endTime{ get; set; }
	public int roomID { get; set; }
	string stageName_ = string.Empty;
	public string entrantNo
	{
		get
		{
			return _entrantNo;
		}

		set 
		{
			// Any value that is null or not exactly five characters leaves the property empty; for
			// example "123" is stored as an empty string.
			_entrantNo = string.Empty;
			if( value != null )
			{
				// 現状は５桁で運用
				if( value.Length == 5 )
				{
					_entrantNo = value;
				}
			}
		}
	}

	///
	/// 呼び出し側(static関数)
	///
	static public BattleCoopRoomSelectHud create(EndCallBack in_callBack, string stageName = "")
	{
		// Loads the prefab from the shared asset bundle and instantiates it; setup has not run
		// yet, so no buttons are wired when this returns.
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleCoopRoomSelect");
		GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
		BattleCoopRoomSelectHud inst = instance.GetComponent<BattleCoopRoomSelectHud>();

		inst.callback = in_callBack;
		inst.stageName_ = stageName;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		inst.title_.Text = string.Empty;
		inst.infoText_.Text = string.Empty;
		inst.ownerUseBpText_.Text = string.Empty;
		inst.memberUseBpText_.Text = StringUtil.format(msgTable.getMessage( "SystemMsg_BpNeeded" ), 0);
		inst.selectCreateTitle_.Text = StringUtil.format(msgTable.getMessage( "SystemMsg_Coop_Room_Create" ),stageName);
		inst.selectJoinTitle_.Text = StringUtil.format(msgTable.getMessage( "SystemMsg_Coop_Room_Join" ),stageName);
		inst.commonBtnYesText_.Text = msgTable.getMessage( "SystemMsg_Yes" );
		inst.commonBtnNoText_.Text = msgTable.getMessage( "SystemMsg_No" );
		inst.entrantNo = string.Empty;
		// -1 marks that no room is known yet.
		inst.roomID = -1;
		inst.searchBtnText_.Text = msgTable.getMessage( "SystemMsg_CoopMatchingIdEnter" );
		return inst;
	}
	/// <summary>
	/// 自分の無事を報告しましょう
	/// </summary>
	private void Destroy( BattleCoopRoomSelectHud in_inst )
	{
		// Removes the back-key handler that Start registered, so the Android back key no longer
		// reaches this destroyed HUD.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		UnityEngine.Object.Destroy(in_inst.gameObject);
	}
	/// <summary>
	/// 戻る
	/// </summary>
	public void onBackButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_001");
		if( callback != null )
		{
			// Cancel goes to the caller before the HUD is destroyed, so the caller still sees a
			// live instance inside the callback.
			callback( EndType.Cancel, null );	
		}
		Destroy(this);	
	}
	/// <summary>
	/// setup
	/// </summary>
	public void setup(Sequence in_sequence,string in_areaID,string in_stageID, string in_entrantNo = "" )
	{
		// When co-op maintenance is active the restart notice is raised and nothing changes:
		// sequence, IDs and UI all keep their previous values.
		MainteAnnounce mainteState = Singleton<MainteAnnounce>.Instance;
		if( mainteState.isMaintenannce(MainteAnnounce.MainteType.Coop) )
		{
			ServiceLocator<GameRestarter>.Instance.notifyForce( Singleton<MainteAnnounce>.Instance.Message,Singleton<MainteAnnounce>.Instance.Time,"coop");
			return;
		}
		areaID = in_areaID;
		stageID = in_stageID;
		sequence = in_sequence;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		// Refreshed on every setup call from the current useBp, so a later change to useBp shows
		// up on the next transition.
		ownerUseBpText_.Text = StringUtil.format(msgTable.getMessage( "SystemMsg_BpNeeded" ), useBp);
		
		switch(sequence)
		{

		// 選択
		case Sequence.Select:
			select_.gameObject.SetActive(true);
			commonBtn_.gameObject.SetActive(false);
			title_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_Select" );
			infoText_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_SelectInfo" );


			// Create
			HudUtil.setButtonDelegate( selectCreateBtn_, "nt_sys_000",
				() => {
					// Two checks run in order: a cost above the BP capacity can never be met and
					// only shows a notice, while a cost above the current value offers the
					// full-recovery purchase first.
					UserBattlePoint userBP = UserDataHolder.Own.Status.BattlePoint;
					if (userBP.Capacity < useBp) {
						//BPが最大値を超えてしまっている 
						commonWindow.pushOneButtonWindow( 
							msgTable.getMessage( "WindowMsg_136_Title" ),
							msgTable.getMessage( "SystemMsg_BpMaxShortage" ),
							msgTable.getMessage( "SystemMsg_Yes" 	       ),
							null,
							null,
							-20f,
							base.transform,
							true,
	                        false
						);				
						return;
					}

					if (userBP.Value < useBp) {
						//仮想現在値がノーマルクエストの消費値を下回っていまっている場合は 
						//BP回復を促すリカバリフローを表示する。
						bool isRecoverSuccess = false;

						// The purchase flow runs as a coroutine on this HUD; the room is created
						// only when its callback reports true, and a failed or cancelled purchase
						// leaves the Select screen as it is.
						string dstring = StringUtil.format (msgTable.getMessage ("WindowMsg_136_Body"), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);				
						this.StartCoroutine (UserBattlePoint.waitBuyFullBpFlow (
							msgTable.getMessage ("WindowMsg_136_Title"),
							dstring,
							(bool result) => {
								//リカバリ成功時には、ここで自動でルーム作成フローが開始される
								isRecoverSuccess = result;
								if( isRecoverSuccess == false){
									return;
								}
								setup( Sequence.Create, areaID, stageID, string.Empty );
							}
						));
					} else {
						setup( Sequence.Create, areaID, stageID, string.Empty );
					}
				}
				,false
			);

			// 検索
			HudUtil.setButtonDelegate( searchBtn_, "nt_sys_000",
				() => {
					// Opens the keypad; the typed number arrives later in the IDInput branch.
					setup( Sequence.IDInput, areaID, stageID, string.Empty );
				}
				,false
			);

			// 参加
			HudUtil.setButtonDelegate( selectJoinBtn_, "nt_sys_000",
				delegate () {
	
					MessageTableAccessor msgTable_tmp = Singleton<MessageTableAccessor>.Instance;
					string title = msgTable_tmp.getMessage( "WindowMsg_337_Title" );
					// The stage number and name for the confirmation text come from a per-area
					// table named after the area ID, for example "quest_3_list" for area "3".
					string qsl_tablename = StringUtil.format("quest_{0}_list", in_areaID );
					Quest_stage_listTableAccessor qsl_table = new Quest_stage_listTableAccessor(qsl_tablename);
					string body = StringUtil.format(msgTable_tmp.getMessage( "WindowMsg_337_Body" ),qsl_table.getNo(in_stageID),qsl_table.getName(in_stageID) );
					commonWindow.pushCoopYesNoWindow( title, body,
						null,
						delegate( Hashtable res )
						{
							if( commonWindow_ContentYesNo.isResultYes(res) )
							{					
								// Only a Yes answer starts the timed search; No just closes the
								// confirmation.
								startSearchFromStage( in_stageID, in_areaID );
							}
						}
					);
				},false
			);
			break;

		// メンバー入力
		case Sequence.IDInput:
			{
					// The keypad starts pre-filled when entrantNo holds a five-digit value,
					// otherwise empty (-1). The lambda parameter inputRoomID hides the static
					// field, so inputDone receives the typed number, not the last search result.
					BattleCoopSelectTenky tenky = BattleCoopSelectTenky.tenkyWindow( 
					(BattleCoopSelectTenky.EndType endType,int inputRoomID) => 
					{
						if( mainteState.isMaintenannce(MainteAnnounce.MainteType.Coop) )
						{
							ServiceLocator<GameRestarter>.Instance.notifyForce( Singleton<MainteAnnounce>.Instance.Message,Singleton<MainteAnnounce>.Instance.Time,"coop");
							return;
						}
						if( endType == BattleCoopSelectTenky.EndType.Enter )
						{
							inputDone( inputRoomID );
    					}
						else
						{
							setup( Sequence.Select, areaID, stageID, string.Empty );
     					}
					},
					msgTable.getMessage( "SystemMsg_Coop_Room_IDImput" ),
					(this.entrantNo != string.Empty) ? int.Parse(this.entrantNo) : -1);
			
					// Parented under this HUD so it is placed relative to it and is destroyed
					// along with it.
					tenky.transform.parent = this.transform;
					tenky.transform.localPosition = new Vector3( 0, -12.0f, -8);
			}
			break;
		// 部屋を作る
		case Sequence.Create:
			select_.gameObject.SetActive(false);
			commonBtn_.gameObject.SetActive(false);
			title_.Text = StringUtil.format(msgTable.getMessage( "SystemMsg_Coop_Room_Create" ), stageName_);
			infoText_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_CreateWait" );
			// Input stays locked until the create-room response arrives; it is unlocked before the
			// result is checked, so both success and error leave the UI usable.
			UIManager.instance.LockInput();
			ServiceLocator<RpcQueue>.Instance.sequential( ( sender ) => {
				WebApiClient web = (WebApiClient) sender;
				web.coopQuestCreateRoom( areaID, stageID, ( createRoomResult ) => {
					//CreateRoom
					HashAccessor hashCreate = new HashAccessor( (Hashtable) createRoomResult );
					int resultCode = hashCreate.getInt( "result" );
					UIManager.instance.UnlockInput();
					if( resultCode == 0 )
					{
						// Maintenance is checked again after the response because it may have
						// started while the request was in flight.
						if( mainteState.isMaintenannce(MainteAnnounce.MainteType.Coop) )
						{
							ServiceLocator<GameRestarter>.Instance.notifyForce( Singleton<MainteAnnounce>.Instance.Message,Singleton<MainteAnnounce>.Instance.Time,"coop");
							return ;
						}
						HashAccessor roomHash = hashCreate.getHashAccessor( "room_info" );
						int room_id = roomHash.getInt( "room_id" );
						string area_id = roomHash.getString( "area_id" );
						string stage_id = roomHash.getString( "stage_id" );
						int owner_id = roomHash.getInt( "owner_id" );
						string entrant_no = roomHash.getString("entrant_no");
						debugLog("@@@ CreateRoom Success!![ " + room_id + "/" + entrant_no + " ] area_id:" + area_id + " stage_id:" + stage_id +" owner_id:" + owner_id);


						// The room_info values above are only logged; the caller receives no room
						// data through the callback.
						callback( EndType.Create, null );
						// A destroyed Unity object compares equal to null, so this skips a second
						// destroy when the callback has already removed the HUD.
						if( this != null ) Destroy(this);
					}
					else if( in_entrantNo == string.Empty )
					{
						// エラーだべ
						errorSequence( resultCode );
					}
				} );
			} );
			break;

		// ID検索
		case Sequence.Search:
			if( mainteState.isMaintenannce(MainteAnnounce.MainteType.Coop) )
			{
				ServiceLocator<GameRestarter>.Instance.notifyForce( Singleton<MainteAnnounce>.Instance.Message,Singleton<MainteAnnounce>.Instance.Time,"coop");
				return;
			}
			// inputRoomID was filled by startSearchCoro, so this joins the room the search found
			// without asking for input.
			inputDone( inputRoomID );
			break;

		case Sequence.Wait:
			break;
		
		// MEMO:エラーメッセージはerrorSequence()に集約じゃ。
		case Sequence.Error:
			break;
		}
	}
	/// <summary>
	/// Set by startSearchCoro when the poll limit is reached; the search window's close delegate
	/// reads it to show the timeout notice and then clears it.
	/// </summary>
	bool searchTimeOut;
	/// <summary>
	/// 一旦ステージ番号を指定して検索する
	/// </summary>
	/// <param name="stageId"></param>
	/// <param name="areaId"></param>
	protected void startSearchFromStage(string areaId, string stageId)
	{
		// Opens a one-button window with Cancel. Its open delegate starts the text animation and
		// the polling coroutine; its close delegate runs on Cancel and when the coroutine closes
		// the window itself. The areaId and stageId parameters are not read: the search uses the
		// areaID and stageID properties.
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		string window_title = msgTable_.getMessage( "WindowMsg_336_Title" );
		string title_message = msgTable_.getMessage( "WindowMsg_336_Body" );
		string cancel_message = msgTable_.getMessage( "SystemMsg_Cancel" );
		ConnectingPanel connection = ServiceLocator<ConnectingPanel>.Instance;
		commonWindow.pushCoopOneButtonWindow( window_title, title_message, cancel_message, 
				delegate(GameObject obj)
				{
					// startSearchCoro takes the window from cmnWnd, so the field has to be set
					// before startSearch.
					cmnWnd = obj;
					StartCoroutine(startAnim(cmnWnd.GetComponent<commonWindow>().ContentsBase.textText_));
					startSearch();
					connection.onEnablePolitic(ConnectingPanel.PanelType.Loading);
					connection.Bg_.SetSize(0,0);
                    // The connecting panel is moved down 30 units while the window is open; the
                    // close delegate moves it back up by the same amount.
                    connection.transform.localPosition += Vector3.down * 30.0f;
                    if ( connection.Mask_ != null ) {
						connection.Mask_.SetActive(false);
                    }
				},
				delegate(Hashtable obj)
				{
					// A true value means the coroutine ended on its time limit, not on a user
					// cancel or a found room.
					if( searchTimeOut )
					{
						commonWindow.pushOneButtonWindow(
                            msgTable_.getMessage("WindowMsg_345_Title"),
                            msgTable_.getMessage("WindowMsg_345_Body"),
                            msgTable_.getMessage("SystemMsg_OK"),
                            null, null, 0.0f, null, true, false
                        );
					}
					StopCoroutine("startSearchCoro");
					StopCoroutine("startAnim");
					searchTimeOut = false;
					connection.onDisablePolitic();
                    connection.transform.localPosition -= Vector3.down * 30.0f;
				}
		);
	}


	void startSearch()
	{
		// Started by name so that StopCoroutine("startSearchCoro") in the close delegate can stop
		// it.
		StartCoroutine("startSearchCoro");
	}

	/// <summary>
	/// Moves the text 150 units left, then loops until the text object is destroyed. Each 0.5 s
	/// pass adds one dot; on the fifth pass the body text is restored and the count starts over, so
	/// the text shows the body plus zero to three dots in a 2.5 s cycle.
	/// </summary>
	IEnumerator startAnim(SpriteText inText)
	{
		inText.Anchor = SpriteText.Anchor_Pos.Upper_Left;
		inText.transform.localPosition += Vector3.left * 150.0f;
		int animCount = 0;
		while(inText != null)
		{
			if(animCount > 0)
			{
				if(inText != null)inText.Text += "・";
			}
			if(animCount > 3)
			{
				if (inText != null) {
					inText.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_336_Body");
				}
				animCount = -1;
			}
			animCount++;
			yield return new WaitForSeconds(0.5f);
		}
	}

	IEnumerator startSearchCoro()
	{
		bool isSearchFinish=false;
		int result=-1;
		float time = 0;
		// Takes ownership of the window and clears the shared field, so a later search must set
		// cmnWnd again.
		commonWindow wnd = cmnWnd.GetComponent<commonWindow>();
		cmnWnd = null;
		string enterRoomAreaID = string.Empty, enterRoomStageID = string.Empty;
		// Polls until the server answers with result 0.
		while(result != 0)
		{
			// time counts requests, not seconds: each pass adds 1, so the define gives the maximum
			// number of polls.
			if( time >= Singleton<DefinesTableAccessor>.Instance.getValue("coopRoomSeekTimes") )
			{
				searchTimeOut = true;
				if(  wnd != null ) wnd.onBackButton();
				yield break;
			}
			// The define gives the starting delay; each response replaces it with retry_time (2.0
			// when missing), and a found room with result 0 sets it to zero.
			float waitTime = Singleton<DefinesTableAccessor>.Instance.getValue("coopRoomSeekTimeInterval");
			ServiceLocator<RpcQueue>.Instance.sequential( ( sender ) => {
				WebApiClient client = (WebApiClient) sender;
				client.coopQuestGetRecruitRoom( areaID, stageID, (resultObj ) => {
					isSearchFinish=true;
					HashAccessor hash = new HashAccessor( (Hashtable) resultObj );
					waitTime = hash.getFloat("retry_time",2.0f);
					result  = hash.getInt("result",-1);

					if (hash.hasKey ("room_info")) {
						inputRoomID = hash.getHashAccessor("room_info").getInt("entrant_no");
						enterRoomAreaID = hash.getHashAccessor("room_info").getString("area_id");
						enterRoomStageID = hash.getHashAccessor("room_info").getString("stage_id");
						
						if (result == 0) waitTime = 0;
					}
					
				} );
			});
			while( !isSearchFinish ) yield return null;
			time++;
			isSearchFinish=false;
			yield return new WaitForSeconds(waitTime);
		}
		// Closing the window runs its close delegate, which stops the animation and restores the
		// connecting panel.
		if(  wnd != null ) wnd.onBackButton();
		// Uses the found room's area and stage when the response named them and falls back to the
		// current ones otherwise; the Search sequence then joins using inputRoomID.
		setup(Sequence.Search, enterRoomAreaID != string.Empty ? enterRoomAreaID : areaID, enterRoomStageID != string.Empty ? enterRoomStageID : stageID, string.Empty );
	}
	/// <summary>
	/// Maps a server result code to a message and a follow-up. Most codes return to Select when the
	/// area and stage are known, 27004 only closes the HUD, 27003 tries to leave the current room
	/// and retry, and 27006 to 27008 or unlisted codes do nothing, leaving the HUD open.
	/// </summary>
	private void errorSequence(int in_errorCode)
	{
		debugLog("@@@ CoopRoom error!! :" + in_errorCode);
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		bool isError = false;
		bool isBackSelect = false;
		string errorMessage = string.Empty;
		switch(in_errorCode)
		{
			// 作成時に存在しない
			case 27001:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_RoomInvalid" );
				isError = true;
				isBackSelect = true;
				break;

			// create_roomで、チームがまだ編成されているので作成できねぇべ
			case 27012:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_RoomInvalid" );
				isError = true;
				isBackSelect = true;
				break;
				
				
			// 満員
			case 27002:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_RoomCapacityOver" );
				isError = true;
				isBackSelect = true;
				break;

			// IDでキックされたぞ［部屋データは削除されぬ］
			case 27003:
				// Retries the sequence that failed, after leaving the room the player is still in.
				roomKickMeChecgeSequence( sequence );
				break;

			// ステージ解放もすんどらんぞ
			case 27004:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_NotOpenStage" );
				isError = true;
				break;

			// 募集中じゃないよ
			case 27005:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_AlraedyBattleStart" );
				isError = true;
				isBackSelect = true;
				break;
				
			// エリア番号がおかしいぞ ※今回Lvも同じになったので一括処理に回した
			case 27013:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_InvalidAreaID" );
				isError = true;
				isBackSelect = true;
				break;

			// ステージ番号がおかしいぞ 
			case 27014:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_InvalidStageID" );
				isError = true;
				isBackSelect = true;
				break;

			// ルームを作ろうとしたら部屋データが残っていた
			case 27015:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_RemainRoomData" );
				isError = true;
				isBackSelect = true;
				break;

			// 一定時間サーバーとのやりとりがなく接続が切れてた。
			case 27017:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_OverTime" );
				isError = true;
				isBackSelect = true;
				break;

			// 両OKだったんで一旦このシーケンスをパスしていく(ここで放置)
			case 27006:
			case 27007:
			case 27008:
				break;
				
			case 27018:
				errorMessage = msgTable.getMessage( "SystemMsg_Coop_Error_InvalidLocation" );
				isError = true;
				isBackSelect = true;
				break;
		}
		// The follow-up runs when the player closes the message window, not at once.
		if( isError )
		{
			commonWindow.pushOneButtonWindow( msgTable.getMessage( "SystemMsg_Coop_Room" ), errorMessage, msgTable.getMessage( "SystemMsg_Yes" ), null,
				delegate( Hashtable res ) {
					if( isBackSelect )
					{
						// Without known area and stage IDs the Select screen cannot be rebuilt, so
						// the HUD ends with Cancel instead.
						if( areaID != string.Empty && stageID != string.Empty)
						{
							setup( Sequence.Select, areaID, stageID, string.Empty );
						}
						else
						{
							if( callback != null )
							{
								callback( EndType.Cancel, null );
							}
							if( this != null ) Destroy(this);
						}
					}
					else
					{
						// Here the HUD closes without calling back, so the caller gets no EndType
						// for this case.
						if( this != null ) Destroy(this);
					}
					
				} , -20f, transform
			);
		}
	}
	/// <summary>
	/// キックされたのでルームチェックをして適正あったら続行するよ
	/// </summary>
	private void roomKickMeChecgeSequence(Sequence nextSequence)
	{
		// Fetches the room the player is currently in, then kicks the player's own user ID from
		// it; only when both calls return result 0 is setup run again with the given sequence. A
		// failure at either step ends silently.
		debugLog("@@@ roomKickMeChecgeSequence:" + nextSequence);
		ServiceLocator<RpcQueue>.Instance.sequential( ( sender ) => {
				WebApiClient client = (WebApiClient) sender;
				client.coopQuestGetJoinedRoom( ( joinedRoomResult ) => {
					HashAccessor hash = new HashAccessor( (Hashtable) joinedRoomResult );
					int resultCode = hash.getInt( "result" );
					if( resultCode == 0 )
					{
						HashAccessor roomInfo = hash.getHashAccessor( "room_info" );
						int room_id = roomInfo.getInt( "room_id" );

						client.coopQuestKickRoom( 
						  room_id
						, int.Parse( UserDataHolder.Own.UserId )
						, ( kickResult ) => {
							HashAccessor kickHash = new HashAccessor( (Hashtable) kickResult );
							resultCode = kickHash.getInt( "result" );
							if( resultCode == 0 )
							{
								// 続行してくだされよ
								setup( nextSequence, areaID, stageID );
							}
						});
					}
				});
			} );
	}

	void Start()
	{
		// Registers onBackButton for the Android back key; the ID is kept so Destroy can pop the
		// same entry.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new System.Action(onBackButton));
	}
	
	/// <summary>
	/// Sends the join request for a room number and ends the HUD with Join on success.
	/// </summary>
	void inputDone( int in_entrantNo )
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		try
		{
					select_.gameObject.SetActive(false);
					commonBtn_.gameObject.SetActive(false);
					// The room number is zero-padded to the five digits the server expects, for
					// example 42 becomes "00042".
					string entrantNo_str = StringUtil.format( "{0:D5}", in_entrantNo );
					UIManager.instance.LockInput();
			
					ServiceLocator<RpcQueue>.Instance.sequential( ( sender ) => {
						WebApiClient client = (WebApiClient) sender;
						client.coopQuestJoinRoom( entrantNo_str, areaID, stageID, ( joinRoomResult ) => {
							HashAccessor joinResult = new HashAccessor( (Hashtable) joinRoomResult );
							int resultCode = joinResult.getInt( "result" );
							// As with room creation, input is unlocked before the result is
							// checked.
							UIManager.instance.UnlockInput();
							if( resultCode == 0 )
							{
								// Vibration (when enabled in the settings) and the sound play only
								// for rooms found by search, not for IDs typed by hand.
								if( this.sequence == Sequence.Search )
								{
									if( ServiceLocator<Configs>.Instance.EnableVibrateSetting )
									NestUtil.Vibrate( 1.0f );
									// トドロキー
									ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_008" );
								}
								if( callback != null )
                                {
									callback( EndType.Join, null );
                                }
                                if ( this != null)
                                {
									Destroy(this);
                                }
							}
							else
							{
								errorSequence( resultCode );
							}
						} );
					} );
			// These texts are set right after the request is queued, so they show while the
			// response is pending.
			title_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_Search" );
			infoText_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_SearchMsg" );
		}
		catch
		{
			// Reached only if something throws before or during queuing; errors in the response go
			// through errorSequence.
			infoText_.Text = msgTable.getMessage( "SystemMsg_Coop_Room_IDImputInvalid" );
		}
	}
	/// <summary>
	/// The body is empty, so the debugLog calls produce no output.
	/// </summary>
	static void debugLog(string str)
	{
	}
}
