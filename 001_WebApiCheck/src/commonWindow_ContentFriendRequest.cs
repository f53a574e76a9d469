/*
 * Asks the player to confirm a friend request to the player in "target", showing that player's
 * card and an editable request message. setup sets the message, the yes/no labels and the input
 * limits, and when "chageText" is true it adds a handler that opens an input window through
 * toInput. returnYesHash and returnNoHash send back "ans" with the current message and destroy the
 * player card.
 */
using System;
using System.Collections;
using UnityEngine;

public class commonWindow_ContentFriendRequest : commonWindow_ContentBase
{
	#region 変数
	[SerializeField]
	private Transform playerRoot_;
	[SerializeField]
	private TextMesh msg_;
	[SerializeField]
	private BTButton inputArea_;

	private PlayerInfo info_;			// プレイヤー情報
	private PlayerListObject object_;	// プレイヤー情報オブジェクト
	private string message_ = null;
	private bool isChangeMsg_	= false;
	private int  inputMaxLine_			= 0;
	private int  inputMaxOneLineLength_ = 0;

	/// <summary>
	/// These are init hash keys for the input limits; when a key is absent its limit stays 0.
	/// </summary>
	public static readonly string lineKey_				= "line";
	public static readonly string oneLineLengthKey_	= "oneLineLength";
	#endregion


	#region メソッド
	/// <summary>
	/// 初期化
	/// </summary>
	public override void setup(Hashtable hash, toBackCall toBack)
	{
		info_ = (PlayerInfo)hash["target"];//モンスター情報

		message_						= hash[commonWindow.messageKey_g].ToString();
		msg_.text = message_;

		// 「はい」「いいえ」ボタンの設定
		if(hash.ContainsKey("yesString"))
		{
			// Button labels fall back to "Yes" and "No" when the hash gives none.
			transform.FindChild("yes").GetComponent<BTButton>().Text = hash["yesString"].ToString();
		}
		else
		{
			transform.FindChild("yes").GetComponent<BTButton>().Text = "Yes";
		}
		if(hash.ContainsKey("noString"))
		{
			transform.FindChild("no").GetComponent<BTButton>().Text = hash["noString"].ToString();
		}
		else
		{
			transform.FindChild("no").GetComponent<BTButton>().Text = "No";
		}

		if (hash.ContainsKey ("chageText"))
		{
			isChangeMsg_ = (bool)hash ["chageText"];
			if(isChangeMsg_)
			{
				inputArea_.SetValueChangedDelegate ( delegate(IUIObject obj) 
				{
					toInput();
				});
			}
		}
		if (hash.ContainsKey (lineKey_))
		{
			inputMaxLine_ = (int)hash [lineKey_];
		}

		if (hash.ContainsKey (oneLineLengthKey_))
		{
			inputMaxOneLineLength_ = (int)hash [oneLineLengthKey_];
		}

		GameObject tempObj = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "playerObject"));
		object_ = tempObj.GetComponent<PlayerListObject>();
		tempObj.transform.parent = playerRoot_;
		tempObj.transform.localPosition = Vector3.zero;

		//プレイヤー情報の設定
		object_.setView(info_);
		
		// 基底クラスの初期化
		base.setup(hash, toBack);
	}

	private void toInput()
	{
		soundPlayer_.sePlay("nt_sys_000");

		// The window is shifted by 10 on z while the input window is open and shifted back by the
		// same amount in the callback, so the two steps must stay paired.
		base.transform.parent.localPosition += Vector3.forward * 10.0f; 
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;

		String titleMsg		= instance.getMessage ("WindowMsg_057_Title");
		// The body text is formatted with the per-line length first and the line count second.
		String contentsMsg	= StringUtil.format (instance.getMessage ("WindowMsg_057_Body"), inputMaxOneLineLength_, inputMaxLine_);
		commonWindow.pushInputWindow (titleMsg, contentsMsg, message_, inputMaxLine_, inputMaxOneLineLength_, null, delegate(Hashtable hashTable)
		{
			transform.parent.localPosition += Vector3.back * 10.0f;
			// The message changes only on a yes answer that carries a message; any other result
			// keeps the old one.
			if (commonWindow_ContentYesNo.isResultYes (hashTable)) {

				if (hashTable.ContainsKey (commonWindow.messageKey_g)) {

					message_ = hashTable [commonWindow.messageKey_g].ToString ();
					msg_.text = message_;
				}
			}
		} );
	}

	/// <summary>
	/// 申請するを返して終了
	/// </summary>
	void returnYesHash()
	{
		// An empty or whitespace-only message stops the request and shows a notice instead, and
		// this window stays open.
		if(StringUtil.isEmptyOrWhiteSpace(message_))
		{
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow( instance.getMessage("WindowMsg_223_Title"), instance.getMessage("WindowMsg_223_Body"), instance.getMessage("SystemMsg_OK"), null, null, -30f,null);
			return;
		}

		soundPlayer_.sePlay ("nt_sys_000");

		Hashtable	retHash = new Hashtable();
		retHash.Add ("ans", "yes");
		retHash.Add (commonWindow.messageKey_g, message_);

		// The player card's monster icon is freed before its object is destroyed.
		object_.freeMonsterIcon();
		Destroy(object_.gameObject);
        
		toBackCallback_(retHash);
		return;
	}

	/// <summary>
	/// 申請しないを返して終了
	/// </summary>
	void returnNoHash()
	{
		soundPlayer_.sePlay ("nt_sys_001");

		Hashtable	retHash = new Hashtable();
		// A no answer still returns the message, so the caller sees what was typed.
		retHash.Add ("ans", "no");
		retHash.Add (commonWindow.messageKey_g, message_);

		object_.freeMonsterIcon();
		Destroy(object_.gameObject);
        
		toBackCallback_(retHash);
	}
	#endregion
}
