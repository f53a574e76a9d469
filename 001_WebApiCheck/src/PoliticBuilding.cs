using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// A building on the town map: its ids, grade and category, its place on each edit map, its timed upgrade (build-up), HP and target point, and the parts (components) that make it work.
public class PoliticBuilding : PoliticObject, IPoliticTarget
{
	public enum BuildingUpgradeType { Normal, Remove }
	public enum ElementSettingError { None, InvalidBuilding, EmptyBuildingGrade, EmptyNestGrade }
	public enum ElementType { Empty }

	// canSetElement() answers None when an element may be set.
	public static class Can
	{
		public const ElementSettingError Yes = ElementSettingError.None;
	}

	// The upgrade the building would start next: its cost and time.
	public class BuildingUpgradeInfo
	{
		public PoliticMoney Cost;
		public int TimeCostSeconds;
	}

	// How the last upgrade ended: the gem paid to end it early, and whether it was forced.
	public class BuildingUpgradeEndInfo
	{
		public int UsedGem;
		public bool IsForceEnd;
	}

	// The building's events; its parts subscribe to them.
	public class EventHandlers
	{
		public Action StartUpgradeHandler;
		public Action CancelUpgradeHandler;
		public Action EndUpgradeHandler;
		public Action LoadGradeHandler;
		public Action UpdateHandler;
		public Action UpdateAnimationHandler;
		public Action DeadHandler;
		public Action DamageHandler;
	}

	// Grid positions that mean "not on the map": clashing with an obstacle, or kept in the inventory. They lie off the
	// field (254 and beyond, as PoliticMapEdit's layout switch and copy skip them), so the town-grid conversion and the
	// server keep them as they are.
	public static readonly Vector2 ConflictPosition_g = new Vector2(254f, 254f);
	public static readonly Vector2 InventoryPosition_g = new Vector2(255f, 255f);
	public static readonly Color defaultColor_g = Color.white;
	public static readonly Func<PoliticBuilding, object> userBuildingIdGetter_g = b => b.UserBuildingId;

	private const int editMapCount_g = 7;

	private readonly Vector2[] gridPoses_ = new Vector2[editMapCount_g];
	private readonly PoliticTimeLevel timeLevel_ = new PoliticTimeLevel();
	private PoliticTargetManager targetManager_;
	private bool isLocked_;
	private int attackViewerId_;
	private int timeLineLoopCount_;

	public PoliticBrains.BuildingBrain brain_;
	public float breakCost_;
	public Vector2 zocSize_;
	public string imageForGrade_;

	public readonly EventHandlers Handlers = new EventHandlers();

	public string UserBuildingId { get; private set; }
	public string BuildingId { get; private set; }
	public int CurGrade { get; private set; }
	public int EditMapId { get; set; }
	public int MapShortId { get; set; }
	public int Group { get; set; }
	// Animation ids by motion type, as the building's joints pick them.
	public System.Collections.Generic.Dictionary<int, int[]> MotionGroup { get; set; }
	public int MotionTypeId { get; set; }
	public bool IsGhost { get; set; }
	public bool IsAllocAttackRange { get; set; }
	public bool IsPowerupEff { get; set; }
	public bool IsWaitingWebApi { get; set; }
	public bool IsActive { get; set; }
	public string AttachedLaborId { get; set; }
	// An obstacle's part keeps its own: a built obstacle's next works are its removal.
	public BuildingUpgradeType UpgradeType
	{
		get { PoliticBuildingObstacle obstacle = Obstacle; return obstacle != null ? obstacle.UpgradeType : upgradeType_; }
		private set { upgradeType_ = value; }
	}
	private BuildingUpgradeType upgradeType_;
	public BuildingUpgradeEndInfo LastUpgradeEndInfo { get; private set; }
	public DamageParameter.ElementType MiniRankingElementType { get; set; }
	public DamageParameter.ElementType[] ElementTypes { get; set; }
	public long ElementEndAt { get; private set; }
	public List<RewardItem> Rewards { get; private set; }
	public PoliticDecoration Decoration { get; private set; }
	public PoliticBuildingRecover Recover { get; private set; }
	// A wall joins its neighbours through the wall part's joint (its motions follow the joint shape); any other
	// building through its own, which joins neighbours of its kind and shows the joint shape the same way.
	public PoliticBuildingJoint Joint { get { PoliticBuildingWall wall = Wall; return wall != null ? wall.Joint : joint_; } }
	private PoliticBuildingJoint joint_;
	public PoliticAttackAbility AttackAbility { get; private set; }
	public LannoriaModelWrapper Model { get; private set; }
	public LannoriaModelGroup SubModel { get; private set; }
	public Vector2 ForFinishUpgradeTownGridPos { get; private set; }

	// ---- ids and grades ----

	// "bld1_015" with grade 1 gives "bld1_015_01".
	public static string building2GradeId(string buildingId, int grade = 1)
	{
		return StringUtil.format("{0}_{1}", buildingId, grade.ToString("D2"));
	}

	public static string grade2BuildingId(string buildingGradeId)
	{
		string[] parts = buildingGradeId.Split('_');
		return parts.Length >= 2 ? parts[0] + "_" + parts[1] : buildingGradeId;
	}

	public static int getGrade(string buildingGradeId)
	{
		string[] parts = buildingGradeId.Split('_');
		int grade;
		return parts.Length >= 3 && int.TryParse(parts[2], out grade) ? grade : 0;
	}

	public string getBuildingGradeId(int grade)
	{
		return building2GradeId(BuildingId, grade);
	}

	public string BuildingGradeId { get { return getBuildingGradeId(CurGrade); } }
	public int NextGrade { get { return CurGrade + 1; } }
	public bool IsCurGradeZero { get { return CurGrade == 0; } }

	public bool HasNextGrade
	{
		get { return NextGrade <= (int)BuildingTableAccessor.Instance.getMaxGrade(BuildingId); }
	}

	// A user building id is the building id with a serial added ("bld1_015_3").
	public bool verifyUserBuildingId(string userBuildingId)
	{
		return !string.IsNullOrEmpty(userBuildingId) && grade2BuildingId(userBuildingId) == BuildingId;
	}

	public PoliticBuildingCategory Category
	{
		get { return (PoliticBuildingCategory)(int)BuildingTableAccessor.Instance.getCategoryId(BuildingId); }
	}

	public int CategoryIndex { get { return (int)Category; } }

	public string BuildingNameId { get { return Building_gradeTableAccessor.Instance.getNameMsgId(BuildingGradeId); } }

	public string BuildingName
	{
		get { return Singleton<MessageTableAccessor>.Instance.getMessageInSentence(BuildingNameId, 1); }
	}

	public string TapSE { get { return BuildingTableAccessor.Instance.getTapSE(BuildingId); } }
	public string BulletId { get { return Building_gradeTableAccessor.Instance.getBulletEffectId(BuildingGradeId); } }
	public bool Removable { get { return Building_gradeTableAccessor.Instance.getRemovable(BuildingGradeId); } }
	public bool Movable { get { return !IsLockPosition && !IsCategoryObstacle && !IsCategoryExObstacle; } }
	public int Score { get { return (int)BuildingTableAccessor.Instance.getDestructionRatio(BuildingId); } }

	public PoliticRange Range
	{
		get { return targetManager_ != null ? targetManager_.TargetPoints[0].Range : PoliticRange.None; }
		set
		{
			if (targetManager_ != null)
			{
				targetManager_.TargetPoints[0].Range = value;
			}
		}
	}

	// ---- categories ----

	public bool IsCategoryWall { get { return Category == PoliticBuildingCategory.Wall || Category == PoliticBuildingCategory.MagicWall; } }
	public bool IsCategoryMagicWall { get { return Category == PoliticBuildingCategory.MagicWall; } }
	public bool IsCategoryTrap { get { return Category == PoliticBuildingCategory.Trap; } }
	public bool IsCategoryObstacle { get { return Category == PoliticBuildingCategory.Obstacle || Category == PoliticBuildingCategory.ObstacleNoLawn; } }
	public bool IsCategoryExObstacle { get { return Category == PoliticBuildingCategory.Exobstacle; } }
	public bool IsCategorySignboard { get { return Category == PoliticBuildingCategory.Signboard; } }
	public bool IsCategoryCharm { get { return Category == PoliticBuildingCategory.Charm; } }
	public bool IsCategoryNest { get { return Category == PoliticBuildingCategory.Nest; } }
	public bool IsCategoryGuild { get { return Category == PoliticBuildingCategory.Guild; } }
	public bool IsCategoryFriend { get { return Category == PoliticBuildingCategory.Friend; } }
	public bool IsCategoryLaborHouse { get { return Category == PoliticBuildingCategory.BuilderHouse; } }
	public bool IsCategoryMonsterMaker { get { return Category == PoliticBuildingCategory.MonsterMaker; } }
	public bool IsCategoryMonsterSender { get { return Category == PoliticBuildingCategory.MonsterSender; } }
	public bool IsCategoryMagicMaker { get { return Category == PoliticBuildingCategory.MagicMaker; } }
	public bool IsCategoryGoldMaker { get { return Category == PoliticBuildingCategory.GoldMaker; } }
	public bool IsCategoryManaMaker { get { return Category == PoliticBuildingCategory.ManaMaker; } }
	public bool IsCategoryGranMaker { get { return Category == PoliticBuildingCategory.GranMaker; } }
	public bool IsCategoryGoldTank { get { return Category == PoliticBuildingCategory.GoldTank; } }
	public bool IsCategoryManaTank { get { return Category == PoliticBuildingCategory.ManaTank; } }
	public bool IsCategoryGranTank { get { return Category == PoliticBuildingCategory.GranTank; } }
	public bool IsCategoryRapidCannon { get { return Category == PoliticBuildingCategory.RapidCannon; } }
	public bool IsCategoryDragonCannon { get { return Category == PoliticBuildingCategory.DragonCannon; } }
	public bool IsCategoryAntiDragon { get { return Category == PoliticBuildingCategory.AntiDragon; } }
	public bool IsCategoryAntiDragonPump { get { return Category == PoliticBuildingCategory.AntiDragonPump; } }

	public bool IsCategoryFixCannon
	{
		get
		{
			PoliticBuildingCategory c = Category;
			return c == PoliticBuildingCategory.FixCannon || c == PoliticBuildingCategory.FixCannon1 || c == PoliticBuildingCategory.FixCannon2
				|| c == PoliticBuildingCategory.FixCannon3 || c == PoliticBuildingCategory.FixCannon4;
		}
	}

	public bool IsCategoryKnockbackCannon
	{
		get
		{
			PoliticBuildingCategory c = Category;
			return c == PoliticBuildingCategory.KnockbackCannon || c == PoliticBuildingCategory.KnockbackCannon1 || c == PoliticBuildingCategory.KnockbackCannon2
				|| c == PoliticBuildingCategory.KnockbackCannon3 || c == PoliticBuildingCategory.KnockbackCannon4
				|| c == PoliticBuildingCategory.KnockbackTotemCannon1 || c == PoliticBuildingCategory.KnockbackTotemCannon2
				|| c == PoliticBuildingCategory.KnockbackTotemCannon3 || c == PoliticBuildingCategory.KnockbackTotemCannon4;
		}
	}

	// A guild building counts as broken while its guild has none built.
	public bool IsBrokenGuildBuilding { get { return IsCategoryGuild && IsCurGradeZero; } }
	public bool HasLawn { get { return Category != PoliticBuildingCategory.ObstacleNoLawn; } }
	public bool IsShowFeatureBalloonBuilding { get { return MoneyMaker != null || MonsterMaker != null || Nest != null; } }
	public bool CanShowFeatureBalloon { get { return !IsNowUpgrading && !IsGhost && IsOnGrid; } }
	public bool IsPermitDisplayUpgradeButtton { get { return HasNextGrade && !IsNowUpgrading; } }
	public bool IsChainBuildTarget { get { return IsCategoryWall; } }

	// ---- parts ----

	public PoliticBuildingOptionRoot OptionRoot { get { return GetComponent<PoliticBuildingOptionRoot>(); } }
	public PoliticBuildingCannon Cannon { get { return GetComponent<PoliticBuildingCannon>(); } }
	public PoliticBuildingTrap Trap { get { return GetComponent<PoliticBuildingTrap>(); } }
	public PoliticBuildingWall Wall { get { return GetComponent<PoliticBuildingWall>(); } }
	public PoliticBuildingMonsterMaker MonsterMaker { get { return GetComponent<PoliticBuildingMonsterMaker>(); } }
	public PoliticBuildingMonsterSender MonsterSender { get { return GetComponent<PoliticBuildingMonsterSender>(); } }
	public PoliticBuildingMagicMaker MagicMaker { get { return GetComponent<PoliticBuildingMagicMaker>(); } }
	public PoliticBuildingGuild Guild { get { return GetComponent<PoliticBuildingGuild>(); } }
	public PoliticBuildingFriend Friend { get { return GetComponent<PoliticBuildingFriend>(); } }
	public PoliticBuildingClanGate ClanGate { get { return GetComponent<PoliticBuildingClanGate>(); } }
	public PoliticBuildingCharm Charm { get { return GetComponent<PoliticBuildingCharm>(); } }
	public PoliticBuildingNest Nest { get { return GetComponent<PoliticBuildingNest>(); } }
	public PoliticBuildingLegend Legend { get { return GetComponent<PoliticBuildingLegend>(); } }
	public PoliticBuildingObstacle Obstacle { get { return GetComponent<PoliticBuildingObstacle>(); } }
	public PoliticBuildingExObstacle ExObstacle { get { return GetComponent<PoliticBuildingExObstacle>(); } }
	public PoliticBuildingLaborHouse LaborHouse { get { return GetComponent<PoliticBuildingLaborHouse>(); } }
	public PoliticBuildingMoneyMaker MoneyMaker { get { return GetComponent<PoliticBuildingMoneyMaker>(); } }
	public PoliticBuildingMoneyTank MoneyTank { get { return GetComponent<PoliticBuildingMoneyTank>(); } }
	public PoliticBuildingAntiDragon AntiDragon { get { return GetComponent<PoliticBuildingAntiDragon>(); } }

	public PoliticBuildingMoneyMaker GoldMaker { get { return getMoneyMaker(DataModel.MoneyType.Gold); } }
	public PoliticBuildingMoneyMaker ManaMaker { get { return getMoneyMaker(DataModel.MoneyType.Mana); } }
	public PoliticBuildingMoneyMaker GranMaker { get { return getMoneyMaker(DataModel.MoneyType.Gran); } }
	public PoliticBuildingMoneyTank GoldTank { get { return getMoneyTank(DataModel.MoneyType.Gold); } }
	public PoliticBuildingMoneyTank ManaTank { get { return getMoneyTank(DataModel.MoneyType.Mana); } }
	public PoliticBuildingMoneyTank GranTank { get { return getMoneyTank(DataModel.MoneyType.Gran); } }

	private PoliticBuildingMoneyMaker getMoneyMaker(DataModel.MoneyType type)
	{
		PoliticBuildingMoneyMaker maker = MoneyMaker;
		return maker != null && maker.MoneyType == type ? maker : null;
	}

	public PoliticBuildingMoneyTank getMoneyTank(DataModel.MoneyType type)
	{
		PoliticBuildingMoneyTank tank = MoneyTank;
		return tank != null && tank.MoneyType == type ? tank : null;
	}

	// The part that stores money: a tank, else a maker.
	public PoliticBuildingTankInterface TankInterface
	{
		get
		{
			PoliticBuildingMoneyTank tank = MoneyTank;
			if (tank != null)
			{
				return tank;
			}
			return MoneyMaker;
		}
	}

	// The player's storage of the money this maker makes is full.
	public bool IsCapacityOver
	{
		get
		{
			PoliticBuildingMoneyMaker maker = MoneyMaker;
			return maker != null && UserDataHolder.Own.Status.getWallet(maker.MoneyType).IsCapacityOver;
		}
	}

	// A maker's money, or an ex-obstacle's reward, waits to be collected.
	public bool CanCollectMoney
	{
		get { return (MoneyMaker != null && MoneyMaker.CanCollect) || (ExObstacle != null && ExObstacle.CanCollect); }
	}
	public bool CanCollect { get { return CanCollectMoney; } }
	public bool CanFinishIncrease { get { return MonsterMaker != null && MonsterMaker.CanFinishIncrease; } }

	// ---- labor ----

	// The labor house building whose labor works on this one.
	public PoliticBuilding AttachedLaborHouse
	{
		get
		{
			if (string.IsNullOrEmpty(AttachedLaborId))
			{
				return null;
			}
			return ServiceLocator<PoliticMap>.Instance.BuildingManager.getByUserBuildingId(AttachedLaborId);
		}
	}

	public bool HasAttachedLabor { get { return !string.IsNullOrEmpty(AttachedLaborId); } }

	// ---- setup ----

	void Awake()
	{
		init();
		Decoration = new PoliticDecoration();
		Recover = new PoliticBuildingRecover();
		joint_ = new PoliticBuildingJoint();
		joint_.AnimIdTable = PoliticBuildingMotion.motionGroups_wall_g;
		// The model the building shows, and the extra models of a grade with more parts (made at each grade).
		Model = gameObject.AddComponent<LannoriaModelWrapper>();
		Model.createModel();
		SubModel = new LannoriaModelGroup();
		AttackAbility = new PoliticAttackAbility();
		Rewards = new List<RewardItem>();
		ElementTypes = new DamageParameter.ElementType[] { DamageParameter.ElementType.None, DamageParameter.ElementType.None };
		MiniRankingElementType = DamageParameter.ElementType.None;
		for (int i = 0; i < gridPoses_.Length; i++)
		{
			gridPoses_[i] = InventoryPosition_g;
		}
		IsActive = true;
		timeLevel_.EndUpgradeHandler += onTimeLevelEnd;
	}

	public void setup(string userBuildingId, string buildingId, int grade, Side.Type side)
	{
		UserBuildingId = userBuildingId;
		BuildingId = buildingId;
		CurGrade = grade;
		side_ = side;
		UpgradeType = BuildingUpgradeType.Normal;
		timeLevel_.resetLevel(grade);
		prepareParts();
		raiseLoadGrade();
	}

	// A building of the player's own town (the defence side), placed on the layout mapId.
	public void setup(int mapId, string userBuildingId, string buildingId, int grade)
	{
		setup(userBuildingId, buildingId, grade, Side.Type.Defense);
		EditMapId = mapId;
	}

	// The target point (sized to the building) and the parts that need the building's ids.
	private void prepareParts()
	{
		if (targetManager_ == null)
		{
			targetManager_ = new PoliticTargetManager(this, 1);
		}
		PoliticTargetPoint point = targetManager_.TargetPoints[0];
		Vector2 size = GridSize;
		point.Radius = Mathf.Max(size.x, size.y) * 0.5f;
		point.Range = PoliticRange.Ground;
		Recover.setup(this);
		joint_.setup(this);
		// The overlays' root, set up before the parts that use it (a trap's setup shows or hides it; putBuilding reads its balloon).
		PoliticBuildingOptionRoot root = OptionRoot;
		(root != null ? root : gameObject.AddComponent<PoliticBuildingOptionRoot>()).setup(this);
		attachParts();
	}

	// Adds the part that makes this category of building work, once (a pooled building drops its parts in clear).
	private void attachParts()
	{
		if (isPartsAttached_)
		{
			return;
		}
		isPartsAttached_ = true;
		switch (Category)
		{
		case PoliticBuildingCategory.Cannon:
		case PoliticBuildingCategory.CannonTower:
		case PoliticBuildingCategory.BarrelCannon:
		case PoliticBuildingCategory.AnticraftCannon:
		case PoliticBuildingCategory.LaserCannon:
		case PoliticBuildingCategory.HideCannon:
		case PoliticBuildingCategory.RapidCannon:
		case PoliticBuildingCategory.DragonCannon:
		case PoliticBuildingCategory.MarotTower:
		case PoliticBuildingCategory.FixCannon:
		case PoliticBuildingCategory.FixCannon1:
		case PoliticBuildingCategory.FixCannon2:
		case PoliticBuildingCategory.FixCannon3:
		case PoliticBuildingCategory.FixCannon4:
		case PoliticBuildingCategory.KnockbackCannon:
		case PoliticBuildingCategory.KnockbackCannon1:
		case PoliticBuildingCategory.KnockbackCannon2:
		case PoliticBuildingCategory.KnockbackCannon3:
		case PoliticBuildingCategory.KnockbackCannon4:
		case PoliticBuildingCategory.KnockbackTotemCannon1:
		case PoliticBuildingCategory.KnockbackTotemCannon2:
		case PoliticBuildingCategory.KnockbackTotemCannon3:
		case PoliticBuildingCategory.KnockbackTotemCannon4:
			gameObject.AddComponent<PoliticBuildingCannon>().setup(this);
			break;
		case PoliticBuildingCategory.AntiDragon:
		case PoliticBuildingCategory.AntiDragonPump:
			gameObject.AddComponent<PoliticBuildingAntiDragon>().setup(this);
			break;
		case PoliticBuildingCategory.Charm:
			gameObject.AddComponent<PoliticBuildingCharm>().setup(this);
			break;
		case PoliticBuildingCategory.ClanGate:
			gameObject.AddComponent<PoliticBuildingClanGate>().setup(this);
			break;
		case PoliticBuildingCategory.Exobstacle:
			gameObject.AddComponent<PoliticBuildingExObstacle>().setup(this);
			break;
		case PoliticBuildingCategory.Obstacle:
		case PoliticBuildingCategory.ObstacleNoLawn:
			gameObject.AddComponent<PoliticBuildingObstacle>().setup(this);
			break;
		case PoliticBuildingCategory.Friend:
			gameObject.AddComponent<PoliticBuildingFriend>().setup(this);
			break;
		case PoliticBuildingCategory.Guild:
			gameObject.AddComponent<PoliticBuildingGuild>().setup(this);
			break;
		case PoliticBuildingCategory.BuilderHouse:
			gameObject.AddComponent<PoliticBuildingLaborHouse>().setup(this);
			break;
		case PoliticBuildingCategory.LegendMonsterMaker:
			gameObject.AddComponent<PoliticBuildingLegend>().setup(this);
			break;
		case PoliticBuildingCategory.MagicMaker:
			gameObject.AddComponent<PoliticBuildingMagicMaker>().setup(this);
			break;
		case PoliticBuildingCategory.GoldMaker:
			gameObject.AddComponent<PoliticBuildingMoneyMaker>().setup(this, DataModel.MoneyType.Gold, 0, ServiceLocator<ClockTimer>.Instance.Date);
			break;
		case PoliticBuildingCategory.ManaMaker:
			gameObject.AddComponent<PoliticBuildingMoneyMaker>().setup(this, DataModel.MoneyType.Mana, 0, ServiceLocator<ClockTimer>.Instance.Date);
			break;
		case PoliticBuildingCategory.GranMaker:
			gameObject.AddComponent<PoliticBuildingMoneyMaker>().setup(this, DataModel.MoneyType.Gran, 0, ServiceLocator<ClockTimer>.Instance.Date);
			break;
		case PoliticBuildingCategory.GoldTank:
			gameObject.AddComponent<PoliticBuildingMoneyTank>().setup(this, DataModel.MoneyType.Gold, 0);
			break;
		case PoliticBuildingCategory.ManaTank:
			gameObject.AddComponent<PoliticBuildingMoneyTank>().setup(this, DataModel.MoneyType.Mana, 0);
			break;
		case PoliticBuildingCategory.GranTank:
			gameObject.AddComponent<PoliticBuildingMoneyTank>().setup(this, DataModel.MoneyType.Gran, 0);
			break;
		case PoliticBuildingCategory.MonsterMaker:
			gameObject.AddComponent<PoliticBuildingMonsterMaker>().setup(this);
			break;
		case PoliticBuildingCategory.MonsterSender:
			gameObject.AddComponent<PoliticBuildingMonsterSender>().setup(this);
			break;
		case PoliticBuildingCategory.Nest:
			gameObject.AddComponent<PoliticBuildingNest>().setup(this);
			break;
		case PoliticBuildingCategory.Prison:
			gameObject.AddComponent<PoliticBuildingPrison>().setup(this);
			break;
		case PoliticBuildingCategory.Trap:
			gameObject.AddComponent<PoliticBuildingTrap>().setup(this);
			break;
		case PoliticBuildingCategory.Wall:
		case PoliticBuildingCategory.MagicWall:
			gameObject.AddComponent<PoliticBuildingWall>().setup(this);
			break;
		case PoliticBuildingCategory.WallAssister:
			gameObject.AddComponent<PoliticBuildingWallAssister>().setup(this);
			break;
		}
	}

	// Reads a building of the user's map (the defence side) from the server's hash: grade, place and build-up time.
	// The server keeps the place as the client sends it, in town-grid cells (TownGridPos).
	public void loadByHash(int editMapId, string userBuildingId, HashAccessor ha, DateTime now)
	{
		EditMapId = editMapId;
		UserBuildingId = userBuildingId;
		BuildingId = grade2BuildingId(userBuildingId);
		CurGrade = ha.getInt("grade");
		side_ = Side.Type.Defense;
		UpgradeType = BuildingUpgradeType.Normal;
		prepareParts();
		PoliticBuildingGrid grid = ServiceLocator<PoliticMap>.Instance.Field.MainGrid;
		Vector2 pos = grid.getTownGridToGridPos(new Vector2(ha.getInt("x"), ha.getInt("y")));
		setGridPos(editMapId, pos);
		IsOnGrid = pos != ConflictPosition_g && pos != InventoryPosition_g;
		// Its places on the owner's other layouts ("layouts": {layout id: {x, y}}); a layout that holds none of it leaves
		// it unplaced there (0, 0: a layout not set up, as PoliticMapEdit.setMapStateInit reads it).
		HashAccessor layouts = ha.getHashAccessor("layouts", new HashAccessor(new Hashtable()));
		for (int i = 0; i < gridPoses_.Length; i++)
		{
			int mapId = PoliticMapEdit.getArrayIdToMapId(i);
			if (mapId == editMapId) continue;
			HashAccessor cell = layouts.getHashAccessor(mapId.ToString(), null);
			gridPoses_[i] = cell == null ? Vector2.zero : grid.getTownGridToGridPos(new Vector2(cell.getInt("x"), cell.getInt("y")));
		}
		// The grade is the one built; while buildup_at is ahead, the next grade is being built.
		DateTime end = ClockTimer.getDateTimeByUnixTime(ha.getLong("buildup_at"));
		double sec = UpgradeInfo.TimeCostSeconds;
		timeLevel_.loadFromServer(CurGrade, DateTimeRange.makeByEndAt(end, sec), now);
		raiseLoadGrade();
	}

	public void loadRewardByUpgradeHash(HashAccessor param)
	{
		Rewards = new List<RewardItem>();
		ArrayList list = param.getArray("rewards");
		if (list == null)
		{
			return;
		}
		foreach (object o in list)
		{
			Hashtable h = o as Hashtable;
			if (h != null)
			{
				HashAccessor ha = new HashAccessor(h);
				Rewards.Add(new RewardItem(ha.getString("itemId"), ha.getInt("amount")));
			}
		}
	}

	// Reads the current grade's HP and reach from the grade table, then tells the parts; the building's attack and
	// defence (its damage parameter) come from the building table.
	private void raiseLoadGrade()
	{
		SubModel.createModelWrappers(this, transform);
		DamageParameter = Singleton<DamageParameterCache>.Instance.copy(BuildingId, new DamageParameter());
		if (!IsCurGradeZero)
		{
			Building_gradeTableAccessor table = Building_gradeTableAccessor.Instance;
			string gradeId = BuildingGradeId;
			maxHpL_ = table.getHp(gradeId);
			hpL_ = maxHpL_;
			DamageParameter.base_.hitPointL_ = maxHpL_;
			AttackAbility.ShotNear = table.getAttackNear(gradeId) * PoliticField.passingCellSizeBin_g;
			AttackAbility.ShotFar = table.getAttackFar(gradeId) * PoliticField.passingCellSizeBin_g;
			AttackAbility.AttackRange = (PoliticRange)table.getRange(gradeId);
			AttackAbility.TargetSortType = (PoliticAttackAbility.AttackTargetSortType)table.getAttack_target_sort_type(gradeId);
			if (targetManager_ != null)
			{
				targetManager_.setHp(hpL_, maxHpL_);
			}
		}
		if (Handlers.LoadGradeHandler != null)
		{
			Handlers.LoadGradeHandler();
		}
	}

	// ---- place ----

	public Vector2 getGridPos(int mapId)
	{
		return gridPoses_[PoliticMapEdit.getMapIdToArrayId(mapId)];
	}

	public void setGridPos(int mapId, Vector2 gridPos)
	{
		gridPoses_[PoliticMapEdit.getMapIdToArrayId(mapId)] = gridPos;
		if (mapId == EditMapId)
		{
			updateModelPosition();
		}
	}

	public Vector2 GridPos
	{
		get { return getGridPos(EditMapId); }
		set { setGridPos(EditMapId, value); }
	}

	public Vector2 TownGridPos
	{
		get { return ServiceLocator<PoliticMap>.Instance.Field.MainGrid.getGridToTownGridPos(GridPos); }
	}

	// Placed on the edit map's grid (not clashing, not in the inventory).
	public bool IsOnGrid { get; set; }

	public Vector2 GridSize
	{
		get
		{
			ParameterTable.Array size = BuildingTableAccessor.Instance.getSize(BuildingId);
			return size != null && size.Count >= 2 ? new Vector2((float)size[0], (float)size[1]) : Vector2.one;
		}
	}

	public Rect calcGridRectPutTo(Vector2 gridPos)
	{
		Vector2 size = GridSize;
		return new Rect(gridPos.x, gridPos.y, size.x, size.y);
	}

	public Rect GridRect { get { return calcGridRectPutTo(GridPos); } }

	public Rect ZocGridRect
	{
		get
		{
			Rect r = GridRect;
			return new Rect(r.x - zocSize_.x, r.y - zocSize_.y, r.width + zocSize_.x * 2f, r.height + zocSize_.y * 2f);
		}
	}

	public Rect WorldRectXZ
	{
		get { return ServiceLocator<PoliticMap>.Instance.Field.MainGrid.getGridToWorldRectXZ(GridRect); }
	}

	// The ground units may not pass: the building's rect (the same as its world rect).
	public Rect WorldNoPassRectXZ { get { return WorldRectXZ; } }

	public void updateModelPosition()
	{
		if (!IsOnGrid)
		{
			return;
		}
		Rect r = WorldRectXZ;
		Position = new Vector3(r.center.x, Position.y, r.center.y);
		if (targetManager_ != null)
		{
			targetManager_.TargetPoints[0].WorldPosition = Position;
		}
	}

	// The point in front of the building (its lower edge on the map).
	public Vector3 getFrontPosition()
	{
		Rect r = WorldRectXZ;
		return new Vector3(r.center.x, Position.y, r.yMin);
	}

	public bool IsLockPosition { get { return isLocked_; } }
	public void lockPosition() { isLocked_ = true; }
	public void unlockPosition() { isLocked_ = false; }

	public void setDirection(int direction)
	{
		Rotation = Quaternion.Euler(0f, 90f * (direction - 1), 0f);
		updateAnimation();
	}

	// Turns the building at once to face dir on the XZ plane.
	public void quickRotateXZ(Vector3 dir)
	{
		dir.y = 0f;
		if (dir.sqrMagnitude > 0f)
		{
			Rotation = Quaternion.LookRotation(dir);
		}
	}

	// The building's facing split into count steps: the step index and its angle in degrees.
	public float getAnimationAngle(int count, out int id)
	{
		float deg = Rotation.eulerAngles.y;
		float step = 360f / count;
		id = ((int)Mathf.Round(deg / step)) % count;
		if (id < 0)
		{
			id += count;
		}
		return id * step;
	}

	public int getAnimationAngleId(int count)
	{
		int id;
		getAnimationAngle(count, out id);
		return id;
	}

	// ---- upgrade ----

	public bool IsNowUpgrading { get { return timeLevel_.IsNowUpgrading; } }
	public bool isNowNewBuilding { get { return IsCurGradeZero && IsNowUpgrading; } }
	public bool IsUpgradeTypeNormal { get { return UpgradeType == BuildingUpgradeType.Normal; } }
	public bool IsUpgradeTypeRemove { get { return UpgradeType == BuildingUpgradeType.Remove; } }
	public DateTime BuildupAt { get { return timeLevel_.BuildupTimeRange.EndAt; } }
	public DateTimeRange BuildupTimeRange { get { return timeLevel_.BuildupTimeRange; } }
	public int GemForFinish { get { return timeLevel_.GemForCutTime; } }
	public bool CanCancelUpgrade { get { return IsNowUpgrading; } }

	// The upgrade that reaches grade, as its grade's row holds it.
	public BuildingUpgradeInfo getUpgradeInfo(int grade)
	{
		string gradeId = getBuildingGradeId(grade);
		BuildingUpgradeInfo info = new BuildingUpgradeInfo();
		info.Cost = PoliticMoney.getByBuilding_gradeTable(gradeId);
		info.TimeCostSeconds = Building_gradeTableAccessor.Instance.getTimeCost_seconds(gradeId);
		return info;
	}

	// The grade row of the works the building would start (or runs): the next grade; an obstacle's removal, its own.
	private string UpgradeGradeId { get { return getBuildingGradeId(IsUpgradeTypeRemove ? CurGrade : NextGrade); } }

	public BuildingUpgradeInfo UpgradeInfo { get { return getUpgradeInfo(IsUpgradeTypeRemove ? CurGrade : NextGrade); } }

	// The money paid back when an upgrade is cancelled: its cost.
	public PoliticMoney PriceForCancelUpgrade { get { return UpgradeInfo.Cost; } }

	public bool getStartUpgradeError(out PoliticBuildingStartUpgradeError error)
	{
		error = new PoliticBuildingStartUpgradeError(findStartUpgradeError());
		return error.IsError;
	}

	private string findStartUpgradeError()
	{
		if (IsNowUpgrading)
		{
			return PoliticBuildingStartUpgradeError.typeNowUpgrading_g;
		}
		PoliticBuildingManager manager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		if (!IsUpgradeTypeRemove)
		{
			if (!HasNextGrade)
			{
				return PoliticBuildingStartUpgradeError.typeBuildingGradeMax_g;
			}
			// The nest's grade limits each building's grade (the unlock table).
			if (!IsCategoryNest && NextGrade > manager.getBuildingGradeMax(BuildingId))
			{
				return PoliticBuildingStartUpgradeError.typeNestGradeOver_g;
			}
		}
		PoliticMoney cost = UpgradeInfo.Cost;
		if (UserDataHolder.Own.Status.getWallet(cost.moneyType_).Value < cost.amount_)
		{
			return PoliticBuildingStartUpgradeError.typeNoMoney_g;
		}
		if (Building_gradeTableAccessor.Instance.getUseBuilder(UpgradeGradeId) && manager.FreeLaborHouse == null)
		{
			return PoliticBuildingStartUpgradeError.typeNoLabor_g;
		}
		return PoliticBuildingStartUpgradeError.typeNone_g;
	}

	public void startNewBuilding()
	{
		startUpgrade(true, true);
	}

	public void startRemove()
	{
		UpgradeType = BuildingUpgradeType.Remove;
		beginUpgrade(true, true);
	}

	// withLabor: a free labor house works on it when its grade row uses a builder.
	public void startUpgrade(bool showEffect, bool withLabor)
	{
		UpgradeType = BuildingUpgradeType.Normal;
		beginUpgrade(showEffect, withLabor);
	}

	// Starts the works before the request is sent: the build-up timer from now, the labor, the parts and the map
	// told; the building waits for the server's reply (startUpgradeAfterApi) before its timer may end.
	private void beginUpgrade(bool showEffect, bool withLabor)
	{
		int sec = UpgradeInfo.TimeCostSeconds;
		timeLevel_.startUpgrade(CurGrade + 1, DateTimeRange.makeByEndAt(PoliticTimeLevel.getFinishTimeDate(sec), sec));
		PoliticBuilding laborHouse = withLabor && Building_gradeTableAccessor.Instance.getUseBuilder(UpgradeGradeId)
			? ServiceLocator<PoliticMap>.Instance.BuildingManager.FreeLaborHouse : null;
		if (laborHouse != null)
		{
			AttachedLaborId = laborHouse.UserBuildingId;
			laborHouse.LaborHouse.attachBuilding(this);
		}
		IsWaitingWebApi = true;
		if (showEffect)
		{
			Decoration.playParticle(PoliticDecoration.Purpose.Build, Position);
		}
		if (Handlers.StartUpgradeHandler != null)
		{
			Handlers.StartUpgradeHandler();
		}
		updateTimeGauge();
		dispatchUpgradeEvent(PoliticBuildingEvent.typeStartUpgrade_g, laborHouse);
	}

	// The server has taken the works: from now their timer may end them.
	public void startUpgradeAfterApi(bool showEffect)
	{
		IsWaitingWebApi = false;
		if (showEffect)
		{
			Decoration.playSound(PoliticDecoration.Purpose.Build);
		}
		updateTimeGauge();
	}

	// Tells the map's listeners (PoliticMapEdit) of the works, with the labor house that worked on them.
	private void dispatchUpgradeEvent(string type, PoliticBuilding laborHouse)
	{
		PoliticBuildingEvent evt = new PoliticBuildingEvent(type, this);
		evt.attachedLaborHouse_ = laborHouse;
		ServiceLocator<PoliticMap>.Instance.BuildingManager.dispatchEvent(evt);
	}

	// The labor house goes back to free (its labors end their work, or walk off when cancelled).
	private PoliticBuilding detachLabor(bool isEndUpgrade)
	{
		PoliticBuilding laborHouse = AttachedLaborHouse;
		if (laborHouse != null && laborHouse.LaborHouse != null)
		{
			laborHouse.LaborHouse.detachBuilding(isEndUpgrade);
		}
		AttachedLaborId = null;
		return laborHouse;
	}

	// Ends the upgrade when its time is reached.
	public void checkUpgrade()
	{
		timeLevel_.checkEndUpgrade();
	}

	// Ends the upgrade now (time cut with gem).
	public void finishUpgrade()
	{
		timeLevel_.cutTime(UserDataHolder.Own, GemForFinish);
	}

	// Stops the works (the parts told) and tells the map, which asks the server and then calls endCancelUpgrade.
	public void cancelUpgrade()
	{
		timeLevel_.cancelUpgrade();
		if (Handlers.CancelUpgradeHandler != null)
		{
			Handlers.CancelUpgradeHandler();
		}
		dispatchUpgradeEvent(PoliticBuildingEvent.typeCancelUpgrade_g, detachLabor(false));
	}

	public void endCancelUpgrade()
	{
		UpgradeType = BuildingUpgradeType.Normal;
		stopTimeGauge(1);
	}

	private void onTimeLevelEnd(PoliticTimeLevel.EndUpgradeEvent ev)
	{
		LastUpgradeEndInfo = new BuildingUpgradeEndInfo();
		LastUpgradeEndInfo.UsedGem = timeLevel_.IsEndCutTime ? timeLevel_.UsedGemForCutTime : 0;
		LastUpgradeEndInfo.IsForceEnd = timeLevel_.IsEndCutTime;
		if (UpgradeType == BuildingUpgradeType.Normal)
		{
			CurGrade = ev.OldLevel + 1;
		}
		// The place the finish request is checked at (the server keeps the last place put).
		ForFinishUpgradeTownGridPos = TownGridPos;
		PoliticBuilding laborHouse = detachLabor(true);
		stopTimeGauge(1);
		raiseLoadGrade();
		if (Handlers.EndUpgradeHandler != null)
		{
			Handlers.EndUpgradeHandler();
		}
		dispatchUpgradeEvent(PoliticBuildingEvent.typeEndUpgrade_g, laborHouse);
	}

	public void onEndUpgradeEffect()
	{
		Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, Position);
		Decoration.playSound(PoliticDecoration.Purpose.BuildComplete);
	}

	public void checkAllocUpgradeMark()
	{
		if (OptionRoot != null && OptionRoot.UpgradeMark != null)
		{
			OptionRoot.UpgradeMark.updateRender();
		}
	}

	// ---- time gauge ----

	public void playTimeGauge(DateTimeRange range, int priority, PoliticHudTimeGauge2.PresetBarId bar)
	{
		PoliticBuildingOptionRoot root = OptionRoot;
		if (root == null)
		{
			return;
		}
		if (root.TimeGauge.Instance == null)
		{
			root.TimeGauge.alloc();
		}
		PoliticHudTimeGauge2 gauge = root.TimeGauge.Instance;
		if (gauge == null || (gauge.TimePriority != 0 && gauge.TimePriority > priority))
		{
			return;
		}
		gauge.TimePriority = priority;
		gauge.setPresetBar(bar);
		gauge.setStartTime(range.StartAt);
		gauge.setEndTime(range.EndAt);
	}

	public void stopTimeGauge(int priority)
	{
		PoliticBuildingOptionRoot root = OptionRoot;
		if (root == null || root.TimeGauge.Instance == null || root.TimeGauge.Instance.TimePriority != priority)
		{
			return;
		}
		root.TimeGauge.free();
	}

	public void updateTimeGauge()
	{
		if (IsNowUpgrading)
		{
			playTimeGauge(timeLevel_.BuildupTimeRange, 1, PoliticHudTimeGauge2.PresetBarId.Upgrade);
		}
		else
		{
			stopTimeGauge(1);
		}
	}

	// ---- element (cannons) ----

	public long ElementEndSpan
	{
		get { return Math.Max(0L, ElementEndAt - ServiceLocator<ClockTimer>.Instance.ServerSec); }
	}

	public void setElementAndEndTime(DamageParameter.ElementType type, long endAt)
	{
		ElementTypes[0] = type;
		ElementEndAt = endAt;
	}

	// Grade the nest (or this building) must reach before an element may be set.
	public int canSetElementGrade(ElementSettingError error)
	{
		if (error == ElementSettingError.EmptyNestGrade)
		{
			return (int)BuildingTableAccessor.Instance.getNestGradeForUpgrade(BuildingId);
		}
		return CurGrade + 1;
	}

	public ElementSettingError canSetElement()
	{
		if (Cannon == null)
		{
			return ElementSettingError.InvalidBuilding;
		}
		if (IsCurGradeZero)
		{
			return ElementSettingError.EmptyBuildingGrade;
		}
		PoliticBuilding nest = ServiceLocator<PoliticMap>.Instance.BuildingManager.getGradeMaxByBuildingId("bld1_001");
		if (nest == null || nest.CurGrade < (int)BuildingTableAccessor.Instance.getNestGradeForUpgrade(BuildingId))
		{
			return ElementSettingError.EmptyNestGrade;
		}
		return ElementSettingError.None;
	}

	public void setActiveElementBaloon(bool active)
	{
		if (OptionRoot == null)
		{
			return;
		}
		if (active && ElementTypes[0] != DamageParameter.ElementType.None)
		{
			OptionRoot.Balloon.alloc();
		}
		else
		{
			OptionRoot.Balloon.free();
		}
	}

	// ---- life ----

	public void update()
	{
		if (brain_ != null)
		{
			brain_.step();
		}
		// The own town's works end by their timer once the server has taken them.
		if (!IsWaitingWebApi && ServiceLocator<PoliticMap>.Instance.IsModeEdit)
		{
			checkUpgrade();
		}
		if (Handlers.UpdateHandler != null)
		{
			Handlers.UpdateHandler();
		}
	}

	public void lateUpdate()
	{
		if (targetManager_ != null)
		{
			targetManager_.update(Rotation, Position);
		}
	}

	public void updateAnimation()
	{
		if (Handlers.UpdateAnimationHandler != null)
		{
			Handlers.UpdateAnimationHandler();
		}
	}

	// Plays the building's motion in a loop loops times.
	public void startTimeLineLoop(int loops)
	{
		timeLineLoopCount_ = loops;
		updateAnimation();
	}

	public bool IsRender
	{
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive(value); }
	}

	public bool IsRenderShadow { get; set; }

	public void setColliderActive(bool active)
	{
		IsActive = active;
	}

	public void focus()
	{
		IsRenderShadow = true;
	}

	public void unfocus()
	{
		IsRenderShadow = false;
	}

	// Shows the building as focused without changing the map's focus.
	public void dummyFocus()
	{
		focus();
	}

	public void updateSideJoint(bool withNeighbours)
	{
		Joint.updateSideJoint(withNeighbours);
	}

	public void removeSideJoint(bool withNeighbours)
	{
		Joint.removeSideJoint(withNeighbours);
	}

	public void updateAttackSquareRange(Rect rect)
	{
		AttackAbility.IsSquare = true;
		AttackAbility.DispRangeRect = rect;
		if (OptionRoot != null && OptionRoot.AttackRange.Instance != null)
		{
			OptionRoot.AttackRange.Instance.updateAttackAbility(AttackAbility);
		}
	}

	private int brigadeCount_;
	private bool isPartsAttached_;
	// A money tank's or maker's loot for the attacker of a battle, made at its first hit there.
	private PoliticBuildingGainResourceEjector gainResourceEjector_;

	// Counts one more guide (brigade) sent at this building.
	public void brigadeCounter()
	{
		brigadeCount_++;
	}

	// Brings a broken building back to full HP.
	public void rebuild()
	{
		hpL_ = maxHpL_;
		if (targetManager_ != null)
		{
			targetManager_.setHp(maxHpL_, maxHpL_);
		}
	}

	public void notifyEndOfBattle()
	{
	}

	// Back to the pool: watchers let go, effects stop, the category's parts are destroyed and the animation handler a
	// part assigned (a cannon's) is let go.
	public void clear()
	{
		if (targetManager_ != null)
		{
			targetManager_.removeWatchersAll();
		}
		Decoration.stopAll();
		foreach (PoliticBuildingComponent part in GetComponents<PoliticBuildingComponent>())
		{
			part.destroy();
			Destroy(part);
		}
		isPartsAttached_ = false;
		brain_ = null;
		gainResourceEjector_ = null;
		Handlers.UpdateAnimationHandler = null;
	}

	// Breaks the building at once (HP to 0); isRemote is true when the room's host broke it, and then no effect plays here.
	public void Destruct(bool isRemote = false)
	{
		if (IsDead)
		{
			return;
		}
		applyDamage((int)Math.Min(int.MaxValue, hpL_));
		if (targetManager_ != null)
		{
			targetManager_.dieAll();
		}
		if (!isRemote)
		{
			Decoration.playParticle(PoliticDecoration.Purpose.Die, Position);
			Decoration.playSound(PoliticDecoration.Purpose.Die);
		}
	}

	public void fire(PoliticTargetPointWatcher target, Vector3 from)
	{
		if (target.Target == null || string.IsNullOrEmpty(BulletId))
		{
			return;
		}
		PoliticEffectBody body = ServiceLocator<PoliticMap>.Instance.EffectPlayer.play(BulletId, from, Quaternion.identity, target.Target, target.TargetPointId, DamageParameter, (Action)null);
		if (body != null)
		{
			body.loadAttackObject(this);
		}
	}

	// ---- target ----

	public PoliticTargetPoint getTargetPoint()
	{
		return targetManager_.TargetPoints[0];
	}

	public PoliticTargetPoint[] getTargetPoints()
	{
		return targetManager_ != null ? targetManager_.getTargetPoints() : null;
	}

	public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)
	{
		return targetManager_.findTargetablePoints(range);
	}

	public void aim(int id)
	{
		targetManager_.aim(id);
	}

	public void checkAttacker(PoliticObject po)
	{
		loadAttackObject(po);
	}

	public void checkAttacker(int summonUserId, int slotId, int mapMonsterId, bool isDragonAtk)
	{
		AttackSummonUserId = summonUserId;
		AttackSlotId = slotId;
		AttackMapMonsterId = mapMonsterId;
		IsDragonAtk = isDragonAtk;
	}

	public int getAttackViewerId()
	{
		return attackViewerId_;
	}

	public void setAttackViewerId(int id)
	{
		attackViewerId_ = id;
	}

	public long addDamageL(int id, int damage, ref Vector3 force)
	{
		return applyDamage(damage);
	}

	public long addDamageL(int id, DamageParameter param, ref Vector3 force)
	{
		DamageParameter.HitParameter hit = DamageParameter.calcHitParameter(param, DamageParameter);
		return applyDamage(hit.damage_);
	}

	public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
	{
		return applyDamage(damage);
	}

	public long addExplosionDamageL(int id, DamageParameter param, ref Vector3 origin, float power)
	{
		DamageParameter.HitParameter hit = DamageParameter.calcHitParameter(param, DamageParameter);
		return applyDamage(hit.damage_);
	}

	// Raid damage is taken as it is, without the building's defence.
	public long addDamageLForRaid(int damage)
	{
		return applyDamage(damage);
	}

	private long applyDamage(int damage)
	{
		if (IsDead)
		{
			return hpL_;
		}
		long hp = hpL_ - damage;
		hpL_ = hp < 0L ? 0L : (hp > maxHpL_ ? maxHpL_ : hp);
		if (targetManager_ != null)
		{
			targetManager_.setHp(hpL_);
		}
		if (Handlers.DamageHandler != null)
		{
			Handlers.DamageHandler();
		}
		if (IsDead && Handlers.DeadHandler != null)
		{
			Handlers.DeadHandler();
		}
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		// A money tank or maker hit in a battle gives up the stock its lost HP frees, all of it when broken (the ejector's
		// types are named as the categories).
		if (map != null && map.Battle != null && TankInterface != null)
		{
			if (gainResourceEjector_ == null)
			{
				gainResourceEjector_ = new PoliticBuildingGainResourceEjector(this, (PoliticBuildingGainResourceEjector.Type)Enum.Parse(typeof(PoliticBuildingGainResourceEjector.Type), Category.ToString()));
			}
			gainResourceEjector_.play();
		}
		// A building broken in a battle counts for the battle's score; in a coop battle the room's host tells the room.
		if (IsDead && map != null && map.Battle != null)
		{
			map.BuildingManager.sendForceDestroy(MapShortId);
			map.Battle.onDestroyBuilding(this);
		}
		return hpL_;
	}
}
