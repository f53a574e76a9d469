/*
 * Builds and runs the login campaign stamp window for one week of a campaign. setup covers the
 * screen with a mask, creates one LoginCampaignStampItem per slot from the rewards hash and adds a
 * larger copy of today's reward. It also writes the texts and the period and adds an optional
 * language-specific header, while startAnim plays today's stamp. The OK button stays disabled
 * until that animation ends. onExit then clears every item, calls the caller's callback and
 * destroys the window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ログインキャンペーンスタンプ用
/// </summary>
public class LoginCampaignStampWindow : MonoBehaviour
{
	const string loginDefaultImg = "login_bnr_001";
	[SerializeField] SpriteText title_;
	[SerializeField] Transform[] itemsPos_;
	[SerializeField] SpriteText todayText_;
	[SerializeField] SpriteText todayDesc_;
	[SerializeField] SpriteText todayRewardDesc_;
	[SerializeField] SpriteText rewardsDesc_;
	[SerializeField] SpriteText loginPeriodDesc_;
	[SerializeField] Transform todayItemsPos_;
	[SerializeField] PackedSprite todayStamp_;
	[SerializeField] UIButton ok_;
	[SerializeField] Transform cmHeaderParent_ = null;
	/// <summary>
	/// 表示用スタンプリスト
	/// </summary>
	List <LoginCampaignStampItem> items_;
	/// <summary>
	/// スタンプデータ
	/// </summary>
	LoginStampData data_;
	System.Action callback_;
	/// <summary>
	/// 現在の日付（何日目のログイン・ログイン日数をcountで割った剰余算・スタンプの個数）
	/// </summary>
	int today_;

	private MessageTableAccessor msgTable_;

	public void setup(LoginStampData data, System.Action callback)
	{
		this.msgTable_ = Singleton< MessageTableAccessor >.Instance;

		// 画面を覆うマスク生成
		var mask = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = this.transform;
		// The mask is sized to the whole screen, twice each half size, and placed 0.2 along
		// forward behind the window content.
		mask.transform.localPosition = Vector3.forward * 0.2f; 
		mask.transform.localScale = Vector3.one;

		var hud = ServiceLocator<HudRoot>.Instance;
		var btn = mask.GetComponent<UIButton>();
		btn.SetSize(hud.ScreenWidthHalf * 2, hud.ScreenHeightHalf * 2);
		btn.CalcSize();

		this.callback_ = callback;
		this.data_ = data;
		// This is today's zero-based slot within the seven-day week. For example, a stampCount of
		// 10 gives (10 - 1) % 7 = 2, the third slot.
		this.today_ =  (data_.stampCount - 1 ) % 7;
		items_ = new List<LoginCampaignStampItem>();
		HudUtil.setButtonDelegate( ok_ , "nt_sys_000", onExit );
		// The coroutine runs up to its first wait right away, hiding today's description and
		// disabling OK. todayStamp_ is hidden on the next line and is shown again only when the 2
		// second wait ends.
		base.StartCoroutine("startAnim");
		todayStamp_.gameObject.SetActive(false);

		// times is the zero based week index, so the reward keys start at day(times * 7 + 1) and
		// cover the number of slots.
		int times =  (data_.stampCount - 1) / 7;

		HashAccessor rewardsHash = new HashAccessor(data_.rewards);
		var itemPrefab = SceneResources.load< GameObject >("globalAssets.unity3d","loginCampaignStampItem");

		for ( int i = 0, count = this.itemsPos_.Length; i < count; i++ ) 
		{
			// With a stampCount of 10, times is 1, so slot 0 reads "day8" and seven slots read
			// day8 to day14. The day label passed to setup still counts from 1.
			string key = "day" + ( i + 1 + times * 7 );
			var dayRewardHash = rewardsHash.getHash(key);
			var rewardAccessor = new HashAccessor(dayRewardHash);
			var reward = new RewardItem(rewardAccessor.getString("item_id"), rewardAccessor.getInt("amount"), 0);
			var go1 = GameObject.Instantiate(itemPrefab)as GameObject; 
			go1.transform.parent = this.itemsPos_[i]; 
			go1.transform.localPosition = Vector3.zero;
			var stampItem = go1.GetComponent< LoginCampaignStampItem >();
			stampItem.setup(i + 1, rewardAccessor.getString("anniversary"), reward, (i <= today_) );
			items_.Add(stampItem);

			if(i == today_)
			{
				var today = reward;

				var go2 = GameObject.Instantiate(itemPrefab)as GameObject; 
				go2.transform.parent = this.todayItemsPos_; 
				go2.transform.localPosition = Vector3.zero;
				var todayItem = go2.GetComponent< LoginCampaignStampItem >();
				todayItem.setupTodayRewardIcon(today, this.todayItemsPos_.transform);
				todayItem.BgBottom.SetActive(false);
				// The today copy is added to items_ so that clear also releases its icon.
				items_.Add(todayItem);

				todayDesc_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_CmLoginBonus_Reward"), today.Name, today.Amount);
			}

			// The last slot's reward gives the closing prize text. Its item name id plus "_s"
			// selects a localized message, which is formatted with the amount.
			if(i == count - 1)
			{
				var localize = Singleton< ItemTableAccessor >.Instance.getNameId(reward.ItemId) + "_s";
				var itemText = Singleton< MessageTableAccessor >.Instance.getLocalMessageFormat(localize, reward.Amount);
				rewardsDesc_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_CampaignLoginBonusLastRewardDesc"), itemText );
			}
		}
		
		this.ok_.spriteText.Text = this.msgTable_.getMessage("SystemMsg_OK");

		string today_text = this.msgTable_.getMessage("SystemMsg_Daily");
		// Shows today's day within the week, so slot 2 reads as day 3.
		this.todayRewardDesc_.Text = StringUtil.format(today_text, today_ + 1);
		this.title_.Text = this.msgTable_.getMessage("SystemMsg_CmLoginBonusHeader");

		var timeFormatter = Singleton< TimeFormatter >.Instance;
		this.loginPeriodDesc_.Text = StringUtil.format(this.msgTable_.getMessage("SystemMsg_TimePeriod"), timeFormatter.formatDateTime_YMD_slash(ClockTimer.getDateTimeByUnixTime(this.data_.startTime)), timeFormatter.formatDateTime_YMD_slash(ClockTimer.getDateTimeByUnixTime(this.data_.endTime)));
		string language = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		GameObject headerPrefab = SceneResources.load<GameObject>(language, "loginStampCmHeader");

		if(headerPrefab != null)
		{
			var header = GameObject.Instantiate(headerPrefab) as GameObject;
			header.GetComponent<PackedSprite>().PlayAnim(data.banner, 0, loginDefaultImg );
			header.transform.parent = this.cmHeaderParent_;
			header.transform.localPosition = Vector3.zero;
		}
	}

	/// <summary>
	/// start the anim
	/// </summary>
	/// <returns></returns>
	System.Collections.IEnumerator startAnim()
	{
		todayDesc_.gameObject.SetActive(false);
		ok_.controlIsEnabled = false;
		yield return new WaitForSeconds(2.0f);

		//scale animation
		float maxScale = 2.0f;
		float animSec = 0.5f;
		float nowScale = maxScale;
		todayStamp_.gameObject.SetActive(true);

		do
		{
			todayStamp_.transform.localScale = new Vector3(nowScale, nowScale, 1.0f);
			// The stamp shrinks from 2 toward 1 at (2 - 1) / 0.5 = 2 scale units per second, which
			// takes about half a second. The loop stops on the first value at or below 1, and the
			// scale is then set to exactly 1.
			nowScale -= (maxScale - 1.0f) * Time.deltaTime / animSec;
			yield return null;
		}
		while(nowScale > 1.0f);

		todayStamp_.transform.localScale = Vector3.one;
		SoundPlayer soundPlayer  = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay( "nt_map_000" );

		yield return new WaitForSeconds(0.5f);
		todayDesc_.gameObject.SetActive(true);
		ok_.controlIsEnabled = true;
	}

	public void clear()
	{
		int count = items_.Count;
		for(int i=0;i<count;i++)
		{
			items_[i].clear();
		}

		var sound = ServiceLocator<SoundPlayer>.Instance;
		sound.voiceStopAll();
	}

	/// <summary>
	/// 終了
	/// </summary>
	void onExit()
	{
		this.clear();
		if(this.callback_ != null ) 	callback_.Invoke();
		// The window is detached from its parent before Destroy, which in Unity takes effect only
		// at the end of the frame.
		this.transform.parent = null;
		Destroy(this.gameObject);
	}
}
