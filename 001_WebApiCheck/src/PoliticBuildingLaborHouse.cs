/*
 * Runs seven worker labours for a building. setup creates them, they are driven each frame from
 * the building's update handler, and map-change and sort events from the field are forwarded to
 * them. Attaching, detaching or loading a target from server hash data tells them to build,
 * finish, walk around or spread out. The target is held as a user building id; the building itself
 * is looked up lazily from the map's building manager and cached until the id changes. A hero from
 * the first MagicMaker building is found on demand and told about the same target changes. setup
 * must run before Start, update and the command methods, since they all iterate labors_.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticBuildingLaborHouse : PoliticBuildingComponent
{
    /// <summary>
    /// Sets both the number of labours created in setup and the list's initial capacity.
    /// </summary>
    const int laborMax_g = 7;

    public PoliticBuilding Building { get; private set; }
    string targetUserBuildingId_;

    public string TargetUserBuildingId
    {
        get { return targetUserBuildingId_; }
        private set
        {
            targetUserBuildingId_ = value;
            //値か変わったら毎回リセットしてDBから取りなおす
            targetBuilding_ = null;
        }
    }

    public DateTime BuildupAt
    {
        get
        {
            var building = TargetBuilding;

            if (null != building)
            {
                // Without a target, the Unix epoch is returned as the build-up time.
                return TargetBuilding.BuildupAt;
            }
            else
            {
                return ClockTimer.unixEpoch_g;
            }
        }
    }
    public bool HasTarget
    {
        get { return TargetUserBuildingId != null && TargetUserBuildingId != string.Empty; }
    }

    //目標とするビルディング
    public PoliticBuilding TargetBuilding
    {
        get
        {
            if (targetBuilding_ != null)
            {
                return targetBuilding_;
            }

            var map = ServiceLocator<PoliticMap>.Instance;
            // A failed lookup leaves the cache null, so every later access queries the building
            // manager again until a building with that id exists.
            targetBuilding_ = map.BuildingManager.getByUserBuildingId(TargetUserBuildingId);

            return targetBuilding_;
        }
        private set { targetBuilding_ = value; }
    }

    List<PoliticLabor> labors_;

    // 一旦レンダー中かどうかをフィールドで持たせる。
    bool isLaborsRender_;

    PoliticLabor_Hero hero_;
    PoliticBuildingMagicMaker noahHouse_;

    // 対象建物の周囲８箇所のワーキングポジション（ローカルオフセット）
    static Vector3[] laborWorkingPositions_g = new Vector3[]
    {
        new Vector3(-0.29289323f / 2, 0f, -0.5f),
        new Vector3(0.29289323f / 2, 0f, -0.5f),
        new Vector3(0.5f, 0f, -0.29289323f / 2),
        new Vector3(0.5f, 0f, 0.29289323f / 2),
        new Vector3(0.29289323f / 2, 0f, 0.5f),
        new Vector3(-0.29289323f / 2, 0f, 0.5f),
        new Vector3(-0.5f, 0f, 0.29289323f / 2),
        new Vector3(-0.5f, 0f, -0.29289323f / 2),
    };

    //発見次第代入するバッファ用フィールド
    PoliticBuilding targetBuilding_;

    #region 

    /// <summary>
    /// Handlers are removed before the labours are destroyed, so no event reaches a destroyed
    /// labour. Setting labors_ to null makes a second call skip the labour teardown.
    /// </summary>
    void clear()
    {
        if (null != Building)
        {
            Building.Handlers.UpdateHandler -= update;
        }
        if (labors_ != null)
        {
            //厳密には自分で生成したインスタンスではないのだが・・・。

            if (ServiceLocator<PoliticMap>.Valid)
            {
                var politicMap = ServiceLocator<PoliticMap>.Instance;
                var politicField = politicMap.Field;

                if (null != politicField)
                {
                    politicField.MapChangeHandler -= onMapChanged;
                    politicField.SortiedHandler -= onSortied;
                }
            }

            if (labors_ != null)
            {
                foreach (var l in labors_)
                {
                    l.clear();
                    if (null != l.gameObject)
                    {
                        // DestroyImmediate removes each labour's GameObject at once rather than at
                        // the end of the frame.
                        DestroyImmediate(l.gameObject);
                    }
                }

                labors_ = null;
            }
        }
    }

    public override void destroy()
    {
        clear();
        base.destroy();
    }

    void onMapChanged()
    {
        foreach (var l in labors_)
        {
            l.onMapChanged();
        }
    }

    void onSortied()
    {
        foreach (var l in labors_)
        {
            l.onSortied();
        }
    }

    void Start()
    {
        if (Building == null)
        {
            return;
        }

        // A building at grade zero waits for its first upgrade to end before sending labours to
        // walk around. Otherwise they spread out straight away.
        if (!Building.IsCurGradeZero)
        {
            commandSpreadAround();
        }
        else
        {
            Building.Handlers.EndUpgradeHandler += commandWalkAround;
        }
    }

    void commandWalkAround()
    {
        // The handler removes itself, so it runs for a single upgrade end only.
        Building.Handlers.EndUpgradeHandler -= commandWalkAround;

        var target = PoliticLabor.getTargetPosition(Building);
        if (!HasTarget)
        {
            foreach (var label in labors_)
            {
                label.commandWalkAround(target);
            }
        }
    }

    void commandSpreadAround()
    {
        if (!HasTarget)
        {
            foreach (var laborInstance in labors_)
            {
                laborInstance.commandSpreadAround();
            }
        }
    }

    void update()
    {
        for (int i = 0; i < labors_.Count; ++i)
        {
            labors_[i].update();
        }
    }

    // 初期化
    public void setup(PoliticBuilding building)
    {
        // Clearing first means calling setup again does not leave old labours behind or register
        // the handlers twice.
        clear();

        Building = building;
        // The id is set through its setter, so any cached target building is dropped too.
        TargetUserBuildingId = string.Empty;
        isLaborsRender_ = true;
        labors_ = new List<PoliticLabor>(laborMax_g);

        for (var i = 0; i < laborMax_g; ++i)
        {
            var laborInstance = PoliticLabor.createInstance(this);
            laborInstance.setup(i);

            labors_.Add(laborInstance);
        }
        Building.Handlers.UpdateHandler += update;

        var map = ServiceLocator<PoliticMap>.Instance;
        map.Field.MapChangeHandler += onMapChanged;
        map.Field.SortiedHandler += onSortied;
    }

    public void loadLaborHouseByHash(string userBuildingId, HashAccessor ha)
    {
        // Data meant for another user building id is ignored.
        if (!Building.verifyUserBuildingId(userBuildingId))
        {
            return;
        }

        var targetId = ha.getString("target_id");

        if (string.IsNullOrEmpty(targetId))
        {
            TargetUserBuildingId = string.Empty;
        }
        else
        {
            TargetUserBuildingId = targetId;

            // DB上targetが見つからなかった場合は、昔何かの間違いだったことにして
            // 焦土モードで放り出す。
            if (null == TargetBuilding || !TargetBuilding.IsNowUpgrading)
            {
                TargetUserBuildingId = string.Empty;
                TargetBuilding = null;
            }
            else
            {
                // The target records this house as its labour source before the labours are told
                // to build immediately.
                TargetBuilding.AttachedLaborId = Building.UserBuildingId;

                if (null != TargetBuilding)
                {
                    foreach (var labor in labors_)
                    {
                        labor.commandBuildImmediately();
                    }

                    //Companionデータの読み込みが先に終っているかは不明なため
                    //どちらが先に成立しても良いように双方がコールしている
                    if (searchHero())
                    {
                        noahHouse_.attachBuilding(TargetBuilding);
                        hero_.commandBuildImmediately();
                    }

                    build();
                    // The labours' visibility follows the target building's current render state.
                    IsLaborsRender = TargetBuilding.IsRender;
                }
            }
        }
    }

    private bool searchHero()
    {
        if (null == hero_)
        {
            var builder = PoliticMap.Instance.BuildingManager;
            // Only the first MagicMaker building is used. Once a hero is found it is cached, and
            // later calls skip the lookup.
            var buildings = builder.getBuildings(PoliticBuildingCategory.MagicMaker);
            if (0 < buildings.Count)
            {
                var buildingMagicMaker = buildings[0].MagicMaker;
                if (null != buildingMagicMaker)
                {
                    noahHouse_ = buildingMagicMaker;
                    hero_ = buildingMagicMaker.Hero;
                }
            }
        }

        return null != hero_;
    }


    public void instantBuild(PoliticBuilding b)
    {
        TargetUserBuildingId = b.UserBuildingId;
        // The cached building is assigned after the id, because the id setter clears it. The final
        // empty id clears it again, so instantBuild always ends with no target.
        TargetBuilding = b;
        TargetUserBuildingId = string.Empty;
    }

    public void attachBuilding(PoliticBuilding b)
    {
        TargetUserBuildingId = b.UserBuildingId;
        // The building is assigned after the id, because setting the id resets the cache.
        // Reversing the two lines would leave the cache empty until the next lookup.
        TargetBuilding = b;

        foreach (var laborInstance in labors_)
        {
            laborInstance.commandBuild();
        }

        //Companionデータの読み込みが先に終っているかは不明なため
        //どちらが先に成立しても良いように双方がコールしている
        if (searchHero())
        {
            noahHouse_.attachBuilding(b);
        }

        build();
    }

    public void detachBuilding(bool isEndUpgrade)
    {
        // The end of an upgrade sends the labours to finish building. Otherwise they just walk
        // around. The hero is notified in both cases with the same flag.
        if (isEndUpgrade)
        {
            foreach (var laborInstance in labors_)
            {
                laborInstance.commandCompleteBuild();
            }

            //Companionデータの読み込みが先に終っているかは不明なため
            //どちらが先に成立しても良いように双方がコールしている
            if (searchHero())
            {
                noahHouse_.detachBuilding(Building, isEndUpgrade);
            }
        }
        else
        {
            foreach (var laborInstance in labors_)
            {
                laborInstance.commandWalkAround();
            }

            //Companionデータの読み込みが先に終っているかは不明なため
            //どちらが先に成立しても良いように双方がコールしている
            if (searchHero())
            {
                noahHouse_.detachBuilding(Building, isEndUpgrade);
            }
        }

        // Clearing the id also drops the cached target building, so HasTarget is false afterwards.
        TargetUserBuildingId = string.Empty;
    }

    public Vector3 getLaborWorkingPosition(int positionIndex)
    {
        var targetBuilding = TargetBuilding;
        // The index must be in the range 0 to LaborWorkingPositionCount minus 1. The array is read
        // before the target check, so an index outside that range throws even without a target.
        var localOffset = laborWorkingPositions_g[positionIndex];

        if (targetBuilding == null)
        {
            return Building.Position;
        }

        var tmp = targetBuilding.WorldNoPassRectXZ;
        localOffset.x = localOffset.x * tmp.width * 1.1f;
        // Offsets sit on the edges of a unit square, two per side. They are scaled by the target's
        // no-pass rectangle and then by 1.1, so labours stand just outside it. Example: index 2
        // with width 4 and height 2 gives x = 0.5 × 4 × 1.1 = 2.2 and z ≈ -0.1464 × 2 × 1.1 ≈
        // -0.322.
        localOffset.z = localOffset.z * tmp.height * 1.1f;

        return targetBuilding.Position + localOffset;
    }

    public int LaborWorkingPositionCount
    {
        get { return laborWorkingPositions_g.Length; }
    }

    void build()
    {
        if (TargetBuilding == null)
        {
            return;
        }
    }

    public bool IsLaborsRender
    {
        get { return isLaborsRender_; }
        set
        {
            isLaborsRender_ = value;
            // The flag is pushed to every labour, so labors_ must already exist when this setter
            // runs.
            for (int i = labors_.Count - 1; 0 <= i; --i)
            {
                var labor = labors_[i];
                labor.IsRender = value;
            }
        }
    }

    #endregion
}
