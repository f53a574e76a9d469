/*
 * Fills a profile panel from a HashAccessor of profile data and wires its buttons according to the
 * display mode. Setup must run first: it decides which buttons are visible and what they do, then
 * writes level, name, introduction, friend count, ID and experience bar. Editing the introduction
 * and renaming both check canEditIntroduction_, which only Mypage mode sets true, so those paths
 * do nothing in other modes. Introduction edits go to the server through the RPC queue; renames go
 * through InsertEventRenameEdit, and paid renames first run a gem check in a coroutine.
 */
using System.Collections;
using UnityEngine;

public class ProfileUser : MonoBehaviour
{
	#region SerializeField

	[SerializeField]
	private SpriteText userLevel_;

	[SerializeField]
	private TextMesh userName_;

	[SerializeField]
	private TextMesh userProfile_;

	[SerializeField]
    private SpriteText friendNum_;

    [SerializeField]
    private SpriteText userId_;

    [SerializeField]
	private UIButton nameEditBtn_;

	[SerializeField]
	private BTProgressBar userExp_;

	[SerializeField]
	private UIButton editIntroduction_;

	[SerializeField]
	private UIButton warningButton_;

    #endregion SerializeField
	/// <summary>
	/// Holds either the server's introduction or the default message when that was empty; it is
	/// also the text pre-filled in the edit window.
	/// </summary>
	private string introduction_ = string.Empty;
	private string currentName_ = string.Empty;
    private bool canEditIntroduction_ = false;

	public bool CanEditIntroduction
	{
		// Keeps the flag and the edit button's visibility in step, so anything hidden here is also
		// refused by changeProfile, rename and renameWithCost.
		set
		{
			this.canEditIntroduction_ = value;
			this.editIntroduction_.gameObject.SetActive(value);
		}
	}

	public void Setup(int userID, HashAccessor profileHA, Profile.Mode mode)
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		// Only Mypage binds the edit and rename buttons; the other two modes hide them and shift
		// the name down, and only OtherProfile keeps the warning button.
		switch(mode)
		{
		case Profile.Mode.Mypage:
			this.editIntroduction_.Text = message.getMessage("SystemMsg_Edit");
			this.editIntroduction_.SetValueChangedDelegate(delegate(IUIObject obj){ this.changeProfile(); });
			this.CanEditIntroduction = true;
			this.setRenameBtn(profileHA);
			this.warningButton_.gameObject.SetActive(false);
			break;
		case Profile.Mode.OtherProfile:
			this.editIntroduction_.gameObject.SetActive(false);
			this.CanEditIntroduction = false;
			this.nameEditBtn_.gameObject.SetActive(false);
			this.warningButton_.Text = message.getMessage("SystemMsg_Warning");
			this.warningButton_.SetValueChangedDelegate((IUIObject obj) => 
				{
					// guild_id is read when the button is pressed, not when Setup runs.
					this.openNoticeWindow(userID, profileHA.getInt("guild_id"));	
				});
			this.moveUserNameInProfileWin();
			break;
		case Profile.Mode.MyProfile:
			this.editIntroduction_.gameObject.SetActive(false);
			this.CanEditIntroduction = false;
			this.nameEditBtn_.gameObject.SetActive(false);
			this.warningButton_.gameObject.SetActive(false);
			this.moveUserNameInProfileWin();
			break;
		}
			
		string msg = message.getMessage("SystemMsg_LevelValue");
		this.userLevel_.Text = StringUtil.format(msg, profileHA.getInt("level"));

		this.userName_.text = profileHA.getString("name");
		this.currentName_ = this.userName_.text;
		this.introduction_ = profileHA.getString("introduction");
		// An empty introduction is replaced by the default message, so the field never shows
		// blank.
		if(this.introduction_.Length == 0)
		{
			this.introduction_ = message.getMessage("SystemMsg_SelfIntroduction_Default");
		}
		this.userProfile_.text = this.introduction_;

        // The format message gets two values, the current and the maximum friend count.
        this.friendNum_.Text = StringUtil.format(message.getMessage("SystemMsg_ShopPossessionNumber"), profileHA.getInt("friend_count"), profileHA.getInt("max_friend_count"));
        this.friendNum_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_Friend");

        this.userId_.Text = userID.ToString();
        this.userId_.transform.parent.GetComponent<UIButton>().Text = message.getMessage("SystemMsg_UserId");


		// Without an exp key the whole experience bar's parent is hidden.
		if(profileHA.hasKey("exp") == true)
		{
			int justBeforeMaxExp = 0;
			int level = profileHA.getInt("level");
			// At level 1 nothing is subtracted; above it, the table total for the current level is
			// taken off both values so the bar shows progress within the level.
			if(level > 1)
			{
				justBeforeMaxExp = (int)Singleton<User_levelupTableAccessor>.Instance.getTotal_exp(level.ToString());
			}
			// Example: table total 1000, exp 1500, next_level_exp 2000 gives 500 and 1000, a rate
			// of 0.5 and the label "500/1,000".
			int exp = profileHA.getInt("exp") - justBeforeMaxExp;
			int nextLevelExp = profileHA.getInt("next_level_exp") - justBeforeMaxExp;
            // Zero exp sets the rate directly, so a zero nextLevelExp cannot produce 0/0 here;
            // other values are clamped to 0..1.
            if (exp == 0)
            {
                this.userExp_.Rate = 0.0f;
            }
            else
            {
                this.userExp_.Rate = Mathf.Clamp((float)exp / (float)nextLevelExp, 0.0f, 1.0f);
            }
			string userExpTemplate = "{0:N0}/{1:N0}";
			this.userExp_.GetComponent<BTButton>().Text = StringUtil.format(userExpTemplate, exp, nextLevelExp);
		}
		else
		{
			this.userExp_.transform.parent.gameObject.SetActive(false);
		}
		localizeTextScale.Instance.scalingTextToButton(this.nameEditBtn_, 16f);
		localizeTextScale.Instance.scalingTextToButton(this.editIntroduction_, 16f);
	}

	/// <summary>
	/// Shifts level and name down 16 units and resizes the introduction button's parent to 538 by
	/// 34.
	/// </summary>
	public void moveUserNameInProfileWin(){
		// フレンド、フォローの位置に投稿ユーザーのステータス表示があたった時
		this.userLevel_.transform.localPosition += Vector3.down*16;
		this.userName_.transform.localPosition += Vector3.down*16;
		this.userProfile_.transform.parent.GetComponent<UIButton>().SetSize(538, (float) 34);
	}

	private void setRenameBtn(HashAccessor profileHA)
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		nameEditBtn_.Text = message.getMessage("SystemMsg_ChangePlayerName");

		// When renaming is disabled by the defines table the button is hidden; otherwise a
		// renamed_count below 1 gives the free rename, and a missing key counts as 1, so it
		// defaults to the paid path.
		if (Singleton<DefinesTableAccessor>.Instance.getValueBool("userRenameEnable"))
		{
			//リネームは初回は無料、2回目以降はジェム使用
			if (profileHA.getInt("renamed_count", 1) < 1)
			{
				this.nameEditBtn_.SetValueChangedDelegate((IUIObject obj) => { rename(); });
			}
			else
			{
				this.nameEditBtn_.SetValueChangedDelegate((IUIObject obj) => { renameWithCost(); });
			}
		}
		else
		{
			this.nameEditBtn_.gameObject.SetActive(false);
		}
	}

	private void changeProfile()
	{
        // Guards against the callback firing when editing is not allowed for this mode.
        if (!this.canEditIntroduction_)
        {
            return;
        }

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		// コールバック用Buttonメソッドの先頭で、必ずSEを鳴らす
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		//自己紹介ポップアップ
		commonWindow.pushInputWindow(
			msgTA.getMessage("WindowMsg_138_Title"),
            msgTA.getMessage("WindowMsg_138_Body"),
            this.introduction_,
			20,
			null, 
			delegate(Hashtable hashTable)
			{
				bool isYes = commonWindow_ContentYesNo.isResultYes(hashTable);
				if(isYes == true)
				{
					// The entered text is read from the window's result table under messageKey_g.
					string newIntroduction = hashTable[commonWindow.messageKey_g].ToString();

					// Blank or whitespace-only input shows a notice and sends nothing.
					if (StringUtil.isEmptyOrWhiteSpace(newIntroduction))
					{
						commonWindow.pushOneButtonWindow(
							msgTA.getMessage("WindowMsg_223_Title"),
							msgTA.getMessage("WindowMsg_223_Body"),
							msgTA.getMessage("SystemMsg_OK"), null, null);
					}
					else
					{
						// The new text is stored before the server replies, so a rejected text
						// stays in introduction_ while the label keeps the old one.
						this.introduction_ = newIntroduction;
						ServiceLocator<RpcQueue>.Instance.sequential(
							(object sender) =>
							{
								WebApiClient webApiClient = (WebApiClient)sender;

								webApiClient.setIntroduction(
									this.introduction_,
									(object result) =>
									{
										// A result of 0 means accepted and updates the label; any
										// other code goes to introductionError.
										int error = int.Parse(((Hashtable)result)["result"].ToString());
										if (error == 0)
										{
											this.userProfile_.text = this.introduction_;
											return;
										}
										this.introductionError(error);
									}
								);
							}
						);
					}
				}
			},
			"Yes",
			"No"
		);
    }

	private void introductionError(int error)
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

		// Only codes -4 and -3 show a window; any other nonzero code is silently ignored.
		switch (error)
		{
			//差し替え文字が使われている場合エラー
			case -4:
				commonWindow.pushOneButtonWindow(	
					msgTA.getMessage("WindowMsg_141_Title"),
					msgTA.getMessage("WindowMsg_141_Body"),
					msgTA.getMessage("SystemMsg_Confirmation"),
					null,
					delegate(Hashtable ha2){ },
					0f);
				break;

			//NGワードが入っている場合
			case -3:
				commonWindow.pushOneButtonWindow(
					msgTA.getMessage("WindowMsg_140_Title"),
					msgTA.getMessage("WindowMsg_140_Body"),
					msgTA.getMessage("SystemMsg_Confirmation"),
					null,
					delegate(Hashtable ha2){ },
					0f);
				break;
		}
	}

	private void openNoticeWindow(int userId, int guildId)
	{
		// コールバック用Buttonメソッドの先頭で、必ずSEを鳴らす
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		ProfileNoticeWindow.pushNoticeWindow(userId, guildId);
	}

	public void setDebugAction(System.Action debugAction)
	{
		// The debug child lives under the edit button, so nothing is done when that button is
		// hidden.
		if (this.editIntroduction_.gameObject.activeSelf == false)
		{
			return;
		}

		UIButton button = this.editIntroduction_.transform.FindChild("debug").GetComponent<UIButton>();
		if (debugAction == null)
		{
			button.gameObject.SetActive(false);
			return;
		}

		// A non-null action is bound to the child button, which otherwise stays active.
		button.SetValueChangedDelegate(en => debugAction());
	}

    /// <summary>
    /// needCost is passed to the editor; only renameFlow calls this with true.
    /// </summary>
    private void rename(bool needCost = false)
    {
        if (this.canEditIntroduction_ == false)
        {
            return;
        }

		// コールバック用Buttonメソッドの先頭で、必ずSEを鳴らす
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	
		InsertEventRenameEdit edit = new InsertEventRenameEdit();
        edit.isNeedCost_ = needCost;
		edit.play(this.currentName_, null, () => {
			// After a successful rename the button is rebound, so every later press goes through
			// renameWithCost.
			if(edit.isSuccessRename_) {
				this.userName_.text = edit.getNewName();
				this.currentName_ = this.userName_.text;
				// 2回目以降の改名に切り替え
				this.nameEditBtn_.SetValueChangedDelegate((IUIObject obj) => { renameWithCost(); });
			}
		});
    }

    /// <summary>
    /// Asks the user to confirm spending the configured gem cost before starting renameFlow.
    /// </summary>
    private void renameWithCost()
    {
        if (!this.canEditIntroduction_)
        {
            return;
        }

		// コールバック用Buttonメソッドの先頭で、必ずSEを鳴らす
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushUseResource2WayWindow
			(	msgTA.getMessage("WindowMsg_535_Title"),
              	msgTA.getMessage("WindowMsg_535_Body"),
				DataModel.MoneyType.Gem,
				Singleton<DefinesTableAccessor>.Instance.getValueInt("costToRename"),
              	null,
				delegate(Hashtable hash) {
               		// Only a button index of "1" starts the flow; a null result or any other index
               		// does nothing.
               		if (hash != null && "1" == hash[commonWindow.buttonIndex_g].ToString())
					{
                    	this.StartCoroutine(this.renameFlow());
                	}
				},
				"SystemMsg_Yes",
				"SystemMsg_No"
			);
    }

    private System.Collections.IEnumerator renameFlow()
    {
        DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
        // The cost is read again here, so it matches what the confirmation window showed only if
        // the defines table has not changed.
        int cost = definesTable.getValueInt("costToRename");

        // ジェムが無い場合
        if(cost > UserDataHolder.Own.Status.WalletGem.Value)
        {
            bool isCompleteBuyGem = false;
            // When the wallet holds fewer gems than the cost, the purchase flow runs first and
            // reports through the callback whether it completed.
            System.Collections.IEnumerator enumerator = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
                () => cost,
                (bool b) => { isCompleteBuyGem = b; }
            );
            // The purchase enumerator is stepped inline and each value yielded, so this coroutine
            // waits on the same frames it does.
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
            // If the purchase did not complete, the rename is abandoned.
            if(isCompleteBuyGem == false)
            {
                yield break;
            }

            this.rename(true);
        }
        else
        {
            this.rename(true);
        }

        yield break;
    }

	/// <summary>
	/// Shows or hides the whole panel object.
	/// </summary>
	public void SetActive(bool isActive)
	{
		this.gameObject.SetActive(isActive);
	}
}
