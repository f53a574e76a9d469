/*
 * Accumulates one resource type over time for a building and lets the player collect it. The
 * amount is split into a fixed part and a part accrued since StartAt. Update recomputes the
 * accrued part through calcTackValue on frames that PoliticUtil.isTargetUFrame accepts for a
 * 1-second interval. fixValue folds the accrued part into the fixed part and moves StartAt, so it
 * runs before the start time, boost or cap changes. Grade tables supply the cycle, rate, cap and
 * boost values, upgrade handlers adjust StartAt and the boost, and a balloon icon reflects the
 * wallet's capacity.
 */
using System;
using UnityEngine;

using MoneyType = DataModel.MoneyType;

public class PoliticBuildingMoneyMaker :
    PoliticBuildingComponent
,   PoliticBuildingTankInterface
{
    //! 開始日時.
    public DateTime StartAt { get; private set; }

    //! ブースト終了日時.
    public DateTime BoostEndAt { get; private set; }

    //! ブースト中か.
    public bool IsNowBoosting { get; private set; }

    //! 1回のリソース生成に必要な秒数.
    public int CycleSec { get; private set; }

    //! 1回のリソース生成時の増加量.
    public int ValuePerCycle { get; private set; }

    //! 建物.
    public PoliticBuilding Building { get; private set; }

    //! リソース量更新の間隔.
    private const float valueUpdateCycleSec_g = 1.0f;

    //! リソース生成量.
    private int tackedValue_, fixedValue_;
    public int Value
    {
        get
        {
            // Example: a fixed 1000 plus 250 accrued reads as 1250.
            return this.tackedValue_ + this.fixedValue_;
        }
        set
        {
            // Setting commits the whole amount as fixed and drops the accrued part without moving
            // StartAt, so the next tick counts accrual from the old StartAt again.
            this.tackedValue_ = 0;
            this.fixedValue_ = value;
        }
    }

    //! 貯蔵限界リソース量.
    public int ValueMax { get; set; }

    //! 貯蔵割合取得.
    public float ValueRate
    {
        get
        {
            // A zero cap, as at grade zero, returns 0 instead of the NaN or infinity that a float
            // division by zero would give.
            if (this.ValueMax == 0)
                return 0.0f;
            return (float)this.Value / (float)this.ValueMax;
        }
    }

    //! リソースタイプ.
    public MoneyType MoneyType { get; private set; }

    //! 生成状態にあるかどうか。 TRUEであれば生成中、FALSEなら生成中ではない.
    public bool CanMake
    {
        get
        {
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            return map.IsModeEdit && false == this.Building.IsNowUpgrading;
        }
    }

    // 更新.
    private void Update()
    {
        if (false == this.CanMake)
            return;

        // Throttles the recalculation to frames that isTargetUFrame accepts for the 1-second
        // interval.
        if (false == PoliticUtil.isTargetUFrame(valueUpdateCycleSec_g))
            return;

        DateTime now = this.Now;

        // 貯蔵量更新.
        this.tackValue(ref now);

        // 残容量が少ない時にアイコン表示.
        if (this.IsShowBalloon &&
            null == this.Building.OptionRoot.Balloon.Instance)
        {
            // The balloon is allocated only when none exists, so it is not rebuilt on every tick.
            this.updateBalloon();
        }

        // ブーストパーティクル更新.
        if (this.IsNowBoosting &&
            null != this.Building.Decoration.getLannoriaParticle(
                PoliticDecoration.Purpose.Boost) &&
            false == this.Building.Decoration.getLannoriaParticle(
                PoliticDecoration.Purpose.Boost).IsActive)
        {
            // Restarts the boost particle if it has stopped while the boost is still running.
            this.Building.Decoration.playParticle(
                PoliticDecoration.Purpose.Boost, this.Building.Position);
        }
    }

    // 破棄.
    public override void destroy()
    {
        // These removals run whether or not setup added the handlers; in C#, removing a handler
        // that was never added has no effect.
        UserDataHolder.Own.Status.ChangeHandler -= onPlayerGoldChange;

        if (null != this.Building)
        {
            this.Building.Handlers.StartUpgradeHandler -= this.onStartUpgrade;
            this.Building.Handlers.CancelUpgradeHandler -= this.onCancelUpgrade;
            this.Building.Handlers.EndUpgradeHandler -= this.onEndUpgrade;
        }
        base.destroy();
    }

    //! セットアップ.
    public void setup(PoliticBuilding building, MoneyType moneyType, int value, DateTime lastGetTime)
    {
        this.Building = building;

        this.Value = 0;
        // These defaults are replaced by loadGrade below.
        this.ValueMax = 10000;

        this.CycleSec = 1;
        this.ValuePerCycle = 250;

        this.MoneyType = moneyType;

        this.Value = value;
        this.StartAt = this.Now;
        // A BoostEndAt equal to StartAt leaves no boost time, because calcTackValue clamps boost
        // seconds to 0.
        this.BoostEndAt = this.StartAt;

        this.loadGrade();
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        // Upgrade and wallet handlers are added only in edit mode.
        if (map.IsModeEdit)
        {
            building.Handlers.StartUpgradeHandler += this.onStartUpgrade;
            building.Handlers.CancelUpgradeHandler += this.onCancelUpgrade;
            building.Handlers.EndUpgradeHandler += this.onEndUpgrade;
            UserDataHolder.Own.Status.ChangeHandler += this.onPlayerGoldChange;
        }
    }

    //! ロード.
    public void loadMakerByHash(string userBuildingId, HashAccessor ha)
    {
        if (false == this.Building.verifyUserBuildingId(userBuildingId))
            return;

        DateTime now = this.Now;

        // The loaded amount becomes the fixed part, and time since the saved StartAt is accrued on
        // the next tick.
        this.Value = ha.getInt("amount");
        long startAt = ha.getLong("start_at");
        long boostEndAt = ha.getLong("boostend_at");

        this.StartAt = ClockTimer.getDateTimeByUnixTime(startAt);
        this.BoostEndAt = ClockTimer.getDateTimeByUnixTime(boostEndAt);

        // Even when the boost has already ended, calcTackValue still counts the boosted part of
        // the time between StartAt and BoostEndAt.
        this.IsNowBoosting = (now < this.BoostEndAt);
        if (this.IsNowBoosting)
        {
            // ブーストを継続しておく.
            this.continueBoost();
        }
    }

    //! グレードから、情報を初期化.
    private void loadGrade()
    {
        // A grade-zero building produces nothing and has a zero cap.
        if (this.Building.IsCurGradeZero)
        {
            this.CycleSec = 1;
            this.ValuePerCycle = 0;
            this.ValueMax = 0;
            this.BoostGem = 0;
            this.BoostHours = 0;
            this.BoostPercent = 0;
        }
        else
        {
            Building_gradeTableAccessor gradeTable = Singleton<Building_gradeTableAccessor>.Instance;
            string grade = this.Building.BuildingGradeId;
            this.CycleSec = gradeTable.getMakingCycle(grade);
            this.ValuePerCycle = gradeTable.getMakingQuantity(grade);
            this.ValueMax = gradeTable.getResourceCapacity(grade);
            this.BoostGem = gradeTable.getBoostCost(grade);
            this.BoostHours = gradeTable.getBoostHours(grade);
            this.BoostPercent = gradeTable.getBoostRate(grade);
        }

        // アイコンを必要があれば表示更新.
        this.updateBalloon();
    }

    //! 現在日時.
    private DateTime Now
    {
        get
        {
            // Every time comparison here uses the server date rather than the local clock.
            return (ServiceLocator<ClockTimer>.Instance.ServerDate);
        }
    }

    // 工事開始をハンドリング.
    private void onStartUpgrade()
    {
        this.updateBalloon();

        // リソース量確定しておく.
        DateTime now = this.Now;
        // The accrued amount is committed at the old rate before StartAt moves.
        this.fixValue(ref now);

        // 開始日時を変更しておく.
        this.StartAt = this.Building.BuildupAt;

        // ブーストは破棄しておく.
        this.BoostEndAt = ClockTimer.getDateTimeByUnixTime(0);
        this.endBoost();
    }

    // 工事開始をキャンセル.
    private void onCancelUpgrade()
    {
        // After a cancel, accrual restarts from now, so no amount is earned for the time spent
        // under upgrade.
        this.StartAt = this.Now;
    }

    // 工事終了をハンドリング.
    private void onEndUpgrade()
    {
        this.loadGrade();
    }

    //! 開始日時を設定.
    public void setStartAt(DateTime startTime)
    {
        // Unlike onStartUpgrade, this does not fix the accrued amount first, so time accrued
        // before the new start is recomputed from it.
        this.StartAt = startTime;
    }

    #region ブースト

    // ブースト開始.
    public void startBoost(DateTime startTime)
    {
        // A second start during a boost is ignored and keeps the existing end time.
        if (this.IsNowBoosting)
            return;

        // リソース量確定しておく..
        DateTime fixedAt = startTime;
        // fixValue commits the accrued amount using startTime and resets StartAt to
        // startTime; the boost runs BoostHours from that time.
        this.fixValue(ref fixedAt);

        // ブースト終了日時を設定.
        this.BoostEndAt = fixedAt.AddHours(this.BoostHours);
        this.IsNowBoosting = true;
    }

    // ブースト開始演出.
    public void startBoostEff()
    {
        // Plays only the effects; the boost state itself is set by startBoost.
        this.continueBoost();
    }

    // ブーストを継続.
    private void continueBoost()
    {
        // パーティクルを再生しておく.
        this.Building.Decoration.playParticle(
            PoliticDecoration.Purpose.Boost, this.Building.Position);

        // 表情も変更しておく
        this.Building.startTimeLineLoop(1);
    }

    // ブースト終了.
    private void endBoost()
    {
        // BoostEndAt is left as it is, so earlier boosted time still counts in calcTackValue.
        this.IsNowBoosting = false;

        // パーティクルを停止しておく.
        this.Building.Decoration.stopParticle(
            PoliticDecoration.Purpose.Boost);

        // 表情も変更しておく
        this.Building.startTimeLineLoop(0);
    }

    //! ブーストに必要なジェム数.
    public int BoostGem { get; private set; }

    //! ブースト時間.
    public int BoostHours { get; private set; }

    //! ブースト%.
    public int BoostPercent { get; private set; }

    #endregion

    //! 上限に到達するまでの秒数
    public float calcMaxValueSec()
    {
        // 工事中か生成量が0以下なら0を返す.
        if (this.Building.IsNowUpgrading ||
            this.ValuePerCycle <= 0)
            return 0.0f;

        // 生成所全体の必要生成量.
        float allRequireValue = this.ValueMax - this.Value;

        // サイクルの数 * 生成量.
        float allValueCycle = allRequireValue / this.ValuePerCycle;

        // 単位をそろえて、かかる時間に変換.
        float allMakeSec = allValueCycle * this.CycleSec;

        // ブースト効果を反映.
        if (this.IsNowBoosting) {
            // BoostEndAt - Now gives the remaining boost time; once the boost has ended this
            // becomes negative and cancels part of the result.
            TimeSpan boostRestSpan = this.BoostEndAt - this.Now;
            float boostRestSec = (float)boostRestSpan.TotalSeconds;
            // Example: cap 10000, value 1000, 250 per 10 s gives 360 s. With BoostPercent 200 and
            // 3600 s of boost left, boostSec = min(3600, 180) = 180, and the result is 180 s.
            float boostSec = Mathf.Min(boostRestSec, allMakeSec * 100.0f / this.BoostPercent);
            // Example: BoostPercent 200 with 3600 s of boost left removes 3600 s from a long fill time.
            float boostFactor = boostSec * (this.BoostPercent - 100) / 100.0f;
            allMakeSec = allMakeSec - boostFactor;
        }

        return (allMakeSec);
    }

    //! 貯蔵量と日時を更新.
    void tackValue(ref DateTime now)
    {
        // Locals are used because ref parameters cannot bind to properties.
        DateTime startAt = this.StartAt;
        DateTime boostEndAt = this.BoostEndAt;
        this.tackedValue_ = calcTackValue(
            this.fixedValue_, this.ValueMax,
            this.ValuePerCycle, this.CycleSec, this.BoostPercent,
            ref startAt, ref boostEndAt, ref now);

        // ブースト可動中で、可動時間が終わっていたら、可動状態を終わる.
        if (this.IsNowBoosting && this.BoostEndAt <= now)
            this.endBoost();
    }

    //! リソース生成量の計算.
    private static int calcTackValue(
        int fixedValue, int valueMax, int valuePerCycle, int cycleSec, int boostPercent,
        ref DateTime startAt, ref DateTime boostEndAt, ref DateTime now)
    {
        // Example: fixed 9000, cap 10000, 20 s passed, boost ending 5 s after start at 200%, 10
        // per 2 s. This gives boostRate 5, (20 + 5) * 10 / 2 = 125, which is under the 1000 left.
        int restValue = valueMax - fixedValue;
        if (restValue <= 0)
            return 0;

        TimeSpan passSpan = now - startAt;
        int passSec = (int)passSpan.TotalSeconds;
        // A server clock behind StartAt accrues nothing.
        if (passSec <= 0)
            return 0;

        // ブーストの可動秒数.
        int boostSec = Mathf.Clamp((int)(boostEndAt - startAt).TotalSeconds, 0, passSec);

        // ブースト分の調整.
        int boostRate = boostSec * (boostPercent - 100) / 100;

        // 生成量.
        int tackValue = (passSec + boostRate) * valuePerCycle / cycleSec;

        // 最大値をクランプ.
        tackValue = Mathf.Clamp(tackValue, 0, restValue);

        return tackValue;
    }

    //! リソース量を確定.
    private void fixValue(ref DateTime now)
    {
        this.tackValue(ref now);
        // After folding, the accrued part is zero and StartAt moves to now, so the next tick
        // counts from here.
        this.fixedValue_ += this.tackedValue_;
        this.tackedValue_ = 0;

        // 開始日時を更新しておく.
        this.StartAt = now;
    }

    #region 収集.
    
    //! 収集可能か.
    public bool CanCollect
    {
        get
        {
            // 貯蔵量は0より大きい & 壊れてない
            return 0 < this.Value && false == this.Building.Recover.IsBroken;
        }
    }
    #endregion

    #region 生成所アイコン.

    //! アイコンを表示するか.
    private bool IsShowBalloon
    {
        get
        {
            PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
            // With a cap of 10000, a rate of 0.004 means the balloon appears from a stored amount
            // of 40.
            return
                map.IsModeEdit &&
                false == this.Building.Recover.IsBroken &&
                PoliticBuildingMoneyMaker.balloonShowValueRate_g <= this.ValueRate &&
                false == this.Building.IsNowUpgrading;
        }
    }
    //! アイコンを表示する貯蔵量の割合.
    private const float balloonShowValueRate_g = 0.004f;

    //! お金の所持数が変化したらバルーンを更新.
    private void onPlayerGoldChange(UserStatus.ChangeEvent evt)
    {
        UserStatus.Wallet wallet = evt.Wallet;
        // Only changes to this maker's money type refresh the balloon.
        if (null != wallet &&
            wallet.MoneyType == this.MoneyType)
        {
            this.updateBalloon();
        }
    }

    //! Gold生成所のアイコンを更新.
    private void updateBalloon()
    {
        if (this.IsShowBalloon)
        {
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            UserStatus.Wallet wallet = map.OwnerUser.Status.getWallet(this.MoneyType);

            // 初期値は該当なし.
            PoliticBalloon.BalloonType balloonType =
                (PoliticBalloon.BalloonType)99;

            // 満杯はエラーアイコン.
            if (wallet.IsCapacityOver)
            {
                // Only Ids 1, 2 and 5 are mapped, and any other Id keeps the initial value.
                switch (this.MoneyType.Id)
                {
                case 1: // Gold
                    balloonType = PoliticBalloon.BalloonType.InvalidGold;
                    break;
                case 2: // Stone
                    balloonType = PoliticBalloon.BalloonType.InvalidMana;
                    break;
                case 5: // Gran
                    balloonType = PoliticBalloon.BalloonType.InvalidGran;
                    break;
                }
            }
            else
            {
                switch (this.MoneyType.Id)
                {
                case 1: // Gold
                    balloonType = PoliticBalloon.BalloonType.Gold;
                    break;
                case 2: // Stone
                    balloonType = PoliticBalloon.BalloonType.Mana;
                    break;
                case 5: // Gran
                    balloonType = PoliticBalloon.BalloonType.Gran;
                    break;
                }
            }
            this.Building.OptionRoot.Balloon.alloc(
                balloonType, string.Empty);
        }
        else
        {
            // Hides the balloon whenever the conditions above fail.
            this.Building.OptionRoot.Balloon.free();
        }
    }

    #endregion

    //! 取得.
    public int collect(int collectingValueMax)
    {
        // Example: Value 1250 and a limit of 1000 collect 1000 and leave 250 fixed, and accrual
        // restarts from now.
        int collection = Math.Min(this.Value, collectingValueMax);
        this.Value = this.Value - collection;
        this.StartAt = this.Now;
        this.Building.OptionRoot.Balloon.free();
        return collection;
    }

    #region 容量

    //! 容量をGrade値にすえおく.
    public void setCapacityRatio(int ratio)
    {
        // Reloading the grade first keeps this from compounding. Example: a capacity of 8000 with
        // ratio 150 gives 12000.
        this.loadGrade();
        this.ValueMax = this.ValueMax * ratio / 100;
    }

    // 上限を割合で変更
    public void setRate(double ratio)
    {
        // This scales the current cap, so repeated calls compound; the stored amount, including
        // what has accrued so far, is scaled too.
        DateTime now = this.Now;
        // Fixing runs only when StartAt is in the past. Example: ratio 0.5 turns a cap of 10000
        // into 5000 and a value of 3000 into 1500.
        if (this.StartAt < now)
            this.fixValue(ref now);
        this.ValueMax = (int)(this.ValueMax * ratio);

        // レートに対応して溜まっているリソースも変更
        this.Value = (int)(this.Value * ratio);
    }
    #endregion
}
