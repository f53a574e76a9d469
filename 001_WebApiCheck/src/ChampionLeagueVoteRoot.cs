/*
 * Runs a HUD scene with two tabs, a vote list and a defence log, both built from one vote response
 * fetched at start. onStart sets up the header and back-key handling and fills the term text. It
 * then waits on getVoteData until voteHash_ is filled, and only after that reads the state, the
 * detail rows and the open and group ids from it. Each panel is set up the first time its tab is
 * shown and reused afterwards. A log user id left in MiniRankingDataHolder makes the log tab open
 * first, and the first log setup consumes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ChampionLeagueVoteRoot : HudScenePrefab
{
	[Serializable]
	class ListSliderPos
	{
		public float listSize_;
		public Vector3 listPos_ = Vector3.zero;
		public float sliderSize_;
		public Vector3 sliderPos_ = Vector3.zero;
		public float upperCoverSize_;
	}

	[SerializeField]
	Transform rootPos_;
	[SerializeField]
	SpriteText info_;
	[SerializeField]
	UIButton term_;
	[SerializeField]
	SpriteText termText_;
	[SerializeField]
	UIRadioBtn voteTab_;
	[SerializeField]
	UIRadioBtn replayTab_;
	[SerializeField]
	Transform listItemsRoot_;
	[SerializeField]
	SpriteText emptyListMessage_;
	[SerializeField]
	RankingMenu subMenu_;
	[SerializeField]
	BTButton upperListCover_;
	[SerializeField]
	ListSliderPos outTopObjectList_;
	[SerializeField]
	ListSliderPos inTopObjectList_;
	[SerializeField]
	Transform readyPanelPos_;
	[SerializeField]
	ChampionLeagueVotePanel_Vote votePanel_;
	[SerializeField]
	ChampionLeagueVotePanel_Log logPanel_;

	/// <summary>
	/// Open and group ids read from the vote response; they are only passed on to the log panel's
	/// setup.
	/// </summary>
	int nowViewOpenId_;
	int nowViewGroupId_;
	Action toHomeCallback_;

	/// <summary>
	/// Gate for toBack: back closes the scene only while this is true, and it starts true.
	/// </summary>
	bool isNowRanking_ = true;
	SoundPlayer soundPlayer_;
	/// <summary>
	/// Key under which callers pass the home action in initHash.
	/// </summary>
	public static readonly string homeDelegateKey_g = "home";
	LeagueBattleCommonData.HoldState state_;

	/// <summary>
	/// One entry per row of the response's detail table, in index order, handed to the log panel.
	/// </summary>
	List<MiniRankingListItem.UserData> userDataList_ = new List<MiniRankingListItem.UserData>();
	MessageTableAccessor msgTable_;
	long matchingAt_;
	HashAccessor voteHash_;
	/// <summary>
	/// -1 means no preselected user; any other value opens the log tab first and is reset to -1 by
	/// the first log setup.
	/// </summary>
	int logUserId_ = -1;


	protected override IEnumerator onStart(Hashtable initHash)
	{
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		voteTab_.Text = string.Empty;
		replayTab_.Text = string.Empty;
		term_.Text = msgTable_.getMessage("MiniRankingMsg_Period");

		logPanel_.gameObject.SetActive(false);

		// Per-language scale factors handed to getScale for the vote tab label; the info text
		// below gets its own list.
		localizeTextScale.LangScale[] langList = new localizeTextScale.LangScale[1]
		{
			new localizeTextScale.LangScale("de".ToString(),0.8f)
		};
		voteTab_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(langList, voteTab_.spriteText.transform);

		localizeTextScale.LangScale[] infoLangList = new localizeTextScale.LangScale[3]
		{
			new localizeTextScale.LangScale("de".ToString(),0.7f),
			new localizeTextScale.LangScale("fr".ToString(),0.7f),
			new localizeTextScale.LangScale("es".ToString(),0.7f)
		};
		info_.transform.localScale = localizeTextScale.Instance.getScale(infoLangList, info_.transform);


		// The header layout and back-key action pushed here are popped in onClose, which needs the
		// saved action id.
		HudMain.Instance.pushLayout("header");
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		HudMain.Instance.Generic.setupHeader(msgTable_.getMessage("HeaderMsg_113"), toBack, toHome, () => { HudMain.Instance.Generic.openHelpWindow("Html_Guide82");});

		// Without this key toHomeCallback_ stays null and toHome does nothing.
		if (initHash.Contains(homeDelegateKey_g))
		{
			toHomeCallback_ = (Action)initHash[homeDelegateKey_g];
		}

		LeagueBattleCommonData data = Singleton<LeagueBattleCommonData>.Instance;
		matchingAt_ = data.MatchingAt;
		setInfoText(string.Empty, data.StartAt, data.EndAt);

		// The log user id is copied out before the holder is cleared so the value survives; the
		// holder is filled again from the detail data below.
		logUserId_ = Singleton<MiniRankingDataHolder>.Instance.champLogUserId;
		Singleton<MiniRankingDataHolder>.clear();

		// Polls once per frame until getVoteData's callback sets the flag; voteHash_ is null until
		// then, so nothing below may run earlier.
		bool isEndDetail = false;
		getVoteData(() => { isEndDetail = true;});
		while (!isEndDetail)
		{
			yield return null;
		}

		// Without a state key, state_ keeps its default value.
		if (voteHash_.hasKey("state"))
		{
			state_ = (LeagueBattleCommonData.HoldState)voteHash_.getInt("state");
		}

		if (voteHash_.hasKey("detail"))
		{
			HashAccessor voteDetail = voteHash_["detail"];
			// Detail rows are keyed by their index as strings, so the loop reads keys "0" to
			// Count-1.
			for (var i = 0; i < voteDetail.Count; i++) 
			{
				MiniRankingListItem.UserData userData = new MiniRankingListItem.UserData(voteDetail[i.ToString()]);
				userDataList_.Add(userData);
			}
			Singleton<MiniRankingDataHolder>.Instance.Init(voteHash_["detail"]);
		}

		nowViewOpenId_ = voteHash_.getInt("open_id");
		nowViewGroupId_ = voteHash_.getInt("group_id");


		// The Ready state labels the first tab for voting; any other state labels it for watching.
		if (state_ == LeagueBattleCommonData.HoldState.Ready)
		{
			voteTab_.Text = msgTable_.getMessage("MiniRankingMsg_Vote_Tab");
		}
		else
		{
			voteTab_.Text = msgTable_.getMessage("MiniRankingMsg_Watch_Tab");
		}

		replayTab_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_DefenceLog");

		// Handlers are attached only now, after voteHash_ and state_ are known, because both tab
		// handlers build panels from them.
		setDelegateBtns();

		// ログタブから開く場合はログを先に表示する
		if (logUserId_ != -1)
		{
			replayTab_.Value = true;
		}
		else
		{
			changeVoteList();
		}
	}

	/// <summary>
	/// Queues the getVote call on the RPC queue so it runs in sequence with other requests. A
	/// non-null result is stored in voteHash_ and then callback is called; a null result leaves
	/// voteHash_ as it was and does not call callback.
	/// </summary>
	void getVoteData(Action callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApi = (WebApiClient)sender;
			webApi.getVote(delegate(object result)
			{
				HashAccessor hashAcc = null;
				if (result != null)
				{
					hashAcc = new HashAccessor((Hashtable)result);
					voteHash_ = hashAcc;
					if (callback != null)
					{
						callback();
					}
				}
			});
		});
	}

	/*===============================================
		Set ボタンコールバック
	===============================================*/
	void setDelegateBtns()
	{
		// Each handler acts only when its own tab becomes selected, so the deselect event of the
		// other tab is ignored.
		voteTab_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (voteTab_.Value)
			{
				soundPlayer_.sePlay("nt_sys_000");
				changeVoteList();
			}
		});

		replayTab_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			if (replayTab_.Value)
			{
				soundPlayer_.sePlay("nt_sys_000");
				changeReplayList();
			}
		});
	}

	/// <summary>
	/// Shows the log panel and sets it up only while it is not yet set up. The defender is the
	/// preselected log user if there is one, else the vote panel's top-ranked user: logUserId_ -1
	/// and TopVoteRankUserId 42 give 42.
	/// </summary>
	void changeReplayList()
	{
		votePanel_.gameObject.SetActive(false);
		logPanel_.gameObject.SetActive(true);
		
		if (!logPanel_.IsSetup)
		{
			int defenserUserId = logUserId_ == -1 ? votePanel_.TopVoteRankUserId : logUserId_;
			logPanel_.setup(defenserUserId, state_, matchingAt_, toBack, userDataList_, nowViewOpenId_, nowViewGroupId_);
			// Consumed so that the preselection applies only once.
			logUserId_ = -1;
		}
	}

	/// <summary>
	/// Hides the log panel, sets up the vote panel from voteHash_ only if it is not set up yet,
	/// then shows it.
	/// </summary>
	void changeVoteList()
	{
		logPanel_.gameObject.SetActive(false);

		if (!votePanel_.IsSetup)
		{
			votePanel_.setup(voteHash_, state_, matchingAt_);
		}

		votePanel_.gameObject.SetActive(true);
	}


	/// <summary>
	/// Hides the term button unless both times are positive; otherwise puts both Unix times,
	/// formatted by the time formatter, into the term message. Info text that does not start with
	/// "RGBA" gets a black color tag in front, so the empty string from onStart leaves info_
	/// holding just that tag.
	/// </summary>
	void setInfoText(string info, long startTime = 0, long endTime = 0)
	{
		
		if (startTime <= 0 || endTime <= 0)
		{
			term_.gameObject.SetActive(false);
		}
		else
		{
			term_.gameObject.SetActive(true);
			TimeFormatter timeFmt = Singleton<TimeFormatter>.Instance;
			termText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_RankingTermInfo"), 
				timeFmt.formatDateTime_YMDHM_slash(ClockTimer.getDateTimeByUnixTime(startTime)), 
				timeFmt.formatDateTime_YMDHM_slash(ClockTimer.getDateTimeByUnixTime(endTime)));
		}

		if (!info.StartsWith("RGBA"))
		{
			info = StringUtil.getColorTag(ColorTmp.Black_) + info;
		}

		info_.Text = info;
	}


	/// <summary>
	/// Ignored unless this scene is in front and not already being deleted; otherwise closes the
	/// scene through onDelete.
	/// </summary>
	void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}

		if (isNowRanking_)
		{
			onDelete();
		}
	}

	/// <summary>
	/// Same guard as toBack, then runs the caller's home action if one was passed.
	/// </summary>
	void toHome()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}

		if (toHomeCallback_ != null)
		{
			toHomeCallback_();
		}
	}



	/// <summary>
	/// Destroys the list items root and undoes the layout and back-key pushes made in onStart.
	/// </summary>
	protected override IEnumerator onClose()
	{
		Destroy(listItemsRoot_.gameObject);

		HudMain.Instance.popLayout();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield break;
	}
}
