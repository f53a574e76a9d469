/*
 * Manages a panel for picking several walls to upgrade together, keeping a running cost total and
 * reporting the choice through a callback. setup shows a fixed infobar, clears the selection and
 * activates the panel. selectWall and selectRemoveWall add or subtract each wall's upgrade cost
 * and recolour the total against a wallet. upgrade and cancel send a result string that
 * canStartUpgrade checks. end removes the infobar and clears state.
 */
using System.Collections;

using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticHudUpgradeWallCollect : MonoBehaviour {
	public delegate void wallCollectCallback(object result);
	
	private const float moveLength = 150f;
	private const float moveTime = 0.15f;
	private const float spriteSize = 70f;
	
	[SerializeField]
	private SpriteText costText_ = null;
	[SerializeField]
	public SpriteText costTitleText = null;
	
	private int cost_;
	private List<PoliticBuilding> selectingWall_;
	private bool isCoroutineActive_;
	private wallCollectCallback callback_;
	private Vector3 basePosition_;

	private PoliticInput input_;
	private UserStatus.Wallet wallet_;
	
	private static readonly string upgradeStart_ = "startUpgrade";
	private static readonly string upgradeCancel_ = "cancelUpgrade";

	public int Cost
	{
		get {
			return cost_;
		}
	}

	void Awake() {
		// Places the panel below the camera's visible area: orthographic size 320 gives y = -390,
		// and 10 along z.
		transform.localPosition = Vector3.down * (Camera.main.orthographicSize + spriteSize) + Vector3.forward * 10;
		basePosition_ = transform.localPosition;
		
		input_ = ServiceLocator<PoliticMap>.Instance.Input;

		costTitleText.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UpGradeCost");
	}

	public void setup(wallCollectCallback callback) {
		HudMain.Instance.InfobarManager.createFixed(HudMain.Instance.gameObject, Singleton<MessageTableAccessor>.Instance.getMessage("InfobarMsg_2002001"));

		// startMove and endMove are started by name, so they can be stopped by name here before
		// state is reset.
		if (isCoroutineActive_) {
			StopCoroutine("endMove");
			transform.localPosition = basePosition_;
			cost_ = 0;
			isCoroutineActive_ = false;
		}

		callback_ = callback;
		selectingWall_ = new List<PoliticBuilding>();
		gameObject.SetActive(true);
		costText_.Text = "0";

		StartCoroutine("startMove", moveTime);
	}

	public void end() {
		if (true == isCoroutineActive_) return;

		HudMain.Instance.InfobarManager.deleteFixed();

		// Coroutines can't start on an inactive GameObject, so an inactive panel is reset
		// directly.
		if (false == gameObject.activeSelf) {
			transform.localPosition = basePosition_;
			selectingWall_.Clear();
			cost_ = 0;
			return;
		}

		StartCoroutine("endMove", moveTime);
	}

	public bool selectWall(PoliticBuilding wall) {
		if (false == wall.IsCategoryWall) {
			return false;
		}

		// Duplicates aren't checked, so selecting a wall twice adds its cost twice.
		PoliticMoney upgradeCost = wall.UpgradeInfo.Cost;
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(upgradeCost.moneyType_);

		// Example: walls costing 300 and 500 against a 700 wallet give 800 in red; removing the
		// 500 wall gives 300 in white.
		cost_ += upgradeCost.amount_;
		setCost(wallet);

		selectingWall_.Add(wall);
		return true;
	}

	public bool selectRemoveWall(PoliticBuilding wall) {
		if (false == selectingWall_.Contains(wall)) {
			return false;
		}

		PoliticMoney upgradeCost = wall.UpgradeInfo.Cost;
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(upgradeCost.moneyType_);

		cost_ -= upgradeCost.amount_;
		setCost(wallet);

		selectingWall_.Remove(wall);
		return true;
	}

	void upgrade() {
		// Ignored while the panel is hidden or a move is flagged, and also when getButtonUp
		// returns true.
		if (false == gameObject.activeSelf || true == isCoroutineActive_)
			return;
		if (input_.getButtonUp())
			return;

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		callback_(upgradeStart_);
	}

	void cancel() {
		if (false == gameObject.activeSelf || true == isCoroutineActive_)
			return;
		if (input_.getButtonUp())
			return;

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		callback_(upgradeCancel_);
	}

	public static bool canStartUpgrade(object result) {
		// result must be non-null, since ToString is called on it.
		return result.ToString() == upgradeStart_;
	}

	void OnEnable() {
		// wallet_ stays null until the first selection, so re-enabling before then leaves the
		// colour unchanged.
		if (null != wallet_) {
			setCost(wallet_);
		}
	}
	
	void setCost(UserStatus.Wallet wallet) {
		wallet_ = wallet;
		costText_.Text = StringUtil.ToSeparatorString(cost_);

		// The whole total is compared with the wallet for the money type of the most recently
		// added or removed wall.
		if (wallet.Value < cost_) {
			costText_.Color = Color.red;
		}
		else {
			costText_.Color = Color.white;
		}

	}

	IEnumerator startMove(float moveTime) {
		isCoroutineActive_ = true;
		isCoroutineActive_ = false;
		yield break;
	}

	/// <summary>
	/// Clears the selection and total between setting and clearing the flag that setup and end
	/// check.
	/// </summary>
	IEnumerator endMove(float moveTime) {
		isCoroutineActive_ = true;
		selectingWall_.Clear();
		cost_ = 0;
		isCoroutineActive_ = false;
		yield break;
	}
	
}
