/*
 * Hosts the raid lobby screen. onStart reads the boss manage id, waits until no Photon manager is
 * registered, creates the raid ready HUD, waits for the fade, then pushes the header and the
 * back-key action. onBack, onHome and the ready HUD's sudden-death event destroy the HUD; only
 * onBack pops the header and back-key action.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestSelectRaidLobbyWrapView : HudScenePrefab {
	public const string bossManageIdKey_g = "bossManageId";

	[SerializeField]
	private Transform objectRoot_;

	// Field
	private int bossManageId_;
	private BattleQuestRaidReadyHud readyHud_;
	private bool headerPushed_;

	protected override IEnumerator onStart(Hashtable initHash) {
		var initHa = new HashAccessor(initHash);
		bossManageId_ = initHa.getInt(bossManageIdKey_g);

		var fader = ServiceLocator<Fader>.Instance;

		// Requests a disconnect, then waits frame by frame until no NestPhotonManager instance is
		// registered. Only after that is the ready HUD created.
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null) {
			photonManager.disconnect(false);
			photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
		}

		while(ServiceLocator<NestPhotonManager>.InstanceOrNull != null) {
			yield return null;
		}

		readyHud_ = BattleQuestRaidReadyHud.create(initHash);
		var tmpLocalPos = Vector3.back;
		readyHud_.transform.parent = objectRoot_;
		readyHud_.transform.localPosition = tmpLocalPos;
		// The sudden-death event runs onBack, which can happen before the header has been pushed.
		readyHud_.RaidSuddenDeathCallBack += () => {
			onBack();
		};
		readyHud_.setup(bossManageId_);


		while(fader.IsRunning) {
			yield return null;
		}

		var msgTa = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.pushLayout("header");
		HudMain.Instance.Generic.setupHeader(
			msgTa.getMessage("HeaderMsg_064"),
			onBack,
			onHome,
			onHelp
		);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		headerPushed_ = true;
	}

	private void onBack() {
		if (readyHud_ != null) {
			readyHud_.destroy();
		}
		// headerPushed_ makes the pops run at most once, and only after onStart has pushed the
		// header and back-key action.
		if (headerPushed_) {
			headerPushed_ = false;
			HudMain.Instance.popLayout();
			HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		}
		onDelete(null);
	}

	private void onHome() {
		if (readyHud_ != null) {
			readyHud_.destroy();
		}
		QuestSelectSceneChanger.toHome();
	}

	private void onHelp() {
		QuestSelectSceneChanger.openHelpWindow();
	}
}
