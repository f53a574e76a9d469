/*
 * Holds a building's stored resource amount, capped by the capacity of its grade, and picks the
 * building's idle animation frame from how full it is. setup stores the building and amount, loads
 * the cap, and hooks the upgrade-end and animation handlers that destroy removes.
 */
using UnityEngine;

public class PoliticBuildingMoneyTank : PoliticBuildingComponent, PoliticBuildingTankInterface
{
    //! 建物.
    public PoliticBuilding Building { get; private set; }

    //! リソース量.
    private int resourceCount_;
    //! リソース量.
    public int Value
    {
        get
        {
            return (this.resourceCount_);
        }
        set
        {
            // Setting goes through setResource, which applies the cap and requests an animation
            // update.
            this.setResource(value);
        }
    }

    //! 前回保存された値.
    public int PreValue { get; set; }

    //! 最大リソース量.
    public int ValueMax { get; set; }

    //! リソース量が財宝上限量まで達してるか.
    public bool isValueMax { get { return this.ValueMax <= this.Value; } }

    //! 残りの容量
    public int RestSpace { get { return this.ValueMax - this.Value; } }
    
    //! リソースタイプ.
    public DataModel.MoneyType MoneyType { get; private set; }

    #region PoliticBuildingTankInterface 実装.

    //! 貯蔵割合取得.
    public float ValueRate
    {
        get
        {
            if (this.ValueMax == 0)
                return 0;
            // Clamped to 0 to 1, so an amount above the cap still reads as full.
            return (Mathf.Clamp((float)this.Value / (float)this.ValueMax, 0.0f, 1.0f));
        }
    }

    #endregion

    //! セットアップ.
    public void setup(PoliticBuilding building, DataModel.MoneyType moneyType, int val)
    {
        this.Building = building;
        this.MoneyType = moneyType;

        // On a fresh component ValueMax is still 0 here, so setResource stores val without a cap
        // and does not request an animation update; loadGrade sets the cap afterwards.
        this.Value = val;

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        if (map.IsModeEdit) {
            this.Building.Handlers.EndUpgradeHandler += this.onEndUpgrade;
        }
        this.Building.Handlers.UpdateAnimationHandler += onUpdateAnimation;
        this.loadGrade();
    }

    //! 容量をGrade値にすえおく.
    public void setCapacityRatio(int ratio)
    {
        this.loadGrade();
        this.ValueMax = this.ValueMax * ratio / 100;
    }

    //! 上限を切り替え
    public void setRate(double rate)
    {
        // Unlike setCapacityRatio, this scales the current cap without reloading the grade, and
        // the scaled amount is not re-clamped.
        this.ValueMax = (int)(this.ValueMax * rate);

        // 設定済みのお宝もレートに対応
        resourceCount_ = (int)(resourceCount_ * rate);
    }

    //! グレードから、情報を初期化.
    private void loadGrade()
    {
        if (this.Building.IsCurGradeZero)
        {
            this.ValueMax = 0;
        }
        else
        {
            Building_gradeTableAccessor gradeTable = Singleton<Building_gradeTableAccessor>.Instance;
            this.ValueMax = gradeTable.getResourceCapacity(this.Building.BuildingGradeId);
        }
    }

    // 工事終了をハンドリング.
    private void onEndUpgrade()
    {
        this.loadGrade();
    }

    //! リソース量を現在値に設定する.
    public void setResource(int val)
    {
        this.resourceCount_ = val;
        // With no cap, the amount is kept as given and no animation update is requested.
        if (this.ValueMax <= 0)
            return;
        // Example: a cap of 5000 with val 6000 stores 5000.
        this.resourceCount_ = Mathf.Min(this.ValueMax, val);
        // モデルの更新を促す.
        Building.updateAnimation();
    }

    // アニメーション更新時のハンドリング.
    private void onUpdateAnimation() 
    {
        int[] patterns = PoliticBuildingMotion.moneyTankIdlePatterns_g;
        // When the building has a sub model, its first model's animation is used instead of the
        // main model's.
        int currentModelId = !Building.SubModel.HasModel ? Building.Model.AnimationId : Building.SubModel.FirstModel.AnimationId;
        
        // 財宝アイドル以外は処理しない
        if(patterns.Length <= 1 || currentModelId != patterns[0]) 
        {
            // Changes frames only when the current animation is the first idle pattern and more
            // than one pattern exists.
            return;
        }
        
        // 財宝を更新
        if(null != Building && Building.Model != null) 
        {
            if(Building.SubModel.HasModel) 
            {
                // Picks a frame in steps of fill. Example: 4 patterns at a 0.6 rate gives
                // patterns[0] + 2; a full tank gives patterns[0] + 3.
                Building.SubModel.FirstModel.AnimationId = patterns[0] + Mathf.Min((int)(ValueRate * patterns.Length), patterns.Length - 1);
            }
            else 
            {
                Building.Model.AnimationId = patterns[0] + Mathf.Min((int)(ValueRate * patterns.Length), patterns.Length - 1);
            }
        }
    }

    //! 破棄.
    public override void destroy()
    {
        if (null != this.Building)
        {
            this.Building.Handlers.EndUpgradeHandler -= this.onEndUpgrade;
            // Both handlers are removed even if the upgrade handler was never added outside edit
            // mode.
            this.Building.Handlers.UpdateAnimationHandler -= this.onUpdateAnimation;
        }
        base.destroy();
    }
}
