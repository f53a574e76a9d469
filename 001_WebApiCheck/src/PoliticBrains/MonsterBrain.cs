using System.Collections.Generic;
using UnityEngine;

namespace PoliticBrains
{
	// Decides what a monster on the town map goes after (a building, an enemy monster, a cover-fire request, or the guide its player set), and asks the path finder for the way there.
	public class MonsterBrain
	{
		public enum Purpose { None, Searching, AttackBuilding, AttackMonster, AttackCoverFire, MoveToGuide }

		// Favourite columns read for other categories: switchfavoriteBuilding(from, to) makes buildings of to weigh as from.
		private static readonly Dictionary<PoliticBuildingCategory, PoliticBuildingCategory> favoriteSwitch_g = new Dictionary<PoliticBuildingCategory, PoliticBuildingCategory>();

		private const float heuristicEstimate_g = 4f;

		protected readonly PoliticMonster monster_;
		private readonly List<IPoliticTarget> ignoreList_ = new List<IPoliticTarget>();
		private int pathHandle_ = -1;
		private int guideTargetId_;
		private bool isSetGuide_;
		private bool isChangeGuide_;

		public readonly PoliticTargetPointWatcher targetPointWatcher_ = new PoliticTargetPointWatcher();
		public IPoliticTarget guideObj_;
		public Vector2 guideGrid_;
		public Vector3 guidePos_;
		public bool isGuidePoint;

		public Purpose CurrentPurpose { get; set; }
		public IPoliticTarget PurposeObject { get; set; }
		public List<Vector3> Path { get; private set; }
		public List<PoliticBuilding> PassWalls { get; private set; }
		public List<PpfFacilityInfo> PassFacilities { get; private set; }

		// The point aimed at; setting it watches that point.
		public PoliticTargetPoint PurposeTargetPoint
		{
			get { return targetPointWatcher_.TargetPoint; }
			set
			{
				if (value == null)
				{
					targetPointWatcher_.unwatch();
				}
				else
				{
					targetPointWatcher_.watch(value.Parent, value.Id);
				}
			}
		}

		public Xorshift Random
		{
			get { return ServiceLocator<PoliticMap>.Instance.RandomForRule; }
		}

		protected MonsterBrain(PoliticMonster monster)
		{
			monster_ = monster;
			Path = new List<Vector3>();
			PassWalls = new List<PoliticBuilding>();
			PassFacilities = new List<PpfFacilityInfo>();
			CurrentPurpose = Purpose.Searching;
		}

		public static MonsterBrain createInstance(PoliticMonster monster)
		{
			return new MonsterBrain(monster);
		}

		// ---- favourites ----

		public static void resetfavoriteBuilding()
		{
			favoriteSwitch_g.Clear();
		}

		// From now on buildings of to are weighed by the favourite column of from.
		public static void switchfavoriteBuilding(PoliticBuildingCategory from, PoliticBuildingCategory to)
		{
			favoriteSwitch_g[to] = from;
		}

		// The monster table gives the favourite row's id in the category field.
		public int getFavoriteTargetId(PoliticBuildingCategory favoriteCategory)
		{
			return (int)favoriteCategory;
		}

		// How much the favourite row favoriteId likes a building of category (0 when not at all).
		private static float getFavoriteWeight(int favoriteId, PoliticBuildingCategory category)
		{
			PoliticBuildingCategory column;
			if (!favoriteSwitch_g.TryGetValue(category, out column))
			{
				column = category;
			}
			string columnName = PoliticBuildingCategoryConv.categoryToString(column);
			if (columnName.Length == 0)
			{
				return 0f;
			}
			FavoriteTableAccessor table = Singleton<FavoriteTableAccessor>.Instance;
			foreach (string key in table.Keys)
			{
				if ((int)table.getId(key) != favoriteId)
				{
					continue;
				}
				ParameterTable.Value value;
				ParameterTable.Map row = table.get(key);
				return row != null && row.TryGetValue(columnName, out value) ? (float)value : 0f;
			}
			return 0f;
		}

		// ---- each frame ----

		private static PoliticMonsterManager Monsters
		{
			get { return ServiceLocator<PoliticMap>.Instance.MonsterManager; }
		}

		// Drops a target whose point left the map (a dead one stays aimed at: the monster's states see it dead and go
		// idle, where the next purpose is decided) and picks up a path the finder has found.
		public void step()
		{
			if (PurposeObject != null && PurposeTargetPoint == null)
			{
				clearPurpose();
				CurrentPurpose = Purpose.Searching;
			}
			if (pathHandle_ < 0)
			{
				return;
			}
			PoliticPathFinderManager finder = Monsters.PathFinderManager;
			if (!finder.isValidHandle(pathHandle_))
			{
				pathHandle_ = -1;
				return;
			}
			List<Vector3> path = Path;
			List<PoliticBuilding> walls = PassWalls;
			List<PpfFacilityInfo> facilities = PassFacilities;
			if (finder.getPath(pathHandle_, ref path, ref walls, ref facilities))
			{
				finder.release(pathHandle_);
				pathHandle_ = -1;
				monster_.notifyFoundPath();
			}
		}

		// Takes a cover-fire request posted near the monster; true when the purpose changed to it.
		public bool receiveRequest()
		{
			PoliticMonsterRequestBoard board = Monsters.RequestBoard;
			PoliticMonsterRequestBoard.Request request = board.selectByQualification(monster_);
			if (request == null || !board.receiveRequest(request, monster_))
			{
				return false;
			}
			PoliticMonsterRequestBoard.RequestCoverFire coverFire = request as PoliticMonsterRequestBoard.RequestCoverFire;
			if (coverFire == null || coverFire.Targets.Count == 0)
			{
				return false;
			}
			setPurpose(Purpose.AttackCoverFire, coverFire.Targets[0], 0);
			return true;
		}

		public void decideNextPurpose()
		{
			if (guideObj_ != null && IsGuideAlive())
			{
				CurrentPurpose = Purpose.MoveToGuide;
				return;
			}
			searchTarget();
		}

		// Picks the nearest target: an attacker goes for buildings (its favourite first), a defender for enemy monsters.
		public virtual void searchTarget()
		{
			if (monster_.SideType == Side.Type.Offense)
			{
				PoliticBuilding building = findFavoriteBuilding(monster_.favoriteCategoryId_);
				if (building == null)
				{
					building = findNearestBuilding(-1);
				}
				if (building != null)
				{
					setPurpose(Purpose.AttackBuilding, building, 0);
					return;
				}
			}
			PoliticTargetPoint point = Monsters.MonsterFinder.findNearMonster(Side.getOpposite(monster_.SideType), monster_.Position, monster_.attackAbility_, isNotIgnored);
			if (point != null)
			{
				setPurpose(Purpose.AttackMonster, point.Parent, point.Id);
				return;
			}
			clearPurpose();
			CurrentPurpose = Purpose.None;
		}

		private bool isNotIgnored(PoliticTargetPoint point)
		{
			return !ignoreList_.Contains(point.Parent);
		}

		// The nearest living building of category the monster can hit; -1 takes any but walls, obstacles and traps.
		private PoliticBuilding findNearestBuilding(int category)
		{
			PoliticBuilding best = null;
			float bestDist = float.MaxValue;
			List<PoliticBuilding> buildings = ServiceLocator<PoliticMap>.Instance.BuildingManager.Buildings;
			for (int i = 0; i < buildings.Count; i++)
			{
				PoliticBuilding b = buildings[i];
				if (b == null || b.IsDead || !b.IsOnGrid || b.SideType == monster_.SideType || ignoreList_.Contains(b))
				{
					continue;
				}
				if (category >= 0 ? (int)b.Category != category : (b.IsCategoryWall || b.IsCategoryObstacle || b.IsCategoryExObstacle || b.IsCategoryTrap))
				{
					continue;
				}
				PoliticTargetPoint[] points = b.findTargetablePoints(monster_.attackAbility_.AttackRange);
				if (points == null || points.Length == 0)
				{
					continue;
				}
				float dist = (b.Position - monster_.Position).sqrMagnitude;
				if (dist < bestDist)
				{
					bestDist = dist;
					best = b;
				}
			}
			return best;
		}

		// The nearest building the favourite row likes; none when it likes nothing standing.
		private PoliticBuilding findFavoriteBuilding(int favoriteId)
		{
			PoliticBuilding best = null;
			float bestDist = float.MaxValue;
			List<PoliticBuilding> buildings = ServiceLocator<PoliticMap>.Instance.BuildingManager.Buildings;
			for (int i = 0; i < buildings.Count; i++)
			{
				PoliticBuilding b = buildings[i];
				if (b == null || b.IsDead || !b.IsOnGrid || b.SideType == monster_.SideType || ignoreList_.Contains(b)
					|| getFavoriteWeight(favoriteId, b.Category) <= 0f)
				{
					continue;
				}
				PoliticTargetPoint[] points = b.findTargetablePoints(monster_.attackAbility_.AttackRange);
				if (points == null || points.Length == 0)
				{
					continue;
				}
				float dist = (b.Position - monster_.Position).sqrMagnitude;
				if (dist < bestDist)
				{
					bestDist = dist;
					best = b;
				}
			}
			return best;
		}

		protected void setPurpose(Purpose purpose, IPoliticTarget target, int pointId)
		{
			cancelPath();
			CurrentPurpose = purpose;
			PurposeObject = target;
			targetPointWatcher_.watch(target, pointId);
		}

		private void clearPurpose()
		{
			cancelPath();
			PurposeObject = null;
			targetPointWatcher_.unwatch();
			Path.Clear();
			PassWalls.Clear();
			PassFacilities.Clear();
		}

		// A defender may go for buildings only while it stands on the attacking side.
		public bool canTargetBuilding()
		{
			return monster_.SideType == Side.Type.Offense;
		}

		// Hit back at opponent when the monster is not already fighting a monster; true when the purpose changed.
		public bool counteroffensive(IPoliticTarget opponent)
		{
			if (opponent == null || CurrentPurpose == Purpose.AttackMonster || CurrentPurpose == Purpose.MoveToGuide)
			{
				return false;
			}
			PoliticMonster enemy = opponent as PoliticMonster;
			if (enemy == null || enemy.IsDead || enemy.SideType == monster_.SideType)
			{
				return false;
			}
			setPurpose(Purpose.AttackMonster, opponent, 0);
			return true;
		}

		public void clearIgnoreList()
		{
			ignoreList_.Clear();
		}

		// ---- path ----

		public bool requestPath()
		{
			if (PurposeTargetPoint == null)
			{
				return false;
			}
			return requestPathByPosition(PurposeTargetPoint.WorldPosition);
		}

		public bool requestPathByPosition(Vector3 goal)
		{
			cancelPath();
			pathHandle_ = Monsters.PathFinderManager.request(monster_.Position, goal, monster_.isFlyingOrJumping(), false, false, heuristicEstimate_g);
			return pathHandle_ >= 0;
		}

		public bool isRequestingPath()
		{
			return pathHandle_ >= 0;
		}

		public void cancelPath()
		{
			if (pathHandle_ >= 0)
			{
				Monsters.PathFinderManager.release(pathHandle_);
				pathHandle_ = -1;
			}
		}

		// ---- guide ----

		public void setGuideObj(IPoliticTarget guide, int targetId = 0)
		{
			isChangeGuide_ = guideObj_ != null && guideObj_ != guide;
			isSetGuide_ = true;
			guideObj_ = guide;
			guideTargetId_ = targetId;
			PoliticTargetPoint[] points = guide != null ? guide.getTargetPoints() : null;
			if (points != null && targetId >= 0 && targetId < points.Length)
			{
				guidePos_ = points[targetId].WorldPosition;
				guideGrid_ = ServiceLocator<PoliticMap>.Instance.Field.MainGrid.getWorldToGridPosition(guidePos_);
			}
			CurrentPurpose = Purpose.MoveToGuide;
		}

		public void setIsGuidePoint(bool value)
		{
			isGuidePoint = value;
		}

		public void cancelGuideObj()
		{
			guideObj_ = null;
			isGuidePoint = false;
			isSetGuide_ = false;
			isChangeGuide_ = false;
			if (CurrentPurpose == Purpose.MoveToGuide)
			{
				CurrentPurpose = Purpose.Searching;
			}
		}

		// True once after a guide was set.
		public bool IsSetGuide()
		{
			bool ret = isSetGuide_;
			isSetGuide_ = false;
			return ret;
		}

		// True once after the guide was changed to another.
		public bool IsChangeGuide()
		{
			bool ret = isChangeGuide_;
			isChangeGuide_ = false;
			return ret;
		}

		public bool IsNoticeGuide()
		{
			return guideObj_ != null;
		}

		public bool IsGuideAlive()
		{
			if (guideObj_ == null)
			{
				return false;
			}
			if (isGuidePoint)
			{
				return true;
			}
			PoliticTargetPoint[] points = guideObj_.getTargetPoints();
			return points != null && guideTargetId_ >= 0 && guideTargetId_ < points.Length && !points[guideTargetId_].IsDead;
		}

		// ---- snipe (skills that pick the target) ----

		public void snipeRandom()
		{
			List<PoliticBuilding> buildings = ServiceLocator<PoliticMap>.Instance.BuildingManager.Buildings;
			List<PoliticBuilding> alive = buildings.FindAll(b => b != null && !b.IsDead && b.IsOnGrid && b.SideType != monster_.SideType);
			if (alive.Count > 0)
			{
				setPurpose(Purpose.AttackBuilding, alive[Random.Range(0, alive.Count)], 0);
			}
		}

		// Goes to the friendly monster with the least HP share.
		public void snipeHeal()
		{
			List<PoliticMonster> friends = Monsters.getMonstersOf(monster_.SideType);
			PoliticMonster best = null;
			float bestRate = 1f;
			for (int i = 0; i < friends.Count; i++)
			{
				PoliticMonster m = friends[i];
				if (m == null || m == monster_ || m.IsDead || m.MaxHpL <= 0L)
				{
					continue;
				}
				float rate = (float)m.HpL / m.MaxHpL;
				if (rate < bestRate)
				{
					bestRate = rate;
					best = m;
				}
			}
			if (best != null)
			{
				setPurpose(Purpose.AttackMonster, best, 0);
			}
		}

		public void snipeWall()
		{
			PoliticBuilding wall = findNearestBuilding((int)PoliticBuildingCategory.Wall);
			if (wall != null)
			{
				setPurpose(Purpose.AttackBuilding, wall, 0);
			}
		}

		public void snipeFavorite(int favoriteId)
		{
			PoliticBuilding building = findFavoriteBuilding(favoriteId);
			if (building != null)
			{
				setPurpose(Purpose.AttackBuilding, building, 0);
			}
		}
	}
}
