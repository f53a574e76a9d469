/*
 * Dialog for entering a data transfer code with the on-screen keyboard. After a confirm window,
 * the code is sent to the server to look up a chain viewer id. Setup prepares the embedded
 * version, while setupWindow prepares the pop-up version, wires its buttons, sizes a screen mask
 * and sets commonWindowParent_, under which later windows open. An id of -1 shows an error window,
 * and any other id shows a completion window whose OK restarts the game. keyBoard_ is created by
 * either setup method and destroyed in OnDestroy.
 */
using System.Collections;
using System;
using UnityEngine;

public class dataCodeEntry : MonoBehaviour
{
	[SerializeField]
	private SpriteText headerLabel_;

	[SerializeField]
	private SpriteText explanationText_;

	[SerializeField]
	private SpriteText buttonLabel_;

	[SerializeField]
	private SpriteText codeBoxHeader_;

	[SerializeField]
	private TextMesh inputCode_;

	[SerializeField]
	private DataEntryInput inputButton_;

	[SerializeField]
	private UIButton windowCallButton_;

	[SerializeField]
	private UIButton windowCancelButton_;

	[SerializeField]
	private UIButton windowCloseButton_;

	[SerializeField]
	private UIButton mask_;

	private KeyBoardInput keyBoard_;

	private string startHikiTsugiTitle_;

	private readonly float windowDepth_ = -8f;

	private string startHikiTsugiText_;

	private string hikiTsugiErrorTitle_;

	private string hikiTsugiErrorText_;

	private string hikiTsugiCompleteTitle_;

	private string hikiTsugiCompleteText_;

	private Transform commonWindowParent_;

	public void Setup()
	{
		commonWindowParent_ = null;
		UIManager.instance.LockInput();
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		headerLabel_.Text = instance.getMessage("SystemMsg_DataAssumption_InputTitle");
		// The message is formatted with 3, as in setupWindow.
		explanationText_.Text = StringUtil.format(instance.getMessage("SystemMsg_DataAssumption_InputInfo"), 3);
		buttonLabel_.Text = instance.getMessage("SystemMsg_DataAssumption_InputBtn");
		codeBoxHeader_.Text = instance.getMessage("SystemMsg_DataAssumption_InputCodeTop");
		startHikiTsugiTitle_ = instance.getMessage("SystemMsg_DataTransferHeader");
		startHikiTsugiText_ = instance.getMessage("WindowMsg_212_Body");
		hikiTsugiErrorTitle_ = instance.getMessage("WindowMsg_213_Title");
		hikiTsugiErrorText_ = instance.getMessage("WindowMsg_213_Body");
		hikiTsugiCompleteTitle_ = instance.getMessage("WindowMsg_214_Title");
		hikiTsugiCompleteText_ = instance.getMessage("WindowMsg_214_Body");
		inputButton_.Init();
		keyBoard_ = new GameObject("keyBoardInput").AddComponent<KeyBoardInput>();
		keyBoard_.transform.parent = base.transform;
		inputCode_.text = string.Empty;
		UIManager.instance.UnlockInput();
	}

	public void setupWindow(Transform commonWindowParent)
	{
		commonWindowParent_ = commonWindowParent;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		headerLabel_.Text = instance.getMessage("SystemMsg_DataAssumption_InputTitle");
		explanationText_.Text = StringUtil.format(instance.getMessage("SystemMsg_DataAssumption_InputInfo"), 3);
		codeBoxHeader_.Text = instance.getMessage("SystemMsg_DataAssumption_InputCodeTop");
		startHikiTsugiTitle_ = instance.getMessage("SystemMsg_DataTransferHeader");
		startHikiTsugiText_ = instance.getMessage("WindowMsg_212_Body");
		hikiTsugiErrorTitle_ = instance.getMessage("WindowMsg_213_Title");
		hikiTsugiErrorText_ = instance.getMessage("WindowMsg_213_Body");
		hikiTsugiCompleteTitle_ = instance.getMessage("WindowMsg_214_Title");
		hikiTsugiCompleteText_ = instance.getMessage("WindowMsg_214_Body");
		windowCallButton_.Text = instance.getMessage("SystemMsg_DataAssumption_InputBtn");
		windowCancelButton_.Text = instance.getMessage("SystemMsg_Cancel");
		inputButton_.Init();
		// No sound name is passed for the call button, because DataTransferCodeCheck plays
		// nt_sys_000 itself.
		HudUtil.setButtonDelegate(windowCallButton_, null, DataTransferCodeCheck);
		HudUtil.setButtonDelegate(windowCancelButton_, "nt_sys_001", delegate
		{
			onClose();
		});
		HudUtil.setButtonDelegate(windowCloseButton_, "nt_sys_001", delegate
		{
			onClose();
		});
		keyBoard_ = new GameObject("keyBoardInput").AddComponent<KeyBoardInput>();
		keyBoard_.transform.parent = base.transform;
		inputCode_.text = string.Empty;
		HudRoot instance2 = ServiceLocator<HudRoot>.Instance;
		mask_.SetSize(instance2.ScreenWidthHalf * 2f, instance2.ScreenHeightHalf * 2f);
		mask_.CalcSize();
	}

	public void onClose()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void startInput()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// blockInput stays set while the keyboard is open and is cleared in its callback. The
		// returned text has line breaks removed and is cut to 25 characters, so a 30-character
		// paste keeps its first 25.
		UIManager.instance.blockInput = true;
		StartCoroutine(keyBoard_.OpenKeyBoard(inputCode_.text, TouchScreenKeyboardType.Default, delegate(string str)
		{
			UIManager.instance.blockInput = false;
			str = str.Replace("\n", string.Empty).Replace("\r", string.Empty);
			if (str.Length > 25)
			{
				str = str.Substring(0, 25);
			}
			inputCode_.text = str;
		}));
	}

	private void DataTransferCodeCheck()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// On Yes, input is locked and a getUserChainViewerID request is queued through RpcQueue.
		// Input is unlocked when the reply arrives, and a null result ends the flow without any
		// window.
		DataTransferConfirm(delegate
		{
			UIManager.instance.LockInput();
			// The code text is captured before the request is queued, so later edits to the field
			// do not change what is sent.
			string inputCode = inputCode_.text;
			int chainViewerId = 0;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApiClient = (WebApiClient)sender;
				webApiClient.getUserChainViewerID(inputCode, delegate(object result)
				{
					UIManager.instance.UnlockInput();
					if (result != null)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
						chainViewerId = hashAccessor.getInt("chain_viewer_id");
						DataTransferTrigger(chainViewerId);
					}
				});
			});
		});
	}

	private void TransferCodeError()
	{
		// commonWindowParent_ is null after Setup and holds the passed transform after
		// setupWindow.
		commonWindow.pushOneButtonWindow(hikiTsugiErrorTitle_, hikiTsugiErrorText_, "OK", null, null, windowDepth_, commonWindowParent_);
	}

	private void DataTransferConfirm(Action yesAction)
	{
		// Input stays locked while the confirm window is shown, and the first delegate passed to
		// the window unlocks it. yesAction runs only when the window reports Yes.
		UIManager.instance.LockInput();
		commonWindow.pushYesNoWindow(startHikiTsugiTitle_, startHikiTsugiText_, delegate
		{
			UIManager.instance.UnlockInput();
		}, delegate(Hashtable hashTable)
		{
			if (commonWindow_ContentYesNo.isResultYes(hashTable))
			{
				yesAction();
			}
		}, windowDepth_, commonWindowParent_);
	}

	private void DataTransferTrigger(int chainViewerId)
	{
		// Only -1 leads to the error window; every other value, including 0, is treated as a
		// completed transfer.
		if (chainViewerId == -1)
		{
			TransferCodeError();
		}
		else
		{
			DataTransferComplete(chainViewerId);
		}
	}

	private void DataTransferComplete(int loginId)
	{
		commonWindow.pushOneButtonWindow(hikiTsugiCompleteTitle_, hikiTsugiCompleteText_, "OK", null, delegate
		{
			// Pressing OK restarts the game without a notification.
			ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
		}, windowDepth_, commonWindowParent_);
	}

	private void OnDestroy()
	{
		UnityEngine.Object.Destroy(keyBoard_.gameObject);
	}
}
