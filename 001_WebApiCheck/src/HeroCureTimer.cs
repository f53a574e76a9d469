/*
 * Shows the remaining time of the current dragon's cure charge, a radial gauge driven by its HP
 * ratio, and the gem cost to cut the time. setup must run first. update has a lowercase name, so
 * Unity does not call it and the owner must. When the charge's end event fires, cutTimeCallback
 * hides the timer, drops the charge and runs the callback given to setup.
 */
using System;
using UnityEngine;

public class HeroCureTimer : MonoBehaviour {
	[SerializeField]
	CircleGauge gage_;					//放射状ゲージ
	[SerializeField]
	SpriteText timeText_;				//時間表記
	[SerializeField]
	SpriteText costText_;				//必要資金
	[SerializeField]
	SpriteText titleText_;				//「命を分け与える」

	public UIButton CutTimeButton { get { return gage_.Button; } }
	PoliticTimeCharge timeCharge_;		//時間計測
	public PoliticTimeCharge TimeCharge { get { return timeCharge_; } }
	TimeFormatter fornatter_;
	DragonDataContainer dragonContainer_;
	System.Action callback_;

	/// <summary>
	/// 初期化処理
	/// </summary>
	public void setup(DragonDataContainer dragonContainer, System.Action callback) {
		dragonContainer_ = dragonContainer;
		fornatter_ = Singleton<TimeFormatter>.Instance;
		timeCharge_ = dragonContainer_.getCureTimeCharge();
		// Returning here skips storing the callback and subscribing to the end event, so no end
		// callback is registered for a full-HP dragon.
		if(timeCharge_.RestSec <= 0) {
			gameObject.SetActive(false);
			return;	//HPが満タンならタイマーは表示しない
		} else {
			gameObject.SetActive(true);
		}
		gage_.Min = 0;
		gage_.Max = 1;
		callback_ = callback;
		float ratio = dragonContainer_.dataDic[dragonContainer_.nowUseDragonId].getNowHpRatio();
		timeCharge_.EndChargeHandler += cutTimeCallback;
		setTime(timeCharge_.RestSec, ratio);
		titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_AnimaHealButton");	//「命を分け与える」

	}

	/// <summary>
	/// 時間カットコールバック
	/// </summary>
	void cutTimeCallback(PoliticTimeCharge.EndChargeEvent obj) {
		gameObject.SetActive(false);
		// Unsubscribes before clearing the reference it needs for that. The null reference then
		// makes update and OnDestroy skip the charge.
		timeCharge_.EndChargeHandler -= cutTimeCallback;
		timeCharge_ = null;
		if(callback_ != null) callback_();
	}

	/// <summary>
	/// 時間をセットする
	/// </summary>
	void setTime(double restTime, float percentage) {
		timeText_.Text = fornatter_.formatTimeSpan_DH_to_S(restTime, true, true);
		// The gauge fills with missing HP, so a ratio of 0.25 gives 0.75.
		gage_.Value = 1.0f - percentage;
	}

	/// <summary>
	/// 時間を更新する
	/// </summary>
	public void update() {
		if(timeCharge_ == null) return;
		setTime(timeCharge_.RestSec, dragonContainer_.dataDic[dragonContainer_.nowUseDragonId].getNowHpRatio());
		costText_.Text = timeCharge_.GemForCutTime.ToString();

	}

	/// <summary>
	/// 削除バグ防止　
	/// ゲーム上は考えられないが他部分のバグで削除されたときに止まらないように
	/// </summary>
	void OnDestroy() {
		if(timeCharge_ != null) {
			timeCharge_.EndChargeHandler -= cutTimeCallback;
		}
	}
}
