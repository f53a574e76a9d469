/*
 * Tracks the buff levels and rates of each category and counts down the buff's remaining time.
 * Rates are read from rate tables and divided by ten. init must run first, because it allocates
 * the effect table that every other method indexes by category. addBuff raises a level or sets a
 * stacked level, then resets the timer. gainProc is then called once per tick and returns whether
 * the buff is still active. When the settings enable sync, gainProc passes the server's buff list
 * to fixBuffRemainTime. That method applies stacked buffs, aligns the remaining count with server
 * frames and updates the HUD gauge.
 */
using UnityEngine;
using System.Collections.Generic;

public struct SkillBuffTimer	//スキルによるパラメータ効果を処理する構造体
{
    bool IsSyncSkillToPhoton_;

    //-----------------------------------------------------
    //定数
    //-----------------------------------------------------
    const string TABLECATEGORY_ATK = "attack_max";
    const string TABLECATEGORY_DEF = "defense_max";
    const string TABLECATEGORY_ATK_SP = "attack_wait_max";
    const string TABLECATEGORY_CRITICAL = "critical_ratio_max";
    const string TABLECATEGORY_MOVE_SP = "move_speed_max";
    const string CATEGORY_NONE = "";
    const string CATEGORY_ATK = "attack";
    const string CATEGORY_DEF = "defense";
    const string CATEGORY_ATK_SP = "attackSpeed";
    const string CATEGORY_CRITICAL = "critical";
    const string CATEGORY_MOVE_SP = "moveSpeed";
    const string CATEGORY_HP = "hitPoint";
    /// <summary>
    /// Entry i becomes the category_ of buffEffect_[i] in init, and that string is the row key for
    /// every rate table lookup.
    /// </summary>
    readonly static string[] CATEGORY = { string.Empty, CATEGORY_ATK, CATEGORY_DEF, CATEGORY_MOVE_SP, CATEGORY_CRITICAL, CATEGORY_ATK_SP, CATEGORY_HP };

    public bool isWork { get; private set; }                //バフが効いているか
    public int cnt_ { get; private set; }             //残り秒数 基本の値
    public void setCnt(int c) { cnt_ = c; }
    public int cntLimit_ { get; private set; }
    //HudBuffへの通知が必要か
    public bool isNeedNotify { get; private set; }
    public void notifyCompleted() { isNeedNotify = false; }

    BattleHudBuff hud_;

    //-----------------------------------------------------
    //Inner type
    //-----------------------------------------------------
    public struct BuffEffect	//効果表
    {
        public string category_;	//パラメータの種類
        public int lv_;				//スキルのレベル
        public float rate_;			//自分への影響率
        public int accumulateLv_;              //重ねがけレベル
        public float accumulateRate_;          //重ねがけ影響率
    }												//補正は１００が効果なしなので0.1f加算する

    SkillBuffTimer.BuffEffect[] buffEffect_;			//効果のバフ状況

    /// <summary>
    /// Keeps stacked buffs from being applied again on each later sync call. cancelBuf clears it.
    /// </summary>
    bool isAccumrate;               //重ねがけバフ適用済みか
    /// <summary>
    /// beforeCnt_ is the last client frame seen from the server. deltaCnt_ is the count removed per
    /// tick. deltaCntBuf_ carries its fractional part. deltaTimeCnt_ counts the ticks since a new
    /// frame arrived.
    /// </summary>
    int beforeCnt_;
    double deltaCnt_;
    double deltaCntBuf_;
    int deltaTimeCnt_;

    public int getBuffLv(BuffCategory c) { return buffEffect_[(int)c].lv_; }
    public float getBuffRate(BuffCategory c) { return buffEffect_[(int)c].rate_ + buffEffect_[(int)c].accumulateRate_; }
    public SkillBuffTimer.BuffEffect[] getBuffEffectArray() { return buffEffect_; }

    /// <summary>
    /// Resets levels and rates but keeps or creates the seven entries. It also reads whether
    /// remaining time follows the server.
    /// </summary>
    public void init()
    {
        cnt_ = 0;
        beforeCnt_ = 0;
        cntLimit_ = 0;
        initDeltaBuffer();
		//バフの効果表
        if (buffEffect_ == null)
        {
            buffEffect_ = new SkillBuffTimer.BuffEffect[7];
        }
        for (int i = 0; i < buffEffect_.Length; i++)
        {
            buffEffect_[i].lv_ = 0;
            buffEffect_[i].accumulateLv_ = 0;
            buffEffect_[i].rate_ = 0f;
            buffEffect_[i].accumulateRate_ = 0f;
            buffEffect_[i].category_ = CATEGORY[i];
        }
        isWork = false;
        var politicQuestSettings = Singleton<PoliticQuestSettings>.Instance;
        IsSyncSkillToPhoton_ = politicQuestSettings.IsSyncSkillToPhoton;
        isAccumrate = false;
	}
	
    // サーバー計算用バフ効果初期化
    private void initDeltaBuffer()
    {
        // A step of 1 means one count per tick. fixBuffRemainTime raises it when the server runs
        // ahead.
        deltaCnt_ = 1d;
        deltaCntBuf_ = 0d;
        deltaTimeCnt_ = 0;
    }

    //cntbuffの時間経過はbattlehudに任す
    public void addBuff(BuffCategory c, int addLv, int time, bool isAccumulate = false)	//引数 付与するカテゴリ、加算スキルレベル、効果時間
    {
        //修正には何でも１、パラメータ、時間(s)//速度修正は未実装
        if (!isAccumulate)
        {
            buffEffect_[(int)c].lv_ += addLv;
            buffEffect_[(int)c].rate_ = calcBuffRate(ref buffEffect_[(int)c], isAccumulate);
        }
        else
        {
            buffEffect_[(int)c].accumulateLv_ = addLv;
            buffEffect_[(int)c].accumulateRate_ = calcBuffRate(ref buffEffect_[(int)c], isAccumulate);
        }
		//バフの効果時間 同時に使えるスキルは1種類で、３０秒なのでとりあえず一つの成長限界でよい
        if (isAccumulate)
        {
            // Stacked buffs always overwrite the timer. Normal buffs below only extend it, for
            // example cnt_ 5 with time 30 gives 30, while cnt_ 40 with time 30 is kept.
            cnt_ = time;
            cntLimit_ = time;
        }
        else
        {
            if (cnt_ < time)
            {
                cnt_ = time;
                cntLimit_ = time;
            }
            // Covers a cnt_ already at or above time while the limit is lower, which raises only
            // the gauge limit.
            if (cntLimit_ < time)
            {
                cntLimit_ = time;
            }
        }

        // Restarts server-driven countdown at one count per tick for the new buff.
        initDeltaBuffer();

        isWork = true;
        isNeedNotify = true;
    }

    public void cancelBuf()	//バフのキャンセル
    {
        isWork = false;
        // category_ is left in place, so a later addBuff still finds its table rows.
        for (int i = 0; i < buffEffect_.Length; i++)
        {
            buffEffect_[i].lv_ = 0;
            buffEffect_[i].accumulateLv_ = 0;
            buffEffect_[i].rate_ = 0f;
            buffEffect_[i].accumulateRate_ = 0f;
        }
        cnt_ = 0;
        beforeCnt_ = 0;
        initDeltaBuffer();
        cntLimit_ = 0;
        isNeedNotify = true;
        isAccumrate = false;
    }

    private void setAccumulatedBuff(ParameterTable.Map skillDat, BuffCategory bc, string tableKey, int skillLv, int duration)
    {
        // Applies only when the skill row has this column, its value is nonzero and the category
        // is not already stacked. Duration is converted from server frames to client frames.
        if (skillDat.ContainsKey(tableKey)
            && (float)(double)skillDat[tableKey] != 0.0f
            && buffEffect_[(int)bc].accumulateLv_ == 0)
        {
            addBuff(bc, skillLv, NestPhotonManager.serverGameFrameToClientFrameCount(duration), isAccumulate: true);
            PoliticMap.Instance.Battle.BattleHud.HudBuff.setAccumulatedSync(true);
        }
    }

    /// <summary>
    /// Resolves the skill id string from its number, then tries the five stat categories in turn.
    /// HP is not among them.
    /// </summary>
    public void addAccumulateBuff(int skillIdNum, int skillLv, int duration)
    {
        var stringSaver = Singleton<StringSaver>.Instance;
        string skillId = stringSaver.find(skillIdNum);
        var skillTableAccessor = Singleton<SkillTableAccessor>.Instance;
        ParameterTable.Map skillDat = skillTableAccessor.get(skillId);
        setAccumulatedBuff(skillDat, BuffCategory.ATK, TABLECATEGORY_ATK, skillLv, duration);
        setAccumulatedBuff(skillDat, BuffCategory.DEF, TABLECATEGORY_DEF, skillLv, duration);
        setAccumulatedBuff(skillDat, BuffCategory.ATK_SP, TABLECATEGORY_ATK_SP, skillLv, duration);
        setAccumulatedBuff(skillDat, BuffCategory.CRITICAL, TABLECATEGORY_CRITICAL, skillLv, duration);
        setAccumulatedBuff(skillDat, BuffCategory.MOVE_SP, TABLECATEGORY_MOVE_SP, skillLv, duration);

    }

    // バフの残り時間を同期・修正
    private void fixBuffRemainTime(int skillSyncFrame, Dictionary<int, NestPhotonManager.BuffSkill> pb)
    {
        int clientFrame = NestPhotonManager.serverGameFrameToClientFrameCount(skillSyncFrame);
        bool isChanged = false;
        // サーバーで最後に発動しているバフが終わるまで残り時間が伸びる
        int maxLastClientFrame = 0;

        // Records the latest end frame over all server buffs, which becomes the new remaining
        // count.
        foreach (var e in pb.Keys)
        {
            NestPhotonManager.BuffSkill c = pb[e];
            int addClientFrame = NestPhotonManager.serverGameFrameToClientFrameCount(c.EndFrame);
            if (addClientFrame > maxLastClientFrame)
            {
                maxLastClientFrame = addClientFrame;
            }

            int diffFrame = addClientFrame - clientFrame;
            // Runs only when this buff's remaining frames differ from the last synced frame.
            if (beforeCnt_ != diffFrame)
            {
                SkillBuffTimer skillBuff = BattleShare.Map.MonsterManager.SkillBuff;
                int oldCnt = skillBuff.cnt_;

                if (!isAccumrate && c.IsAccumulated)
                {
                    addAccumulateBuff(c.SkillId, c.SkillLv, c.DurationFrame);
                    isChanged = true;
                }

                // cnt_ is put back to the count read from the monster manager's SkillBuff, so the
                // time written by the stacked addBuff does not stand.
                cnt_ = oldCnt;
            }
        }

        // Runs once per new server frame, because several ticks can see the same frame.
        if (beforeCnt_ != clientFrame)
        {
            // SyncFire中に&SyncHitが複数回タイミングにより複数回SyncFireが発動するので差を考慮
            if (deltaTimeCnt_ > 0 && beforeCnt_ > 0)
            {
                // For example, if the frame advances by 6 over 3 ticks, deltaCnt is 2 and two
                // counts are removed per tick. The step is capped at 10, and a ratio of 1 or below
                // leaves the step unchanged.
                var deltaFrame = clientFrame - beforeCnt_;
                // 単位差
                var deltaCnt = (double)deltaFrame / (double)deltaTimeCnt_;
                if (deltaCnt > 10d)
                {
                    deltaCnt = 10d;
                }

                if (deltaCnt > 1d)
                {
                    deltaCnt_ = deltaCnt;
                    deltaTimeCnt_ = 0;
                }
            }

            // If the server's remaining frames fit within the local count, the gauge shows them.
            // Otherwise the step falls back to 1.
            if (maxLastClientFrame - clientFrame <= cnt_)
            {
                hud_.setGaugeCount(maxLastClientFrame - clientFrame);
            }
            else
            {
                deltaCnt_ = 1d;
            }

            beforeCnt_ = clientFrame;

            if (PoliticMapBattle.isStartBattleStatic())
            {
                // Once battle has started, the count is snapped to the server's remaining frames.
                cnt_ = maxLastClientFrame - clientFrame;
            }
        }

        if (isChanged)
        {
            isAccumrate = true;
        }

        // サーバーと閾値がズレないように切り捨てで計算
        deltaCntBuf_ += deltaCnt_;
        cnt_ -= (int)deltaCntBuf_;
        deltaCntBuf_ -= (int)deltaCntBuf_;
        deltaTimeCnt_++;

        hud_.setGaugeCount(cnt_);

        return;
    }

    /// <summary>
    /// When sync applies, the server is consulted only while the buff is active and the manager has
    /// buffs and allows updates.
    /// </summary>
    public bool gainProc()	//バフの処理計算
    {
        if (IsSyncSkillToPhoton_ && cnt_ >= 0)
        {
            var nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if (nestPhotonManager != null && nestPhotonManager.BuffSkills != null
                && nestPhotonManager.BuffSkills.Count > 0
                && isWork && nestPhotonManager.isCanUpdateBuff())
            {
                hud_ = PoliticMap.Instance.Battle.BattleHud.HudBuff;
                fixBuffRemainTime(nestPhotonManager.LatestUpdateBuffSkillFrame, nestPhotonManager.BuffSkills);
            }
        }

        if (isWork)
        {
            // In sync mode only fixBuffRemainTime lowers cnt_.
            if (!IsSyncSkillToPhoton_)
            {
                cnt_--;
            }
            if (cnt_ <= 0)
            {
                //バフのキャンセルは場合によって、呼ばれない状況だが、これによってHUDの更新を分けながらＯ（１）キャンセルで保障
                if (!IsSyncSkillToPhoton_)
                {
                    cancelBuf();
                }
                else
                {
                    // サーバー遅延でバフが終わっていない場合は、キャンセル停止
                    cnt_ = 1;
                    isWork = false;
                }
            }
        }
        return isWork;
    }

	/// <summary>
	/// Normal rates come from one table by category and column. Stacked rates fetch a row by column
	/// and read the category, giving 0 when the row is missing. Values are truncated to int.
	/// </summary>
	private int getTableBuffRate(string key, string column, bool isAccumulate)
	{
        // 重ねがけは別テーブル
        if (!isAccumulate)
        {
            var skillBuffRateTableAccessor = Singleton<Skill_buff_rateTableAccessor>.Instance;
            return (int)skillBuffRateTableAccessor.getBuffRate(key, column);
        }
        else
        {
            var skillAccumulatedBuffRateTableAccessor = Singleton<Accumulated_skill_buff_rateTableAccessor>.Instance;
            ParameterTable.Map accumulatedBuffRateTable = skillAccumulatedBuffRateTableAccessor.get(column);
            if (accumulatedBuffRateTable == null)
            {
                return 0;
            }
            return (int)(double)accumulatedBuffRateTable[key];
        }
	}
	/// <summary>
	/// Clamps the level into the table's min and max, reads the column named by that level and
	/// divides by OFFSET. For example, min 1, max 5 and level 7 read column "5", so a value of 25
	/// gives 2.5.
	/// </summary>
	private float calcBuffRate(ref SkillBuffTimer.BuffEffect be, bool isAccumulate)
	{
		const int OFFSET = 10;
		int min = getTableBuffRate(be.category_, "min", isAccumulate) ;
		int max = getTableBuffRate(be.category_, "max", isAccumulate) ;
		int lv = be.lv_ ;
        if (isAccumulate)
        {
            lv = be.accumulateLv_;
        }
		if( lv < min )
			lv = min ;
		if( lv > max )
			lv = max ;
		
		float val = getTableBuffRate(be.category_, lv.ToString(), isAccumulate) ;
		return val*(1.0f/OFFSET);
	}
}
