/*
 * Finds a grid path with A*: FindPath calls search, which expands cells from the start and records
 * each reached cell's cost, parent and arrival direction in flat arrays indexed x + y * width. The
 * open list is a binary heap of (f, cell) pairs in open_. A cell can sit in it more than once; the
 * copies left behind are skipped once the cell is closed. A per-search stamp marks which array
 * entries belong to the current search, so the arrays are reused and never cleared between
 * searches. After a search succeeds, FindPath follows parent links from the goal until it reaches
 * the start, which is its own parent. A subclass can supply costs through getCost and reuse
 * search, getParent and makeNode.
 */
using System;
using System.Collections.Generic;

namespace Algorithms
{
	// A* over a grid of byte costs indexed [x, y]: a cell's value is the cost of stepping on it (0 blocks it).
	// The path runs from the goal (index 0) back to the start; null when there is none or the search limit is hit.
	public class PathFinderFast : IPathFinder
	{
		/// <summary>
		/// Indices 0 to 3 are the four straight steps and 4 to 7 the diagonals; search relies on
		/// this order when it tests d &gt; 3 and when it uses only the first four entries with
		/// Diagonals off.
		/// </summary>
		private static readonly int[] dirX_g = { 0, 1, 0, -1, 1, 1, -1, -1 };
		private static readonly int[] dirY_g = { -1, 0, 1, 0, -1, 1, 1, -1 };

		private readonly byte[,] grid_;
		protected readonly int width_;
		protected readonly int height_;

		// Per cell: cost so far, parent cell, direction arrived by, and the search stamp that makes them valid.
		private readonly float[] g_;
		private readonly int[] parent_;
		private readonly byte[] dir_;
		private readonly int[] stamp_;
		private readonly bool[] closed_;
		private int currentStamp_;
		private readonly List<KeyValuePair<float, int>> open_ = new List<KeyValuePair<float, int>>();

		public bool Diagonals { get; set; }
		public bool HeavyDiagonals { get; set; }
		public HeuristicFormula Formula { get; set; }
		public int SearchLimit { get; set; }
		public bool TieBreaker { get; set; }
		public float HeuristicEstimate { get; set; }
		public bool PunishChangeDirection { get; set; }

		/// <summary>
		/// Dimension 0 of the array becomes the width, which matches getCost reading grid_[x, y].
		/// </summary>
		public PathFinderFast(byte[,] grid) : this(grid.GetLength(0), grid.GetLength(1))
		{
			grid_ = grid;
		}

		/// <summary>
		/// This constructor leaves grid_ unset, so a subclass that uses it has to override getCost.
		/// </summary>
		protected PathFinderFast(int width, int height)
		{
			width_ = width;
			height_ = height;
			int count = width * height;
			g_ = new float[count];
			parent_ = new int[count];
			dir_ = new byte[count];
			stamp_ = new int[count];
			closed_ = new bool[count];
			Diagonals = true;
			Formula = HeuristicFormula.Manhattan;
			SearchLimit = 2000;
			HeuristicEstimate = 2f;
		}

		protected virtual int getCost(int x, int y)
		{
			return grid_[x, y];
		}

		public List<PathFinderNode> FindPath(Point start, Point end)
		{
			List<PathFinderNode> path = null;
			int goal = search(start, end);
			if (goal >= 0)
			{
				path = new List<PathFinderNode>();
				for (int cell = goal; ; cell = parent_[cell])
				{
					path.Add(makeNode(cell));
					if (parent_[cell] == cell)
					{
						break;
					}
				}
			}
			return path;
		}

		protected PathFinderNode makeNode(int cell)
		{
			PathFinderNode node = default(PathFinderNode);
			// With width 10, cell 23 gives X 3 and Y 2.
			node.X = cell % width_;
			node.Y = cell / width_;
			return node;
		}

		protected int getParent(int cell)
		{
			return parent_[cell];
		}

		private bool isInside(Point p)
		{
			return p.X >= 0 && p.Y >= 0 && p.X < width_ && p.Y < height_;
		}

		private float heuristic(int x, int y, Point start, Point end)
		{
			// This is the Manhattan distance scaled by HeuristicEstimate: cell (3,4) with goal
			// (0,0) and the default estimate 2 gives 2 * 7 = 14.
			float h = HeuristicEstimate * (Math.Abs(x - end.X) + Math.Abs(y - end.Y));
			if (TieBreaker)
			{
				// Prefers cells near the straight line from start to goal among equal costs.
				int dx1 = x - end.X;
				int dy1 = y - end.Y;
				int dx2 = start.X - end.X;
				int dy2 = start.Y - end.Y;
				// For start (4,0), goal (0,0) and cell (2,1): |2*0 - 4*1| = 4, which adds 0.004.
				h += Math.Abs(dx1 * dy2 - dx2 * dy1) * 0.001f;
			}
			return h;
		}

		// Runs the search; returns the goal's cell index, or -1.
		protected int search(Point start, Point end)
		{
			if (!isInside(start) || !isInside(end))
			{
				return -1;
			}
			// When the stamp reaches int.MaxValue, all stamps are zeroed and counting restarts at
			// 1, so no old entry matches the new stamp.
			if (++currentStamp_ == int.MaxValue)
			{
				Array.Clear(stamp_, 0, stamp_.Length);
				currentStamp_ = 1;
			}
			open_.Clear();
			int startCell = start.X + start.Y * width_;
			int goalCell = end.X + end.Y * width_;
			stamp_[startCell] = currentStamp_;
			closed_[startCell] = false;
			g_[startCell] = 0f;
			// The start is its own parent; this is how the walks in FindPath know where to stop.
			// The direction 0xff means the start had no arrival step, so the first move is never
			// charged a turn.
			parent_[startCell] = startCell;
			dir_[startCell] = 0xff;
			push(heuristic(start.X, start.Y, start, end), startCell);
			int dirCount = Diagonals ? 8 : 4;
			int closedCount = 0;
			while (open_.Count > 0)
			{
				int cell = pop();
				if (closed_[cell])
				{
					continue;
				}
				if (cell == goalCell)
				{
					return cell;
				}
				// With SearchLimit 2000, at most 2001 cells are expanded; the search gives up at
				// the next pop.
				if (closedCount++ > SearchLimit)
				{
					return -1;
				}
				closed_[cell] = true;
				int x = cell % width_;
				int y = cell / width_;
				for (int d = 0; d < dirCount; d++)
				{
					int nx = x + dirX_g[d];
					int ny = y + dirY_g[d];
					if (nx < 0 || ny < 0 || nx >= width_ || ny >= height_)
					{
						continue;
					}
					int cost = getCost(nx, ny);
					if (cost == 0)
					{
						continue;
					}
					int next = nx + ny * width_;
					// A cell that is already closed in this search is never reopened, even if it
					// is reached again more cheaply.
					if (stamp_[next] == currentStamp_ && closed_[next])
					{
						continue;
					}
					// A diagonal step onto a cell of cost 3 costs 4.23 with HeavyDiagonals on and
					// 3 with it off.
					float newG = g_[cell] + (HeavyDiagonals && d > 3 ? cost * 1.41f : cost);
					if (PunishChangeDirection && dir_[cell] != 0xff && dir_[cell] != d)
					{
						newG += 20f;
					}
					// A cell already reached at an equal or lower cost in this search is left
					// alone. Otherwise a new heap entry is pushed, and the older one goes stale.
					if (stamp_[next] == currentStamp_ && g_[next] <= newG)
					{
						continue;
					}
					stamp_[next] = currentStamp_;
					closed_[next] = false;
					g_[next] = newG;
					parent_[next] = cell;
					dir_[next] = (byte)d;
					push(newG + heuristic(nx, ny, start, end), next);
				}
			}
			return -1;
		}

		// Binary heap on f.
		private void push(float f, int cell)
		{
			open_.Add(new KeyValuePair<float, int>(f, cell));
			int i = open_.Count - 1;
			while (i > 0)
			{
				// The children of node i are at 2i+1 and 2i+2; for example, node 5 has its parent
				// at 2.
				int p = (i - 1) / 2;
				if (open_[p].Key <= open_[i].Key)
				{
					break;
				}
				KeyValuePair<float, int> t = open_[p];
				open_[p] = open_[i];
				open_[i] = t;
				i = p;
			}
		}

		private int pop()
		{
			// The caller must make sure the heap is not empty; the loop in search does this by
			// checking open_.Count first.
			int ret = open_[0].Value;
			int last = open_.Count - 1;
			open_[0] = open_[last];
			open_.RemoveAt(last);
			int i = 0;
			while (true)
			{
				int l = i * 2 + 1;
				if (l >= open_.Count)
				{
					break;
				}
				// The sift-down swaps with the smaller child, so the smallest f stays at the root.
				int m = l + 1 < open_.Count && open_[l + 1].Key < open_[l].Key ? l + 1 : l;
				if (open_[i].Key <= open_[m].Key)
				{
					break;
				}
				KeyValuePair<float, int> t = open_[m];
				open_[m] = open_[i];
				open_[i] = t;
				i = m;
			}
			return ret;
		}
	}
}
