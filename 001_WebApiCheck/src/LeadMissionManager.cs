/*
 * Holds the lead mission and hint data and refreshes them from server responses. Mission data
 * arrives either under "missions" in another API's response or from the mission check call. Either
 * way, loadDataAndNewCheck reloads the holder and, for newly cleared missions, refreshes the news
 * counts and announces each one in turn. Requests go through the sequential RPC queue, and finish
 * callbacks run after the data has been loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class LeadMissionManager
{
	public LeadMissionManager()
	{
		dataHolder_ = new LeadMissionDataHolder();
		hintDataHolder_ = new MissionHintDataHolder();
	}

	public LeadMissionDataHolder DataHolder
	{
		get { return dataHolder_; }
	}
	public MissionHintDataHolder HintDataHolder
	{
		get { return hintDataHolder_; }
	}

	public void loadFromOtherApi(Hashtable hash)
	{
		HashAccessor ha = new HashAccessor (hash);

		if (!ha.hasKey("missions")) {
			return;
		}
		loadDataAndNewCheck(ha.getHash("missions"));
	}

	public void loadDataAndNewCheck(Hashtable hash)
	{
		// The holder returns the missions that became cleared with this load; an empty list skips
		// both the refresh and the announcements.
		List<LeadMissionData> clearList = dataHolder_.loadAndCheckNewClear(hash);

		if (0 < clearList.Count) {
			HudNewMarkerManager newMng = Singleton<HudNewMarkerManager>.Instance;
			newMng.loadNewsCount(null);
			OneTimeCoroutineCaller.call(() => announceRoutine(clearList));
		}
	}

	IEnumerator announceRoutine(List<LeadMissionData> missionList)
	{
		// Each announcement holds the loop until its close callback clears isWait, so only one is
		// shown at a time.
		bool isWait = true;

		System.Action endCallback = () => {
			isWait = false;
		};
		
		// メッセージが多くて迷子になるので一部一部見せていく
		for (int i = 0; i < missionList.Count; i++) {
			string viewTitle = StringUtil.clamp(missionList[i].TitleMsg, 10);
			
			// Set before show so a close that fires inside show is not lost; the loop still re-arms
			// for the next mission.
			isWait = true;
			HudMain.Instance.Generic.LeadMissionAnnounce.show(viewTitle, endCallback);
			
			while(isWait)
			{
				yield return null;
			}
		}
	}
	
	/// <summary>
	/// The finish callback runs whether or not a result arrived. The hint list is loaded only when
	/// isGetHint is set, which also sends 1 instead of 0 to the check call.
	/// </summary>
	public void callCheckApi(Action finishCallback, bool isGetHint = false)
	{
		ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			
			api.missionCheck((result) => {
				if (result != null) {
					Hashtable hash = (Hashtable)result;
					loadDataAndNewCheck(hash);
					if(isGetHint && hash.ContainsKey("hint_list")) {
						hintDataHolder_.load((Hashtable)hash["hint_list"]);
					}
				}
				if (finishCallback != null) {
					finishCallback();
				}
			},(!isGetHint ? 0 : 1)
			);
		});
	}
	public void callHintListApi(Action finishCallback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential((object sender) => {
			WebApiClient api = (WebApiClient)sender;
			
			api.missionHintList((result) => {
				if (result != null) {
					Hashtable hash = (Hashtable)result;
					hintDataHolder_.load(hash);
				}
				if (finishCallback != null) {
					finishCallback();
				}
			});
		});
	}

	/// <summary>
	/// Counts down from 1 when the check call finishes, then runs finishCallback on a later frame.
	/// </summary>
	IEnumerator initiateCallApiRoutine(Action finishCallback)
	{
		int waitCount = 1;

		System.Action finishApiCb = () => {
			waitCount--;
		};
		
		callCheckApi(finishApiCb, true);
		
		while (0 < waitCount) {
			yield return null;
		}
		if (finishCallback != null) {
			finishCallback();
		}
	}

	public void initiateCallApi(Action finishCallback)
	{
		OneTimeCoroutineCaller.call(() => initiateCallApiRoutine(finishCallback));
	}

	public bool isCallInitiateHintApi_ = true;

	private LeadMissionDataHolder dataHolder_;
	private MissionHintDataHolder hintDataHolder_;
}
