/*
 * Shows a quest map for one area and starts a battle for the chosen stage. setup fills the title,
 * background and full-screen touch rect and wires the entry button. It then asks
 * BattleQuestDataMng for the area's quest data. When that data arrives, createAreaMarker builds
 * one marker per stage-table row, links them with lines and focuses a starting stage, and
 * playEvent runs any story events behind an input mask. curMarkerInst_ is shared by the marker
 * push handlers, the entry button and the initial focus. onChangeBattleScene fires with the stage
 * id and its new flag once the maintenance and battle-point checks pass.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleQuestSelectHud : MonoBehaviour
{
	/// <summary>
	/// Raised with this HUD, the chosen stage id and that stage's new flag; destroy clears all
	/// subscribers.
	/// </summary>
	public event Action<BattleQuestSelectHud, string, bool> onChangeBattleScene;

	public static BattleQuestSelectHud create()
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestSelectHud");
		GameObject instance = Instantiate(prefab) as GameObject;
		BattleQuestSelectHud inst = instance.GetComponent<BattleQuestSelectHud>();

		return inst;
	}

	public static void destroy(BattleQuestSelectHud in_inst)
	{
		in_inst.onChangeBattleScene = null;
		Destroy(in_inst.gameObject);
	}

	/// <summary>
	/// in_questName is not read here; the map is filled in asynchronously when loadQuestArea calls
	/// back.
	/// </summary>
	public bool setup(string in_idName, string in_questName, string in_mapImgIdName, PoliticQuestSettings in_qusetSetting)
	{
		titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_040");

		lineRenderPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestSelectLineRender");

		// Local copy so the load callback below can capture it.
		PoliticQuestSettings questSetting = in_qusetSetting;

		bgSnapShotObj_.setDrawSpriteByImgName(in_mapImgIdName);

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// ScreenWidthHalf and ScreenHeightHalf are doubled to get full screen size.
		freeTouchRectBtn_.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);

		window_.EntryBtn.SetInputDelegate(delegate(ref POINTER_INFO ptr){
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				// Taps before any marker is focused, such as before quest data arrives, are
				// ignored.
				if (curMarkerInst_ == null)
				{
					return;
				}

                MainteAnnounce ma = Singleton<MainteAnnounce>.Instance;
			    // While quest maintenance is active, the restarter is notified and no scene change
			    // happens.
			    if (ma.isMaintenannce(MainteAnnounce.MainteType.Quest))
			    {
                    ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message , Singleton<MainteAnnounce>.Instance.Time, "quest");
			        return;
			    }

				SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
				soundPlayer.sePlay("nt_sys_000" );

				if (onChangeBattleScene != null)
				{
                    Quest_stage_listTableAccessor table = Singleton<PoliticQuestSettings>.Instance.StageListTable;
                    UserDataHolder.Own.Status.BattlePoint.Use = table.getUseBp(curMarkerInst_.setupData.id);

                    int bp = table.getUseBp(curMarkerInst_.setupData.id);

                    bool isBPCheck = false;

                    UserDataHolder.Own.Status.BattlePoint.Use = bp;
                    bool isRecoverSuccess = false;

                    // Not enough BP: a buy flow offers a full recovery for FullRecoveryGem gems,
                    // and the scene changes only if its callback reports success.
                    if (bp > UserDataHolder.Own.Status.BattlePoint.Total)
                    {
                        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
                        string text = string.Format(msgTable.getMessage("WindowMsg_136_Body"),
                                UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
                        StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(
                            msgTable.getMessage("WindowMsg_136_Title"),
                            text,
                            delegate(bool result)
                            {
                                isRecoverSuccess = result;
                                isBPCheck = true;
                                if(isBPCheck)
                                {
                                    if(isRecoverSuccess)
                                    {
                                        // Reads curMarkerInst_ when the buy flow ends, so it uses
                                        // the marker focused at that moment.
                                        onChangeBattleScene(this, curMarkerInst_.setupData.id, curMarkerInst_.setupData.bNewFlg);
                                    }
                                }
                     }));
                        return;
                    }
                    
                    // Enough BP, so the scene change is raised at once.
                    onChangeBattleScene(this, curMarkerInst_.setupData.id, curMarkerInst_.setupData.bNewFlg);
				}
			}
		});

		// Clears references only; createAreaMarker destroys any markers still listed.
		markerDic_.Clear();
		curMarkerInst_ = null;

		BattleQuestDataMng.eQuestType type = BattleQuestDataMng.eQuestType.stroy;
		// Only Story and Event are mapped; any other QType keeps the story default.
		switch(in_qusetSetting.QType)
        {
            case PoliticQuestSettings.QuestType.Story:
                type = BattleQuestDataMng.eQuestType.stroy;
                break;
            case PoliticQuestSettings.QuestType.Event:
                type = BattleQuestDataMng.eQuestType.ev;
                break;
        }

		BattleQuestDataMng.loadQuestArea(type, in_idName, delegate(Dictionary<string, BattleQuestDataMng.QuestWebApiData> in_dic) {
			createAreaMarker(questSetting, in_dic);

			StartCoroutine(playEvent(in_idName, in_dic));
		});

		return true;
	}

	/// <summary>
	/// Destroys old markers, then builds one marker per stage id in sorted order. It wires each
	/// marker's push handler to refill the detail window, then focuses the first stage not yet
	/// cleared.
	/// </summary>
	private void createAreaMarker(PoliticQuestSettings in_setting, Dictionary<string, BattleQuestDataMng.QuestWebApiData> in_questApiDataDic)
	{
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

		foreach(BattleQuestSelectMarker marker_inst in markerDic_.Values)
		{
			BattleQuestSelectMarker.delete(marker_inst);
		}
		markerDic_.Clear();

		Reward01_battleTableAccessor rewardListTable = Singleton<Reward01_battleTableAccessor>.Instance;
		string rewardMsg = string.Empty;
		LineRenderer lineRender = null;
		LineRenderer lineRender2 = null;

		Quest_stage_listTableAccessor table = Singleton<PoliticQuestSettings>.Instance.StageListTable;
		// Without a stage table no markers are built and no stage is focused.
		if(table == null) { return; }
		string firstQuestId = string.Empty;

		string[] keys = table.Keys;
		// Sorted with the default string comparer, so ids order as text: "10" comes before "9".
		Array.Sort(keys);
		for(int i = 0; i < keys.Length; ++i)
		{
            string id = keys[i];
			BattleQuestSelectMarker.SETUP_DATA_ST setupData = new BattleQuestSelectMarker.SETUP_DATA_ST();
			setupData.id = id;
			setupData.level = table.getLv(id);
			setupData.isBoss = (table.getBossName(id) != string.Empty);
			// A stage with no server data counts as unreleased, not cleared, not new and with zero
			// stars.
			setupData.bUnreleasedFlg = !in_questApiDataDic.ContainsKey(id);
			if(in_questApiDataDic.ContainsKey(id))
			{
				BattleQuestDataMng.QuestWebApiData apiData = in_questApiDataDic[id];
				setupData.bClearFlg = (0 < apiData.startNum_);
				setupData.bNewFlg = apiData.isNew_;
				setupData.starCount = apiData.startNum_;
				// A stage is complete when its star count equals
				// BattleQuestSelectWindow.startObjNum_g.
				if (setupData.starCount == BattleQuestSelectWindow.startObjNum_g)
				{
					setupData.isComplete = true;
				}
			}
			else
			{
				setupData.starCount = 0;
				setupData.bNewFlg = false;
				setupData.bClearFlg = false;
			}

			BattleQuestSelectMarker marker = BattleQuestSelectMarker.create(setupData);
			// The first uncleared stage in sorted order becomes the initial focus; the flags
			// change only after the marker was created from setupData.
			if(firstQuestId == string.Empty && setupData.bClearFlg == false)
			{
				firstQuestId = id;
				setupData.bClearFlg = true;
				setupData.bUnreleasedFlg = false;
			}
			marker.transform.parent = this.bgSnapShotObj_.transform;
			marker.transform.localPosition = new Vector3(table.getMarkerXPos (id), table.getMarkerYPos (id), -5);
			var pos = marker.transform.position;
			// Line endpoints use the marker's world position pushed 3 units along z.
			pos = new Vector3(pos.x, pos.y, pos.z + 3);

			lineRender = null;
			// Every stage except the last gets its own renderer. Renderer i runs from marker i to
			// marker i+1.
			if(i < table.Count - 1)
			{
				GameObject lineRenderObj = Instantiate(lineRenderPrefab_) as GameObject;
				Vector3 localPosition = lineRenderObj.transform.localPosition;
				lineRenderObj.transform.parent = this.transform;
				lineRenderObj.transform.localPosition = localPosition;
			
				lineRender = lineRenderObj.GetComponent<LineRenderer>();
				lineRender.SetVertexCount (2);
			}

			// Each pass closes the previous renderer at this marker and opens the new one here.
			// With three stages, i=0 sets L0[0]=p0. Then i=1 sets L0[1]=p1 and L1[0]=p1. Last, i=2
			// sets only L1[1]=p2.
			if (i < 2) {
				if (i % 2 == 0) {
					if (lineRender != null) {
						lineRender.SetPosition (0, pos);
						lineRender2 = lineRender;
					}
				} else {
					lineRender2.SetPosition (1, pos);
					if (lineRender != null) {
						lineRender.SetPosition (0, pos);
						lineRender2 = lineRender;
					}
				}
			} else {
				lineRender2.SetPosition(1, pos);
				if(lineRender != null)
				{
					lineRender.SetPosition (0, pos);
					lineRender2 = lineRender;
				}
			}

			// id is declared inside the loop, so each handler keeps its own stage id.
			marker.onPush += delegate(BattleQuestSelectMarker in_markerInst, string idName)
			{
				if(curMarkerInst_ != null)
				{
					// Pushing the marker that is already focused does nothing, and no sound plays.
					if(curMarkerInst_ == in_markerInst)
					{
						return;
					}

					curMarkerInst_.pop();
				}

				SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
				soundPlayer.sePlay("nt_sys_000" );

				curMarkerInst_ = in_markerInst;
				curMarkerInst_.push();

				BattleQuestDataMng.QuestWebApiData apiData = null;
				// Gold and mana come from the server data when present, otherwise from the stage
				// table.
				if(in_questApiDataDic.ContainsKey(id))
				{
					apiData = in_questApiDataDic[id];
					window_.goldNumberText.Text = apiData.gold_.ToString();
					window_.manaNumberText.Text = apiData.mana_.ToString();
				}
				else
				{
					window_.goldNumberText.Text = table.getGold(id).ToString();
					window_.manaNumberText.Text = table.getMana(id).ToString();
				}

				window_.questTitleText.Text = table.getName(id);
				window_.stageNoText.Text = table.getNo(id);
                window_.bp.Text = string.Format(msgTable_.getMessage ("SystemMsg_BpNeeded"), table.getUseBp(id).ToString());
				checkBpCapacity(table.getUseBp(id));

				rewardMsg = table.getReward(id);
				// Builds a one-entry reward table keyed "0", holding the first reward item and its
				// minimum count.
				Hashtable m_reward = new Hashtable(){
					{"0", new Hashtable(){
							{"itemId", rewardListTable.getItemId1(rewardMsg)},
							{"amount", rewardListTable.getCount1min(rewardMsg)}
						}
					}
				};

				window_.iconFree();
				window_.setIcon(m_reward);

				// A three-star stage grays out its reward icon.
				if(apiData != null && apiData.startNum_ == 3)
				{
					window_.grayIcon();
				}
			};

			markerDic_.Add(id, marker);
		}

		// When every stage is cleared, focus falls back to table.Keys[0]. This needs at least one
		// stage row.
		if(firstQuestId == string.Empty)
		{
			firstQuestId = table.Keys[0];
		}

		// Same filling as the push handler, but without the sound and without raising onPush.
		BattleQuestSelectMarker focusMarkerInst = markerDic_[firstQuestId];
		curMarkerInst_ = focusMarkerInst;
		curMarkerInst_.push();

		BattleQuestDataMng.QuestWebApiData focusApiData = null;
		if(in_questApiDataDic.ContainsKey(firstQuestId))
		{
			focusApiData = in_questApiDataDic[firstQuestId];
			window_.goldNumberText.Text = focusApiData.gold_.ToString();
			window_.manaNumberText.Text = focusApiData.mana_.ToString();
		}
		else
		{
			window_.goldNumberText.Text = table.getGold(firstQuestId).ToString();
			window_.manaNumberText.Text = table.getMana(firstQuestId).ToString();
		}

		window_.questTitleText.Text = table.getName(firstQuestId);
		window_.stageNoText.Text = table.getNo(firstQuestId);
		int bp = table.getUseBp(firstQuestId);
		window_.bp.Text = string.Format(msgTable_.getMessage("SystemMsg_BpNeeded"), bp.ToString());
		// The first focused stage checks the BP limit. Choosing another marker checks it
		// again.
		checkBpCapacity(bp);


		rewardMsg = table.getReward(firstQuestId);
		Hashtable f_reward = new Hashtable(){
			{"0", new Hashtable(){
					{"itemId", rewardListTable.getItemId1(rewardMsg)},
					{"amount", rewardListTable.getCount1min(rewardMsg)}
				}
			}
		};

		window_.iconFree();
		window_.setIcon(f_reward);

		if(focusApiData != null && focusApiData.startNum_ == 3)
		{
			window_.grayIcon();
		}
	}

	/// <summary>
	/// Disables entry only when the cost is above both the capacity and the current total, and
	/// enables it otherwise.
	/// </summary>
	private void checkBpCapacity(int bp)
	{
		// Example: with capacity 50 and total 30, a cost of 40 stays enabled. A cost of 60 exceeds
		// both and is disabled.
		if (UserDataHolder.Own.Status.BattlePoint.Capacity < bp &&
			UserDataHolder.Own.Status.BattlePoint.Total < bp)
		{
			window_.EntryBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			window_.EntryBtn.Color = new Color(1.0f, 1.0f, 1.0f,  0.5f);
		}
		else
		{
			window_.EntryBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			window_.EntryBtn.Color = new Color(1.0f, 1.0f, 1.0f,  1.0f);
		}
	}

	/// <summary>
	/// Covers the screen with a transparent mask button while events play. It first plays the
	/// area's insert event, then each new stage's opening event, one at a time.
	/// </summary>
	IEnumerator playEvent(string areaId, Dictionary<string, BattleQuestDataMng.QuestWebApiData> questApiDataDic)
	{
		GameObject mask = Instantiate(SceneResources.load<GameObject>( "globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = this.transform;
		// The mask sits 400 units toward the camera in local z, in front of the markers.
		mask.transform.localPosition = Vector3.back * 400.0f;
		mask.transform.localScale = Vector3.one;
		mask.GetComponent<UIButton>().Color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		UIButton maskBtn = mask.GetComponent<UIButton>();
		maskBtn.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
		maskBtn.CalcSize();

		InsertEventManager mng = ServiceLocator<InsertEventManager>.Instance;
		Quest_stage_listTableAccessor table = Singleton<PoliticQuestSettings>.Instance.StageListTable;

		int areaInsertEventId = Singleton<PoliticQuestSettings>.Instance.AreaListTable.getInsertEventId(areaId);
		bool isEnd = false;
		// The shared isEnd flag is set by each event's completion callback, and the loops poll it
		// once per frame.
		System.Action act = delegate(){
			isEnd = true;
		};

		// Event ids of zero or below mean there is no event to play.
		if(0 < areaInsertEventId)
		{
			mng.play(InsertEventManager.EventType.Quest, areaInsertEventId, act);
			while(!isEnd)
			{
				yield return null;
			}
		}

		// Opening events play in the dictionary's enumeration order, only for stages flagged new.
		foreach(string key in questApiDataDic.Keys)
		{
			BattleQuestDataMng.QuestWebApiData data = questApiDataDic[key];
			if(data.isNew_)
			{
				int eventId = table.getOpenEventId(key);
				if (0 < eventId)
				{
					// Reset before each play so the wait loop runs until that event completes.
					isEnd = false;
					mng.play(InsertEventManager.EventType.Quest, eventId, act);
					while(!isEnd)
					{
						yield return null;
					}
				}
			}
		}

		// The mask stays up for half a second after the last event before it is removed.
		yield return new WaitForSeconds(0.5f);

		mask.transform.parent = null;
		Destroy(mask);
	}

	[SerializeField] private BattleQuestBgSnapShotObject bgSnapShotObj_ = null;
	[SerializeField] private BattleQuestSelectWindow window_ = null;
	[SerializeField] private UIButton freeTouchRectBtn_ = null;
	[SerializeField] private SpriteText titleText_ = null;

	/// <summary>
	/// Loaded in setup; createAreaMarker instantiates it for each connecting line.
	/// </summary>
	private GameObject lineRenderPrefab_ = null;
	/// <summary>
	/// Markers keyed by stage id, rebuilt on each createAreaMarker call.
	/// </summary>
	private Dictionary<string, BattleQuestSelectMarker> markerDic_ = new Dictionary<string, BattleQuestSelectMarker>();
	/// <summary>
	/// The focused marker; the push handlers pop it before focusing another.
	/// </summary>
	private BattleQuestSelectMarker curMarkerInst_ = null;
}
