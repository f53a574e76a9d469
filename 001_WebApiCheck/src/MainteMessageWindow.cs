/*
 * Shows a modal maintenance message with heading, title, body, optional time and one button. setup
 * places a full-screen mask behind the window, fills the texts, registers the button handler and
 * shifts ConnectingPanel 20 units along z. onButton runs the caller's callback, reverses that
 * shift and the UI camera registration, then destroys the window, so each setup expects one button
 * press.
 */
using System;
using System.Collections;
using UnityEngine;

public class MainteMessageWindow : MonoBehaviour {
	[SerializeField]
	private SpriteText head_;
	[SerializeField]
	private SpriteText title_;
	[SerializeField]
	private SpriteText time_;
	[SerializeField]
	private SpriteText timeHeading_;
	[SerializeField]
	private SpriteText bodyMsg_;
	[SerializeField]
	private SpriteText buttonLabel_;
	[SerializeField]
	private UIButton button_;

	private Action<Hashtable> callback_;
	public void setup(string head, string body = "cc", string button = "bb", Action<Hashtable> callback = null, string time = "", string title = "") {
		var mask = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		var hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		var loadingRoot = ServiceLocator<LoadingRoot>.InstanceOrNull;

		if (loadingRoot != null && loadingRoot.UICamera != null) { loadingRoot.addUiCameraToUiManager(); }

		// The mask is kept only when HudRoot exists; half sizes times two give full screen size.
		if (mask != null && hudRoot != null) {
			mask.transform.parent = transform;
			mask.transform.localPosition = Vector3.forward * 0.1f;
			mask.transform.localScale = Vector3.one;

			var maskButton = mask.GetComponent<UIButton>();
			maskButton.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
			maskButton.CalcSize();
		} else if (mask != null) {
			Destroy(mask);
		}

		head_.Text = head;
		title_.Text = title;
		bodyMsg_.Text = body;
		buttonLabel_.Text = button;
		callback_ = callback;

		// An empty time hides time_'s parent object; if the title is also empty, the body moves up
		// 120 units.
		if (time == string.Empty) {
			time_.transform.parent.gameObject.SetActive(false);

			if (title == string.Empty) { // 位置調整
				bodyMsg_.transform.localPosition += Vector3.up * 120.0f;
			}
		}

		var messageTable = Singleton<MessageTableAccessor>.InstanceOrNull;
		var loadingPanel = ServiceLocator<LoadingRoot>.InstanceOrNull;
		if (loadingPanel != null) { timeHeading_.Text = loadingPanel.getMessage("mainteFinishTime"); }
		// Used as fallback when LoadingRoot is absent or returns an empty message.
		if (timeHeading_.Text == string.Empty) { timeHeading_.Text = messageTable == null ? string.Empty : messageTable.getMessage("SystemMsg_MainteFinishTime"); } // 本来はloadingPanel側から取得するべきだが一応残しておく
		time_.Text = time;

		UIManager.instance.gameObject.GetComponent<UIManager>().enabled = true;
		HudUtil.setButtonDelegate(button_, "nt_sys_000", onButton, false);

		var panel = ServiceLocator<ConnectingPanel>.InstanceOrNull;
		if (panel != null) { panel.transform.localPosition += Vector3.forward * 20.0f; }
	}

	/// <summary>
	/// Clears blockInput every frame while the window exists.
	/// </summary>
	void Update () {
		UIManager.instance.blockInput = false;
	}

	private void onButton() {
		// The callback runs with null before cleanup.
		if (callback_ != null) { callback_(null); }

		var panel = ServiceLocator<ConnectingPanel>.InstanceOrNull;
		// Subtracts the same 20 units setup added.
		if (panel != null) { panel.transform.localPosition -= Vector3.forward * 20.0f; }

		var loadingRoot = ServiceLocator<LoadingRoot>.InstanceOrNull;
		if (loadingRoot != null && loadingRoot.UICamera != null) { loadingRoot.removeUiCameraToUiManager(); }

		Destroy(gameObject);
	}
}
