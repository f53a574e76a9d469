/*
 * Shows the player's co-op party: one anima with its skills, plus a row of monster items.
 * QuestSelectCoopDeckPanel.init prepares the anima item and the monster items and routes every
 * monster button to the deck-edit callback. updateAnima and updateMonster then refresh them from
 * summonMonsterCache.CoopDeckData. Each update call refreshes the unit counts and lets the anima
 * item swap between its active and passive skill icons. loadAnimaData reloads dragon data over the
 * web API before running its callback, and free returns the pooled icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// init must run before updateObject, because it creates the skill icons and the pooled anima icon
/// that updateObject uses.
/// </summary>
[Serializable]
public class QuestSelectCoopAnimaItem
{
	// null check skip
	#pragma warning disable 0649

	[SerializeField]
	private UIButton emptyIconButton_;

	[SerializeField]
	private AnimaSlotBtn animaSlotBtn_;

	[SerializeField]
	private Transform animaSelectWinPos_;

	[SerializeField]
	private SpriteText lvAndNameText_;

	[SerializeField]
	private SpriteText defeatedText_;
	
	[SerializeField]
	private Transform[] skillIconRoots_;

	[SerializeField]
	private BTButton skillBg_;

	[SerializeField]
	private Color activeColor_;

	[SerializeField]
	private Color passiveColor_;

	[SerializeField]
	private SpriteText skillTitle_;

	#pragma warning restore 0649

	/// <summary>
	/// One icon per skill root, shared by the active and passive displays.
	/// </summary>
	private List<DragonSkillIcon> skillIconList_;
	private List<DragonDataContainer.Data.SettingSkillDataFrame> activeSkillList_;
	private List<DragonDataContainer.Data.SettingSkillDataFrame> passiveSkillList_;
	private DragonDataContainer dragonContainer_;
	private List<DragonDataContainer.Data.SkillData> activeSkillDatas_;
	private List<DragonDataContainer.Data.SkillData> passiveSkillDatas_;
	private monsterIcon animaIcon_;
	/// <summary>
	/// Counts update calls; after 60 calls the shown skill set flips and the count restarts.
	/// </summary>
	private int waitCount_;
	/// <summary>
	/// True while the active skills are shown.
	/// </summary>
	private bool isShowSkillActive_ = true;


	public void init()
	{
		GameObject skillIconPrefab = DragonSkillIcon.createPrefab();
		skillIconList_ = createSkillIcons(skillIconPrefab, skillIconRoots_);
		
		// アニマアイコンの作成
		GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		animaIcon_ = pool.alloc();
		// The pooled icon is placed under the empty-icon button and stays hidden until
		// updateObject has anima data.
		animaIcon_.transform.parent = emptyIconButton_.transform;
		animaIcon_.transform.localPosition = Vector3.back;
		animaIcon_.transform.localScale = Vector3.one;
		animaIcon_.gameObject.SetActive(false);

		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		defeatedText_.Text = messageAccessor.getMessage("SystemMsg_AnimaIsDead");
	}

	public void updateObject()
	{
		dragonContainer_ = Singleton<DragonDataContainer>.Instance;

		CoopDeckData coopDeckData = ServiceLocator<summonMonsterCache>.Instance.CoopDeckData;
		DragonDataContainer.Data animaData = coopDeckData.GetDragonData();

		// With no anima set, the slot shows the empty layout with the defeated text hidden.
		if (animaData != null)
		{
			//データ作成
			activeSkillDatas_ = null;
			passiveSkillDatas_ = null;
			// Both lists are set to null first and filled by SetSkills through ref. The slot
			// button set up next gets a callback that calls updateObject again, which re-reads the
			// deck data.
			coopDeckData.SetSkills(ref activeSkillDatas_, ref passiveSkillDatas_, animaData);

			//デッキ設定ボタン
			animaSlotBtn_.Setup(coopDeckData.AnimaId, coopDeckData.SkillSetId, animaSelectWinPos_, -400.0f,
				() =>
				{
					//レジューム
					updateObject();
				},
				AnimaSelectInDeckWindow.CalledFrom.Coop //状態アタッチ
			);

			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;

			MonsterBaseStatusContainer status = MonsterBaseStatusContainer.createMonsterStatusTextContainer(animaData.id_);
			string format = messageAccessor.getMessage("SystemMsg_LevelValue");
			string strLv = StringUtil.format(format, animaData.level_);
			lvAndNameText_.Text = strLv + " " + status.name_;

			animaIcon_.gameObject.SetActive(true);
			animaIcon_.setup(animaData.id_);
			updateDefeated(dragonContainer_.isDefeated);

			// All roots are shown first, then roots past the larger of the active and passive
			// counts are hidden. With 4 roots, 2 active and 3 passive skills, roots 1 to 3 stay
			// visible and the 4th is hidden.
			for (int i = 0; i < skillIconList_.Count; ++i)
			{
				skillIconRoots_[i].gameObject.SetActive(true);
			}

			//アクティブとパッシブを分離
			int aSkillNum = animaData.aSkillDataFrameList_.Count;

			//リストを作成しアクティブとパッシブを分けていく
			activeSkillList_ = new List<DragonDataContainer.Data.SettingSkillDataFrame>();
			passiveSkillList_ = new List<DragonDataContainer.Data.SettingSkillDataFrame>();
			// Skills of any other type go into neither list.
			for (int i = 0; i < aSkillNum; ++i)
			{
				DragonDataContainer.Data.SettingSkillDataFrame skill = animaData.aSkillDataFrameList_[i];
				switch (skill.type_)
				{
					case DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE:
						activeSkillList_.Add(skill);
						break;

					case DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE:
						passiveSkillList_.Add(skill);
						break;
				}
			}

			//アクティブ、パッシブ枠のうち多い方を枠数にする
			int maxNum = Math.Max(activeSkillList_.Count, passiveSkillList_.Count);

			//多いほうの分をだす
			if (skillIconList_.Count > maxNum)
			{
				for (int i = maxNum; i < skillIconList_.Count; ++i)
				{
					skillIconRoots_[i].gameObject.SetActive(false);
				}
			}

			// Each refresh restarts the cycle on the active set.
			isShowSkillActive_ = true;
			waitCount_ = 0;

			setActiveSkillIcon();
		}
		else
		{
			updateEmptyObject();
			updateDefeated(false);
		}
	}

	private void setActiveSkillIcon()
	{
		// Nothing changes until updateObject has built both the frame list and the skill data
		// list.
		if (activeSkillList_ == null || activeSkillDatas_ == null)
		{
			//リソースが足りないため切り上げ
			return;
		}

		for (int i = 0; i < activeSkillList_.Count; ++i)
		{
			// Slot i shows the skill if SetSkills returned a non-null entry at i. Otherwise its
			// icon is shrunk to zero and hidden.
			if (i < activeSkillDatas_.Count)
			{
				//うまくいけばスキル情報があるためアイコンを表示する
				DragonDataContainer.Data.SkillData skillData = activeSkillDatas_[i];
				if (skillData != null)
				{
					viewSkillIcon(i, ref skillData);
					continue;
				}
			}

			//スキルアイコンを消さないといけない
			skillIconList_[i].transform.localScale = Vector3.zero;
			skillIconList_[i].gameObject.SetActive(false);
		}

		skillBg_.Color = activeColor_;

		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		skillTitle_.Text = messageAccessor.getMessage("SystemMsg_ActiveSkill2");
	}

	private void setPassiveSkillIcon()
	{
		if (passiveSkillList_ == null || passiveSkillDatas_ == null)
		{
			//リソースが足りないため切り上げ
			return;
		}

		for (int i = 0; i < passiveSkillList_.Count; ++i)
		{
			// Uses the same per-slot rule as setActiveSkillIcon, with the passive colour and
			// title.
			if (i < passiveSkillDatas_.Count)
			{
				//うまくいけばスキル情報があるためアイコンを表示する
				DragonDataContainer.Data.SkillData skillData = passiveSkillDatas_[i];
				if (skillData != null)
				{
					viewSkillIcon(i, ref skillData);
					continue;
				}
			}

			//スキルアイコンを消さないといけない
			skillIconList_[i].transform.localScale = Vector3.zero;
			skillIconList_[i].gameObject.SetActive(false);
		}

		skillBg_.Color = passiveColor_;

		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		skillTitle_.Text = messageAccessor.getMessage("SystemMsg_PassiveSkill2");
	}

	#pragma warning disable 0219
	private void viewSkillIcon(int i, ref DragonDataContainer.Data.SkillData skillData)
	{
		// A skill linked to another dragon takes its level from that dragon's owned skill, looked
		// up in dataDic by relationDragonId_ and then by relationSkillId_. That lvNum_ is written
		// into skillData before it is attached to the icon.
		bool isRelationSkill = 0 < skillData.relationSkillId_.Length;
		if (isRelationSkill)
		{
			//アニマイン用設定
			skillData.lvNum_ = dragonContainer_.dataDic[skillData.relationDragonId_].aHaveSkillDataDict_[skillData.relationSkillId_].lvNum_;
		}

		skillIconList_[i].gameObject.SetActive(true);
		skillIconList_[i].transform.localScale = Vector3.one;

		skillIconList_[i].attachSkillData = skillData;
		skillIconList_[i].setState(DragonSkillIcon.eSTATE.InLV);
	}
	#pragma warning restore 0219

	public void updateEmptyObject()
	{
		// Hides the icons but leaves their roots as they are.
		lvAndNameText_.Text = "---";
		animaIcon_.gameObject.SetActive(false);
		defeatedText_.gameObject.SetActive(false);

		for (int i = 0; i < skillIconList_.Count; ++i)
		{
			skillIconList_[i].gameObject.SetActive(false);
		}
	}

	public void updateDefeated(bool isDefeated)
	{
		if (isDefeated)
		{
			animaIcon_.IconColor = ColorTmp.Gray;
			defeatedText_.gameObject.SetActive(true);
		}
		else
		{
			animaIcon_.IconColor = ColorTmp.White;
			defeatedText_.gameObject.SetActive(false);
		}
	}

	private List<DragonSkillIcon> createSkillIcons(GameObject prefab, Transform[] iconRootList)
	{
		List<DragonSkillIcon> iconList = new List<DragonSkillIcon>();

		// アイコンルートにあるぶんだけ作成
		for (int i = 0; i < iconRootList.Length; i++)
		{
			DragonSkillIcon skillIcon = DragonSkillIcon.createInst(prefab);

			Transform elmTrans = skillIcon.transform;
			elmTrans.parent = iconRootList[i];
			elmTrans.localPosition = Vector3.back;
			elmTrans.localScale = Vector3.one;
			skillIcon.gameObject.SetActive(false);

			iconList.Add(skillIcon);
		}

		return iconList;
	}

	public void free()
	{
		if (null != animaIcon_)
		{
			// The icon is made active again before being freed and returned to MonsterIconPool.
			// Clearing the field makes a second free do nothing.
			animaIcon_.gameObject.SetActive(true);
			animaIcon_.free();
			GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
			pool.free(animaIcon_);
			animaIcon_ = null;
		}
	}

	public void update()
	{
		// At one call per frame and 60 frames per second this flips about once a second. At other
		// rates the interval changes: 30 calls per second gives two seconds.
		waitCount_++;
		if (waitCount_ < 60)
		{
			//1秒ごとに切り替える(スキルの方をパッシブから)
			return;
		}

		//切替
		if (isShowSkillActive_)
		{
			setPassiveSkillIcon();
		}
		else
		{
			setActiveSkillIcon();
		}

		isShowSkillActive_ = !isShowSkillActive_;
		waitCount_ = 0;//0にもどしとく
	}
}

[Serializable]
public class QuestSelectCoopDeckPanel : QuestSelectPanelBase
{
	// null check skip
	#pragma warning disable 0649

	[SerializeField]
	private QuestSelectCoopAnimaItem animaItem_;

	[SerializeField]
	private QuestSelectCoopMonsterItem[] monsterItems_;

	[SerializeField]
	private SpriteText descText_;
	#pragma warning restore 0649

	//デッキ編集へ遷移するコールバック
	private Action toDeckEditCallback_;



	public void init()
	{
		animaItem_.init();
		// Every monster button reads toDeckEditCallback_ at click time, so setToDeckCallback can
		// be called before or after init.
		for(int i = 0; i < monsterItems_.Length; ++i)
		{
			monsterItems_[i].init();
			monsterItems_[i].setButtonCallback(()=>{
				if(toDeckEditCallback_ != null){
					toDeckEditCallback_();
				};
			});
		}

		//フッタ文言
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		descText_.Text = messageAccessor.getMessage("SystemMsg_Coop_PartyEditInfo");
	}

	public void update()
	{
		// Runs the anima skill cycle and refreshes the monster unit numbers from the cache on
		// every call.
		animaItem_.update();
		updateUnitNum();
	}

	//状態を更新
	public void updateAnima()
	{
		animaItem_.updateObject();
	}

	/// <summary>
	/// 自分の設定しているｺｰﾌﾟ用ﾊﾟｰﾃｨﾃﾞｰﾀから状態を更新
	/// </summary>
	public void updateMonster()
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		List<int> monsterIds = monsterCache.CoopDeckData.MonsterIds;

		// MonsterIds is matched to monsterItems_ by position, so the deck must not hold more ids
		// than there are items; updateUnitNum relies on the same rule.
		for (int i = 0; i < monsterIds.Count; ++i)
		{
			int monsterId = monsterIds[i];
			summonMonsterStatus monsterStatus = monsterCache.getMonsterStatus(monsterId);
			setMonsterStatus(monsterStatus, i);
		}
	}

	/// <summary>
	/// 自分の設定しているｺｰﾌﾟ用ﾊﾟｰﾃｨﾃﾞｰﾀからﾕﾆｯﾄ数を更新
	/// </summary>
	private void updateUnitNum()
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		List<int> monsterIds = monsterCache.CoopDeckData.MonsterIds;
		for (int i = 0; i < monsterIds.Count; ++i)
		{
			int monsterId = monsterIds[i];
			summonMonsterStatus monsterStatus = monsterCache.getMonsterStatus(monsterId);
			setMonsterUnitNum(monsterStatus, i);
		}
	}

	//データのgetをキックしてからコールバックを呼ぶ
	public void loadAnimaData(Action callback)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		// A mini connecting panel covers the reload. The completion handler hides it and converts
		// the cached list before the callback runs.
		connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);

		DragonDataContainer dragonContainer = Singleton<DragonDataContainer>.Instance;

		//データの再取得
		dragonContainer.loadListWebApi(
			()=>{
				connectingPanel.onDisable();
				dragonContainer.convertListFromCache();

				if(callback != null)
				{
					callback();
				}
			}
		);
	}

	//モンスターの状態を更新
	private void setMonsterStatus(summonMonsterStatus monsterStatus, int index)
	{
		monsterItems_[index].updateObject(monsterStatus);
	}

	//モンスターの数字を更新
	private void setMonsterUnitNum(summonMonsterStatus monsterStatus, int index)
	{
		monsterItems_[index].updateUnitNum(monsterStatus);
	}

	//ドラゴンの状態を更新
	private void updateAnimaDefeated(bool isDefeated)
	{
		animaItem_.updateDefeated(isDefeated);
	}

	//デッキ編集へのコールバック
	public void setToDeckCallback(Action callback)
	{
		// Replaces any earlier callback; null leaves the monster buttons doing nothing.
		toDeckEditCallback_ = callback;
	}

	public override void free()
	{
		// Frees the anima item's pooled icon and each monster item.
		animaItem_.free();
		for(int i = 0; i < monsterItems_.Length; ++i)
		{
			monsterItems_[i].free();
		}
	}
}
