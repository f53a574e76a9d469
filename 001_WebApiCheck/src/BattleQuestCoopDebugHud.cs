/*
 * Debug screen, drawn with immediate-mode GUI, for walking through co-op quest rooms. Start queues
 * two requests: one loads the area list, and the other checks for an already joined room. The user
 * can then pick an area, a stage and a room, or type a room ID. Every server call goes through
 * RpcQueue.sequential, and each reply callback writes into the shared fields areas_, stages_,
 * roomList_ and curRoomInfo_ and sets curPage_, which OnGUI reads on every GUI call to choose what
 * to draw. Failures go through alert, which stores a message and a return page and yields
 * Page.Alert. Inside a room, pressing Start fills memberList and fires onChangeBattleScene once.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class BattleQuestCoopDebugHud : MonoBehaviour
{
	
	/// <summary>
	/// Receives this HUD, the room ID, the area ID and the stage ID when Start is pressed in a
	/// room. It is set to null right after the call, so later presses do nothing.
	/// </summary>
	public System.Action<BattleQuestCoopDebugHud, long, string, string> onChangeBattleScene;

	/// <summary>
	/// Selects what OnGUI draws. Wait and Alert are holding pages that reply callbacks or the OK
	/// button move away from.
	/// </summary>
	private enum Page : int
	{
		Top,
		StageList,
		RoomList,
		InRoom,
		InputRoomId,
		Wait,
		Alert,
	}
	
	/// <summary>
	/// Re-activated by Back on the top page, at the same moment this HUD deactivates itself.
	/// </summary>
	GameObject parent_;
	
	/// <summary>
	/// Server hashes whose keys become buttons. A null value means the list has not arrived yet.
	/// </summary>
	HashAccessor areas_;
	HashAccessor stages_;
	HashAccessor roomList_;
	
	/// <summary>
	/// Set to Wait in Awake and held there until the joined-room reply from Start picks Top or
	/// InRoom.
	/// </summary>
	Page curPage_;
	
	/// <summary>
	/// Raw text of the room ID field. It is rewritten to "0" when it fails to parse as a long.
	/// </summary>
	string inputRoomIdString_ = "0";
	string curAreaId_ = string.Empty;
	string curStageId_ = string.Empty;
	
	/// <summary>
	/// room_info from a join, create, random join or joined-room reply. InRoom reads room_id,
	/// owner_id, area_id, stage_id and members from it.
	/// </summary>
	HashAccessor curRoomInfo_;
	
	/// <summary>
	/// The room's members other than the own user, rebuilt each time Start is pressed in a room.
	/// </summary>
	public List<PoliticQuestSettings.CoopMember> memberList;

	/// <summary>
	/// The HUD is placed one unit forward of the HudRoot service's position. parent_ is kept so
	/// that Back can show that object again.
	/// </summary>
	public static BattleQuestCoopDebugHud create(GameObject parent)
	{
		var result = new GameObject().AddComponent<BattleQuestCoopDebugHud>();
		result.parent_ = parent;

		var parentDialog = ServiceLocator<HudRoot>.Instance;
		result.transform.position = parentDialog.transform.position + Vector3.forward;
		
		return result;
	}
	
	void Awake()
	{
		
		// Adds a UIButton that covers the whole view. Height is twice the orthographic size and
		// width scales by the screen aspect, so size 5 on a 1920x1080 screen gives 10 by about
		// 17.8.
		var button = base.gameObject.AddComponent<UIButton>();
		button.autoResize = false;
		
		//ウィンドウサイズを画面サイズにフィットさせる
		var height = Camera.main.orthographicSize * 2;
		var width = Screen.width * height / Screen.height;
		button.SetSize(width, height);
		
		//-------------------------------- 初期化
		curPage_ = Page.Wait;
	}
	
	
	/// <summary>
	/// Clears roomList_ first, so the page shows Empty until the room_list reply fills it again.
	/// </summary>
	void refleshRoomList(string areaId, string stageId)
	{
		//ルームの一覧をリフレッシュ
		roomList_ = null;
		
		ServiceLocator<RpcQueue>.Instance.sequential(
			(object sender) =>
			{
				var client = sender as WebApiClient;
				client.coopQuestRoomList(areaId, stageId,
					(object resultObj) =>
					{
						var box = new HashAccessor(resultObj as Hashtable);
						roomList_ = box["room_list"];
					});
			});
	}
	
	/// <summary>
	/// Builds the alert text for a nonzero result. Codes 27001 to 27008 get a fixed message and any
	/// other code gets only the suffix; for example, 27002 gives the room-full text followed by "
	/// result:27002".
	/// </summary>
	private Page alertByResultCode(int resultCode, Page nextPage)
	{
		var message = string.Empty;
		
		switch(resultCode)
		{
			case 27001:
				message += "無効なルームID.";
				break;
			case 27002:
				message += "ルーム人数が規定数以上.";
				break;
			case 27003:
				message += "すでにほかのルームに入ってる.";
				break;
			case 27004:
				message += "ステージが解放されてない.";
				break;
			case 27005:
				message += "すでに戦闘が始まっている.";
				break;
			case 27006:
				message += "このルームのメンバーではない.";
				break;
			case 27007:
				message += "参加しているルームはない.";
				break;
			case 27008:
				message += "参加できるルームはない.";
				break;
		}
		
		message += " result:" + resultCode;
		
		return alert(message, nextPage);
	}
	
	private Page alertNextPage_;
	private string alertMessage_ = string.Empty;
	
	/// <summary>
	/// Only stores the message and the return page. The caller must assign the returned Page.Alert
	/// to curPage_ for the alert to show.
	/// </summary>
	private Page alert(string message, Page nextPage)
	{
		alertMessage_ = message;
		alertNextPage_ = nextPage;
		
		return Page.Alert;
	}
	
	/// <summary>
	/// Queues the area list request first and the joined-room check second.
	/// </summary>
	void Start()
	{
		
		{
			
			//------------------------------- 初回ロード

			//エリアのリストを取得
			ServiceLocator<RpcQueue>.Instance.sequential(
				(object sender) =>
				{
					var client = sender as WebApiClient;
					client.coopQuestAreaList(
						(object resultObj) =>
						{
							var box = new HashAccessor(resultObj as Hashtable);
							areas_ = box["areas"];
						});
				});		


			//ゲーム開始シーケンス. すでにルームに参加してるならそのルームにしようする。
			ServiceLocator<RpcQueue>.Instance.sequential(
				(object sender) =>
				{
					var client = sender as WebApiClient;
					client.coopQuestGetJoinedRoom(
						(object resultObj) =>
						{
							var box = new HashAccessor(resultObj as Hashtable);
							// A missing result reads as -1, so only an explicit 0 counts as
							// already being in a room.
							var result = box.getInt("result", -1);
							if(result != 0)
							{
								curPage_ = Page.Top;
							}
							else
							{
								curRoomInfo_ = box["room_info"];
								
								curPage_ = Page.InRoom;
							}
						});
				});
			
		}
	}
	

	/// <summary>
	/// Draws the current page inside a box inset by 10 percent of a fixed 720x480 area, which gives
	/// a 576x384 region at (72, 48).
	/// </summary>
	void OnGUI()
	{

		DebugGUI.NoticeUpdateVariableScreenByOnGUI();


		const int windowWidth = 720;	
		const int windowHight = 480;

		// May be null, so every use below is guarded.
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;

		GUILayout.BeginArea(new Rect(windowWidth * 0.1f, windowHight * 0.1f, windowWidth * 0.8f, windowHight * 0.8f), string.Empty, "box");


		switch (curPage_) 
		{
			case Page.Top:
			{
				
				// While still connected but leaving a room, the top page shows only the blinking
				// wait text.
				if (photonManager != null && photonManager.ConnectState == NestPhotonPeerListener.State.Connected && photonManager.JoinState == NestPhotonPeerListener.JState.Leaving)
				{
					showWait();
					break;
				}

				if(GUILayout.Button("Back"))
				{
					
					parent_.SetActive(true);
					base.gameObject.SetActive(false);
					
					if (photonManager != null)
					{
						photonManager.disconnect();
					}
				}

				if(GUILayout.Button("Input Room ID"))
				{
					curPage_ = Page.InputRoomId;
				}
				
				
				//----------------
				
				//AreaID の選択肢
				
				GUILayout.Label("Areas");
				
				if(areas_ == null || areas_.IsEmpty)
				{
					GUILayout.Label("Empty");
				}
				else
				{
					foreach(string areaId in areas_.Keys)
					{
						// Choosing an area clears stages_ and moves to StageList at once. The
						// reply is applied only if curAreaId_ still equals this area, so a late
						// reply for an earlier choice is dropped.
						if(GUILayout.Button("Area-" + areaId))
						{
							curAreaId_ = areaId;
							stages_ = null;
							curPage_ = Page.StageList;
							
							//エリア以下のステージリストを取得
							ServiceLocator<RpcQueue>.Instance.sequential(
								(object sender) =>
								{
									var client = sender as WebApiClient;
									client.coopQuestAreaStageList(areaId,
										(object resultObj) =>
										{
											var box = new HashAccessor(resultObj as Hashtable);
											if(curAreaId_ == areaId)
											{
												stages_ = box["stages"];
											}
										});
								});		
						}
					}
					
				}
				 
				
				break;
			}
			
			case Page.InputRoomId:
			{
				
				//RoomId の直接指定
				
				if(GUILayout.Button("Back"))
				{
					curPage_ = Page.Top;
				}
				
				GUILayout.BeginHorizontal();
				GUILayout.Label("Room ID: ");
				inputRoomIdString_ = GUILayout.TextField(inputRoomIdString_);
				
				GUILayout.EndHorizontal();
				
				
				
				if(GUILayout.Button("Join Room"))
				{
					curPage_ = Page.Wait;

					// An ID that fails to parse becomes 0 and the field is rewritten to "0" before
					// the request is queued.
					long roomId;
					if (!long.TryParse(inputRoomIdString_, out roomId))
					{
						roomId = 0;
						inputRoomIdString_ = string.Empty + roomId;
					}
					
					ServiceLocator<RpcQueue>.Instance.sequential(
						(object sender) =>
						{
							var client = sender as WebApiClient;
							client.coopQuestJoinRoom(roomId, string.Empty, string.Empty,
								(object resultObj) =>
								{
									var box = new HashAccessor(resultObj as Hashtable);
									var result = box.getInt("result", -1);
					
									// On failure the alert returns to InputRoomId. On success
									// room_info is kept and the page becomes InRoom.
									if(result != 0)
									{
										curPage_ = alertByResultCode(result, Page.InputRoomId);
									}
									else
									{
										curRoomInfo_ = box["room_info"];
										
										curPage_ = Page.InRoom;
									}
								});
						});
				}
				
				// Leaves the room whose ID is typed in the field. When the reply arrives the page
				// ends on Top, after an alert on failure, and photonManager.leave is called either
				// way.
				if(GUILayout.Button("Leave Room"))
				{
					curPage_ = Page.Wait;
					
					long roomId;
					if (!long.TryParse(inputRoomIdString_, out roomId))
					{
						roomId = 0;
						inputRoomIdString_ = string.Empty + roomId;
					}
					
					ServiceLocator<RpcQueue>.Instance.sequential(
						(object sender) =>
						{
							var client = sender as WebApiClient;
							
							client.coopQuestLeaveRoom(roomId,
								(object resultObj) =>
								{
									var box = new HashAccessor(resultObj as Hashtable);
									var result = box.getInt("result", -1);
									
									if(result != 0)
									{
										curPage_ = alertByResultCode(result, Page.Top);
									}
									else
									{
										curPage_ = Page.Top;
									}

									if (photonManager != null)
									{
										photonManager.leave();
									}
								});
						});
				}
				
				break;
			}

			case Page.StageList:
			{
				
					
				if(GUILayout.Button("Back"))
				{
					curPage_ = Page.Top;
				}
				
				
				GUILayout.Label("Area-" + curAreaId_);
			
				// Nothing is listed until the stage reply fills stages_.
				if(stages_ != null)
				{
					foreach(string stageId in stages_.Keys)
					{
						if(GUILayout.Button("Stage-" + stageId))
						{
							// The refresh is passed stageId directly, because curStageId_ is
							// updated only on the next line.
							refleshRoomList(curAreaId_, stageId);
							curStageId_ = stageId;
							curPage_ = Page.RoomList;
						}
					}
				}
				
		
				break;
			}
			
			case Page.RoomList:
			{
				// Back is held in nextPage and applied at the end of this case, so roomList_ is
				// cleared only when actually leaving this page.
				var nextPage = curPage_;
				
				if(GUILayout.Button("Back"))
				{
					nextPage = Page.StageList;
				}

				GUILayout.Label("Stage-" + curStageId_);
				
				if(GUILayout.Button("Create Room"))
				{
					ServiceLocator<RpcQueue>.Instance.sequential(
						(object sender) =>
						{
							var client = sender as WebApiClient;
							// The queued lambda reads curAreaId_ and curStageId_ when it runs.
							// Create and random join share onCreatOrRandomRoom, so the page stays
							// on RoomList until the reply arrives.
							client.coopQuestCreateRoom(curAreaId_, curStageId_, onCreatOrRandomRoom);
						});
				}
				
				if(GUILayout.Button("Random Join Room"))
				{
					ServiceLocator<RpcQueue>.Instance.sequential(
						(object sender) =>
						{
							var client = sender as WebApiClient;
							client.coopQuestRandomJoinRoom(curAreaId_, curStageId_, onCreatOrRandomRoom);
						});
				}
				
				
				GUILayout.Label("----");
				
				//------------ ルームのリスト
			
				if(GUILayout.Button("Reflesh Room List"))
				{
					refleshRoomList(curAreaId_, curStageId_);
				}

				if(roomList_ == null || roomList_.IsEmpty)
				{
					GUILayout.Label("Empty");
					
				}
				else
				{
					
					foreach(string key in roomList_.Keys)
					{
						// Room list keys must be numeric strings, since long.Parse throws on
						// anything else.
						long roomId = long.Parse(key);
						
						if(GUILayout.Button("Room-" + roomId))
						{
							ServiceLocator<RpcQueue>.Instance.sequential(
								(object sender) =>
								{
									var client = sender as WebApiClient;
									client.coopQuestJoinRoom(roomId, string.Empty, string.Empty,
										(object resultObj) =>
										{
											var box = new HashAccessor(resultObj as Hashtable);
											var result = box.getInt("result", -1);
							
											if(result != 0)
											{
												curPage_ = alertByResultCode(result, Page.RoomList);
											}
											else
											{
												curRoomInfo_ = box["room_info"];
												
												curPage_ = Page.InRoom;
											}
										});
								});
						}
					}
				}

				if(nextPage != curPage_)
				{
					curPage_ = nextPage;
					roomList_ = null;
				}
				
				break;
			}
			
			case Page.InRoom:
			{
				Page nextPage = curPage_;

				// Every path into InRoom sets curRoomInfo_ first. These values are read again on
				// each GUI call.
				long roomId = curRoomInfo_.getLong("room_id");
				int ownerId = curRoomInfo_.getInt("owner_id");
				string areaId = curRoomInfo_.getString("area_id");
				string stageId = curRoomInfo_.getString("stage_id");
				
				
				bool connectSuccess = false;
				
				// Advances the connection one step per GUI call. With no connection it connects;
				// when connected but not in a room it joins the co-op battle, with the room ID
				// cast to int and ID 0 skipped. Only the Joined state lets the room UI draw, and
				// every other state shows the wait text.
				if (photonManager != null)
				{
					if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
					{
						photonManager.connect();
					}
					else if (photonManager.ConnectState == NestPhotonPeerListener.State.Connected)
					{
						if (photonManager.JoinState == NestPhotonPeerListener.JState.None)
						{
							if (roomId != 0)
							{
								photonManager.joinCoopBattle((int)roomId);
							}
						}
						else if (photonManager.JoinState == NestPhotonPeerListener.JState.Joined)
						{
							connectSuccess = true;
						}
					}
				}


				if(!connectSuccess)
				{
					showWait();
					break;
				}




				// The leave request is queued and nextPage is set to Wait, which also drops
				// curRoomInfo_ below. The reply then sets Top or an alert and calls
				// photonManager.leave.
				if(GUILayout.Button("Back ( Leave Room )"))
				{
					ServiceLocator<RpcQueue>.Instance.sequential(
						(object sender) =>
						{
							var client = sender as WebApiClient;
							
							client.coopQuestLeaveRoom(roomId,
								(object resultObj) =>
								{
									var box = new HashAccessor(resultObj as Hashtable);
									var result = box.getInt("result", -1);
									
									if(result != 0)
									{
										curPage_ = alertByResultCode(result, Page.Top);
									}
									else
									{
										curPage_ = Page.Top;
									}
									
									if (photonManager != null)
									{
										photonManager.leave();
									}
								});
						});
					
					nextPage = Page.Wait;
				}



				if(GUILayout.Button("Start"))
				{
					if (onChangeBattleScene != null)
					{
						// memberList keeps only members whose profile user_id differs from the own
						// UserId parsed as an int.
						var members = curRoomInfo_["members"];
						
						if (memberList == null) 
						{
							memberList = new List<PoliticQuestSettings.CoopMember>();
						}
						memberList.Clear();
						
						foreach (string key in members.Keys)
						{
							var member = members[key];
							var profile = member["profile"];
							
							int userId = profile.getInt("user_id");
							if (int.Parse(UserDataHolder.Own.UserId) != userId) 
							{
								var data = new PoliticQuestSettings.CoopMember();
								data.userId = userId;
								data.userName = profile.getString("name");
								data.userLv = profile.getInt("level");
								memberList.Add(data);
							}
						}
						
						onChangeBattleScene(this, roomId, areaId, stageId);
						onChangeBattleScene = null;
					}
				}
				
				
				GUILayout.Label("Room-" + roomId);
				
				
				// Builds the area, stage and owner lines, a blank line, and then one "id - name"
				// line per member. A member is tagged Owner when its id equals owner_id, and You
				// when its id as a string equals the own UserId.
				var text = new System.Text.StringBuilder();
				
				text.Append(
					"area_id: " + areaId + "\n"
					+ "stage_id: " + stageId + "\n"
					+ "owner_id: " + ownerId + "\n"
					+ "\n"
					);
				
				text.AppendLine("members: ");
				
				
				var members_ = curRoomInfo_["members"];
				foreach(string key in members_.Keys)
				{
					var member = members_[key];
					var profile = member["profile"];
					var userId = profile.getInt("user_id");
					
					text.Append(userId);
					text.Append(" - ");
					text.Append(profile.getString("name"));
					
					if(userId == ownerId)
					{
						text.Append(" ( Owner )");
					}
					
					if(userId + string.Empty == UserDataHolder.Own.UserId)
					{
						text.Append(" ( You )");
					}
					
					text.AppendLine();
				}
				GUILayout.Label(text.ToString());
				
				
				// Leaving InRoom drops curRoomInfo_. Each way back into InRoom sets it again
				// before the page changes.
				if(nextPage != curPage_)
				{
					curRoomInfo_ = null;
					curPage_ = nextPage;
				}
				
				break;
			}
			
			case Page.Alert:
			{
				GUILayout.Label(alertMessage_);
				
				// OK clears the message and goes to the page stored by alert.
				if(GUILayout.Button("OK"))
				{
					alertMessage_ = string.Empty;
					curPage_ = alertNextPage_;
				}
				
				break;
			}
			
			
			case Page.Wait:
			{
				showWait();
				break;
			}
		}


		GUILayout.EndArea();
	}
	
	//********************************************
	
	void showWait()
	{
		// Blinks the text: it shows while frameCount mod 8 is below 4 and is blank for the next 4
		// frames.
		GUILayout.Label(((Time.frameCount % 8) < 4)? "please wait...": string.Empty);
	}
	
	/// <summary>
	/// Shared reply handler for create and random join. Failure alerts back to RoomList; success
	/// stores room_info and enters InRoom.
	/// </summary>
	void onCreatOrRandomRoom(object resultObj)
	{
		var box = new HashAccessor(resultObj as Hashtable);
		var result = box.getInt("result", -1);
		
		if(result != 0)
		{
			curPage_ = alertByResultCode(result, Page.RoomList);
		}
		else
		{
			curRoomInfo_ = box["room_info"];
			
			curPage_ = Page.InRoom;
		}
	}
}
