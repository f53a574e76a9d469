/*
 * Builds and animates a slide-out list of one character's owned skills for a single category
 * (active or passive). It lets the player place a skill into the selected slot of the current
 * skill set, or clear that slot, and it also drives a separate countdown display for skills being
 * powered up. HeroSkillList needs setup once. After that, open stores the selected frame, all
 * frames and the skill set data before building the list, and close saves the scroll position per
 * character id. Item taps come back through selectSkill, which caps how many slots may hold skills
 * sharing a nonzero limited flag before it writes into the skill set and invokes the change
 * callback. HeroSkillTimer collects every owned skill with remaining upgrade time across all
 * characters, shows the one finishing soonest, and moves through that queue as each upgrade-end
 * event fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Data = DragonDataContainer.Data;

/// <summary>
/// 住民スキルリスト
/// </summary>
public class HeroSkillList : MonoBehaviour 
{
	/// <summary>
	/// Maximum number of other frames that may hold skills with the same nonzero limited flag;
	/// selectSkill refuses a choice once that count is reached, and the same number appears in the
	/// limit note and the notice window.
	/// </summary>
	private const int limitedSkillFlagCount_g = 2;

	// スキルリストから選ぶやつ
	[SerializeField]
	UIScrollList skillSelectListObj_;

	[SerializeField]
	ScrollListSlider scrolListSilderObj_;

	// スキルの分類
	[SerializeField]
	private Data.SettingSkillDataFrame.eType skillType_;

	// 重複するか
	[SerializeField]
	private bool overlapping_;

	// 開閉キーのバックグラウンドボタン
	[SerializeField]
	private BTButton bgButton_;

	[SerializeField]
	private BTButton bgHeader_;

	// 動く長さ
	[SerializeField]
	private float closePos_x;
	[SerializeField]
	private float openPos_x;
	[SerializeField]
	private float moveTime_;
	[SerializeField]
	private float minWidth_;
	[SerializeField]
	private float maxWidth_;

	[SerializeField]
	private SpriteText name_;
	[SerializeField]
	private SpriteText text_;

	// --- others ---

	// プレハブ
	private GameObject skillSelectItemPrefab_;
	private GameObject skillIconPrefab_;

	/// <summary>
	/// 現在選択中のフレーム
	/// </summary>
	private Data.SettingSkillDataFrame selectSkilFrame_;

	/// <summary>
	/// これが保有場所の全リストだよ
	/// </summary>
	private IList<Data.SettingSkillDataFrame> allFrame_;

	private Action changeCallback_;
	private Action<Data.SkillData> powerupCallback_;
	private Action<Data.SkillData> powerupTimeCutCallback_;
	private Action<Data.SkillData> powerupCancelCallback_;

	/// <summary>
	/// 背景の高さ
	/// </summary>
	private float defaultHight_;

	/// <summary>
	/// 選択中のスキルセット
	/// </summary>
	private int skillSetId_;
	private List<Data.SkillSetData> skillSetDatas_;

	/// <summary>
	/// Scroll position per character id; close writes it and makeList reads it back.
	/// </summary>
	private Hashtable scrollPosList_ = new Hashtable();
	private string curAnimaId_ = string.Empty;
	
	/// <summary>
	/// Maps the panel's category to the string returned by the skill table's getCategory. makeList
	/// indexes it with skillType_, so a type missing from this map would throw KeyNotFoundException
	/// there.
	/// </summary>
	private static readonly Dictionary<Data.SettingSkillDataFrame.eType, string> categoryName_g = new Dictionary<Data.SettingSkillDataFrame.eType, string>()
	{
		{Data.SettingSkillDataFrame.eType.ACITVE,	"active"},
		{Data.SettingSkillDataFrame.eType.PASSIVE,	"passive"},
	};

	/// <summary>
	/// Item object names; a skillId_ of 12 gives "heroSkillListItem_12".
	/// </summary>
	private readonly string nameFormat = "heroSkillListItem_{0}";

	/// <summary>
	/// Keyed by skill idName_ and filled in makeList, so updateSelectState can reach existing items
	/// without rebuilding the list.
	/// </summary>
	private Hashtable heroSkillItemList = new Hashtable();

	/// <summary>
	/// 外部から呼ばれて一回だけ作る準備関数
	/// </summary>
	public void setup()
	{
		// The full height is captured before the next line collapses the background to zero
		// height. sizeChange restores this value when opening, so without setup an animated open
		// would use a height of 0.
		defaultHight_ = bgButton_.height;

		bgButton_.SetSize(minWidth_, 0f);
		bgHeader_.SetSize(minWidth_, bgHeader_.height);

		// プレハブの準備
		skillIconPrefab_		= DragonSkillIcon.createPrefab();
		skillSelectItemPrefab_	= SceneResources.load<GameObject>("globalAssets.unity3d", "skillListItem");

		var msgTable = Singleton<MessageTableAccessor>.Instance;
		// Any other skill type leaves the header text unchanged.
		switch (skillType_)
		{
			case Data.SettingSkillDataFrame.eType.ACITVE:
				name_.Text = msgTable.getMessage("SystemMsg_ActiveSkill");
				break;
			case Data.SettingSkillDataFrame.eType.PASSIVE:
				name_.Text = msgTable.getMessage("SystemMsg_PassiveSkill");
				break;
		}

		if (null != text_)
		{
			text_.Text = string.Empty;
		}
	}
	
	/// <summary>
	/// リストの作成
	/// </summary>
	/// <param name="charData">キャラデータ</param>
	/// <param name="selectFrame">現在選択している場所</param>
	private void makeList(Data charData, Data.SettingSkillDataFrame selectFrame)
	{
		// Both the scroll list and the lookup table are cleared so a rebuilt list keeps no items
		// from the previous character.
		skillSelectListObj_.ClearList( true );
		heroSkillItemList.Clear();

		// 選択中の場所にはめ込まれているスキルを先頭にしたいので、
		// それらをまずリストにまとめた後、ソートを行う

		var ownUnlockSkillList	= new List<HeroSkillItem>();
		var otherSkillList		= new List<HeroSkillItem>();

		var dragonSkillTable	= Singleton<Dragon_skillTableAccessor>.Instance;
		var messageTable		= Singleton<MessageTableAccessor>.Instance; 

		if (null != text_)
		{
			// For characters that match IsSuppin the note shows the limit count; for all others it
			// is blanked.
			if (DragonDataContainer.IsSuppin(charData.id_))
			{
				text_.Text = StringUtil.format(messageTable.getMessage("SystemMsg_ActiveSkillLimit"), limitedSkillFlagCount_g);
			}
			else
			{
				text_.Text = string.Empty;
			}
		}

		// 保有してるスキルで回すよ！
		bool selected = false;
		// Copying into a SortedDictionary makes iteration follow key order. That is also the order
		// of the already-placed skills at the top, since that group is not sorted afterwards.
		var haveSkillDataDict = new SortedDictionary<string, Data.SkillData>(charData.aHaveSkillDataDict_);
		foreach (var skillData in haveSkillDataDict.Values)
		{
			var haveSkillData = false;
			// アクティブ／パッシブの絞込
			var category = dragonSkillTable.getCategory(skillData.idName_);
			if (categoryName_g[skillType_] != category)
			{
				continue;
			}

			// 現在もセットされているかどうか
			List<int> frameList = new List<int>();
			IList<Data.SettingSkillDataFrame> settingFrame;
			if (skillType_ == Data.SettingSkillDataFrame.eType.ACITVE)
			{
				settingFrame = charData.getActiveSettingSkillFrameList();
			}
			else if (skillType_ == Data.SettingSkillDataFrame.eType.PASSIVE)
			{
				settingFrame = charData.getPassiveSettingSkillFrame();
			}
			else
			{
				continue;
			}

			// Each slot of the current skill set that holds this skill is recorded as a 1-based
			// number, so slots 0 and 2 give [1, 3]. When overlapping_ is false and the skill sits
			// in a slot other than the selected one, it is flagged and the loop stops at that
			// slot, so later matching slots are not added.
			for (int i = 0; i < settingFrame.Count; i++)
			{
				if (isEqualSkill(i, skillData))
				{
					frameList.Add(i + 1);

					// 入れ替えられないのに入っていなかったか
					if (selectFrame != settingFrame[i]
					&& overlapping_ == false)
					{
						haveSkillData = true;
						break;
					}
				}
			}

			// テーブルにあるスキルで無いとこれ以上先に進まないよ
			if (dragonSkillTable.ContainsKey(skillData.idName_) == false)
			{
				continue;
			}

			// --- 状態 ---
			// デフォ
			var skillItemState = HeroSkillItem.eSTATE.eNormal;
			
			// レベルロック
			var bLock = skillData.bLock_;
			// Lock wins over overlap: a locked skill placed in another slot still shows as eLock.
			if (bLock == true)
			{
				skillItemState = HeroSkillItem.eSTATE.eLock;
			}
			// 重複してるか
			else if (haveSkillData == true)
			{
				skillItemState = HeroSkillItem.eSTATE.eOverlap;
			}

			var skillItemScript = Instantiate(skillSelectItemPrefab_).GetComponent<HeroSkillItem>();
			skillItemScript.setup(skillData, skillItemState, skillIconPrefab_, frameList, skillType_, selectFrame.idFrame_);
			skillItemScript.selectCallback_ = this.selectSkill;
			skillItemScript.powerupCallback_ = this.powerupSkill;
			skillItemScript.powerupShotCutCallback_ = this.powerupTimeCutSkill;
			skillItemScript.powerupCancelCallback_ = this.powerupCancelSkill;

			skillItemScript.name = StringUtil.format(nameFormat, skillData.skillId_);

			// もう使われているかどうか
			if (0 < frameList.Count)
			{
				ownUnlockSkillList.Add(skillItemScript);
			}
			else
			{
				otherSkillList.Add(skillItemScript);
			}

			// リストIDとアイテムのハッシュを保存
			heroSkillItemList.Add(skillData.idName_, skillItemScript);

			if (isEqualSkill(selectFrame, skillData))
			{
				selected = true;
			}
		}
		
		foreach (var skillItem in ownUnlockSkillList)
		{
			skillSelectListObj_.AddItem(skillItem.gameObject);
		}

		// otherSkillList は絞り込んでソートしておく
        otherSkillList.Sort((x, y) =>
            {
                // Two locked items order by unlock level, then by sort id; two unlocked items
                // order by sort id alone. For example, locked A unlocking at level 10 and locked B
                // at 20 gives -10, so A comes first.
                if (x.State == HeroSkillItem.eSTATE.eLock &&
                    y.State == HeroSkillItem.eSTATE.eLock)
                {
                    var result = 0;
                    result = dragonSkillTable.getUnlockDragonLevel(x.SkillData.idName_) -
                             dragonSkillTable.getUnlockDragonLevel(y.SkillData.idName_);
                    if (result != 0)
                    {
                        return result;
                    }
                    return dragonSkillTable.getSort_id(x.SkillData.idName_) -
                           dragonSkillTable.getSort_id(y.SkillData.idName_);
                }
                else if (x.State != HeroSkillItem.eSTATE.eLock &&
                         y.State != HeroSkillItem.eSTATE.eLock)
                {
                    return dragonSkillTable.getSort_id(x.SkillData.idName_) -
                           dragonSkillTable.getSort_id(y.SkillData.idName_);
                }
                else if (x.State == HeroSkillItem.eSTATE.eLock)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            });

		foreach (var skillItem in otherSkillList)
		{
			skillSelectListObj_.AddItem(skillItem.gameObject);
		}

		// The remove button is appended after both groups. Its handler calls selectSkill with a
		// null skill, which gets limited flag 0 and is therefore passed straight to
		// setHaveSkillData without a count check.
		var removeSkillButton = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "removeSkill")) as GameObject;
		removeSkillButton.GetComponentInChildren<UIButton>().Text = messageTable.getMessage("SystemMsg_DragonSkillRemove");
		removeSkillButton.GetComponentInChildren<UIButton>().SetValueChangedDelegate((obje) => 
		{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
			selectSkill(null, null, 0);
		});
		skillSelectListObj_.AddItem(removeSkillButton);
		scrolListSilderObj_.calcSize();

		curAnimaId_ = charData.id_;
		// The saved position is restored only when none of the listed skills is the one in the
		// selected frame.
		if (!selected && scrollPosList_.ContainsKey(curAnimaId_))
		{
			skillSelectListObj_.ScrollPosition = (float)scrollPosList_[curAnimaId_];
		}
	}

	/// <summary>
	/// 選択スキルの更新
	/// </summary>
	/// <param name="charData"></param>
	public void updateSelectState(Data charData)
	{
		// 保有してるスキルで回すよ！
		var haveSkillDataDict = new SortedDictionary<string, Data.SkillData>(charData.aHaveSkillDataDict_);
		// Unlike makeList, this pass records every matching slot, with no overlap check or early
		// stop. It only updates slot numbers on items that makeList already created; skills
		// without an item are ignored, and item states stay as they were.
		foreach (var skillData in haveSkillDataDict.Values)
		{
			// 現在もセットされているかどうか
			List<int> frameList = new List<int>();
			IList<Data.SettingSkillDataFrame> settingFrame;
			if (skillType_ == Data.SettingSkillDataFrame.eType.ACITVE)
			{
				settingFrame = charData.getActiveSettingSkillFrameList();
			}
			else if (skillType_ == Data.SettingSkillDataFrame.eType.PASSIVE)
			{
				settingFrame = charData.getPassiveSettingSkillFrame();
			}
			else
			{
				continue;
			}

			for (int i = 0; i < settingFrame.Count; i++)
			{
				if (isEqualSkill(i, skillData))
				{
					frameList.Add(i + 1);
				}
			}

			// 重複していたら表示も重複して
			if (heroSkillItemList.ContainsKey(skillData.idName_))
			{
				var hsi = (HeroSkillItem)heroSkillItemList[skillData.idName_];
				if (null != hsi)
				{
					hsi.changeSlotCondition(frameList);
				}
			}
		}
	}
			
	/// <summary>
	/// 選択スキルコールバック
	/// </summary>
	/// <param name="skillItem"></param>
	private void selectSkill(HeroSkillItem skillItem, Data.SkillData skillData, int idFrame)
	{
		// Picking the skill already in the selected frame does nothing. Skills with limited flag
		// 0, and the null removal request, are written without counting.
		if (false == isEqualSkill(selectSkilFrame_, skillData))
		{
			var dragonSkillTable = Singleton<Dragon_skillTableAccessor>.Instance;

			int limitedSkillFlag = null == skillData ? 0 : dragonSkillTable.getLimited_flag(skillData.idName_);

			if (0 == limitedSkillFlag)
			{
				setHaveSkillData(skillData);
				changeCallback_.Invoke();
				return;
			}

			// 同じ制限フラグのスキルがセットされている数を数える
			int sameFlagCount = 0;
			// The edited frame is skipped because its current skill is about to be replaced. With
			// a limit of 2 and two other frames already holding skills with the same flag, sameFlagCount is
			// 2 and the notice window is shown instead.
			for (int i = 0; i < allFrame_.Count; ++i)
			{
				if (allFrame_[i] == selectSkilFrame_)
				{
					continue;
				}

// Frames whose slot has no skill id do not count toward the limit.
var idName = getHaveSkillId(allFrame_[i]);
if (null != idName)
{
	int frameLimitedSkillFlag = dragonSkillTable.getLimited_flag(idName);
	if (frameLimitedSkillFlag == limitedSkillFlag)
	{
		sameFlagCount++;
	}
}


			}

			// When the limit is reached, only the notice is shown: the slot is not written and
			// changeCallback_ is not invoked.
			if (limitedSkillFlagCount_g <= sameFlagCount)
			{
				var messageTable = Singleton<MessageTableAccessor>.Instance;

				commonWindow.pushOneButtonWindow(
					messageTable.getMessage("WindowMsg_530_Title"),
					StringUtil.format(messageTable.getMessage("WindowMsg_530_Body"), limitedSkillFlagCount_g),
					messageTable.getMessage("WindowMsg_OK"),
					null, null);
			}
			else
			{
				setHaveSkillData(skillData);
				changeCallback_.Invoke();
			}
		}
	}

	/// <summary>
	/// The three powerup handlers forward the skill to the callbacks passed to open, so they rely
	/// on open having stored them.
	/// </summary>
	private void powerupSkill(HeroSkillItem skillItem, Data.SkillData skillData)
	{
        powerupCallback_.Invoke(skillData);
	}

	private void powerupTimeCutSkill(HeroSkillItem skillItem, Data.SkillData skillData)
	{
        powerupTimeCutCallback_.Invoke(skillData);
	}

	private void powerupCancelSkill(HeroSkillItem skillItem, Data.SkillData skillData)
	{
		powerupCancelCallback_.Invoke(skillData);
	}


	/// <summary>
	/// 開く
	/// </summary>
	/// <param name="charData"></param>
	/// <param name="selectFrame">選択中のフレーム</param>
	/// <param name="frames">集合場所全部</param>
	/// <param name="callback">選択した時</param>
	/// <param name="anim">アニメーションするかどうか</param>
	/// <param name="skillSetId">選択中のスキルセット</param>
	public void open(Data charData, Data.SettingSkillDataFrame selectFrame, IList<Data.SettingSkillDataFrame> frames, Action callback, 
		Action skillChangeCallback,
		Action<Data.SkillData> powerupCall,
		Action<Data.SkillData> cutTimeCall,
		Action<Data.SkillData> cancelCall,
		bool anim, bool skillTimerRunning, int skillSetId)
	{
		// These fields are set before makeList because isEqualSkill and getHaveSkillId read
		// skillSetDatas_ and skillSetId_.
		selectSkilFrame_		= selectFrame;
		allFrame_				= frames;
		skillSetId_				= skillSetId;
		skillSetDatas_			= charData.skillSetDatas;

		// Without anim the list is not rebuilt, so the existing items stay even though the
		// selection fields above are updated.
		if (anim)
		{
			makeList(charData, selectFrame);
		}

		// Callbacks are stored after makeList. The items it created call this class's handlers,
		// which read these fields only when tapped.
		changeCallback_			= skillChangeCallback;
		powerupCallback_        = powerupCall;
		powerupTimeCutCallback_	= cutTimeCall;
		powerupCancelCallback_ = cancelCall;

		if (anim)
		{
			StartCoroutine(sizeChange(true, callback));
		}
		else if (null != callback)
		{
			callback.Invoke();
		}

		// 初期化
		changeStatePWbutton(!skillTimerRunning);
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public void close(Action callback, bool anim)
	{
		if (anim)
		{
			StartCoroutine(sizeChange(false, callback));
		}
		else if (null != callback)
		{
			callback.Invoke();
		}
		// The position is saved right after the close starts, keyed by the id recorded in the last
		// makeList. With anim, the coroutine finishes later, so this reads the position before the
		// panel has closed.
		scrollPosList_[curAnimaId_] = skillSelectListObj_.ScrollPosition;
	}

	/// <summary>
	/// 全体のスキルアイコンの時間強化ボタンの表示/非表示を切り替える
	/// </summary>
	/// <param name="active"></param>
	public void changeStatePWbutton(bool active)
	{
		// Items without a HeroSkillItem component, such as the remove button, are skipped.
		for (int i = 0; i < skillSelectListObj_.Count; ++i)
		{
			GameObject obj = skillSelectListObj_.GetItem(i).gameObject;
			HeroSkillItem script = obj.GetComponent<HeroSkillItem>();
			if (null != script)
			{
				script.activatePowerUpButton(active);
			}
		}
	}

	/// <summary>
	/// サイズの変更
	/// </summary>
	/// <param name="open">開くかどうか</param>
	/// <param name="callback">終了時</param>
	private IEnumerator sizeChange(bool open, Action callback)
	{
		// Opening runs from minimum to maximum width and from the closed to the open x; closing
		// reverses both.
		float fromWidth	= open ? minWidth_	: maxWidth_;
		float endWidth	= open ? maxWidth_	: minWidth_;

		float fromPos_x	= open ? closePos_x : openPos_x;
		float endPos_x	= open ? openPos_x	: closePos_x;

		float time = 0;
		// The z value is fixed at -15 while the panel moves.
		Vector3 basePos = new Vector3(transform.localPosition.x, transform.localPosition.y, -15.0f); 

		while (time < moveTime_)
		{
			// Progress is time / moveTime_. With moveTime_ 0.4 and 0.1 seconds elapsed, the width
			// is a quarter of the way from start to end. The background height stays defaultHight_
			// throughout, even when closing.
			bgButton_.SetSize(Mathf.Lerp(fromWidth, endWidth, time / moveTime_), defaultHight_);
			bgHeader_.SetSize(Mathf.Lerp(fromWidth, endWidth, time / moveTime_), bgHeader_.height);

			basePos.x = Mathf.Lerp(fromPos_x, endPos_x, time / moveTime_);
			transform.localPosition = basePos;

			yield return null;
			time += Time.deltaTime;
		}

		// After the loop, every value is snapped to its exact end, since the last frame usually
		// stops short of full progress. A closed background gets height 0.
		bgButton_.SetSize(endWidth, open ? defaultHight_ : 0);
		bgHeader_.SetSize(endWidth, bgHeader_.height);
		basePos.x = endPos_x;

		transform.localPosition = basePos;

		skillSelectListObj_.UpdateCamera();

		if (null != callback)
		{
			callback.Invoke();
		}

		// After a close, and after the callback has run, the panel is moved to z 1000.
		if (!open)
		{
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 1000f);
		}
	}

	/// <summary>
	/// スキルが同じスキルか調べる
	/// </summary>
	/// <param name="srcSlotIndex">比較元スロット index</param>
	/// <param name="dstHaveSkillData">比較先保持スキルデータ</param>
	/// <returns>true なら同一</returns>
	private bool isEqualSkill(int srcSlotIndex, Data.SkillData dstHaveSkillData)
	{
		// Compares against the current skill set for this panel's skill type; srcSlotIndex is
		// 0-based, unlike the 1-based numbers in frameList.
		return skillSetDatas_[skillSetId_].isEqual(	skillType_,
									srcSlotIndex,
									dstHaveSkillData);
	}

	/// <summary>
	/// スキルが同じスキルか調べる
	/// </summary>
	/// <param name="srcSelectFrame">比較元選択中設定スキルフレームのデータ</param>
	/// <param name="dstHaveSkillData">比較先保持スキルデータ</param>
	/// <returns>true なら同一</returns>
	private bool isEqualSkill(Data.SettingSkillDataFrame srcSelectFrame, Data.SkillData dstHaveSkillData)
	{
		// idFrame_ is 1-based, so frame 1 compares slot index 0. The type comes from the frame,
		// not from skillType_.
		return skillSetDatas_[skillSetId_].isEqual(	srcSelectFrame.type_,
									srcSelectFrame.idFrame_ - 1,
									dstHaveSkillData);
	}

	// 吹き出し選択中スロット位置に相当するスキルのIdを返す
	private string getHaveSkillId(Data.SettingSkillDataFrame dataFrame)
	{
		// Uses the same 1-based to 0-based conversion as isEqualSkill.
		return skillSetDatas_[skillSetId_].GetSkillIdName(dataFrame.type_, dataFrame.idFrame_ - 1);
	}

	// 吹き出し選択中スロット位置に相当する保持スキルを差し替える
	private void setHaveSkillData(Data.SkillData skillData)
	{
		// Writes only into the skill set data; this method itself does not refresh any list item.
		skillSetDatas_[skillSetId_].SetHaveSkillData(	selectSkilFrame_.type_,
										selectSkilFrame_.idFrame_ - 1,
										skillData);
	}
}

// 技強化短縮時間表示用
public class HeroSkillTimer : MonoBehaviour
{
	[SerializeField] private CircleGauge gage_;
	[SerializeField] private SpriteText timeText_;
	[SerializeField] private SpriteText costText_;
	[SerializeField] private SpriteText titleText_;

	/// <summary>
	/// Timer of currentSkill_, the head of powerupSkills_. toNextSkill is subscribed to its
	/// EndUpgradeHandler only while that skill is the head.
	/// </summary>
	private PoliticTimeLevel timeLevel_;

	private List<Data.SkillData> powerupSkills_;
	private Data.SkillData currentSkill_;

	private TimeFormatter fornatter_;
	private DragonDataContainer dragonContainer_;

	private Action upgradeFinishCallback_;


	public Data.SkillData CurrentSkill
	{
		get {return currentSkill_;}
	}

	public PoliticTimeLevel TimeLevel
	{
		get {return timeLevel_;}

	}

	/// <summary>
	/// 時間短縮ボタン
	/// </summary>
	public UIButton CutTimeButton 
	{
		get {return gage_.Button;}
	}

	/// <summary>
	/// Running means the object is active. setup, toNextSkill and cancelPowerUp deactivate it when
	/// no skill is shown.
	/// </summary>
	public System.Boolean IsRunning
	{
		get {return gameObject.activeSelf;}
	}

	public void setup(DragonDataContainer dragonContainer, Action upgradeFinishCallback)
	{
		this.upgradeFinishCallback_ = upgradeFinishCallback;

		this.fornatter_         = Singleton<TimeFormatter>.Instance;
        this.dragonContainer_   = dragonContainer;

        var dataDic				= dragonContainer_.dataDic;

		powerupSkills_ = new List<Data.SkillData>();

        // Scans every character in the container and keeps each skill whose remaining seconds are
        // above zero.
        foreach (var dragonData in dataDic.Values)
        {
            foreach (var skillData in dragonData.aHaveSkillDataDict_.Values)
            {
                if (0 < skillData.timeLevel_.RestSec)
                {
                    powerupSkills_.Add(skillData);
                }
            }
        }
        

		// With nothing pending, the object is hidden before the gauge range is set;
		// addPowerUpSkill sets that range when the first skill arrives.
		if (0 == powerupSkills_.Count)
		{
			gameObject.SetActive(false);
			return;
		}

		// 残り時間順にソート
		powerupSkills_.Sort((x, y) => 
		{
			// Sorts ascending by remaining seconds. The difference is truncated to int, so 10.9
			// and 10.2 seconds compare as equal, and List.Sort gives equal items no fixed order.
			return (int)(x.timeLevel_.RestSec - y.timeLevel_.RestSec);
		});

		currentSkill_ = powerupSkills_[0];
		timeLevel_ = currentSkill_.timeLevel_;
		timeLevel_.EndUpgradeHandler += toNextSkill;

		gameObject.SetActive(true);

		gage_.Min = 0.0f;
		gage_.Max = 1.0f;

		setTime(timeLevel_.RestSec, timeLevel_.RestPercentage);
		titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_AnimaSkillPowerupButton");
	}

	/// <summary>
	/// 表示系の書き込み
	/// </summary>
	/// <param name="restTime"></param>
	/// <param name="percentage"></param>
	private void setTime(double restTime, float percentage)
	{
		timeText_.Text = fornatter_.formatTimeSpan_DH_to_S(restTime, true, true);
		// The gauge shows the elapsed fraction: with range 0 to 1, a RestPercentage of 0.25 puts
		// the gauge at 0.75.
		gage_.Value = 1.0f - percentage;
	}

	/// <summary>
	/// 次のスキルに移る
	/// </summary>
	/// <param name="obj"></param>
	private void toNextSkill(PoliticTimeLevel.EndUpgradeEvent obj)
	{
		// The handler is detached from the finished timer before moving on. Index 0 is removed
		// because the finished skill is taken to be the head.
		timeLevel_.EndUpgradeHandler -= toNextSkill;
		powerupSkills_.RemoveAt(0);

		if (0 < powerupSkills_.Count)
		{
			currentSkill_ = powerupSkills_[0];
			timeLevel_ = currentSkill_.timeLevel_;
			timeLevel_.EndUpgradeHandler += toNextSkill;

			setTime(timeLevel_.RestSec, timeLevel_.RestPercentage);
		}
		else
		{
			currentSkill_ = null;
			timeLevel_ = null;
			gameObject.SetActive(false);

			// すべてパワーアップが終わった時の処理
			if (upgradeFinishCallback_ != null)
			{
				upgradeFinishCallback_();
			}
		}
	}

	// 強化時間更新リストに含む
	public void addPowerUpSkill(Data.SkillData addSkill)
	{
		// 追加する、
		// 残り時間順に並び直す。
		// 先頭取得
		// 最初だったら作るよ・・・

		powerupSkills_.Add(addSkill);

		// When a head already exists, its handler is detached before sorting because the new skill
		// may become the head; the handler is then attached to whichever skill ends up first. When
		// the list was empty, the object is shown and the gauge range set here. This needs setup
		// to have run, since setup creates powerupSkills_.
		if (1 < powerupSkills_.Count)
		{
			// 残り時間順にソート
			timeLevel_.EndUpgradeHandler -= toNextSkill;

			powerupSkills_.Sort((x, y) => 
			{
				return (int)(x.timeLevel_.RestSec - y.timeLevel_.RestSec);
			});
		}
		else
		{
			gameObject.SetActive(true);
			gage_.Min = 0.0f;
			gage_.Max = 1.0f;
	
		}

		currentSkill_ = powerupSkills_[0];
		timeLevel_ = currentSkill_.timeLevel_;
		timeLevel_.EndUpgradeHandler += toNextSkill;

		setTime(timeLevel_.RestSec, timeLevel_.RestPercentage);
	}

	/// <summary>
	/// 表示系の更新
	/// </summary>
	public void update()
	{
		// Called from outside on each refresh; it is a plain method, not Unity's Update message.
		// With no current timer it does nothing.
		if (null == timeLevel_)
		{
			return;
		}

		setTime(timeLevel_.RestSec, timeLevel_.RestPercentage);

		if (0 < powerupSkills_.Count)
		{
			// The cost of cutting the current skill's time, formatted with separators.
			costText_.Text = StringUtil.ToSeparatorString(currentSkill_.timeLevel_.GemForCutTime);
		}
	}

	/// <summary>
	/// リスナーの削除
	/// </summary>
	private void OnDestroy()
	{
		// Detaching on destroy keeps the timer's event from calling back into a destroyed object.
		if (null != timeLevel_)
		{
			timeLevel_.EndUpgradeHandler -= toNextSkill;
		}
	}

	/// <summary>
	/// 技強化の取消し
	/// </summary>
	public void cancelPowerUp()
	{
		// Removes the head and hides the display without invoking upgradeFinishCallback_, even
		// when other skills remain queued.
		powerupSkills_.RemoveAt(0);
		currentSkill_ = null;
		timeLevel_.EndUpgradeHandler -= toNextSkill;
		gameObject.SetActive(false);

		// ここでは何もしない
		// 技強化取消し後に何か処理が必要な場合はそれらの呼出し元で行うこと。
	}
}
