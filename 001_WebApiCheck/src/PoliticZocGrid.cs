/*
 * Rebuilds a per-cell map of ZOC and building cells from a building grid. `update` clears the
 * cells and the optional `ZocMesh`, then walks the building grid through a cached delegate. For
 * each building, its ZOC rectangle is marked first and its footprint is then stamped as
 * `Building`. Last, strips along the grid edges are added, chosen by the
 * `ZocTypeBitFieldToQuestOnly` flags and sized by `OutSideLineWidth`/`OutSideLineHeight`. The
 * `hasZoc` queries read the result.
 */
using System;
using UnityEngine;

public class PoliticZocGrid : PoliticGrid<PoliticZocGrid.CellType>
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// 属性とマスデータ値.
    /// </summary>
    public enum CellType
    {
        None = 0,
        Zoc,
        Building,
    }

    /// <summary>
    /// The delegate is created once in the constructor, so `update` can pass it to `each` without
    /// building a new one on every call.
    /// </summary>
    private Action<PoliticBuilding, int, int> putZocByBuildingGrid_;

    //---------------------------------------------------------------------------
    // コンストラクタ
    public PoliticZocGrid() : base()
    {
        putZocByBuildingGrid_ = putZocByBuildingGrid;
        // フィールドのZOC情報を全消し
        ZocTypeBitFieldToQuestOnly = PoliticQuestSettings.ZocTypeBitFieldData.None;
        // Both strip sizes start at zero, so an edge flag fills an empty strip until these are
        // set.
        OutSideLineHeight = 0;
        OutSideLineWidth = 0;
    }

    // Zocメッシュ
    public PoliticZocGridMesh ZocMesh { get; set; }

    // ZOC.Field用
    public PoliticQuestSettings.ZocTypeBitFieldData ZocTypeBitFieldToQuestOnly { get; set; }

    public int OutSideLineWidth { get; set; }

    public int OutSideLineHeight { get; set; }

    /// <summary>
    /// フィールドのZOC属性を除去.
    /// ZOCは設定値参照
    /// </summary>
    public void clear()
    {
        // Only the flags are reset; the cells keep their values until the next `update`.
        ZocTypeBitFieldToQuestOnly = PoliticQuestSettings.ZocTypeBitFieldData.None;// データをクリアする
    }

    //---------------------------------------------------------------------------

    public bool hasZoc(Vector2 gridPos)
    {
        // This compares against `None`, so a `Building` cell also counts as having ZOC; the float
        // coordinates are truncated by the int casts.
        return get((int)gridPos.x, (int)gridPos.y, PoliticZocGrid.CellType.Zoc) != PoliticZocGrid.CellType.None;
    }

    public bool hasZoc(Rect gridRect)
    {
        // The rectangle is half-open, e.g. Rect(2,3,2,1) checks cells (2,3) and (3,3); the loop
        // returns on the first non-`None` cell.
        for (int y = (int)gridRect.y, maxY = (int)gridRect.yMax; y < maxY; ++y)
        {
            for (int x = (int)gridRect.x, maxX = (int)gridRect.xMax; x < maxX; ++x)
            {
                if (get(x, y, PoliticZocGrid.CellType.Zoc) != PoliticZocGrid.CellType.None)
                    return true;
            }
        }
        return false;
    }

    // 構築物配置グリッド情報からZOCを決める、外周はフィールドのZOC属性を見る
    public void update(PoliticBuildingGrid bGrid)
    {
        // Every cell is reset first, so a building that is gone leaves no stale ZOC behind.
        fill(PoliticZocGrid.CellType.None);

        if (null != ZocMesh)
            ZocMesh.clear();

        // 初期化してあるデータから
        bGrid.each(putZocByBuildingGrid_);

        // フィールド属性のZOCを外周に入れていく
        PoliticQuestSettings.ZocTypeBitFieldData zType = ZocTypeBitFieldToQuestOnly;

        // With no flag set, only the building ZOC is kept.
        if (PoliticQuestSettings.ZocTypeBitFieldData.None == zType)
            return;

        // 左端列
        if ((zType & PoliticQuestSettings.ZocTypeBitFieldData.GridLeftLine) == PoliticQuestSettings.ZocTypeBitFieldData.GridLeftLine)
        {
            // Fills a full-width band covering rows 0 to `OutSideLineHeight` - 1.
            fill(PoliticZocGrid.CellType.Zoc, 0, 0, CellNumX, OutSideLineHeight);
            if (null != ZocMesh)
                ZocMesh.fill(0, 0, CellNumX, OutSideLineHeight, true);
        }

        // 右端列
        if ((zType & PoliticQuestSettings.ZocTypeBitFieldData.GridRightLine) == PoliticQuestSettings.ZocTypeBitFieldData.GridRightLine)
        {
            fill(PoliticZocGrid.CellType.Zoc, 0, CellNumY - OutSideLineHeight, CellNumX, OutSideLineHeight);
            if (null != ZocMesh)
                ZocMesh.fill(0, CellNumY - OutSideLineHeight, CellNumX, OutSideLineHeight, true);
        }

        // 上列
        if ((zType & PoliticQuestSettings.ZocTypeBitFieldData.GridTopLine) == PoliticQuestSettings.ZocTypeBitFieldData.GridTopLine)
        {
            // Fills the last `OutSideLineWidth` columns across every row.
            fill(PoliticZocGrid.CellType.Zoc, CellNumX-OutSideLineWidth, 0, OutSideLineWidth, CellNumY);
            if (null != ZocMesh)
                ZocMesh.fill(CellNumX - OutSideLineWidth, 0, OutSideLineWidth, CellNumY, true);
        }

        // 下列
        if ((zType & PoliticQuestSettings.ZocTypeBitFieldData.GridBottomLine) == PoliticQuestSettings.ZocTypeBitFieldData.GridBottomLine)
        {
            fill(PoliticZocGrid.CellType.Zoc, 0, 0, OutSideLineWidth, CellNumY);
            if (null != ZocMesh)
                ZocMesh.fill(0, 0, OutSideLineWidth, CellNumY, true);
        }
    }

    //---------------------------------------------------------------------------
    // 以下ZOC算定内部的処理

    // 構築物のZOC大きさで記入
    private void putZocByBuildingGrid(PoliticBuilding building, int x, int y)
    {
        Vector2 pos = new Vector2((float)x,(float)y);
        // The body runs only when (x,y) equals the building's `GridPos`, so a building that spans
        // several cells is stamped once; traps add nothing.
        if(null == building || building.GridPos != pos || building.IsCategoryTrap) return;
        Rect rect = building.ZocGridRect;

        for(int yy=(int)rect.y,maxY=(int)rect.yMax;yy<maxY;++yy)
        {
            for(int xx=(int)rect.x,maxX=(int)rect.xMax;xx<maxX;++xx)
            {
                // Cells outside the grid are skipped, which clips ZOC rectangles that reach past
                // the edge.
                if (false == isInside(xx, yy)) continue;

                //ZOCを構築
                if (PoliticZocGrid.CellType.Building != cells_[yy, xx])
                    cells_[yy, xx] = PoliticZocGrid.CellType.Zoc;
            }
        }

        // 構築物の大きさで記入
        Rect gridRect = building.GridRect;
        // The footprint is written after the ZOC pass, so `Building` wins over `Zoc`; the guard in
        // the ZOC loop keeps earlier buildings' cells from being downgraded.
        for(int yy=(int)gridRect.y,maxY=(int)gridRect.yMax;yy<maxY;++yy)
        {
            for(int xx=(int)gridRect.x,maxX=(int)gridRect.xMax;xx<maxX;++xx)
            {
                if (false == isInside(xx, yy)) continue;

                //構築物を構築
                cells_[yy, xx] = PoliticZocGrid.CellType.Building;
            }
        }
        // メッシュは表示する可能性があるので、ZOC範囲で塗る
        if (null != ZocMesh)
            ZocMesh.fill((int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height, true);
    }
}
