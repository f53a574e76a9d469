/*
 * Shows a confirmation window for choosing which player data to keep in a transfer.
 * setupSinglePlayer or setupMultiPlayer stores the callback, runs init, then fills the player
 * views and message texts. The decide button is enabled only while a user ID is selected and the
 * check box is ticked, and each change of either calls updateDecideButtonActive. Decide passes the
 * selected ID to the callback and the close button passes an empty string; both then destroy the
 * window through onClose.
 */
using UnityEngine;

public class DataTransferDecideWindow : MonoBehaviour
{
	[SerializeField] private PlayerListObject newPlayerObject_;
	[SerializeField] private PlayerListObject oldPlayerObject_;
	[SerializeField] private DataTransferPlayerSelectItem newPlayerSelectItem_;
	[SerializeField] private DataTransferPlayerSelectItem oldPlayerSelectItem_;
	[SerializeField] private UIButton checkBox_;
	[SerializeField] private GameObject checkMark_;
	[SerializeField] private UIButton decideButton_;
	[SerializeField] private UIButton closeButton_;
	[SerializeField] private UIButton mask_;
	[SerializeField] private SpriteText titleText_;
	[SerializeField] private SpriteText topText_;
	[SerializeField] private SpriteText descText_;
	[SerializeField] private SpriteText bottomText_;
	[SerializeField] private SpriteText checkBoxText_;

	/// <summary>
	/// Stays -1 until init registers the back-key action. That action runs onClose directly, so it
	/// closes the window without invoking the callback; onClose pops this ID.
	/// </summary>
	private int androidBackKeyActionId_ = -1;

	private string selectUserId_;
	private System.Action<string> callback_;
	private PlayerInfo newPlayerInfo_;
	private PlayerInfo oldPlayerInfo_;

	private void init()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		MessageTableAccessor messTable = Singleton<MessageTableAccessor>.Instance;

		decideButton_.Text = msgTable.getMessage("WindowMsg_OK");
		checkMark_.SetActive(false);

		// Cleared here before the setup methods run. The single-player setup assigns it after
		// init, while the multi-player setup leaves it empty until a select item is tapped.
		selectUserId_ = null;
		updateDecideButtonActive();

		// チェックボタン
		HudUtil.setButtonDelegate(checkBox_, "nt_sys_000", () =>
		{
			// Toggles the tick and re-evaluates the decide button. This is how the single-player
			// window, whose ID is set after init's first check, becomes decidable.
			checkMark_.SetActive(!checkMark_.activeSelf);
			updateDecideButtonActive();
		});

		// 決定ボタン
		HudUtil.setButtonDelegate(decideButton_, "nt_sys_000", () =>
		{
			if (callback_ != null)
			{
				callback_.Invoke(selectUserId_);
			}
			onClose();
		});

		// 閉じるボタン
		HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", () =>
		{
			if (callback_ != null)
			{
				callback_.Invoke(string.Empty);
			}
			onClose();
		});

		// The select items are wired only when both are assigned; without them the multi-player
		// window has no way to set selectUserId_.
		if (newPlayerSelectItem_ != null && oldPlayerSelectItem_ != null)
		{
			newPlayerSelectItem_.cancel();
			oldPlayerSelectItem_.cancel();

			// 選択用ボタンの登録
			newPlayerSelectItem_.setButtonCallback(() =>
			{
				// Selecting one item cancels the other, so after a tap only that item is
				// highlighted and selectUserId_ follows the last tap.
				newPlayerSelectItem_.choice();
				oldPlayerSelectItem_.cancel();
				selectUserId_ = newPlayerInfo_.UserId;
				updateDecideButtonActive();
			});

			oldPlayerSelectItem_.setButtonCallback(() =>
			{
				newPlayerSelectItem_.cancel();
				oldPlayerSelectItem_.choice();
				selectUserId_ = oldPlayerInfo_.UserId;
				updateDecideButtonActive();
			});

			newPlayerSelectItem_.setTypeText(messTable.getMessage("SocialServiceMsg_Linking"));
			oldPlayerSelectItem_.setTypeText(messTable.getMessage("SocialServiceMsg_Playing"));
		}

		// マスク
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// The half sizes are doubled so the mask spans the full screen.
		mask_.SetSize(hudRoot.ScreenWidthHalf * 2, hudRoot.ScreenHeightHalf * 2);
		mask_.CalcSize();

		// ハード戻る
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onClose);
	}

	public void setupSinglePlayer(PlayerInfo playerInfo, System.Action<string> callback)
	{
		callback_ = callback;
		init();

		newPlayerInfo_ = playerInfo;
		newPlayerObject_.setView(playerInfo);

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd016_title");
		topText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd016_body1");
		descText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd016_body2");
		bottomText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd016_body3");
		checkBoxText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd016_body4");
		// Set after init, which cleared it. The decide button still stays disabled until the
		// check-box toggle re-checks it.
		selectUserId_ = newPlayerInfo_.UserId;
	}

	public void setupMultiPlayer(PlayerInfo newPlayerInfo, PlayerInfo oldPlayerInfo, System.Action<string> callback)
	{
		callback_ = callback;
		init();

		newPlayerInfo_ = newPlayerInfo;
		newPlayerObject_.setView(newPlayerInfo);

		oldPlayerInfo_ = oldPlayerInfo;
		oldPlayerObject_.setView(oldPlayerInfo);

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		SocialServiceUtilityInterface ssu = SocialServiceUtilityInterface.Instance;
		titleText_.Text = StringUtil.format(msgTable.getMessage("SocialServiceMsg_Wnd017_title"), ssu.getSocialServiceName());
		topText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd017_body1");
		descText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd017_body2");
		bottomText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd017_body3");
		checkBoxText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd017_body4");
	}

	private bool canDecide()
	{
		// Example: with selectUserId_ set but the box unticked this returns false; ticking the box
		// then makes it return true.
		if (!string.IsNullOrEmpty(selectUserId_) &&
		    checkMark_.activeSelf)
		{
			return true;
		}

		return false;
	}

	private void updateDecideButtonActive()
	{
		if (canDecide())
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}

	// 閉じる
	public void onClose()
	{
		// Destroy takes effect at the end of the frame, so the next line still runs and pops the
		// back-key action.
		Destroy(gameObject);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}
}
