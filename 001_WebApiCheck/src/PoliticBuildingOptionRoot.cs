/*
 * Manages the pooled overlay objects around one building: balloons, labels, time and HP gauges,
 * attack range, fence, upgrade and lock marks, and the level balloon. setup creates one wrapper
 * per slot of options_, indexed by OptionTypes, and gives each wrapper this root. A wrapper's
 * alloc takes an object from a pool on the map or its Edit component and places it from a
 * per-grade Y offset; free returns the object to that pool. Visibility comes from a static table
 * with one row per RenderTypes value. setRenderType selects a row and updateRender pushes it to
 * every wrapper. setup must run before the other members, because it creates options_ and
 * TransformCache.
 */
using System;
using UnityEngine;

public class PoliticBuildingOptionRoot : MonoBehaviour
{
    /// <summary>
    /// These values are used as indices into options_, into each visibility row, and into the grade
    /// table's option Y array. OptionTypesCount sets the length of those arrays (12).
    /// </summary>
    public enum OptionTypes
    {
        Balloon,
        BalloonLabel,
        TimeGauge,
        HpGauge,
        AttackRange,
        Fence,
        FeatureBalloon,
        LockMark,
        UpgradeMark,
        IconTimeGauge,
        IconTimeGauge2,
        LevelBalloon,
        OptionTypesCount
    }

    /// <summary>
    /// Usage contract: setup binds the wrapper to its root once. alloc and free bracket the use of
    /// one pooled instance. updateRender reapplies visibility after the row or the root flag
    /// changes. onUpdateTransform follows root moves.
    /// </summary>
    public interface IOptionWrapper
    {
        void setup(PoliticBuildingOptionRoot parent);

        PoliticBuildingOptionRoot.OptionTypes OptionType { get; }

        void alloc();

        void free();

        bool IsRender { get; }

        void updateRender();

        void onUpdateTransform();
    }

    /// <summary>
    /// Holds the root and the pooled instance of type T. IsRender reads the root's current row at
    /// OptionType, so its result changes as soon as the root switches render type.
    /// </summary>
    public abstract class OptionWrapper<T> : PoliticBuildingOptionRoot.IOptionWrapper
    {
        protected PoliticBuildingOptionRoot parent_;

        public abstract PoliticBuildingOptionRoot.OptionTypes OptionType { get; }

        public T Instance { get; protected set; }

        public bool IsRender
        {
            get
            {
                return this.parent_.getIsRender(this.OptionType);
            }
        }

        public abstract void alloc();

        public abstract void free();

        public abstract void updateRender();

        public void setup(PoliticBuildingOptionRoot parent)
        {
            this.parent_ = parent;
        }

        /// <summary>
        /// Reads the option's screen Y for the building's current grade from the grade table and
        /// converts it to a world position. Example: with a 5-entry array, HpGauge (index 3) uses
        /// entry 3, while LockMark (index 7) is out of range and gets Vector3.zero.
        /// </summary>
        public virtual Vector3 getInitLocalPosition()
        {
            ParameterTable.Array optionsY = Singleton<Building_gradeTableAccessor>.Instance.getOptionsY(this.parent_.Building.BuildingGradeId);
            int optionIndex = (int)this.OptionType;
            if (optionIndex < 0 || optionsY.Count <= optionIndex)
            {
                return Vector3.zero;
            }
            float y = (float)((double)optionsY[optionIndex]);
            return PoliticUtil.screenToWorldPos(new Vector2(0f, y));
        }

        /// <summary>
        /// Options parented under TransformCache move with the root without this hook. Fence and
        /// UpgradeMark are placed by world Position only in alloc, and UpgradeMark also in
        /// reposition. Neither overrides this hook.
        /// </summary>
        public virtual void onUpdateTransform()
        {
        }
    }

    public class BalloonWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticBalloon>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.Balloon;
            }
        }

        /// <summary>
        /// alloc first frees any current balloon, so calling it again swaps in a fresh one. With no
        /// map registered it returns and leaves Instance null. The active state comes from the
        /// current row.
        /// </summary>
        public override void alloc()
        {
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            if (instanceOrNull == null)
            {
                return;
            }
            this.Instance = instanceOrNull.balloonPool_.alloc();
            // An empty pool yields null; callers must check Instance after alloc.
            if (null == this.Instance)
            {
                return;
            }
            this.Instance.transform.parent = this.parent_.TransformCache;
            this.Instance.transform.localPosition = this.getInitLocalPosition();
            this.Instance.gameObject.SetActive(this.IsRender);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            // If the map is gone, free returns early and Instance stays set.
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            // The balloon is cleared before it goes back to the pool, so the next user receives it
            // reset.
            this.Instance.clear();
            map.balloonPool_.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }

        /// <summary>
        /// Allocates a balloon and sets its type, icon and tap callback. It returns null when there
        /// is no map or the pool is empty.
        /// </summary>
        public PoliticBalloon alloc(PoliticBalloon.BalloonType balloonType, string iconId = "")
        {
            this.alloc();
            if (null != this.Instance)
            {
                this.Instance.setup(balloonType, new Action(this.onBalloonTap), iconId);
            }
            return this.Instance;
        }

        public PoliticBalloon exObjectAlloc(string exname)
        {
            this.alloc();
            if (null != this.Instance)
            {
                // The animation name is assigned before setup, so it is already in place when
                // setup runs with type ExObstacle.
                this.Instance.ExObstacleAnimName = exname;
                this.Instance.setup(PoliticBalloon.BalloonType.ExObstacle, new Action(this.onBalloonTap), string.Empty);
            }
            return this.Instance;
        }

        /// <summary>
        /// Forwards a tap as a "tapBalloon" event carrying this root's building. It reads
        /// ServiceLocator Instance rather than InstanceOrNull, so a map must exist when the tap
        /// arrives.
        /// </summary>
        public void onBalloonTap()
        {
            PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
            instance.BuildingManager.dispatchEvent("tapBalloon", this.parent_.Building);
        }
    }

    public class BalloonLabelWrapper : PoliticBuildingOptionRoot.OptionWrapper<Transform>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.BalloonLabel;
            }
        }

        public override void alloc()
        {
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            // Label instances come from the pool on the map's Edit component, and free returns
            // them there through getEdit.
            this.Instance = instanceOrNull.Edit.BalloonLabelPool.alloc();
            if (null == this.Instance)
            {
                return;
            }
            this.Instance.parent = this.parent_.TransformCache;
            this.Instance.localPosition = this.getInitLocalPosition();
            this.Instance.gameObject.SetActive(this.IsRender);
            PoliticUtil.billBoard(this.Instance.transform);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMapEdit edit = this.parent_.getEdit();
            if (null == edit)
            {
                return;
            }
            edit.BalloonLabelPool.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class TimeGaugeWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticHudTimeGauge2>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.TimeGauge;
            }
        }

        /// <summary>
        /// After free, Instance is null unless free returned early for lack of an Edit. In that
        /// case the old gauge is kept and no new one is taken. alloc does not set the active state,
        /// so visibility applies only on the next updateRender.
        /// </summary>
        public override void alloc()
        {
            this.free();
            if (null == this.Instance)
            {
                PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
                this.Instance = instanceOrNull.Edit.TimeGaugePool.alloc();
                if (null != this.Instance)
                {
                    this.Instance.transform.parent = this.parent_.TransformCache;
                    // The gauge is lifted by getRenderPriorityUpper(10f) above its table position.
                    this.Instance.transform.localPosition = this.getInitLocalPosition() + PoliticUtil.getRenderPriorityUpper(10f);
                    PoliticUtil.billBoard(this.Instance.transform);
                }
            }
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMapEdit edit = this.parent_.getEdit();
            if (null == edit)
            {
                return;
            }
            // The gauge is cleared and reactivated before pooling, because updateRender may have
            // hidden it. Gauges in the pool are therefore active.
            this.Instance.clear();
            this.Instance.gameObject.SetActive(true);
            edit.TimeGaugePool.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class HpGaugeWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticHudHPGauge>
    {
        /// <summary>
        /// The team passed to setCoopTeam. It is chosen only on a fresh allocation and reapplied
        /// when alloc is called on a live gauge.
        /// </summary>
        private Side.Type side_;

        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.HpGauge;
            }
        }

        /// <summary>
        /// If a gauge is already held, alloc keeps it: it refreshes the timer and reapplies the
        /// team and visibility instead of taking a new one.
        /// </summary>
        public override void alloc()
        {
            if (null != this.Instance)
            {
                this.Instance.refreshTimer();
                this.Instance.setCoopTeam(this.side_);
                this.Instance.gameObject.SetActive(this.IsRender);
                return;
            }
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            this.Instance = instanceOrNull.hpGaugePool_.alloc();
            if (null == this.Instance)
            {
                return;
            }
            // The team defaults to Defense and becomes Offense only in TutorialBattle map mode.
            this.side_ = Side.Type.Defense;
            if (null != instanceOrNull && instanceOrNull.Mode == PoliticMap.MapMode.TutorialBattle)
            {
                this.side_ = Side.Type.Offense;
            }
            this.Instance.setCoopTeam(this.side_);
            this.Instance.transform.parent = this.parent_.TransformCache;
            this.Instance.transform.localPosition = this.getInitLocalPosition() + PoliticUtil.getRenderPriorityUpper(64f);
            PoliticUtil.billBoard(this.Instance.transform);
            // Both flags are reset, so a reused pooled gauge starts with them cleared. The maximum
            // HP is then taken from the building.
            this.Instance.testmode = false;
            this.Instance.isTimeOver_ = false;
            this.Instance.SetMaxHpL(this.parent_.Building.MaxHpL);
            this.Instance.gameObject.SetActive(this.IsRender);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            map.hpGaugePool_.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class FeatureBalloonWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticFeatureBalloon>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon;
            }
        }

        public override void alloc()
        {
            // A second alloc is a no-op while a feature balloon is held. It is bound to the
            // building with set() only on a fresh allocation.
            if (null != this.Instance)
            {
                return;
            }
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            this.Instance = instanceOrNull.featureBalloonPool_.alloc();
            if (null == this.Instance)
            {
                return;
            }
            this.Instance.set(this.parent_.Building);
            this.Instance.transform.parent = this.parent_.TransformCache;
            this.Instance.transform.localPosition = this.getInitLocalPosition();
            PoliticUtil.billBoard(this.Instance.transform);
            this.Instance.gameObject.SetActive(this.IsRender);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            map.featureBalloonPool_.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class LockMarkWrapper : PoliticBuildingOptionRoot.OptionWrapper<PackedSprite>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.LockMark;
            }
        }

        public override void alloc()
        {
            // Same keep-if-held rule as the feature balloon. The lock mark has no building
            // binding.
            if (null != this.Instance)
            {
                return;
            }
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            this.Instance = instanceOrNull.lockMarkPool_.alloc();
            if (null == this.Instance)
            {
                return;
            }
            this.Instance.transform.parent = this.parent_.TransformCache;
            this.Instance.transform.localPosition = this.getInitLocalPosition();
            PoliticUtil.billBoard(this.Instance.transform);
            this.Instance.gameObject.SetActive(this.IsRender);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            map.lockMarkPool_.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class AttackRangeWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticBuildingAttackRange>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.AttackRange;
            }
        }

        /// <summary>
        /// Replaces any held attack range with a new one from the map's pool. Its active state is
        /// set before it is parented and placed.
        /// </summary>
        public override void alloc()
        {
            this.free();
            if (null == this.Instance)
            {
                PoliticMap map = this.parent_.getMap();
                this.Instance = map.BuildingAttackRangePool.alloc();
                if (null != this.Instance)
                {
                    this.Instance.gameObject.SetActive(this.IsRender);
                    this.Instance.transform.parent = this.parent_.TransformCache;
                    this.Instance.transform.localPosition = this.getInitLocalPosition();
                }
            }
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            map.BuildingAttackRangePool.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }
    }

    public class FenceWrapper : PoliticBuildingOptionRoot.OptionWrapper<LannoriaModel>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.Fence;
            }
        }

        /// <summary>
        /// Resolved from the map on each access rather than cached.
        /// </summary>
        protected virtual ObjectPool<LannoriaModel> Pool
        {
            get
            {
                PoliticMap map = this.parent_.getMap();
                return map.FencePool;
            }
        }

        public override void alloc()
        {
            this.free();
            if (this.Instance == null)
            {
                PoliticMap map = this.parent_.getMap();
                // Unlike the parented options, the fence model is positioned in world space. Its
                // Position is the root's world position plus the table offset, added unrotated and
                // unscaled.
                this.Instance = this.Pool.alloc();
                if (this.Instance != null)
                {
                    // Loads a fixed fence model through PoliticBuildingLoader, with the setup
                    // bound to the map's ModelBinder.
                    Singleton<PoliticBuildingLoader>.Instance.load("bld1_053_01", this.Instance.delaySetup(map.ModelBinder));
                    this.Instance.Layer = 1;
                    this.Instance.Position = this.parent_.TransformCache.position + this.getInitLocalPosition();
                    // At allocation, only this option's row flag is applied. The root's own
                    // IsRender is added on the next updateRender.
                    this.Instance.IsRender = base.IsRender;
                    this.Instance.ShadowId = -1;
                }
            }
        }

        public override void free()
        {
            if (this.Instance == null)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            this.Instance.clear();
            this.Pool.free(this.Instance);
            this.Instance = null;
        }

        /// <summary>
        /// Unlike the parented options, this also requires the root's IsRender. The model is placed
        /// by world Position rather than under TransformCache, so it is not covered by the root's
        /// SetActive.
        /// </summary>
        public override void updateRender()
        {
            if (this.Instance != null)
            {
                this.Instance.IsRender = (base.IsRender && this.parent_.IsRender);
            }
        }
    }

    public class UpgradeMarkWrapper : PoliticBuildingOptionRoot.OptionWrapper<LannoriaModel>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.UpgradeMark;
            }
        }

        protected virtual ObjectPool<LannoriaModel> Pool
        {
            get
            {
                PoliticMap map = this.parent_.getMap();
                return map.UpgradeMarkPool;
            }
        }

        /// <summary>
        /// alloc always ends in reposition, which places the mark even when no new model was taken.
        /// </summary>
        public override void alloc()
        {
            this.free();
            if (this.Instance == null)
            {
                PoliticMap map = this.parent_.getMap();
                this.Instance = this.Pool.alloc();
                if (this.Instance != null)
                {
                    // The mark model is set up from a lannoria text asset fetched from the map's
                    // asset pool by name.
                    TextAsset lannoria = map.assetPool.getLannoria("bld_mark_upg");
                    this.Instance.setup(map.ModelBinder, lannoria.name);
                    this.Instance.Layer = 1;
                    this.Instance.IsRender = base.IsRender;
                    this.Instance.ShadowId = -1;
                }
            }
            this.reposition();
        }

        public override void free()
        {
            if (this.Instance == null)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            this.Instance.clear();
            this.Pool.free(this.Instance);
            this.Instance = null;
        }

        /// <summary>
        /// Places the mark at the building's negative-X, negative-Z corner, nudged by a screen
        /// offset of (30, -50). Example: a 4 by 6 rect gives (-2, 0, -3) plus that offset, added to
        /// the root position and the table Y. Call it again after the building moves or changes
        /// size.
        /// </summary>
        public void reposition()
        {
            if (this.Instance == null)
            {
                return;
            }
            Rect worldRectXZ = this.parent_.Building.WorldRectXZ;
            Vector3 b = new Vector3(worldRectXZ.width * -0.5f, 0f, worldRectXZ.height * -0.5f) + PoliticUtil.screenToWorldXZPos(30f, -50f);
            this.Instance.Position = this.parent_.TransformCache.position + b + this.getInitLocalPosition();
        }

        public override void updateRender()
        {
            if (this.Instance != null)
            {
                this.Instance.IsRender = (base.IsRender && this.parent_.IsRender);
            }
        }
    }

    public class IconTimeGaugeWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticBuildingMagicTimer>
    {
        private const int distance_ = 65;

        /// <summary>
        /// Screen-unit gap above the TimeGauge height. Setup doubles it for IconTimeGauge2, so the
        /// two icons sit at 65 and 130.
        /// </summary>
        public int distanceFromTimeGauge_ = 65;

        /// <summary>
        /// Both icon gauges report IconTimeGauge here, so IconTimeGauge2 also reads the
        /// IconTimeGauge visibility flag, not index 10.
        /// </summary>
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge;
            }
        }

        public override void alloc()
        {
            this.free();
            if (null == this.Instance)
            {
                PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
                this.Instance = instanceOrNull.Edit.IconTimeGaugePool.alloc();
                if (null != this.Instance)
                {
                    this.Instance.transform.parent = this.parent_.TransformCache;
                    this.Instance.transform.localPosition = this.getInitLocalPosition() + PoliticUtil.getRenderPriorityUpper(10f);
                    PoliticUtil.billBoard(this.Instance.transform);
                }
            }
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMapEdit edit = this.parent_.getEdit();
            if (null == edit)
            {
                return;
            }
            // The timer is freed and reactivated before it returns to the Edit pool, for the same
            // reason as the time gauge.
            this.Instance.free();
            this.Instance.gameObject.SetActive(true);
            edit.IconTimeGaugePool.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }

        /// <summary>
        /// Uses the TimeGauge slot's Y plus distanceFromTimeGauge_ instead of this option's own
        /// slot. Example: a TimeGauge Y of 120 puts IconTimeGauge at 185 and IconTimeGauge2 at 250
        /// screen units.
        /// </summary>
        public override Vector3 getInitLocalPosition()
        {
            ParameterTable.Array optionsY = Singleton<Building_gradeTableAccessor>.Instance.getOptionsY(this.parent_.Building.BuildingGradeId);
            return PoliticUtil.screenToWorldPos(new Vector2(0f, (float)((double)optionsY[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge]) + this.distanceFromTimeGauge_));
        }
    }

    public class LevelBalloonWrapper : PoliticBuildingOptionRoot.OptionWrapper<PoliticLevelBalloon>
    {
        public override PoliticBuildingOptionRoot.OptionTypes OptionType
        {
            get
            {
                return PoliticBuildingOptionRoot.OptionTypes.LevelBalloon;
            }
        }

        public override void alloc()
        {
            this.free();
            PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
            if (instanceOrNull == null)
            {
                return;
            }
            this.Instance = instanceOrNull.levelBalloonPool_.alloc();
            if (null == this.Instance)
            {
                return;
            }
            this.Instance.transform.parent = this.parent_.TransformCache;
            this.Instance.transform.localPosition = this.getInitLocalPosition();
            this.Instance.gameObject.SetActive(this.IsRender);
            PoliticUtil.billBoard(this.Instance.transform);
        }

        public override void free()
        {
            if (null == this.Instance)
            {
                return;
            }
            PoliticMap map = this.parent_.getMap();
            if (null == map)
            {
                return;
            }
            map.levelBalloonPool_.free(this.Instance);
            this.Instance = null;
        }

        public override void updateRender()
        {
            if (null != this.Instance)
            {
                this.Instance.gameObject.SetActive(this.IsRender);
            }
        }

        /// <summary>
        /// Uses the Balloon slot's Y, so the level balloon sits at the same height as the balloon.
        /// </summary>
        public override Vector3 getInitLocalPosition()
        {
            ParameterTable.Array optionsY = Singleton<Building_gradeTableAccessor>.Instance.getOptionsY(this.parent_.Building.BuildingGradeId);
            return PoliticUtil.screenToWorldPos(new Vector2(0f, (float)((double)optionsY[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon])));
        }
    }

    /// <summary>
    /// Values select rows of isOptionRender_g, which lists its rows in this same order.
    /// RenderTypesCount is one past the last row.
    /// </summary>
    public enum RenderTypes
    {
        Natural,
        Normal,
        Layout,
        Drag,
        Battle,
        Episode,
        View,
        None,
        RenderTypesCount
    }

    /// <summary>
    /// Shared by all roots. Each root keeps a reference to one row, not a copy, so a change to a
    /// row would reach every root using it.
    /// </summary>
    private static bool[][] isOptionRender_g;

    public Transform TransformCache { get; private set; }

    public PoliticBuilding Building { get; private set; }

    public PoliticBuildingOptionRoot.BalloonWrapper Balloon { get; private set; }

    public PoliticBuildingOptionRoot.BalloonLabelWrapper BalloonLabel { get; private set; }

    public PoliticBuildingOptionRoot.TimeGaugeWrapper TimeGauge { get; private set; }

    public PoliticBuildingOptionRoot.HpGaugeWrapper HpGauge { get; private set; }

    public PoliticBuildingOptionRoot.AttackRangeWrapper AttackRange { get; private set; }

    public PoliticBuildingOptionRoot.FenceWrapper Fence { get; private set; }

    public PoliticBuildingOptionRoot.UpgradeMarkWrapper UpgradeMark { get; private set; }

    public PoliticBuildingOptionRoot.FeatureBalloonWrapper FeatureBalloon { get; private set; }

    public PoliticBuildingOptionRoot.LockMarkWrapper LockMark { get; private set; }

    public PoliticBuildingOptionRoot.IconTimeGaugeWrapper IconTimeGauge { get; private set; }

    public PoliticBuildingOptionRoot.IconTimeGaugeWrapper IconTimeGauge2 { get; private set; }

    public PoliticBuildingOptionRoot.LevelBalloonWrapper LevelBalloon { get; private set; }

    /// <summary>
    /// After the first setup, later calls only replace Building; the wrappers are not recreated.
    /// </summary>
    private bool isInitialized_;

    /// <summary>
    /// Starts false. Fence and UpgradeMark therefore hide on the first updateRender until IsRender
    /// is set true.
    /// </summary>
    private bool isRender_;

    private PoliticBuildingOptionRoot.IOptionWrapper[] options_;

    /// <summary>
    /// The row currently in force, starting as the Natural row in setup.
    /// </summary>
    private bool[] isOptionRender_;

    /// <summary>
    /// Each array is one visibility row, indexed by OptionTypes. Any index not set, such as 10
    /// (IconTimeGauge2) everywhere, stays false. Each row is named after the RenderTypes member it
    /// serves.
    /// </summary>
    static PoliticBuildingOptionRoot()
    {
        bool[] naturalRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = true;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = true;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = false;
        naturalRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] dragRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = true;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = true;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = false;
        dragRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] normalRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = true;
        normalRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] layoutRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = true;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = true;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = false;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = false;
        // IconTimeGauge is not assigned in this row, so in Layout mode it stays false like the
        // other unset slots.
        layoutRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] battleRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = true;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = true;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = true;
        battleRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] noneRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = false;
        noneRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] episodeRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = false;
        episodeRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        bool[] viewRow = new bool[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.Balloon] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.BalloonLabel] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.TimeGauge] = true;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.AttackRange] = true;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.HpGauge] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.Fence] = true;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.UpgradeMark] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.FeatureBalloon] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge] = false;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.LevelBalloon] = true;
        viewRow[(int)PoliticBuildingOptionRoot.OptionTypes.LockMark] = false;
        // Rows must follow RenderTypes order, not the order they were built in. For example,
        // dragRow is built second but sits at index 3 (Drag).
        PoliticBuildingOptionRoot.isOptionRender_g = new bool[][]
        {
            naturalRow,
            normalRow,
            layoutRow,
            dragRow,
            battleRow,
            episodeRow,
            viewRow,
            noneRow
        };
    }

    public void setup(PoliticBuilding building)
    {
        // Building is replaced on every call, so a root can be set up again for another building
        // without recreating its wrappers.
        this.Building = building;
        if (this.isInitialized_)
        {
            return;
        }
        this.isInitialized_ = true;
        this.TransformCache = base.transform;
        this.isOptionRender_ = PoliticBuildingOptionRoot.isOptionRender_g[(int)PoliticBuildingOptionRoot.RenderTypes.Natural];
        this.options_ = new PoliticBuildingOptionRoot.IOptionWrapper[(int)PoliticBuildingOptionRoot.OptionTypes.OptionTypesCount];
        this.Balloon = new PoliticBuildingOptionRoot.BalloonWrapper();
        // An index of -1 places each wrapper at its own OptionType slot.
        this.addOption(this.Balloon, -1);
        this.BalloonLabel = new PoliticBuildingOptionRoot.BalloonLabelWrapper();
        this.addOption(this.BalloonLabel, -1);
        this.TimeGauge = new PoliticBuildingOptionRoot.TimeGaugeWrapper();
        this.addOption(this.TimeGauge, -1);
        this.HpGauge = new PoliticBuildingOptionRoot.HpGaugeWrapper();
        this.addOption(this.HpGauge, -1);
        this.AttackRange = new PoliticBuildingOptionRoot.AttackRangeWrapper();
        this.addOption(this.AttackRange, -1);
        this.Fence = new PoliticBuildingOptionRoot.FenceWrapper();
        this.addOption(this.Fence, -1);
        this.UpgradeMark = new PoliticBuildingOptionRoot.UpgradeMarkWrapper();
        this.addOption(this.UpgradeMark, -1);
        this.FeatureBalloon = new PoliticBuildingOptionRoot.FeatureBalloonWrapper();
        this.addOption(this.FeatureBalloon, -1);
        this.LockMark = new PoliticBuildingOptionRoot.LockMarkWrapper();
        this.addOption(this.LockMark, -1);
        this.IconTimeGauge = new PoliticBuildingOptionRoot.IconTimeGaugeWrapper();
        this.addOption(this.IconTimeGauge, -1);
        this.IconTimeGauge2 = new PoliticBuildingOptionRoot.IconTimeGaugeWrapper();
        // 65 × 2 = 130, so the second icon sits one gap above the first.
        this.IconTimeGauge2.distanceFromTimeGauge_ *= 2;
        // An explicit index is needed because this wrapper reports IconTimeGauge (9). Without it,
        // it would overwrite IconTimeGauge in slot 9 and leave slot 10 null.
        this.addOption(this.IconTimeGauge2, (int)PoliticBuildingOptionRoot.OptionTypes.IconTimeGauge2);
        this.LevelBalloon = new PoliticBuildingOptionRoot.LevelBalloonWrapper();
        this.addOption(this.LevelBalloon, -1);
        // Twelve wrappers fill all twelve slots, so this loop and the others over options_ do not
        // meet null.
        for (int i = this.options_.Length - 1; i >= 0; i--)
        {
            this.options_[i].setup(this);
        }
    }

    /// <summary>
    /// Returns each wrapper's pooled object. A wrapper that cannot reach its map or Edit keeps its
    /// instance. Building and the initialized state are left unchanged.
    /// </summary>
    public void clear()
    {
        for (int i = this.options_.Length - 1; i >= 0; i--)
        {
            this.options_[i].free();
        }
    }

    /// <summary>
    /// Moves the root in world space and notifies each wrapper. Only overriding wrappers react;
    /// parented ones move as children.
    /// </summary>
    public void setPosition(ref Vector3 pos)
    {
        this.TransformCache.position = pos;
        for (int i = this.options_.Length - 1; i >= 0; i--)
        {
            this.options_[i].onUpdateTransform();
        }
    }

    /// <summary>
    /// A negative index means "use the option's own OptionType"; any other index is used as given.
    /// </summary>
    private void addOption(PoliticBuildingOptionRoot.IOptionWrapper option, int index = -1)
    {
        if (index < 0)
        {
            this.options_[(int)option.OptionType] = option;
        }
        else
        {
            this.options_[index] = option;
        }
    }

    /// <summary>
    /// Requires setup to have run, since isOptionRender_ is null before then.
    /// </summary>
    public bool getIsRender(PoliticBuildingOptionRoot.OptionTypes id)
    {
        return this.isOptionRender_[(int)id];
    }

    public bool IsRender
    {
        get
        {
            return this.isRender_;
        }
        // Toggling the root's gameObject also shows or hides parented options. updateRender then
        // refreshes Fence and UpgradeMark, which check this flag themselves.
        set
        {
            this.isRender_ = value;
            base.gameObject.SetActive(value);
            this.updateRender();
        }
    }

    /// <summary>
    /// Example: switching to Battle turns HpGauge and LevelBalloon on and Balloon off, for every
    /// wrapper at once.
    /// </summary>
    public void setRenderType(PoliticBuildingOptionRoot.RenderTypes typ)
    {
        this.isOptionRender_ = PoliticBuildingOptionRoot.isOptionRender_g[(int)typ];
        this.updateRender();
    }

    private void updateRender()
    {
        for (int i = this.options_.Length - 1; i >= 0; i--)
        {
            this.options_[i].updateRender();
        }
    }

    /// <summary>
    /// Free paths go through this accessor on PoliticMap.Instance, while most alloc paths use the
    /// ServiceLocator.
    /// </summary>
    private PoliticMap getMap()
    {
        PoliticMap instance = PoliticMap.Instance;
        if (null == instance)
        {
            return null;
        }
        return instance;
    }

    /// <summary>
    /// Returns null when either the map or its Edit component is missing. Free for the label and
    /// both timer gauges depends on it.
    /// </summary>
    private PoliticMapEdit getEdit()
    {
        PoliticMap instance = PoliticMap.Instance;
        if (null == instance)
        {
            return null;
        }
        PoliticMapEdit edit = instance.Edit;
        if (null == edit)
        {
            return null;
        }
        return edit;
    }
}
