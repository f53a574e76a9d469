using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleCoopSelectHud : MonoBehaviour
{
	public bool IsEnableExit { private get; set; }

	public System.Action<BattleCoopSelectHud, long, string, string> onChangeBattleScene;

	private Action<Action> onExitCallback = null;

	[SerializeField]
	private UIButton[] charIconBlank_; // キャラアイコン置き場

	[SerializeField]
	private UIButton animaIconBlank_; // アニマアイコン、遷移ボタン

	[SerializeField]
	private SpriteText partyEditInfo_;

	[SerializeField]
	private SpriteText partyEditTitle_;

	public static class InitHashKey
	{
		public const string directCall_g = "directCall";
		public const string entrantId_g = "entrantId";
		public const string areaId_g = "areaId";
		public const string stageId_g = "stageId";
		public const string onExitCallbackKey_g = "exitCallback";
	}


	[SerializeField]
	private BattleSelectPanel selectPanel_;

	[SerializeField]
	private GameObject base_; // 旧ホーム画面（協力クエストにおいてはスタート前画面のような存在）

	[SerializeField]
	private BattleCoopAnimaPanel anima_;

	[SerializeField]
	private GameObject party_; // ボトムパーティーメンバー置き場

	[SerializeField]
	private List<BattleCoopMonsterPanel> monsterList_; // 面白フレームに表示するボスごとのステータスパネル
	private DragonDataContainer dataContatiner_; // 塔とか共通で使うだけ、アニマデータ保管してるやつ

	BattleCoopStageSelectHud battleCoopStageSelectHud;
	BattleCoopLobbyHud battleCoopLobyHud;
	BattleCoopRoomSelectHud battleCoopRoomSelectHud;

	int stgSelAndoroidBackKeyActId;
	int lobbyAndoroidBackKeyActId;
	int roomSelAndroidBackKeyActID;


	private System.Collections.Generic.List<SummonMonsterScrollItem> chrIcon;
	monsterObject animaIcon_;

	summonMonsterCache cache_;

	public static GameObject loadPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleCoopMenu");
	}



	private PoliticQuestSettings questSetting;

	public static BattleCoopSelectHud create(Hashtable initHash, HashAccessor boostHash)
	{
		GameObject prefabObj = loadPrefab();
		var instObj = GameObject.Instantiate(prefabObj) as GameObject;
		var wrapper = instObj.GetComponent<BattleCoopSelectHud>();
		wrapper.StartCoroutine(wrapper.onStart(initHash, boostHash)); // onStart

		return wrapper;
	}

	public static void destroy(BattleCoopSelectHud in_inst)
	{
		if (in_inst == null) { return;}
		if (in_inst.chrIcon != null) {
			for (int i = 0; i < in_inst.chrIcon.Count; ++i)
			{
				in_inst.chrIcon[i].free();
			}
			in_inst.chrIcon.Clear();
			in_inst.chrIcon = null;
		}
		Destroy(in_inst.gameObject);
	}

	private void animSettingFunc(HudLayoutSwitcher.LayoutEndEvent obj)
	{
		if (!obj.IsEnd)
		{
			return;
		}
		System.Collections.Hashtable lobbyHash = null;
		if (onExitCallback != null)
		{
			var hash = new System.Collections.Hashtable();
			hash.Add("exitCallback", onExitCallback);

			lobbyHash = hash;
		}

		UIManager.instance.LockInput();
		GameObject prefabObj = SceneResources.load<GameObject>("globalAssets.unity3d", "heroHudScene");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefabObj, lobbyHash, (GameObject prefabObj1) => {
			UIManager.instance.UnlockInput();
		},
		(System.Collections.Hashtable hashTable) => {
			if(dataContatiner_.nowUseDragonId != "0" && dataContatiner_.nowUseDragonId != string.Empty)
			{
				animaIcon_.setSprite(dataContatiner_.nowUseDragonId);
				anima_.setup(dataContatiner_.getCurrentData());
			}
			HudMain.Instance.popLayout(null);

			setHeader();
		});
	}

    private IEnumerator onStart(Hashtable initHash, HashAccessor boostHash)
	{
		debugLog("@@@ onStart Start");

		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		HudMain.MultiTouchEnable = false;

		bool isGoNext = false;
		HashAccessor initHashAccessor = new HashAccessor(initHash); // そのうちちゃんとparam作るときはGenericからアプレイズして

		bool isDirectCall = false;
		if (initHash.ContainsKey(InitHashKey.directCall_g))
		{
			isDirectCall = initHashAccessor.getBool(InitHashKey.directCall_g);
		}

		string directRoomID = string.Empty;
		if (initHash.ContainsKey(InitHashKey.entrantId_g))
		{
			directRoomID = initHashAccessor.getString(InitHashKey.entrantId_g);
		}

		string areaID = string.Empty;
		if (initHash.ContainsKey(InitHashKey.areaId_g))
		{
			areaID = initHashAccessor.getString(InitHashKey.areaId_g);
		}

		string stageID = string.Empty;
		if (initHash.ContainsKey(InitHashKey.stageId_g))
		{
			stageID = initHashAccessor.getString(InitHashKey.stageId_g);
		}

		// 終了時に呼ばれるコールバック定義
		onExitCallback = null;
		if (initHash.ContainsKey(InitHashKey.onExitCallbackKey_g))
		{
			onExitCallback = (Action<Action>)initHash[InitHashKey.onExitCallbackKey_g];
		}

		// 待機 ※面白フレームのコルーチン直でやるとなおらなかったので、ちょっと重くするがHackで飛ばす
		base_.SetActive(false);
		transform.localPosition = this.transform.localPosition + new Vector3(0.0f, 0.0f, 300.0f);
		cache_ = ServiceLocator<summonMonsterCache>.Instance;

		// 先にパーティ編成用のボトムパーティコンポーネントを非表示
		party_.SetActive(false);

		// メッセージテーブル
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		partyEditInfo_.Text = msgTable.getMessage("SystemMsg_Coop_PartyEditInfo");
		partyEditTitle_.Text = msgTable.getMessage("SystemMsg_Coop_PartyEditTitle");

		// アニマアイコン　ボトムのプレハブ読んで作っちゃう
		GameObject animaIconPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "newScrollMonsterObject");
		GameObject animaIconInst = GameObject.Instantiate(animaIconPrefab) as GameObject;
		animaIcon_ = animaIconInst.GetComponent<monsterObject>();

		// デッキスロットにぶち込む
		animaIconInst.transform.parent = animaIconBlank_.transform;
		animaIconInst.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f); // 繰り上がってる分を戻す

		// 取得中お断り
		UIManager.instance.LockInput();
		dataContatiner_ = Singleton<DragonDataContainer>.Instance;
		isGoNext = false;
		dataContatiner_.loadListWebApi (() => {
			dataContatiner_.convertListFromCache ();
			isGoNext = true;
		});
		while(!isGoNext) { yield return null;}
		UIManager.instance.UnlockInput();

		// 面白フレーム
		if(dataContatiner_.nowUseDragonId != "0" && dataContatiner_.nowUseDragonId != string.Empty)
		{
			animaIcon_.setSprite(dataContatiner_.nowUseDragonId);
			anima_.setup(dataContatiner_.getCurrentData());
		}
		// ボタンデリゲート
		HudUtil.setButtonDelegate(animaIconBlank_, "nt_sys_000", () => {

			debugLog ("Push Anima");
			HudMain.Instance.pushLayout("header", animSettingFunc);

		});

		// プレハブ読んでステアレス
		// デッキスロットに入れるのと、モンスターパネルを作る
		chrIcon = new List<SummonMonsterScrollItem>();
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterScrollItem");
		for (int i = 0; i < charIconBlank_.Length; ++i)
		{
			GameObject inst = GameObject.Instantiate(prefab) as GameObject;
			SummonMonsterScrollItem item = inst.GetComponent<SummonMonsterScrollItem>();

			item.init();

			// アイコン
			item.setMonster(cache_.getMonsterStatus(cache_.CoopMonster[i]), monsterIcon.ParameterView.None);

			// 親子付け
			item.transform.parent = charIconBlank_ [i].transform;
			item.transform.localPosition = new Vector3 (0, 0, -1.0f);

			// パネル　こっちは閉状態で親子付の上お終い
			monsterList_[i].setData(cache_.getMonsterStatus(cache_.CoopMonster[i])); // 一度セットだけしとく

			// デリゲート設定
			HudUtil.setButtonDelegate(item.GetComponent<UIButton>(), "nt_sys_000", () => {
				debugLog("Push Monster");
				UIManager.instance.LockInput();

				// デッキ編集
				monsterDeckSet();
			});

			chrIcon.Add(item);
		}

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull; // BattleCoopLobbyに移動してもいいかもね
        if (photonManager != null)
        {
            photonManager.disconnect();
            while (photonManager.ConnectState != NestPhotonManager.ConnectionState.NoConnected)
            {
                yield return null;
            }
            ServiceLocator<NestPhotonManager>.clear();
        }

		isGoNext = false;

		// scrollListに関する初期化
		UIScrollList listObj = selectPanel_.scrollList;
		listObj.ClearList(true);
		listObj.clipContents = false;
		questSetting = new PoliticQuestSettings();

		Quest_area_listTableAccessor areaListTable = new Quest_area_listTableAccessor("quest_4_list");
		Dictionary<string, HashAccessor> hashs = new Dictionary<string, HashAccessor>();
		if (boostHash != null && boostHash.Count > 0)
		{
			List<string> keys = boostHash.getKeyList();
			foreach (string key in keys)
			{
				var tHash = boostHash[key];
				var areaId = tHash["info"].getString("0");

				hashs.Add (areaId, tHash);
			}
		}

		UIManager.instance.LockInput();
		RpcQueue q = ServiceLocator<RpcQueue>.Instance;
		q.sequential((req) => {

			var api = (WebApiClient)req;
			api.coopQuestAreaList((result)=>{
	            panel.onDisable();
	            UIManager.instance.UnlockInput();

				HashAccessor resultHA = new HashAccessor((Hashtable)result);
				// エリアの情報をゲットなう
				Hashtable resultHash = resultHA.getHash("areas");
				HashAccessor areaHA = new HashAccessor(resultHash);
				if (areaHA.Count <= 0)
				{
					// パーティ編集
					isGoNext = true;
					return;
				}

				var prefabObj = SceneResources.load<GameObject>("globalAssets.unity3d", "battleCoopSelectBtn");
				BattleSelectButtonBase.SETUP_DATA_ST setData;
				setData = new BattleSelectButtonBase.SETUP_DATA_ST();

				List<string> areaIdList = areaHA.getKeyList();
				areaIdList.Sort((string obj0, string obj1)=>{

					int baseValue = areaListTable.getSort(obj0);
					int compValue = areaListTable.getSort(obj1);
					return (compValue - baseValue);
				});

				foreach (var areaId in areaIdList)
				{

					if (!areaId.StartsWith("4"))	// 1はコライセオ、2はギルドの叫びself
					{
						continue;
					}

					setData.id = areaId;
					setData.nameText = Singleton<MessageTableAccessor>.Instance.getMessage(areaListTable.getName(areaId));
					setData.descText = Singleton<MessageTableAccessor>.Instance.getMessage(areaListTable.getDesc(areaId));
					setData.imageSpName = areaListTable.getMapImgIdName(areaId);
					setData.lvText = string.Empty;
					setData.state = areaHA[areaId].getInt("stage_status");
					setData.bClear = areaHA[areaId].getBool("cleared");
					setData.isNew = areaHA[areaId].getBool("boolean");
					setData.isBackDisp = false;
					setData.isUseTextMesh = false;
					setData.isArrowIconDisp = true;
					setData.nameTextPosOffset = Vector3.zero;

					if (hashs.ContainsKey(areaId))
					{
						setData.setBoostData(hashs[areaId]["info"]);
					}
					else
					{
						setData.setBoostData(null);
					}

					debugLog ("@@@ getAreaName[" + areaId + "]:" + areaListTable.getName (areaId));

					BattleSelectButtonBase btnObj = BattleSelectButtonBase.createInst(prefabObj, setData);
					btnObj.onPush += (BattleSelectButtonBase obj) =>
					{
						MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
						if (mainte.isMaintenannce(MainteAnnounce.MainteType.Coop))
						{
							ServiceLocator<GameRestarter>.Instance.notifyForce(
								Singleton<MainteAnnounce>.Instance.Message,
								Singleton<MainteAnnounce>.Instance.Time,
								"coop");
							return;
						}

						if (cache_.CoopMonster[0] == -1 && cache_.CoopMonster[1] == -1) {
							commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop_PartyEmpty"),
															msgTable.getMessage("WindowMsg_030_Body"),
															msgTable.getMessage("WindowMsg_ToMonsterRegist"),
							                                null,
							                                (Hashtable hashTable) => {
																if (hashTable != null)
                                                                {
                                                                    // デッキ編集
                                                                    monsterDeckSet();
                                                                }
															});
							return;
						}

						panel.onEnable(ConnectingPanel.PanelType.Loading);

						// 選択したエリアＩＤをセットして、オブジェクトを隠す
						questSetting.setup(PoliticQuestSettings.QuestType.Coop);	// エリアレベル以外はタイプでやりくりしてる
						questSetting.setAreaId(obj.setupData.id, areaHA.getHash(obj.setupData.id));

						// GuerrillaStageSelectHud loading中判定
						if (battleCoopStageSelectHud != null) { return; }

						// リスクエスト
						UIManager.instance.LockInput();
						RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
						queue.sequential((req2) => {

							var api2 = (WebApiClient)req2;
							api2.coopQuestAreaStageList(obj.setupData.id, (result2) => {

								UIManager.instance.UnlockInput();
								HashAccessor resultHA2 = new HashAccessor((Hashtable)result2);
								Hashtable resultHash2 = resultHA2.getHash("stages");
								HashAccessor stageHA = new HashAccessor(resultHash2);
								selectPanel_.gameObject.SetActive(false);

								BattleQuestStroyScene parentScene = base.transform.parent.GetComponent<BattleQuestStroyScene>();
								if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (false); }

								panel.onDisable();
								if (stageHA.Count <= 0)
								{
									selectPanel_.gameObject.SetActive(true);
									if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (true); }
									return;
								}

								Dictionary<string, BattleQuestDataMng.QuestWebApiData> dataDic_ = new Dictionary<string, BattleQuestDataMng.QuestWebApiData>();
								foreach (string key in stageHA.Keys)
								{
									debugLog ("@@@ Stage["+key+"} gold:"+stageHA[key].getInt("gold")+" /mana:"+stageHA[key].getInt("mana")+" /max_star:"+stageHA[key].getInt("max_star")
										+" /clear_count:"+stageHA[key].getInt("clear_count")+" /is_new:"+stageHA[key].getBool("is_new"));
									BattleQuestDataMng.QuestWebApiData tData = new BattleQuestDataMng.QuestWebApiData();
									tData.clearCnt_ = stageHA[key].getInt("clear_count");
									tData.gold_ = stageHA[key].getInt("gold");
									tData.idText_ = key;
									tData.isNew_ = stageHA[key].getBool("is_new");
									tData.mana_ = stageHA[key].getInt("mana");
									tData.startNum_ = stageHA[key].getInt("max_star");
									dataDic_.Add (key, tData);
								}

								battleCoopStageSelectHud = BattleCoopStageSelectHud.create();
								Vector3 setLocalPos = Vector3.back * 10.0f;
								battleCoopStageSelectHud.transform.parent = this.transform;
								battleCoopStageSelectHud.transform.localPosition = setLocalPos;

								var mapImageState = areaListTable.getMapImgIdName(obj.setupData.id);

								battleCoopStageSelectHud.setup(obj.setupData.id,
								                               msgTable.getMessage(areaListTable.getName(obj.setupData.id)),
								                               mapImageState,
								                               msgTable.getMessage("SystemMsg_Coop_Lobby_Start"),
															   questSetting, dataDic_, (BattleCoopRoomSelectHud.EndType type, Hashtable hash)=>{

									if (type != BattleCoopRoomSelectHud.EndType.Cancel)
									{
										// ロビーに行くよHUDに移動
										HudMain.Instance.popLayout(null);

										HudMain.Instance.pushLayout("battle_coop_lobby", true, (HudLayoutSwitcher.LayoutEndEvent layoutObj)=>{
											HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(false);
										});

										// 消す
										GameObject.Destroy(battleCoopStageSelectHud.gameObject);
										battleCoopStageSelectHud = null;
										HudMain.Instance.popAndroidBackKeyAction (stgSelAndoroidBackKeyActId);
										battleCoopLobyHud = BattleCoopLobbyHud.create(0L, ()=>
										                                              {
											HudMain.Instance.popAndroidBackKeyAction (lobbyAndoroidBackKeyActId);
											base_.gameObject.SetActive(true);
											if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (true); }

											selectPanel_.gameObject.SetActive(true);
											battleCoopLobyHud = null;
											HudMain.Instance.popLayout((HudLayoutSwitcher.LayoutEndEvent layoutObj)=>{
												HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);									
											});

										});
										Vector3 setLocPos = new Vector3(0, 58.0f, battleCoopLobyHud.transform.localPosition.z);
										battleCoopLobyHud.transform.parent = this.transform;
										battleCoopLobyHud.transform.localPosition = setLocPos;

										lobbyAndoroidBackKeyActId = HudMain.Instance.pushAndroidBackKeyAction (() => {
											ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
											battleCoopLobyHud.exitBtnFunc();
										});

									}

								});

								HudMain.Instance.pushLayout("header", true, null);
								base_.gameObject.SetActive(false);

								Action onBack = delegate()
								{
									HudMain.Instance.popLayout((HudLayoutSwitcher.LayoutEndEvent obj1)=>{

										if (battleCoopStageSelectHud != null)
										{
											GameObject.Destroy(battleCoopStageSelectHud.gameObject);
											battleCoopStageSelectHud = null;
										}

										base_.gameObject.SetActive(true);
										selectPanel_.gameObject.SetActive(true);
										if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (true); }
										HudMain.Instance.popAndroidBackKeyAction (stgSelAndoroidBackKeyActId);

									});
								};
								Action onExit = null;
								if (onExitCallback != null)
								{
									onExit = () => {
										onExitCallback(() => {
											destroy(this);
										});
									};
								}
								HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_040"), onBack, onExit);
								stgSelAndoroidBackKeyActId = HudMain.Instance.pushAndroidBackKeyAction (() => {
									ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
									onBack();
								});
								HudMain.Instance.Generic.BackButtonEnable = true;
							});
						});
					};
					listObj.AddItem(btnObj.gameObject);
				}
				selectPanel_.slider.calcSize();

				isGoNext = true;
			});
		});
		listObj.clipContents = true;
		while(!isGoNext) { yield return null;}


		// パーティ編集
		party_.SetActive(true);

		// 演出始めます。
		base_.SetActive(true);

		if(isDirectCall && directRoomID != string.Empty)
		{
			battleCoopRoomSelectHud = BattleCoopRoomSelectHud.create(delegate(BattleCoopRoomSelectHud.EndType endtype, Hashtable hash) {
				HudMain.Instance.popAndroidBackKeyAction(roomSelAndroidBackKeyActID);

				if (endtype != BattleCoopRoomSelectHud.EndType.Cancel)
				{
					BattleQuestStroyScene parentScene = base.transform.parent.GetComponent<BattleQuestStroyScene>();

					HudMain.Instance.pushLayout("battle_coop_lobby", true, (HudLayoutSwitcher.LayoutEndEvent layoutObj)=>{
						HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(false);
					});
					base_.gameObject.SetActive(false);
					selectPanel_.gameObject.SetActive(false);

					if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (false); }
					battleCoopLobyHud = BattleCoopLobbyHud.create(0L, ()=>{
						HudMain.Instance.popAndroidBackKeyAction (lobbyAndoroidBackKeyActId);
						base_.gameObject.SetActive(true);
						selectPanel_.gameObject.SetActive(true);
						if (parentScene.buttonRoot_ != null) { parentScene.buttonRoot_.gameObject.SetActive (true); }
						battleCoopLobyHud = null;
						HudMain.Instance.popLayout((HudLayoutSwitcher.LayoutEndEvent layoutObj)=>{
							HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);									
						});
					});

					lobbyAndoroidBackKeyActId = HudMain.Instance.pushAndroidBackKeyAction (battleCoopLobyHud.exitBtnFunc);
					Vector3 setLocPos = new Vector3(0, 58.0f, battleCoopLobyHud.transform.localPosition.z);
					battleCoopLobyHud.transform.parent = this.transform;
					battleCoopLobyHud.transform.localPosition = setLocPos;
				}
				else
				{
					battleCoopRoomSelectHud = null;
				}
			});

			roomSelAndroidBackKeyActID = HudMain.Instance.pushAndroidBackKeyAction (battleCoopRoomSelectHud.onBackButton);

			battleCoopRoomSelectHud.entrantNo = directRoomID;
			battleCoopRoomSelectHud.setup(BattleCoopRoomSelectHud.Sequence.IDInput, areaID, stageID, string.Empty);

			Vector3 setLocalPos = new Vector3(0.0f, 0.0f, 20.0f);
			battleCoopRoomSelectHud.transform.parent = ServiceLocator<HudRoot>.Instance.transform;
			battleCoopRoomSelectHud.transform.localPosition = setLocalPos;

			string tableName = string.Format("quest_{0}_list", areaID);
			Quest_stage_listTableAccessor stgListTbl = new Quest_stage_listTableAccessor(tableName);
			battleCoopRoomSelectHud.useBp = stgListTbl.getUseBp(stageID);
		}

		debugLog("@@@ onStart End");
	}

	void setHeader()
	{
		if(HudMain.Instance != null)
		{
			HudMain.Instance.Generic.HeaderTitle.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_Coop");
		}
	}

	private void monsterDeckSet()
	{
		HudMain.Instance.pushLayout("none", (HudLayoutSwitcher.LayoutEndEvent obj)=>{
			if (obj.IsEnd)
			{
				var prefabObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonCoopDeckEdit");
				System.Collections.Hashtable hash = null;
				if (onExitCallback != null)
				{
					var tempHash = new System.Collections.Hashtable();
					tempHash.Add("exitCallback", onExitCallback);

					hash = tempHash;
				}
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefabObj, hash, (GameObject go)=>{

					UIManager.instance.UnlockInput();
				},
				// 終了時
				delegate(Hashtable hash2) {
					HudMain.Instance.popLayout(null);
					// アイコン更新だけしとく
					chrIcon[0].setMonster(cache_.getMonsterStatus(cache_.CoopMonster[0]), monsterIcon.ParameterView.None);
					chrIcon[1].setMonster(cache_.getMonsterStatus(cache_.CoopMonster[1]), monsterIcon.ParameterView.None);
					monsterList_[0].setData(cache_.getMonsterStatus(cache_.CoopMonster[0]));
					monsterList_[1].setData(cache_.getMonsterStatus(cache_.CoopMonster[1]));

					setHeader();
				});
			}
		});
	}

	private bool setup()
	{
		debugLog("@@@ setup");

		return true;
	}

	// 更新処理
	private void Update()
	{
		if(dataContatiner_.nowUseDragonId != "0" && dataContatiner_.nowUseDragonId != string.Empty)
		{
			anima_.isDefeated = dataContatiner_.isDefeated;

			if(dataContatiner_.isDefeated) { animaIcon_.color = Color.gray;}
			else { animaIcon_.color = Color.white;}

		}
	}

	private void OnDestroy()
	{
		if (chrIcon != null) {
			chrIcon.Clear ();
			chrIcon = null;
		}
	}

	static void debugLog(string str)
	{
#if ENABLE_LOG
		Debug.Log(str);
#endif
	}

}
