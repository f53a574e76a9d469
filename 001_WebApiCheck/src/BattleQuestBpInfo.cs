/*
 * Shows the player's battle points on a gauge, as a count text and as time until full recovery,
 * plus a recovery button that runs the buy flow. setup must run first: it subscribes to the
 * charge-end event, which OnDestroy removes. Update re-reads the points every frame and refreshes
 * through setBp, which also passes the current total to the callback.
 */
using UnityEngine;
using System;

public class BattleQuestBpInfo : MonoBehaviour
{

	[SerializeField]
	private SpriteText bpCount_ = null;
	[SerializeField]
	private SpriteText bpTime_ = null;
	[SerializeField]
	private UIButton bpCure_;
	[SerializeField]
	private SpriteText bpTitle_;
	[SerializeField]
	private BTButton bpGauge_;
	[SerializeField]
	private GaugeController hpGaugeManager_;

	private TimeFormatter timeFormatter_;
	private UserBattlePoint point_ = null;
	private MessageTableAccessor msgTable_ = null;
	private Action<int> setBpCallBack_ = null;
	private bool isSetup_ = false;

	//---------------------------------------------------------------------------

	public bool IsMaxValue
	{
		get{
			// False until setup has assigned point_.
			if(point_ == null){
				return false;
			}
			return	point_.isMaxValue;
		}
	}

	public void setup(Action<int> setBpCallBack){
		// Repeat calls are ignored, so endAction is never subscribed twice.
		if(isSetup_){
			return;
		}
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		timeFormatter_ = Singleton<TimeFormatter>.Instance;
		point_ = UserDataHolder.Own.Status.BattlePoint;
		point_.OncePointTimeCharge.EndChargeHandler += endAction;
		if(bpCure_ != null){
			bpCure_.SetValueChangedDelegate((IUIObject obj) => {
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
                openBPRecoveryWindow();
			});
		}
		setBpCallBack_ = setBpCallBack;
		hpGaugeManager_.Value = point_.Total;
		hpGaugeManager_.DrawValue = point_.Total;
		setBp();
		// Update does nothing until this flag is set.
		isSetup_ = true;
		bpTitle_.Text = msgTable_.getMessage("SystemMsg_Bp");
		if(bpCure_ != null){
			bpCure_.Text = msgTable_.getMessage("SystemMsg_Recovery");
		}
	}

	//---------------------------------------------------------------------------

	/**	
	*	@breif	BP設定
	*/
	public void setBp()
	{
		int nowValue = point_.Total;

		hpGaugeManager_.Max = point_.Capacity;
		hpGaugeManager_.Min = 0.0f;
		// The gauge is clamped to capacity: a total of 120 with capacity 100 shows 100.
		hpGaugeManager_.Value = nowValue < point_.Capacity ? nowValue : point_.Capacity;
		float barDevide =  (float)nowValue / (float)point_.Capacity;
		if(barDevide >= 1.0f)
		{
			barDevide = 1.0f;
		}

		if(bpCure_ != null){
			// The check uses Value, not Total. At or above capacity it shows the full message and
			// hides the recovery button.
			if(point_.Capacity <= point_.Value){
				bpTime_.Text = msgTable_.getMessage("SystemMsg_QuestBpTime");
				bpCure_.gameObject.SetActive(false);
			}else{
				DateTime dtServer = ClockTimer.getDateTimeByUnixTime( point_.FullRecoveryTime );
				DateTime dtLocal = ServiceLocator<ClockTimer>.Instance.ServerDate;
				// Remaining time is the full-recovery server time minus the current server clock.
				TimeSpan ts = dtServer - dtLocal;

				string strRemainTime = Singleton<TimeFormatter>.Instance.formatTimeSpan_HMS_toMS(ts);
				bpTime_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_BpRecovery"),strRemainTime);

				bpCure_.gameObject.SetActive(true);
			}
		}
		
		
		// Above capacity, the over-cap message is used in white. Otherwise the text is plain, e.g.
		// "45/100".
		if(nowValue > point_.Capacity)
		{
			bpCount_.Color = Color.white;
			bpCount_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_BpOver_B"),nowValue,point_.Capacity);
		}else{
			bpCount_.Text = nowValue.ToString() + "/"+ point_.Capacity;
		}
		if (setBpCallBack_ != null)
		{
			setBpCallBack_(nowValue);
        }
	}

	private void openBPRecoveryWindow()
    {
        // The display is refreshed only when the buy flow reports completion.
        StartCoroutine(UserBattlePoint.waitBuyBpFlow((bool isComplete) =>
	    {
		    if (isComplete) {
		        setBp();
		    }
		})); 
	}

	//---------------------------------------------------------------------------

	void Update ()
	{
		// 初期化されていなければ何もしない
		if (!isSetup_) {
			return;
		}
		// Re-fetched every frame, so the displayed data follows the current user status.
		point_ = UserDataHolder.Own.Status.BattlePoint;

		if(point_ == null) {
			return;
		
		} else if (point_.Capacity < point_.Value || bpTime_ == null) {
			return;
		
		} else if (point_.Capacity > point_.Value) {
			// When bpCure_ exists, the setBp below rewrites this text from FullRecoveryTime.
			bpTime_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_BpRecovery")
				, timeFormatter_.formatTimeSpan_DHMS_to_S((double)point_.FullRecoveryTimeSec)
			);
		}

		setBp();
	}

	//---------------------------------------------------------------------------

	/**
	*	BP回復
	*/
	private void endAction(PoliticTimeCharge.EndChargeEvent endEvent)
	{
		// Redraws as soon as a timed charge finishes, without waiting for the next Update.
		setBp();
	}

	//---------------------------------------------------------------------------

	private void OnDestroy()
	{
		// Unsubscribes only when setup subscribed.
		if(isSetup_){
			point_.OncePointTimeCharge.EndChargeHandler -= endAction;
		}
	}

}
