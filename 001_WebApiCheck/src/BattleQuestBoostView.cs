/*
 * Shows a timed boost panel with a formatted title, a remaining-time label and one icon picked
 * from the pickup id: a pooled monster icon, an instantiated item icon or an instantiated crystal
 * sprite. The string-id setup does all the work, and the other setup overloads only forward values
 * to it. Update then refreshes the time label as the server clock advances and shows an expiry
 * message once time runs out. freeIcon, also called from OnDestroy, returns the pooled monster
 * icon.
 */
using UnityEngine;
using System;

public class BattleQuestBoostView : MonoBehaviour {
	[SerializeField] SpriteText title_;
	[SerializeField] SpriteText timeTitle_;
	[SerializeField] SpriteText time_;
	[SerializeField] Transform monsterIconRoot_;

	/// <summary>
	/// Subtracted from a numeric crystal id to get the animation index, e.g. "10000003" gives index
	/// 3; a lower id gives a negative index, which is clamped to 0 when played.
	/// </summary>
	const int crystalIdNum_g = 10000000;
	const string item_g = "item";
	const int iconSize_g = 94;
	monsterIcon         monsterIcon_;
	itemObject		    itemIcon_;
	PackedSprite		crystalIcon_;

	DateTime endTimeDt_;
	DateTime now_;
	TimeSpan ts_;
	public bool setup( float boostForce, string itemId, string titleMsg, long endTime ) {
		// A non-positive boost or an end time already behind the server clock hides the panel and
		// returns false.
		if (boostForce <= 0 || endTime < ServiceLocator<ClockTimer>.Instance.ServerSec) {
			hide ();
			return false;
		}
		show ();
		// Icons are kept across calls, so all of them are hidden first and only the one chosen
		// below is shown again.
		hideIcon ();

		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		title_.Text = StringUtil.format(mta.getMessage(titleMsg), boostForce);
		if (timeTitle_ != null) {
			timeTitle_.Text = mta.getMessage("SystemMsg_Residue");
		}
		endTimeDt_ = ClockTimer.getDateTimeByUnixTime(endTime);
		now_ = ServiceLocator<ClockTimer>.Instance.ServerDate;
		ts_ = (endTimeDt_ - now_);
		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(ts_, false, true);

		// With an empty id the panel still shows its title and time, but no icon is shown and the
		// result is false.
		if( itemId.Length == 0 ) {
			return false;	// monster 失敗
		}
		// Ids starting with "item" are checked by category; every other id is parsed as a crystal
		// number.
		if (itemId.StartsWith (item_g)) {
			ItemTableAccessor ita = Singleton<ItemTableAccessor>.Instance;
			if (ita.getCategory(itemId) == "monster") {
				// The monster icon is taken from the pool once and then reused until freeIcon
				// returns it.
				if (null == monsterIcon_) {
					monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc ();
					monsterIcon_.transform.parent = monsterIconRoot_;
					monsterIcon_.transform.localPosition = Vector3.zero;
					monsterIcon_.transform.localScale = Vector3.one;
				}
				monsterIcon_.gameObject.SetActive (true);
				monsterIcon_.setupByMonsterId (ita.getParameterId (itemId), iconSize_g, iconSize_g);
			}
			else {
				if (itemIcon_ == null) {
					GameObject instance = UnityEngine.Object.Instantiate (SceneResources.load<GameObject> ("globalAssets.unity3d", "itemIcon")) as GameObject;
					instance.transform.parent = monsterIconRoot_;
					instance.transform.localPosition = Vector3.zero;
					instance.transform.localScale = Vector3.one;
					itemIcon_ = instance.GetComponent<itemObject> ();
				}
				itemIcon_.gameObject.SetActive (true);
				itemIcon_.setSprite (itemId, iconSize_g, iconSize_g);
			}
		}
		else {
			if (null == crystalIcon_) {
				GameObject instance = UnityEngine.Object.Instantiate (SceneResources.load<GameObject> ("globalAssets.unity3d", "dropIcon")) as GameObject;
				instance.transform.parent = monsterIconRoot_;
				instance.transform.localPosition = Vector3.zero;
				instance.transform.localScale = Vector3.one;
				crystalIcon_ = instance.GetComponent<PackedSprite> ();
			}
			int idInt = int.Parse (itemId);
			int idx = idInt - crystalIdNum_g;
			crystalIcon_.gameObject.SetActive (true);
			crystalIcon_.SetAnchor (SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER);
			crystalIcon_.PlayAnim (Mathf.Max (idx, 0));
		}
		return true;
	}

	public void setup( QuestSelectDataHolder.DropBoostData data ) {
		setup( data.PickupFactor, data.PickupId, data.MsgId, data.EndAt );
	}

	// The same with the pickup id as a number (as the boost info's "3" pair gives it).
	public bool setup( float boostForce, int itemId, string titleMsg, long endTime ) {
		return setup( boostForce, itemId.ToString(), titleMsg, endTime );
	}

	public void setup( BattleSelectButtonBase.SETUP_DATA_ST data ) {
		setup( data.boostForce, data.boostMonsId, data.boostMsgId, data.boostEndAt );
	}

	public void hide() {
		gameObject.SetActive( false );
	}

	public void show() {
		gameObject.SetActive( true );
	}

	void hideIcon() {
		if (null != monsterIcon_) {
			monsterIcon_.gameObject.SetActive (false);
		}
		if (null != itemIcon_) {
			itemIcon_.gameObject.SetActive (false);
		}
		if (null != crystalIcon_) {
			crystalIcon_.gameObject.SetActive (false);
		}
	}

	void Update() {
		var ts2 = endTimeDt_ - ServiceLocator<ClockTimer>.Instance.ServerDate;	// 残り時間が更新されていれば
		// ts_ holds the last span shown, so the label is rewritten only when the minutes part
		// changes or time has gone negative; once a negative ts_ is stored, the inner check stops
		// any later rewrite.
		if (ts2.Minutes != ts_.Minutes || ts2.TotalSeconds < 0) {
			if( ts_.TotalSeconds >= 0 ) {												// 既に時間切れになっていなければ
				ts_ = ts2;
				if (ts2.TotalSeconds < 0) {
					time_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( "DroprateMsg_004" );				// 時間切れ
				} else {
					time_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S( ts_, false, true );	// その他は新しい時刻を表示
				}
			}
		}
	}

	void OnDestroy() {
		freeIcon();
	}

	public void freeIcon(){
		if(monsterIcon_ != null && monsterIcon_.gameObject != null){
			// Detached before it goes back to the pool so it is not destroyed with this view; the
			// item and crystal icons stay parented and go with it.
			monsterIcon_.transform.parent = null;
			monsterIcon_.transform.localScale = Vector3.one;
			monsterIcon_.free();
			if(ServiceLocator<summonMonsterCache>.Valid)
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
			monsterIcon_ = null;
		}
	}
	
}
