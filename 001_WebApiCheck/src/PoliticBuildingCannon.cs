/*
 * Runs a cannon building's weapon state. setup picks a brain by category, fills the bullet count
 * from the cannon table and fixes a facing for directional cannons. From that facing it builds a
 * long front strip that serves as the target filter. Facing is stored per edit map in fixedId_;
 * setDirection turns it into a vector, optionally calls setupFixedDir, and pushes an attack
 * rectangle to the building. fire spends bullets and asks the muzzle controller, set up separately
 * by setupCannon, where the shot starts. Hash loading restores element, bullets and directions,
 * and upgrade handlers clear the element or refresh a level balloon.
 */
using UnityEngine;
using System;
using System.Collections;
using DataModel;

public class PoliticBuildingCannon : PoliticBuildingComponent
{
	/// <summary>
	/// Direction id for the building's current edit map, read by setDirection as 1 east, 2 south, 3
	/// west, 4 north.
	/// </summary>
	public int FiexedId
	{
		get
		{
			return fixedId_[PoliticMapEdit.getMapIdToArrayId(building_.EditMapId)];
		}
	}
	public int getFiexedId( int mapId )
	{
		return fixedId_[PoliticMapEdit.getMapIdToArrayId(mapId)];
	}
	public void setFiexedId(int mapId , int dir )
	{
		fixedId_[PoliticMapEdit.getMapIdToArrayId(mapId)] = dir;
	}
	/// <summary>
	/// One direction id per edit-map slot, matching the seven-slot loop in
	/// loadElementAndBulletByHash; Awake fills them with -1, which setDirection reads as south.
	/// </summary>
	private int[] fixedId_ = new int[7];

	private const int defaultFixedId_g = 2;

	private PoliticBuildingCannonMuzzleController muzzleController_;
	private PoliticBuilding building_;
	private Vector3 fixedDir_;
	private Rect localFrontRectXZ_ = new Rect();
	private EntangledInt bulletCount_ = new EntangledInt();
	/// <summary>
	/// Stays -1 when the cannon table has no row for the building; the count then also starts at
	/// -1, which fire treats as never running out.
	/// </summary>
	private int maxBulletCount_ = -1;

    #region Awake

    void Awake()
    {
		muzzleController_ = new PoliticBuildingCannonMuzzleController();
		
		for( int i = 0 ; i < fixedId_.Length ; i++ )
		{
			fixedId_[i] = -1;
		}
    }

    #endregion

	public void setup( PoliticBuilding building )
	{
		if( null == building ){ return; }
		
		building_ = building;
		// Assigned rather than added, so it replaces any earlier animation handler.
		building_.Handlers.UpdateAnimationHandler = onUpdateAnimation;
		building_.Handlers.StartUpgradeHandler += onStartUpgrade;
		building_.Handlers.EndUpgradeHandler += onEndUpgrade;

		IsHideWeapon = false;
		switch (building.Category)
		{
		case PoliticBuildingCategory.FixCannon:
		case PoliticBuildingCategory.KnockbackCannon:
			// Unnumbered fixed and knockback cannons start every slot at south (2).
			// setDirection(false) turns that into fixedDir_ without calling setupFixedDir. The
			// setupFixedDir call at the end of setup then keeps that vector for these categories.
			for ( int i = 0 ; i < fixedId_.Length ; i++ )
			{
				fixedId_[i] = defaultFixedId_g;
			}
			setDirection(false);
			building.brain_ = PoliticBrains.Cannon.createInstance( building );
			break;
		case PoliticBuildingCategory.DragonCannon:
			building.brain_ = PoliticBrains.DragonCannon.createInstance(building);
			setLevelBalloon();
			break;
		case PoliticBuildingCategory.HideCannon:
			IsHideWeapon = true;
			building.brain_ = PoliticBrains.HideCannon.createInstance( building );
			break;

		default:
			building.brain_ = PoliticBrains.Cannon.createInstance( building );
			break;
		}
		// Order matters: setupFixedDir must run after the category switch so the direction chosen
		// there survives.
		setBulletCount();
		setupFixedDir();
	}


	private void setupFixedDir()
	{
		// Numbered categories carry their facing in the category. Unnumbered fixed, knockback and
		// laser cannons keep whatever fixedDir_ already holds, and everything else gets zero,
		// meaning no fixed direction.
		switch(building_.Category)
		{
			case PoliticBuildingCategory.FixCannon1:
			case PoliticBuildingCategory.KnockbackCannon1:
			case PoliticBuildingCategory.KnockbackTotemCannon1:
				fixedDir_ = PoliticUtil.compassVecS_g;
				break;
			case PoliticBuildingCategory.FixCannon2:
			case PoliticBuildingCategory.KnockbackCannon2:
			case PoliticBuildingCategory.KnockbackTotemCannon2:
				fixedDir_ = PoliticUtil.compassVecE_g;
				break;
			case PoliticBuildingCategory.FixCannon3:
			case PoliticBuildingCategory.KnockbackCannon3:
			case PoliticBuildingCategory.KnockbackTotemCannon3:
			case PoliticBuildingCategory.AntiDragon:
				fixedDir_ = PoliticUtil.compassVecW_g;
				break;
			case PoliticBuildingCategory.FixCannon4:
			case PoliticBuildingCategory.KnockbackCannon4:
			case PoliticBuildingCategory.KnockbackTotemCannon4:
				fixedDir_ = PoliticUtil.compassVecN_g;
				break;
			case PoliticBuildingCategory.FixCannon:
			case PoliticBuildingCategory.KnockbackCannon:
			case PoliticBuildingCategory.LaserCannon:
				break;
			default:
				fixedDir_ = Vector3.zero;
				break;
		}

		if( HasFixedDir )
		{
			building_.quickRotateXZ( fixedDir_ );
		}

		if( HasFixedDir )
		{
			// Builds a strip relative to the building centre, as wide or tall as the building and
			// 65535 long toward the facing. With fixedDir_.x of 1 the centre sits at x 32767.5, so
			// the strip spans x 0 to 65535; FrontRect later shifts it by the building position.
			Rect worldRect = building_.WorldRectXZ;

			Vector2 center = Vector2.zero;
			if( fixedDir_.x != 0 )
			{
				localFrontRectXZ_.width = 65535;
				localFrontRectXZ_.height = worldRect.height;
				center.x = localFrontRectXZ_.width * 0.5f * fixedDir_.x;
				center.y = 0;
			}
			else
			{
				localFrontRectXZ_.width = worldRect.width;
				localFrontRectXZ_.height = 65535;
				center.x = 0;
				center.y = localFrontRectXZ_.height * 0.5f * fixedDir_.z;
			}
			localFrontRectXZ_.center = center;
		}

		if( HasFixedDir )
		{
			// Only fixed-direction cannons filter targets; the others leave TargetFilter null.
			TargetFilter = targetFilter;
		}
		else
		{
			TargetFilter = null;
		}
	}

	/// <summary>
	/// Kept apart from setup, and does nothing until setup has stored a building.
	/// </summary>
	public void setupCannon()
	{
		if( null == building_ ){ return; }
		
		muzzleController_.setup( building_ );
	}
	
	// 破棄
	public override void destroy()
	{
		if( null != muzzleController_ )
		{
			muzzleController_.clear();
			muzzleController_ = null;
		}
		
		if( null != building_ )
		{
			building_.Handlers.StartUpgradeHandler -= onStartUpgrade;
			building_.Handlers.EndUpgradeHandler -= onEndUpgrade;
		}

		building_ = null;
	}

	// 射撃
	public void fire( PoliticTargetPointWatcher tpWatcher )
	{
		// A count of 0 blocks firing; a negative count, from a missing table row, fires without
		// ever being decremented.
		if( 0 == bulletCount_.Value )
		{ return; }

		if( null != building_ )
		{
			IsHideWeapon = false;
			if( 0 < bulletCount_.Value )
			{
				bulletCount_.Value--;
			}
			// The muzzle controller chooses the shot's start point from the target's position.
			building_.fire( tpWatcher, muzzleController_.getPosition( tpWatcher.WorldPosition ) );
		}
	}

	private Rect FrontRect
	{
		get
		{
			// Rect is a struct, so this shifts a copy and localFrontRectXZ_ stays relative to the
			// building.
			Rect worldRect = localFrontRectXZ_;
			Vector3 position = building_.Position;
			worldRect.center = worldRect.center + new Vector2( position.x, position.z );
			return worldRect;
		}
	}
	
	public bool HasFixedDir
	{
		get
		{
			return Vector3.zero != fixedDir_;
		}
	}

	public bool IsHideWeapon { get; set; }

	public void onUpdateAnimation()
	{
		switch (building_.Category)
		{
		case PoliticBuildingCategory.HideCannon:
			// Motion 7 is set during a battle while not upgrading, and while editing a map owned
			// by another user; otherwise the motion is left unchanged.
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;

			//表示する
			if (null != map.Battle && !building_.IsNowUpgrading)
			{
				building_.MotionTypeId = 7;
			}

			//poke mod 1.03対応(mcl編集時に表示する対応)
			if (map.Edit != null && map.OwnerUser != UserDataHolder.Own)
			{
				building_.MotionTypeId = 7;
			}
			break;
		}
	}

	public Func<PoliticTargetPoint, bool> TargetFilter { get; private set; }
	private bool targetFilter( PoliticTargetPoint tp )
	{
		Rect worldRect = FrontRect;
		Vector3 position = tp.WorldPosition;
		// The target becomes a square of side Radius whose lower corner sits at the target's x,z,
		// tested for overlap with the front strip.
		Rect rect = new Rect( position.x, position.z, tp.Radius, tp.Radius );
		return worldRect.Overlaps( rect );
	}

	public PoliticBuildingCannonMuzzleController MuzzleController
	{
		get
		{
			return muzzleController_;
		}
	}

	
	//弾補充できる？
	public bool CanReload { get { return maxBulletCount_ > bulletCount_.Value; } }
	
	//弾数
	public int BulletCount { get { return bulletCount_.Value; } }
	
	//maxBulletCount
	public int MaxBulletCount { get { return maxBulletCount_;} }
	
	//リロード代
	public PoliticMoney getBulletReloadCost()
	{
		PoliticMoney money = new PoliticMoney();
		money.moneyType_ = MoneyType.Gold;
		
		if( building_ == null )
		{
			// An amount of -1 means no price: there is no building or no cannon table row.
			money.amount_ = -1;
			return money;
		}
			
		CannonTableAccessor table = Singleton<CannonTableAccessor>.Instance;
		
		if( !table.ContainsKey( building_.BuildingId ) )
		{
			money.amount_ = -1;
			return money;
		}
		
		// Per-bullet cost rises by the coefficient for each grade above 1, with the coefficient
		// truncated to int first. Example: base 10, coefficient 5 and grade 3 give 10 + 5*2 = 20;
		// with max 10 and 4 left, the refill costs 6*20 = 120 gold.
		int cost = (int)table.getChargeBaseCost( building_.BuildingId ) + (int)(table.getChargeCoff( building_.BuildingId )) * (building_.CurGrade - 1);
		
		money.amount_ = (maxBulletCount_ - bulletCount_.Value) * cost;
		
		return money;
	}

	private void setBulletCount()
	{
		CannonTableAccessor table = Singleton<CannonTableAccessor>.Instance;
		
		if( table.ContainsKey( building_.BuildingId ) )
		{
			maxBulletCount_ = (int)( table.getMaxBullet( building_.BuildingId ) );
		}

		bulletCount_.Value = maxBulletCount_;

		if( !CanReload ){ return; }

		if( null == building_.OptionRoot.Balloon.Instance )
		{
			building_.OptionRoot.Balloon.alloc( PoliticBalloon.BalloonType.ReloadBullet );
		}
		else
		{
			building_.OptionRoot.Balloon.Instance.addBalloonType( PoliticBalloon.BalloonType.ReloadBullet );
		}
	}
	
	//リロード
	public void reload()
	{
		bulletCount_.Value = maxBulletCount_;
	}
	
	//弾補充したエフェクト（ふきだし消す）
	public void reloadEffect()
	{
		// Needs a balloon instance to exist, and frees the whole balloon only when
		// removeBalloonType reports true.
		if (building_.OptionRoot.Balloon.Instance.removeBalloonType(PoliticBalloon.BalloonType.ReloadBullet))
		{
			building_.OptionRoot.Balloon.free();
		}
	}


	//向きIdから向きをセットする
	public void setDirection( bool setDir = true )
	{
		// Ids 1 to 4 map to east, south, west and north; -1 and any other id fall back to south.
		switch( FiexedId )
		{
			case 1 :
				fixedDir_ = PoliticUtil.compassVecE_g;
				break;
			case 2 :
				fixedDir_ = PoliticUtil.compassVecS_g;
				break;
			case 3 :
				fixedDir_ = PoliticUtil.compassVecW_g;
				break;
			case 4 :
				fixedDir_ = PoliticUtil.compassVecN_g;
				break;
			default :
				fixedDir_ = PoliticUtil.compassVecS_g;
				break;
		}

		// With setDir, setupFixedDir rotates the building to the new vector and rebuilds the front
		// strip and target filter from it.
		if(setDir)
			setupFixedDir();

		// The attack rectangle stores the facing vector in x,y, the shot range as width and the
		// building's world height as height.
		float far = building_.AttackAbility.ShotFar;
		Rect rect = new Rect();
	    rect.x = fixedDir_.x;
	    rect.y = fixedDir_.z;
	    rect.width  = far;
	    rect.height = building_.WorldRectXZ.height;
		building_.updateAttackSquareRange(rect);
	}

	//向きをセットする
	public void setDirection( int direction, bool setDir = true )
	{
		// Writes the id into the current edit map's slot before turning it into a vector.
		fixedId_[PoliticMapEdit.getMapIdToArrayId(building_.EditMapId)] = direction;
		setDirection( setDir );
	}

	//アップグレード開始
	void onStartUpgrade()
	{
		//アップグレード開始時
		if( building_.ElementTypes[0] != DamageParameter.ElementType.None )
		{
			// Starting an upgrade drops the element whenever the first element is set.
			building_.setElementAndEndTime(DamageParameter.ElementType.None, 0);
		}
	}
	void onEndUpgrade()
	{
		if (building_.IsCategoryDragonCannon)
		{
			setLevelBalloon();
		}
	}
	
	//hashによりbulletCount_,属性と向きをセットするメソッド
	public void loadElementAndBulletByHash( string userBuildingId, HashAccessor param )
	{
		if( param.hasKey( "attr" ) )
		{
			// attr is applied together with end_at, which serves as the element's end time.
			building_.setElementAndEndTime( ( DamageParameter.ElementType )param.getInt( "attr" ), param.getLong( "end_at" ) );
		}
		
		if( param.hasKey( "amount" ) )
		{
			// A loaded count below the maximum shows the reload balloon, adding its type to a
			// balloon already shown.
			bulletCount_.Value = param.getInt( "amount" );
			if( CanReload )
			{
				if( null == building_.OptionRoot.Balloon.Instance )
				{
					building_.OptionRoot.Balloon.alloc( PoliticBalloon.BalloonType.ReloadBullet );
				}
				else
				{
					building_.OptionRoot.Balloon.Instance.addBalloonType( PoliticBalloon.BalloonType.ReloadBullet );
				}
			}
		}
		
		if( param.hasKey( "dirc" ) )
		{			
			System.Object temp = param.Hashtable[ "dirc" ];
			
			// A Double value is one direction for the current edit map. Any other value is read as
			// a hash keyed by map id strings: only the slots present are filled, then the current
			// map's slot is applied.
			if( temp.GetType() == typeof( System.Double ) )
			{
				setDirection( param.getInt( "dirc" ), true );
			}
			else
			{
				for ( int i = 0 ; i < 7 ; i++ )
				{
					int mapId = PoliticMapEdit.getArrayIdToMapId(i);
					string key = mapId.ToString();
					if( param["dirc"].hasKey( key ) )
					{
						setFiexedId( mapId , param["dirc"].getInt( key ) );
					}
				}
				setDirection( true );
			}
		}
	}
	void setLevelBalloon()
	{
		// Grade 0 or below removes the level balloon; otherwise one is created if missing and
		// shows the grade.
		if( building_.CurGrade <= 0 )
		{
			if ( building_.OptionRoot.LevelBalloon.Instance != null)
				building_.OptionRoot.LevelBalloon.free();

			return;
		}

		if ( building_.OptionRoot.LevelBalloon.Instance == null)
			building_.OptionRoot.LevelBalloon.alloc();

		building_.OptionRoot.LevelBalloon.Instance.setLevel(building_.CurGrade);
	}
}
