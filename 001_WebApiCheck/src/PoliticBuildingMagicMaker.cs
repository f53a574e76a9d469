/*
 * Attaches a hero figure to a building in edit mode, tracks which building that hero is
 * constructing, and shows a skill countdown icon on the building. setup clears earlier state,
 * stores the building and, in EDIT mode only, creates the hero and starts the skill timer. It then
 * hooks the building's update handler and the field's map-change and sortied handlers, which clear
 * later removes. The target is kept as a user-building ID, and the building object is looked up
 * lazily and cached until the ID is set again. The command methods reach the hero only while no
 * target is set.
 */
using System;
using UnityEngine;

//! 建物のスキルを要する装備コンポーネント.
public class PoliticBuildingMagicMaker : PoliticBuildingComponent
{
    //! 建物.
    public PoliticBuilding Building { get; private set; }

    //! 現在のターゲット.
    private string targetUserBuildingId_;

    //! 対象となるユーザー建物のID.
    public string TargetUserBuildingId
    {
        get
        {
            return (targetUserBuildingId_);
        }

        private set
        {
            targetUserBuildingId_ = value;
            // Resetting the cache whenever the ID changes forces the TargetBuilding getter to look
            // the building up again for the new ID.
            this.targetBuilding_ = null;
        }
    }

    //! 建築開始日時.
    public DateTime BuildupAt
    {
        get
        {
            PoliticBuilding b = this.TargetBuilding;
            // With no target building this falls back to ClockTimer.unixEpoch_g instead of
            // throwing.
            return (null == b) ?
                ClockTimer.unixEpoch_g :
                this.TargetBuilding.BuildupAt;
        }
    }

    //! ヒーロー.
    private PoliticLabor_Hero hero_;

    //! ヒーロー.
    public PoliticLabor_Hero Hero { get { return (this.hero_); } }

    //! アイコン用のタイマー.
    private PoliticBuildingMagicTimer iconTimer_;

    //! 建物のタイマー.
    public PoliticBuildingMagicTimer IconTimer { get { return (this.iconTimer_); } }

    //! スキル情報のコンテナ.
    private DragonDataContainer dataContainer_;

    // 状態を消去.
    private void clear()
    {
        // clear also runs at the start of setup, so it detaches from the previous building and a
        // repeated setup does not register update twice.
        if (null != this.Building)
            this.Building.Handlers.UpdateHandler -= this.update;

        // setup adds the field handlers below only when it created a hero, so without a hero there
        // is nothing on the field to unhook.
        if (this.hero_ == null)
            return;

        // ハンドラを解除
        if (ServiceLocator<PoliticMap>.Valid)
        {
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            PoliticField field = map.Field;
            if (null != field)
            {
                field.MapChangeHandler -= this.onMapChanged;

                // 収拾されたことをハンドリング
                field.SortiedHandler -= this.onSortied;

            }
        }

        // The hero is cleared before its GameObject is destroyed, and DestroyImmediate removes it
        // at once rather than at the end of the frame.
        this.hero_.clear();

        if (null != this.hero_.gameObject)
            GameObject.DestroyImmediate(this.hero_.gameObject);

        this.hero_ = null;

        if (this.iconTimer_ != null)
        {
            // Unhooks the completion handler and frees the gauge panel so that a later
            // setSkillTimer can allocate it again.
            this.iconTimer_.TimeLevel.EndUpgradeHandler -= this.endSkillUpgrade;
            this.Building.OptionRoot.IconTimeGauge.free();
            this.iconTimer_ = null;
        }
    }

    // 破棄
    public override void destroy()
    {
        this.clear();
        base.destroy();
    }

    // 地図が変動した際にハンドリング.
    private void onMapChanged()
    {
        if (null != this.hero_)
            this.hero_.onMapChanged();
    }

    // 収拾されたことをハンドリング.
    private void onSortied()
    {
        if (null != this.hero_)
            this.hero_.onSortied();
    }

    // Use this for initialization
    private void Start()
    {
        // グレード0のときはアップグレード終了後に見回りに移行.
        if (this.Building.IsCurGradeZero)
        {
            // A grade-zero building waits for its upgrade to end. commandWalkAround removes itself
            // from the handler, so the walk is requested once.
            this.Building.Handlers.EndUpgradeHandler += this.commandWalkAround;
            return;
        }

        // 一定確率でごねる
        if (PoliticMap.Instance.RandomForEffect.Range(0, 100) < 10)
            this.isHeroSulky_ = true;

        // Start only ever sets isHeroSulky_ to true, so a flag already set on this public field
        // makes the hero sulk regardless of the draw.
        if (this.isHeroSulky_)
            this.commandSulky();
        else
            this.commandInitIdle();
    }

    // アップグレード終了後に見回る
    private void commandWalkAround()
    {
        // 一度だけ呼ばれるようにハンドラを解除しておく.
        this.Building.Handlers.EndUpgradeHandler -= this.commandWalkAround;

        // The position is computed on every call, but the hero receives it only when there is no
        // target.
        Vector3 pos = PoliticLabor.getTargetPosition(this.Building);

        // Each command method shares this guard, so a hero assigned to a target ignores idle, sulk
        // and walk requests.
        if (false == this.HasTarget && null != this.hero_)
            this.hero_.commandWalkAround(pos);
    }

    // 見回り開始.
    private void commandSpreadAround()
    {
        if (false == this.HasTarget && null != this.hero_)
            this.hero_.commandSpreadAround();
    }

    // ごねシーン.
    private void commandSulky()
    {
        if (false == this.HasTarget && null != this.hero_)
            this.hero_.commandSulky();
    }

    // 待機シーン.
    private void commandIdle()
    {
        if (false == this.HasTarget && null != this.hero_)
            this.hero_.commandIdle();
    }

    // 初期の待機
    private void commandInitIdle()
    {
        if (false == this.HasTarget && null != this.hero_)
            this.hero_.commandInitIdle();
    }

    // 更新.
    private void update()
    {
        // Runs through the building's UpdateHandler, registered in setup, so the hero advances
        // only while the building dispatches updates.
        if (null != this.hero_)
            this.hero_.update();
    }

    //! セットアップ.
    public void setup(PoliticBuilding building)
    {
        // setup may be repeated: clear first unhooks the old building and destroys any previous
        // hero.
        this.clear();
        this.Building = building;
        // Assigning through the property also drops any cached target building.
        this.TargetUserBuildingId = string.Empty;
        this.isLaborsRender_ = true;

        PoliticMap politicMap = PoliticMap.Instance;

        // ヒーロー設定
        switch (politicMap.Mode)
        {
        // Only EDIT mode creates a hero. In other modes hero_ stays null and every hero-forwarding
        // method does nothing.
        case PoliticMap.MapMode.EDIT:
            {
                // ヒーロー生成.
                this.hero_ = PoliticLabor_Hero.createInstance(this);

                // ヒーロータイプ.
                const int heroType = 0;

                // ヒーローセットアップ.
                this.hero_.setup(heroType);

                // チュートリアルモードならレンダー切る
                InsertEventParameter iep = Singleton<InsertEventParameter>.Instance;
                // Assigning through IsLaborsRender, not the field, also hides the hero that was
                // just created.
                if (iep.isTutorialMode)
                    this.IsLaborsRender = false;

                // When no container exists, no skill timer is set up.
                this.dataContainer_ = Singleton<DragonDataContainer>.InstanceOrNull;
                if (this.dataContainer_ != null)
                    this.setSkillTimer(this.dataContainer_.ChargeSkill);

                break;
            }
        }

        // 更新を可能にする
        this.Building.Handlers.UpdateHandler += this.update;

        // 地図が変動することを通知する
        if (null != this.hero_)
        {
            // Field handlers are registered only together with a hero, which matches the early
            // return in clear.
            politicMap.Field.MapChangeHandler += this.onMapChanged;

            // 収拾されたことをハンドリングする
            politicMap.Field.SortiedHandler += this.onSortied;

        }
    }

    //! ロード.
    public void loadLaborHouseByHash(string userBuildingId, HashAccessor ha)
    {
        // Saved data meant for another building is ignored.
        if (false == this.Building.verifyUserBuildingId(userBuildingId))
            return;

        string targetId = ha.getString("target_id");

        if (string.IsNullOrEmpty(targetId)) {
            this.TargetUserBuildingId = string.Empty;

        } else {
            // Setting the ID forces a fresh lookup. A target that cannot be found, or that is not
            // upgrading, is dropped together with its cache.
            this.TargetUserBuildingId = targetId;

            // 建築中ではないのにTargetが残っていたらターゲットを破棄する.
            if (null == this.TargetBuilding || false == this.TargetBuilding.IsNowUpgrading) {
                // ターゲットを破棄.
                this.TargetUserBuildingId = string.Empty;
                this.TargetBuilding = null;
                return;
            }

            // ターゲット発見.
            this.TargetBuilding.AttachedLaborId = this.Building.UserBuildingId;
            // AttachedLaborId now holds this building's ID, and detachBuilding compares it against
            // the building it is given.
            if (null != this.TargetBuilding) {
                if (null != this.hero_)
                    this.hero_.commandBuildImmediately();

                // すぐに建築完了する.
                this.build();
            }
        }
    }

    //! 即時建築開始.
    public void instantBuild(PoliticBuilding b)
    {
        // Order matters because the ID setter clears the cache. The building is assigned after the
        // ID, and the final reset of the ID clears the cache again and leaves HasTarget false.
        this.TargetUserBuildingId = b.UserBuildingId;
        this.TargetBuilding = b;

        // ターゲットはすぐに外しておく.
        this.TargetUserBuildingId = string.Empty;
    }

    //! 建物をアタッチ.
    public void attachBuilding(PoliticBuilding b)
    {
        // The ID is set first because its setter nulls the cache, and TargetBuilding then stores b
        // directly, so no lookup is needed.
        this.TargetUserBuildingId = b.UserBuildingId;
        this.TargetBuilding = b;

        // すぐに建築始める.
        if (null != this.hero_)
            this.hero_.commandBuild();

        this.build();
    }

    //! 建物をデタッチ.
    public void detachBuilding(PoliticBuilding b, bool isEndUpgrade)
    {
        // Returns unless the current target's AttachedLaborId equals the ID of the building passed
        // in.
        if (null == this.TargetBuilding ||
            this.TargetBuilding.AttachedLaborId != b.UserBuildingId)
            return;

        if (null != this.hero_) {
            // isEndUpgrade chooses between the completion scene and walking away.
            if (isEndUpgrade) {
                this.hero_.commandCompleteBuild();
            } else {
                this.hero_.commandWalkAround();
            }
        }

        // Clearing the ID drops the cached target, so HasTarget turns false and the command
        // methods reach the hero again.
        this.TargetUserBuildingId = string.Empty;
    }

    //! 工事中の定位置を取得.
    public Vector3 getLaborWorkingPosition(int positionIndex)
    {
        // 建築物.
        PoliticBuilding target = this.TargetBuilding;
        // positionIndex must be between 0 and LaborWorkingPositionCount - 1. The array is read
        // before the null check, so a bad index throws even when there is no target.
        Vector3 offset = PoliticBuildingMagicMaker.laborWorkingPositions_g[positionIndex];
        if (null == target)
            return (this.Building.Position);

        // 当たり判定の矩形.
        Rect rc = target.WorldNoPassRectXZ;
        // Offsets are scaled by the footprint plus 10%. Example: offset (0.5, 0, -0.146) on a 4 by
        // 2 rect gives x = 2.2 and z ≈ -0.32 from the target's position.
        offset.x = offset.x * rc.width * 1.1f;
        offset.z = offset.z * rc.height * 1.1f;
        return (target.Position + offset);
    }

    // 定義位置マップ.
    public static Vector3[] laborWorkingPositions_g
    {
        get;
        private set;
    }

    static PoliticBuildingMagicMaker()
    {
        // 内接円.
        float Minus1 = 0.29289323f;
        // With D ≈ 0.146 and d = 0.5, the eight entries lie on the edges of a unit square centred
        // on the origin, two per side, going around the square in order.
        float D = Minus1 / 2.0f;
        float d = 0.5f;
        PoliticBuildingMagicMaker.laborWorkingPositions_g = new Vector3[8] {
            new Vector3(-D, 0.0f, -d ),
            new Vector3( D, 0.0f, -d ),
            new Vector3( d, 0.0f, -D ),
            new Vector3( d, 0.0f,  D ),
            new Vector3( D, 0.0f,  d ),
            new Vector3(-D, 0.0f,  d ),
            new Vector3(-d, 0.0f,  D ),
            new Vector3(-d, 0.0f, -D ),
        };
    }

    //! ターゲットあるか？
    public bool HasTarget
    {
        get
        {
            // Both null and empty mean there is no target.
            return (this.TargetUserBuildingId != null &&
                    this.TargetUserBuildingId != string.Empty);
        }
    }

    //! 建物.
    private PoliticBuilding targetBuilding_ = null;

    //! 建物.
    public PoliticBuilding TargetBuilding
    {
        get
        {
            // 残っていたらそれをそのまま使う.
            if (null != this.targetBuilding_)
                return (this.targetBuilding_);

            // IDから建物を検索.
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            // A null result is stored but does not stop the lookup, so each access retries until a
            // building is found.
            this.targetBuilding_ = map.BuildingManager.getByUserBuildingId(this.TargetUserBuildingId);
            return (this.targetBuilding_);
        }

        private set
        {
            this.targetBuilding_ = value;
        }
    }

    //! 工事中の労働衆の数
    public int LaborWorkingPositionCount
    {
        get
        {
            return
                PoliticBuildingMagicMaker.laborWorkingPositions_g.Length;
        }
    }

    // ブートスタート.
    private void build()
    {
        if (null == this.TargetBuilding)
            return;
    }

    // 労働衆レンダー状態.
    private bool isLaborsRender_;

    // ご機嫌ナナメか？.
    public bool isHeroSulky_;

    //! 労働衆レンダー状態.
    public bool IsLaborsRender
    {
        get
        {
            return (this.isLaborsRender_);
        }
        set
        {
            this.isLaborsRender_ = value;

            // ヒーロー
            if (null != this.hero_)
                this.hero_.IsRender = value;
        }
    }

    /** 
     *  スキルタイマの判別と作成.
     *  @param  skill  対象のスキル.
     */
    public void setSkillTimer(DragonDataContainer.Data.SkillData skill)
    {
        // 再描画をリクエストして衣装の更新を促す。
        this.Building.updateAnimation();

        // 魔力充電スキルの情報がNullもしくは 時間演出特化クラスがNullもしくは 時間演出済みか残時間がマイナスなら
        // Timerを破棄しておしまい.
        if (skill == null || skill.timeLevel_ == null || skill.timeLevel_.IsEndUpgrade || skill.timeLevel_.RestSec < 0)
        {
            // 時間表示のパネルを解放.
            if (this.iconTimer_ != null)
            {
                // Missing skill data, a finished upgrade or a negative rest time frees the gauge
                // and drops the timer. With no timer, the call just returns.
                this.Building.OptionRoot.IconTimeGauge.free();
                this.iconTimer_ = null;
            }

            return;
        }

        // タイマーがないなら新規獲得.
        if (this.iconTimer_ == null)
        {
            // 時間表示のパネルを割当てて初期化.
            this.Building.OptionRoot.IconTimeGauge.alloc();
            // The gauge panel is allocated once and reused by later calls for as long as
            // iconTimer_ exists.
            this.iconTimer_ = this.Building.OptionRoot.IconTimeGauge.Instance;
        }

        // 同じタイマーならハンドラの重複登録を避けるため削除.
        if (object.ReferenceEquals(this.iconTimer_.TimeLevel, skill.timeLevel_))
        {
            // Reference equality is used, so only the exact time-level object already held is
            // unhooked before setup registers endSkillUpgrade again.
            this.iconTimer_.TimeLevel.EndUpgradeHandler -= this.endSkillUpgrade;
        }

        // 対象のスキルでセットアップ.
        this.iconTimer_.setup(skill, this.endSkillUpgrade);
    }

    // スキルアップグレード完了をハンドリング.
    private void endSkillUpgrade(PoliticTimeLevel.EndUpgradeEvent obj)
    {
        // 無効状態のときには、演出を行わない.
        if (this.Building.IsActive)
        {
            // 行動開始ボイス.
            ServiceLocator<SoundPlayer>.Instance.voicePlay(
                "VOICE_other_0008");

            // パーティクル.
            this.Building.Decoration.playParticle(
                PoliticDecoration.Purpose.BuildComplete, this.Building.Position);
            this.Building.Decoration.playSound(
                PoliticDecoration.Purpose.BuildComplete);

            // 完了のメッセージ.
            MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
            // Fills the completion template with the skill name, looked up by skillId_ in the
            // skill table, and with lvNum_. Both come from the icon timer's attached skill data,
            // so iconTimer_ must still be set when this runs.
            string message = StringUtil.format(
                messageTable.getMessage("SystemMsg_Build_Completion"),
                messageTable.getMessage(
                    Singleton<SkillTableAccessor>.Instance.getNameId(
                        this.iconTimer_.d_icon_.attachSkillData.skillId_)),
                this.iconTimer_.d_icon_.attachSkillData.lvNum_);

            HudMain.Instance.InfobarManager.createTimer(HudMain.Instance.gameObject, message, 3.0f);
        }

        // 再描画をリクエストして衣装の更新を促す。
        this.Building.updateAnimation();

        // 機能バルーンを割り当て
        this.Building.OptionRoot.FeatureBalloon.alloc();

        // アイコンも解放
        this.setSkillTimer(null);
    }
}
