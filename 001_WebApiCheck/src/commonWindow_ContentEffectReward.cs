/*
 * Shows a row of reward icons in a result window and plays a character-get movie, one at a time,
 * for each reward that carries a character before enabling the confirm button. setup instantiates
 * one prefab per reward, either a character or a plain icon, centred on the root. Update then
 * walks the rewards in order, waiting on waitTime_ and isPlayEnd_ between movies. Tapping the mask
 * sets isSkip_ so that later characters open instantly, and canBack_ blocks the confirm callback
 * while a movie runs. OnDestroy frees every created character.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class commonWindow_ContentEffectReward : commonWindow_ContentBase {
	public const string rewardKey_g = "reward";
	public const string crystalIdKey_g = "crystalId";

	[SerializeField]
	private Transform rewardRoot_ = null;
	[SerializeField]
	private UIButton button_ = null;
	[SerializeField]
	private UIButton mask_ = null;

	private List<LogData.RewardData> reward = null;
	private int playIndex_ = 0;
	private int playCharIndex_ = 0;
	private bool isSkip_ = false;
	private List<BattleResultDropCharacter> dropCharacter_ = null;
	private bool canBack_ = false;

	private ChrGetMovie chrGetMovie_ = null;

	private readonly string dropCharacterPrefabName_g = "dropMonster";
	private readonly string dropIconPrefabName_g = "dropIcon";

	// かけらや称号ならすぐ演出
	private float waitTime_ = 1.0f;
	private bool isPlayEnd_ = true;

	public override void setup(Hashtable hash,toBackCall toBack) {
		base.setup(hash,toBack);		

		dropCharacter_ = new List<BattleResultDropCharacter>();
		canBack_ = true;
		reward = (List<LogData.RewardData>)hash[rewardKey_g];
		int characterCount = 0;

		if(reward != null) {
			if(reward.Count > 0) {
				// アイテムが複数アニメーションの間待つ
				button_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				chrGetMovie_ = new ChrGetMovie();
				chrGetMovie_.setup();
				// Iterates backwards, so dropCharacter_ ends up holding characters in descending
				// reward index; Update reads it from the end to get ascending order back.
				for(int i = reward.Count - 1; i >= 0; i--) {
					Vector3 pos = Vector3.zero;
					// Spaces icons 104 units apart, centred on zero: with 3 rewards, i = 0, 1, 2
					// gives x = 104, 0, -104, and with 2 rewards x = 52, -52.
					pos.x = (104 * (reward.Count - 1) / 2 - 104 * i);
					GameObject obj = null;
					if(reward[i].reward_ != null) {
						characterCount++;
						obj = (GameObject)Instantiate(SceneResources.load<GameObject>(dropCharacterPrefabName_g));
						obj.transform.parent = rewardRoot_;
						obj.transform.localPosition = pos;
						BattleResultDropCharacter chr = obj.GetComponent<BattleResultDropCharacter>();
						chr.setup(reward[i], monsterIcon.defautIconSize_g, true, true);
						dropCharacter_.Add(chr);

					} else {
						obj = (GameObject)Instantiate(SceneResources.load<GameObject>(dropIconPrefabName_g));
						obj.transform.parent = rewardRoot_;
						obj.transform.localPosition = pos;
					}
				}
			}
		}

		// キャラクターなかったら演出なし
		if(characterCount == 0) {
			waitTime_ = 0.0f;
		}

		// ダブルタップ防止
		HudUtil.setButtonDelegate(button_, "nt_sys_001",
			() => {
				if(canBack_ == true) {
					toBackCallback_(null);
				}
			});

		HudUtil.setButtonDelegate(mask_, "nt_sys_000",
			() => {
				isSkip_ = true;
			});
	}

	protected override void setText() {
		this.titleText_.Text = this.initHash_[commonWindow.titleKey_g].ToString();
		this.textText_.Text = this.initHash_[commonWindow.textKey_g].ToString();	
		button_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_Confirmation");		
	}

	private void Update() {
		// 全キャラクターの演出が終わっていないかアニメーション中ならリターン
		if( reward == null || true == ( playIndex_ >= reward.Count ) || !isPlayEnd_ ) {
			return;
		}

		// 初期演出待ち
		waitTime_ -= Time.deltaTime;
		if(waitTime_ <= 0.0f) {

			// アイテムだったらなにもしない
			if(reward[playIndex_].reward_ != null) {
				// playCharIndex_ counts characters only, so it stays in step with dropCharacter_
				// even when plain items sit between them.
				BattleResultDropCharacter dropChr = dropCharacter_[dropCharacter_.Count - 1 - playCharIndex_];
				playCharIndex_++;

				if(isSkip_ == false) {
					StartCoroutine(animationRoutine(dropChr));
				} else {
					dropChr.open(true);
				}
			}

			playIndex_++;

			// このフレームが最後だったらボタンを表示
			if(playIndex_ >= reward.Count) {
				effectEnd();
			}
		}
	}

	private void effectEnd() {
		mask_.gameObject.SetActive(false);
		button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);		
	}

	private IEnumerator animationRoutine(BattleResultDropCharacter dropChr) {
		
		textText_.gameObject.SetActive(false);
		canBack_ = false;
		isPlayEnd_ = false;
		// The completion callback unblocks Update and sets a 0.5 s gap before the next reward;
		// canBack_ and the body text return only after the movie coroutine itself finishes.
		yield return StartCoroutine( chrGetMovie_.chrGetMovie(dropChr.getParameterId(),dropChr.getCrystalId(), this.transform, dropChr.getIsNew(), null, () => { isPlayEnd_ = true; waitTime_ = 0.5f; }, false, 3 ) );
		dropChr.open(false);
		textText_.gameObject.SetActive(true);
		canBack_ = true;
	}

	private void OnDestroy() {
		for(int i = 0; i < dropCharacter_.Count; i++) {
			if(null != dropCharacter_[i]) {
				dropCharacter_[i].freeObject();
			}
		}
	}
}
