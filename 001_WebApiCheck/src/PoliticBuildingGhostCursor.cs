/*
 * Shows eight translucent copies of a building's model, one and two cells away from it in both
 * directions along each grid axis, and reports whether a grid position touches any of them. setup
 * must run first to create the pooled models, since FixedUpdate reads the pool without a null
 * check. show loads the building's model into eight pooled items and forces a layout. FixedUpdate
 * then lays them out again only when the building's GridRect changes, and pulses their alpha. hide
 * and OnDestroy clear each active item and return it to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoliticBuildingGhostCursor : MonoBehaviour
{
	private PoliticBuilding building_;

	private Rect gridRect_;

	private ObjectPool<LannoriaModel> lannoriaModelPool_;

	/// <summary>
	/// These cell offsets are added to the position of the building's GridRect; each ghost keeps
	/// the building's width and height.
	/// </summary>
	private static readonly Vector2[] ghostPoses_g = new Vector2[8]
	{
		new Vector2(-2f, 0f),
		new Vector2(-1f, 0f),
		new Vector2(2f, 0f),
		new Vector2(1f, 0f),
		new Vector2(0f, -2f),
		new Vector2(0f, -1f),
		new Vector2(0f, 2f),
		new Vector2(0f, 1f)
	};

	public void setup()
	{
		lannoriaModelPool_ = new ObjectPool<LannoriaModel>();
		// Eight slots, one for each offset in ghostPoses_g.
		lannoriaModelPool_.setup(8, null, (int index) => new LannoriaModel());
	}

	private void OnDestroy()
	{
		building_ = null;
		if (lannoriaModelPool_ != null)
		{
			lannoriaModelPool_.freeAll(delegate(LannoriaModel lannoriaModel)
			{
				lannoriaModel.clear();
			});
			lannoriaModelPool_ = null;
		}
	}

	public void show(PoliticBuilding bld)
	{
		hide();
		building_ = bld;
		PoliticMap instance = PoliticMap.Instance;
		Rect gridRect = bld.GridRect;
		// Allocation order must match ghostPoses_g indices, because relayout reads Actives[ghostIndex] by
		// the same index.
		for (int ghostIndex = ghostPoses_g.Length - 1; 0 <= ghostIndex; ghostIndex--)
		{
			Rect value = gridRect;
			Vector2 vector = ghostPoses_g[ghostIndex];
			value.x += vector.x;
			value.y += vector.y;
			LannoriaModel item = lannoriaModelPool_.alloc();
			PoliticBuildingLoader instance2 = Singleton<PoliticBuildingLoader>.Instance;
			instance2.load(bld.imageForGrade_, item.delaySetup(instance.ModelBinder));
			item.AnimationId = 1;
		}
		relayout(true);
	}

	public void hide()
	{
		if (building_ != null)
		{
			building_ = null;
		}
		if (lannoriaModelPool_ != null)
		{
			lannoriaModelPool_.freeAll(delegate(LannoriaModel lannoriaModel)
			{
				lannoriaModel.clear();
			});
		}
	}

	private void relayout(bool isForceUpdate)
	{
		if (null == building_)
		{
			return;
		}
		Rect rect = building_.GridRect;
		// Without force, this skips work while the building stays where it was at the last layout.
		if (!isForceUpdate && rect == gridRect_)
		{
			return;
		}
		gridRect_ = rect;
		PoliticMap instance = PoliticMap.Instance;
		PoliticBuildingGrid mainGrid = instance.Field.MainGrid;
		for (int ghostIndex = ghostPoses_g.Length - 1; 0 <= ghostIndex; ghostIndex--)
		{
			Rect p_rect = rect;
			Vector2 vector = ghostPoses_g[ghostIndex];
			p_rect.x += vector.x;
			p_rect.y += vector.y;
			Rect gridToWorldRectXZ = mainGrid.getGridToWorldRectXZ(p_rect);
			LannoriaModel lannoriaModel = lannoriaModelPool_.Actives[ghostIndex];
			lannoriaModel.Position = PoliticUtil.vectorXZ_to_XYZ(gridToWorldRectXZ.center);
			// A ghost is drawn only where its whole rect lies inside the town grid and every cell
			// in it is unoccupied.
			lannoriaModel.IsRender = mainGrid.isEmpty(p_rect);
		}
	}

	private void FixedUpdate()
	{
		relayout(false);
		List<LannoriaModel> actives = lannoriaModelPool_.Actives;
		if (actives.Count <= 0)
		{
			return;
		}
		float halfCycleSeconds = 0.5f;
		Color32 color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)175);
		Color32 fadedColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)64);
		// PingPong over 0.5 seconds moves alpha from 175 down to 64 and back once a second. At
		// fixedTime 0.25 the lerp factor is 0.5 and alpha is about 120.
		Color32 ghostColor = Color32.Lerp(color, fadedColor, Mathf.PingPong(Time.fixedTime, halfCycleSeconds) / halfCycleSeconds);
		for (int modelIndex = actives.Count - 1; 0 <= modelIndex; modelIndex--)
		{
			LannoriaModel lannoriaModel = actives[modelIndex];
			lannoriaModel.Color = ghostColor;
		}
	}

	public bool hitTest(Vector2 gridPos)
	{
		PoliticBuilding politicBuilding = building_;
		if (null == politicBuilding)
		{
			return false;
		}
		Rect gridRect = politicBuilding.GridRect;
		for (int ghostIndex = ghostPoses_g.Length - 1; 0 <= ghostIndex; ghostIndex--)
		{
			Rect value = gridRect;
			Vector2 vector = ghostPoses_g[ghostIndex];
			value.x += vector.x;
			value.y += vector.y;
			// Tests against the offset rects even where the ghost is not rendered.
			if (value.Contains(gridPos))
			{
				return true;
			}
		}
		return false;
	}
}
