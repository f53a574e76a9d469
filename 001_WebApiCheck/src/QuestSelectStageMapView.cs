using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stage map of a quest area ("questSelectStageMapView"), which the quest select screen opens
/// (QuestSelectSceneChanger.openStageMap) with the area ("areaData", its stages loaded) and, when given, a stage
/// ("stageId") and a coop room's entrant number ("entrantId"). A story or event area (the quest settings' type) shows
/// its map-style stage select (BattleQuestSelectHud), whose chosen stage starts the quest on its preset map; a coop
/// area shows the coop stage select (BattleCoopStageSelectHud), whose room opens the coop lobby (BattleCoopLobbyHud),
/// or, with an entrant number, the search for that room. The back key and the header's back close the map.
/// </summary>
public class QuestSelectStageMapView : HudScenePrefab
{
	private QuestSelectDataHolder.AreaData areaData_;
	private BattleQuestSelectHud questSelectHud_;
	private BattleCoopStageSelectHud coopStageSelectHud_;
	private BattleCoopRoomSelectHud coopRoomSelectHud_;
	private BattleCoopLobbyHud coopLobbyHud_;
	private int coopBackKeyActionId_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HashAccessor initHa = new HashAccessor(initHash);
		areaData_ = (QuestSelectDataHolder.AreaData)initHash["areaData"];
		string stageId = initHa.getString("stageId", string.Empty);
		string entrantId = initHa.getString("entrantId", string.Empty);

		PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
		string areaName = Singleton<MessageTableAccessor>.Instance.getMessage(areaData_.NameMsgId);
		if (settings.QType == PoliticQuestSettings.QuestType.Story || settings.QType == PoliticQuestSettings.QuestType.Event)
		{
			questSelectHud_ = BattleQuestSelectHud.create();
			addChild(questSelectHud_.transform);
			questSelectHud_.setup(areaData_.AreaId, areaName, areaData_.MapImgId, settings);
			questSelectHud_.onChangeBattleScene += startQuest;
		}
		else
		{
			coopStageSelectHud_ = BattleCoopStageSelectHud.create();
			addChild(coopStageSelectHud_.transform);
			coopStageSelectHud_.setup(areaData_.AreaId, areaName, areaData_.MapImgId, Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Coop_Lobby_Start"), settings, coopStageDataDic(), onCoopRoomEnd);
			if (!string.IsNullOrEmpty(entrantId))
			{
				openCoopRoomByEntrantNo(entrantId, stageId);
			}
		}

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		// The map's header entry, which the coop lobby's layout pop shows again once the lobby is left.
		HudMain.Instance.Generic.setupHeader(string.Empty, onBack, QuestSelectSceneChanger.toHome);
		yield break;
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield break;
	}

	private void addChild(Transform child)
	{
		Vector3 pos = child.localPosition;
		child.parent = transform;
		child.localPosition = pos;
	}

	// The chosen stage is played on its preset map once the player may take part in a battle.
	private void startQuest(BattleQuestSelectHud hud, string stageId, bool isNew)
	{
		PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
		settings.setStageId(stageId);
		settings.IsNew = isNew;
		QuestSelectSafeChecker.checkInboxBattle(() =>
		{
			QuestSelectSceneChanger.loadPresetQuestMap(settings);
		});
	}

	private void onBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete();
	}

	// The area's stages as the coop stage select reads them.
	private Dictionary<string, BattleQuestDataMng.QuestWebApiData> coopStageDataDic()
	{
		Dictionary<string, BattleQuestDataMng.QuestWebApiData> dic = new Dictionary<string, BattleQuestDataMng.QuestWebApiData>();
		foreach (QuestSelectDataHolder.StageData stage in areaData_.StageDataList)
		{
			if (!stage.IsOpen)
			{
				continue;
			}
			BattleQuestDataMng.QuestWebApiData data = new BattleQuestDataMng.QuestWebApiData();
			data.idText_ = stage.StageId;
			data.gold_ = stage.Gold;
			data.mana_ = stage.Mana;
			data.startNum_ = stage.MaxStar;
			data.clearCnt_ = stage.ClearCount;
			data.isNew_ = stage.IsNew;
			dic.Add(stage.StageId, data);
		}
		return dic;
	}

	// The room of an entrant number (a member's call), searched for as the coop room select does.
	private void openCoopRoomByEntrantNo(string entrantNo, string stageId)
	{
		coopRoomSelectHud_ = BattleCoopRoomSelectHud.create(delegate(BattleCoopRoomSelectHud.EndType type, Hashtable hash)
		{
			HudMain.Instance.popAndroidBackKeyAction(coopBackKeyActionId_);
			coopRoomSelectHud_ = null;
			onCoopRoomEnd(type, hash);
		});
		coopBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(coopRoomSelectHud_.onBackButton);
		coopRoomSelectHud_.entrantNo = entrantNo;
		coopRoomSelectHud_.useBp = Singleton<PoliticQuestSettings>.Instance.StageListTable.getUseBp(stageId);
		coopRoomSelectHud_.setup(BattleCoopRoomSelectHud.Sequence.IDInput, areaData_.AreaId, stageId, string.Empty);
		Vector3 pos = coopRoomSelectHud_.transform.localPosition + Vector3.forward * 20f;
		coopRoomSelectHud_.transform.parent = ServiceLocator<HudRoot>.Instance.transform;
		coopRoomSelectHud_.transform.localPosition = pos;
	}

	// A room made or joined opens the coop lobby in place of the stage select; leaving the lobby shows the stage
	// select again.
	private void onCoopRoomEnd(BattleCoopRoomSelectHud.EndType type, Hashtable hash)
	{
		if (type == BattleCoopRoomSelectHud.EndType.Cancel)
		{
			return;
		}
		coopStageSelectHud_.gameObject.SetActive(false);
		HudMain.Instance.pushLayout("battle_coop_lobby", true, null);
		coopLobbyHud_ = BattleCoopLobbyHud.create(0L, () =>
		{
			HudMain.Instance.popAndroidBackKeyAction(coopBackKeyActionId_);
			coopLobbyHud_ = null;
			coopStageSelectHud_.gameObject.SetActive(true);
			HudMain.Instance.popLayout(null);
		});
		addChild(coopLobbyHud_.transform);
		coopBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(coopLobbyHud_.exitBtnFunc);
	}
}
