using System;
using System.Collections.Generic;
using UnityEngine;

// Finds what a touch on the town map hits: each kind of object (main grid, focus group, ghost) registers a finder, and the composite kinds ask them in turn.
public class PoliticTouchObjectGetter
{
	private readonly Dictionary<PoliticTouchObjectTypes, Func<PoliticTouchObjectTypes, IList<Vector2>, PoliticTouchObject>> funcs_
		= new Dictionary<PoliticTouchObjectTypes, Func<PoliticTouchObjectTypes, IList<Vector2>, PoliticTouchObject>>();

	private readonly List<Vector2> cells_ = new List<Vector2>(9);

	private static readonly PoliticTouchObjectTypes[] forLayout_g = new PoliticTouchObjectTypes[] { PoliticTouchObjectTypes.BldGhost, PoliticTouchObjectTypes.BldFocus, PoliticTouchObjectTypes.BldMain };
	private static readonly PoliticTouchObjectTypes[] forNormal_g = new PoliticTouchObjectTypes[] { PoliticTouchObjectTypes.BldFocus, PoliticTouchObjectTypes.BldMain };

	public void setGetFunc(PoliticTouchObjectTypes type, Func<PoliticTouchObjectTypes, IList<Vector2>, PoliticTouchObject> func)
	{
		funcs_[type] = func;
	}

	public void clearFuncs()
	{
		funcs_.Clear();
	}

	// The first object hit at the touched cell or its neighbours, asking the finders the kind names in order.
	public PoliticTouchObject getTouchObject(Vector3 worldPos, PoliticTouchObjectTypes type)
	{
		PoliticTouchObjectTypes[] order;
		if (type == PoliticTouchObjectTypes.BldForLayout)
		{
			order = forLayout_g;
		}
		else if (type == PoliticTouchObjectTypes.BldForNormal)
		{
			order = forNormal_g;
		}
		else
		{
			order = new PoliticTouchObjectTypes[] { type };
		}
		List<Vector2> cells = ServiceLocator<PoliticMap>.Instance.getTouchGridPosList(worldPos, cells_);
		for (int i = 0; i < order.Length; i++)
		{
			Func<PoliticTouchObjectTypes, IList<Vector2>, PoliticTouchObject> func;
			if (!funcs_.TryGetValue(order[i], out func))
			{
				continue;
			}
			PoliticTouchObject obj = func(order[i], cells);
			if (!obj.IsEmpty)
			{
				return obj;
			}
		}
		return PoliticTouchObject.Empty;
	}

	public PoliticBuilding getTouchBuilding(Vector3 worldPos, PoliticTouchObjectTypes type)
	{
		return getTouchObject(worldPos, type).bld_;
	}
}
