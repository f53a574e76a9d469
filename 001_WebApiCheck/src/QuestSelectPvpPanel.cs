/*
 * Fills the PvP quest-select panel from the message table and the player's own status, wires its
 * two buttons, and picks the banner image and the class emblem. setup does the main filling.
 * setDropBoostData and setupCrownBonus refresh the boost view and the crown bonus afterwards.
 * setStartButtonCallback stores the action that the start button runs. The start button's lambda
 * reads startButtonCallback_ when it is clicked, so the callback may be set before or after setup.
 */
using UnityEngine;
using System;

[Serializable]
public class QuestSelectPvpPanel : QuestSelectPanelBase {
	// Serialize Fields //
	[SerializeField]
	private UIButton battleStartButton_;
	[SerializeField]
	private UIButton dropListButton_;
	[SerializeField]
	private SpriteText goldCostText_;
	[SerializeField]
	private SpriteText crownText_;
	[SerializeField]
	private SpriteText titleText_;
	[SerializeField]
	private SpriteText descText_;
	[SerializeField]
	private SpriteText bpDescText_;
	[SerializeField]
	private BattleQuestBoostView dropBoostView_;
	[SerializeField]
	private SimpleSprite imageSprite_;
	[SerializeField]
	private GameObject emblemRoot_;
	[SerializeField]
	private BattleQuestCrownBonusView crownBonusView_;
	
	// Field
	private Action startButtonCallback_;

	public void setup(int pvpCostBp, int pvpCostGold) {
		// The drop list button is hidden at first, but its delegate below is still attached and
		// opens the PvP drop list window if the button is shown again.
		dropListButton_.gameObject.SetActive(false);

		MessageTableAccessor ta = Singleton<MessageTableAccessor>.Instance;
		battleStartButton_.Text = ta.getMessage("SystemMsg_PVP_SEARCH");
		goldCostText_.Text = HudBattle.getPvpTargetSearchCost().ToSeparatorString();
		crownText_.Text = UserDataHolder.Own.Status.BattleScore.ToSeparatorString();
		titleText_.Text = ta.getMessage("SystemMsg_PvpTitle");
		descText_.Text = ta.getMessage("SystemMsg_PvpDesc");
		string bpFormat = ta.getMessage("SystemMsg_PVP_BpInfo");
		bpDescText_.Text = StringUtil.format(bpFormat, pvpCostBp);
		dropBoostView_.hide();

		HudUtil.setButtonDelegate(
			battleStartButton_,
			"nt_sys_000",
			() => {
				// A click before setStartButtonCallback has supplied an action does nothing.
				if (startButtonCallback_ != null) {
					startButtonCallback_();
				}
			}
		);
		HudUtil.setButtonDelegate(
			dropListButton_,
			"nt_sys_000",
			() => {
				QuestSelectSceneChanger.openPvpDropListWindow();
			}
		);
		// A battle score of 1200 or more switches the banner: 1199 keeps battleq_11_001, while
		// 1200 uses battleq_11_002. The material, the size and the UVs all come from the same
		// cache entry, so the sprite matches its atlas region.
		string resourceName = "battleq_11_001";
		if (1200 <= UserDataHolder.Own.Status.BattleScore) {
			resourceName = "battleq_11_002";
		}
		var uv = ServiceLocator<QuestUvCache>.Instance.getUvCoords(QuestUvCache.SelectType.LeaguePanel, resourceName);
		imageSprite_.SetMaterial(ServiceLocator<QuestUvCache>.Instance.getMaterial(QuestUvCache.SelectType.LeaguePanel, resourceName));
		imageSprite_.SetSize(uv.width, uv.height);
		imageSprite_.SetUVsFromPixelCoords(uv);

		int pvpClass = UserDataHolder.Own.Status.PvpClass;
		// With an unknown class the method ends here and no emblem is created; the texts, buttons
		// and banner above are already set.
		if (UserStatus.IsClassUnknown(pvpClass)) {
			return;
		}
		// Each call that gets past the class check instantiates a fresh emblem from the global
		// asset bundle. It is parented under emblemRoot_ at Vector3.back, which is one unit along
		// negative local z.
		GameObject emblem = UnityEngine.Object.Instantiate(
			SceneResources.load<GameObject>(
				"globalAssets.unity3d",
				"classEmblem"
			)
		) as GameObject;
		emblem.transform.parent = emblemRoot_.transform;
		emblem.transform.localPosition = Vector3.back;
		emblem.GetComponent<PvPClassEmblem>().Setup(
			pvpClass,
			PvPClassEmblem.Mode.PvpTab
		);
	}

	public void setDropBoostData(QuestSelectDataHolder.DropBoostData data) {
		dropBoostView_.setup(
			data.PickupFactor,
			data.PickupId,
			data.MsgId,
			data.EndAt
		);
		// The description text is hidden while a drop boost is active and shown again when there
		// is none.
		if (data.isBoost()) {
			descText_.gameObject.SetActive(false);
		} else {
			descText_.gameObject.SetActive(true);
		}
	}

	public void setStartButtonCallback(Action callback) {
		startButtonCallback_ = callback;
	}

	public void setupCrownBonus() {
		// Reads the battle score and the isSaveGran flag at call time, so calling this again shows
		// the current status.
		crownBonusView_.setupCrownBonus(UserDataHolder.Own.Status.BattleScore, UserDataHolder.Own.Status.isSaveGran());
	}
}
