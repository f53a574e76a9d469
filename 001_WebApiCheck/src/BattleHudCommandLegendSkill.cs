/*
 * Shows the validity-time overlay of an active monster skill on the battle HUD. setup and
 * setupForReplay store the skill and a defeat-count getter, then choose the routine that Unity's
 * Update forwards to each frame. The normal routine also drives a ready-to-use arrow and a
 * shrinking time bar; the replay routine hides the bar and never shows the arrow. Both hide the
 * overlay outside battle, stop once the defeat count reaches firstUnit_, and invoke EndSkillAction
 * when the overlay ends.
 */
using System;
using UnityEngine;


public class BattleHudCommandLegendSkill : MonoBehaviour
{

	/// <summary>
	/// Frames in one fade sweep of getFadeColor.
	/// </summary>
	const float fadeFrame_g = 30f;
	
	//有効化時間の情報
	[SerializeField]
	float timeBarMaxWidth_ = 64f;
	
	//アナザースキル有効時間情報まとめて
	[SerializeField]
	GameObject validSkillRoot_ = null;
	[SerializeField]
	PackedSprite actuateArrow_;//使用可能を示す矢印
	[SerializeField]
	BTButton validTimeBar_ = null;
	[SerializeField]
	GameObject validTimeBarFrame_ = null;
	[SerializeField]
	PackedSprite validSkillFrame_;

	BattleHudCommandCard.MonsterActiveSkill monsterSkill_;

	PoliticMapBattle	mapBattle_;

	/// <summary>
	/// True when firstUnit is 0; both update routines then return at once.
	/// </summary>
	bool						emptyUnitStart_;
	System.Func<int>			getDefeatFunc_;
	int							firstUnit_;

	public System.Action		EndSkillAction { get; set; }
	System.Action updateAct_;
	

	/// <summary>
	/// スキル情報セットアップ
	/// </summary>
	/// <param name="monsterSkill">アナザースキルの装着情報</param>
	/// <param name="firstUnit">アナザー表示を開始ユニット番号</param>
	/// <param name="getDefeatCount">アナザーを無効化すべきかを判定用 敵撃破数を返すメソッド</param>
	public void setup(BattleHudCommandCard.MonsterActiveSkill monsterSkill, int firstUnit, System.Func<int> getDefeatCount)
	{
		validSkillRoot_.SetActive(false);

		monsterSkill_ = monsterSkill;
		actuateArrow_.gameObject.SetActive(false);
		
		mapBattle_ = ServiceLocator<PoliticMap>.Instance.Battle;
		this.firstUnit_ = firstUnit;
		// Without this guard, a first unit of 0 would end the display immediately, since any
		// defeat count is at least 0.
		emptyUnitStart_ = firstUnit == 0;
		getDefeatFunc_ = getDefeatCount;
		updateAct_ = update;
		
		validTimeBar_.gameObject.SetActive(true);
		validTimeBarFrame_.SetActive(true);
	}
	

	/// <summary>
	/// スキル情報セットアップ リプレイ用特殊処理入りver
	/// </summary>
	/// <param name="monsterSkill">レグシースキルの装着情報</param>
	/// <param name="firstUnit">レグシー表示を開始ユニット番号</param>
	/// <param name="getDefeatCount">レグシーを無効化すべきかを判定用 敵撃破数を返すメソッド</param>
	public void setupForReplay(BattleHudCommandCard.MonsterActiveSkill monsterSkill, int firstUnit, System.Func<int> getDefeatCount)
	{
		validSkillRoot_.SetActive(false);
		monsterSkill_ = monsterSkill;
		actuateArrow_.gameObject.SetActive(false);
		
		mapBattle_ = ServiceLocator<PoliticMap>.Instance.Battle;
		this.firstUnit_ = firstUnit;
		emptyUnitStart_ = firstUnit == 0;
		getDefeatFunc_ = getDefeatCount;
		updateAct_ = updateForReplay;
		
		validTimeBar_.gameObject.SetActive(false);
		validTimeBarFrame_.SetActive(false);
	}
	
	/// <summary>
	/// 更新 通常用
	/// </summary>
	void update()
	{
		if (monsterSkill_ == null || emptyUnitStart_) {
			return;
		}
		
		if (mapBattle_ == null) {
			mapBattle_ = ServiceLocator<PoliticMap>.Instance.Battle;
		}
		
		if (!mapBattle_.isBattling()) {
			//バトル中でないなら非表示化
			if (validSkillRoot_.activeSelf) {
				validSkillRoot_.SetActive(false);
			}
			if (actuateArrow_.gameObject.activeSelf) {
				actuateArrow_.gameObject.SetActive(false);
			}
			return ;
		}
		
		// Display ends when defeats reach firstUnit_; with firstUnit_ 3 it ends at the third
		// defeat. While this holds, EndSkillAction runs on each frame.
		bool finish = (getDefeatFunc_() >= firstUnit_);
		if (finish) {
			//スキル描画終了条件を満たしていればもう出さない
			actuateArrow_.gameObject.SetActive(false);
			validSkillRoot_.SetActive(false);
			if (EndSkillAction != null) {
				EndSkillAction();
			}
			return ;
		}

		//★判定条件を満たしているなら使用可能状態に
		if (!actuateArrow_.gameObject.activeSelf && monsterSkill_.canUse()) {
			actuateArrow_.gameObject.SetActive(true);
		}
		
		//有効化中でないなら終了
		if (validSkillRoot_.activeSelf && monsterSkill_.CurState != BattleHudCommandCard.MonsterActiveSkillState.ValidTime) {
			// Ending ValidTime while the overlay is shown hides it and signals the end once;
			// afterwards activeSelf is false, so this branch does not repeat.
			validSkillRoot_.SetActive(false);
			if (EndSkillAction != null) {
				EndSkillAction();
			}
			return ;
		}
		
		//★必殺スキル有効化中
		if (monsterSkill_.CurState == BattleHudCommandCard.MonsterActiveSkillState.ValidTime)
		{
			// Below, the time bar width is timeBarMaxWidth_ times the remaining fraction: 64 with
			// frame 30 of 120 gives 48.
			if (!validSkillRoot_.activeSelf) {
				validSkillRoot_.SetActive(true);
			}
			if (actuateArrow_.gameObject.activeSelf) {
				actuateArrow_.gameObject.SetActive(false);
			}
			
			//枠のフェードインアウトを操作
			validSkillFrame_.Color = getFadeColor(Color.white, monsterSkill_.CurFrame);
			//有効時間の残りを示すバーを操作
			validTimeBar_.SetSize(timeBarMaxWidth_ * (1f - (float)monsterSkill_.CurFrame / (float)monsterSkill_.ValidFrame), validTimeBar_.height);
		}
	}
	
	
	/// <summary>
	/// 更新 リプレイ用
	/// </summary>
	void updateForReplay()
	{
		if (monsterSkill_ == null || emptyUnitStart_) {
			return;
		}
		
		if (mapBattle_ == null) {
			mapBattle_ = ServiceLocator<PoliticMap>.Instance.Battle;
		}
		
		if (!mapBattle_.isBattling()) {
			//バトル中でないなら非表示化
			if (validSkillRoot_.activeSelf) {
				validSkillRoot_.SetActive(false);
			}
			return ;
		}
		
		bool finish = (getDefeatFunc_() >= firstUnit_);
		if (finish) {
			//スキル描画終了条件を満たしていればもう出さない
			validSkillRoot_.SetActive(false);
			if (EndSkillAction != null) {
				EndSkillAction();
			}
			return ;
		}
		
		//有効化中でないなら終了
		if (validSkillRoot_.activeSelf && monsterSkill_.CurState != BattleHudCommandCard.MonsterActiveSkillState.ValidTime) {
			validSkillRoot_.SetActive(false);
			if (EndSkillAction != null) {
				EndSkillAction();
			}
			return ;
		}
		
		//★必殺スキル有効化中
		if (monsterSkill_.CurState == BattleHudCommandCard.MonsterActiveSkillState.ValidTime)
		{
			if (!validSkillRoot_.activeSelf) {
				validSkillRoot_.SetActive(true);
			}
			
			//枠のフェードインアウトを操作
			validSkillFrame_.Color = getFadeColor(Color.white, monsterSkill_.CurFrame);
		}
	}
	

	/// <summary>
	/// Forwards to the routine chosen by setup or setupForReplay; nothing runs before either is
	/// called.
	/// </summary>
	void Update()
	{
		if (updateAct_ != null) {
			updateAct_();
		}
	}


	/// <summary>
	/// 指定号のフレームに応じた変化を指定色へと適応したカラーを戻す
	/// </summary>
	Color getFadeColor(Color baseColor, int frame)
	{
		// Alpha ping-pongs between 0 and the base alpha at frame / 30: for white, frame 15 gives
		// 0.5, frame 30 gives 1 and frame 45 gives 0.5.
		Color clr = baseColor;
		float alpha = Mathf.PingPong(frame / fadeFrame_g, baseColor.a);
		clr.a = alpha;
		return clr;
	}

}
