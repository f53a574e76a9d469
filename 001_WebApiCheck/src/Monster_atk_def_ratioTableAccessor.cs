/// <summary>
/// Reads the monster_atk_def_ratio table. Each row, found by a string key, holds an id plus one
/// numeric column for each name such as wall, cannon, fighter or healer. The named getters fetch
/// the row with get and unbox the column as a double before narrowing it to float, returning 0 when
/// the row is missing. getRateValue gives the same data by column name as a truncated int, and it
/// also returns 0 when the column is absent. To read many columns of one row, getRateHash fetches
/// the row once into a RowHash, and the ref overload of getRateValue then reads from it repeatedly.
/// </summary>
public class Monster_atk_def_ratioTableAccessor : TableAccessorCore
{
	public Monster_atk_def_ratioTableAccessor()
	{
		// No Instance property is declared here, so instances come from new, and each one runs
		// this reset call.
		reset( "monster_atk_def_ratio.json", "monster_atk_def_ratio" );
	}

	/// <summary>
	/// Every named getter follows this pattern. A missing row yields 0, which a caller cannot tell
	/// apart from a stored 0. The double cast is an unbox, so a column holding another boxed type
	/// throws InvalidCastException, and a null value throws NullReferenceException.
	/// </summary>
	public float getId( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		// Narrowing to float keeps about seven significant digits: a stored 1.25 comes back as
		// 1.25f, but 16777217 becomes 16777216f.
		return (float)(double)row[ "id" ];
	}

	public float getWall( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "wall" ];
	}

	public float getCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "cannon" ];
	}

	public float getCannonTower( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "cannonTower" ];
	}

	public float getBarrelCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "barrelCannon" ];
	}

	public float getAnticraftCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "anticraftCannon" ];
	}

	public float getClanGate( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "clanGate" ];
	}

	public float getMonsterMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "monsterMaker" ];
	}

	public float getMagicMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "magicMaker" ];
	}

	public float getFriend( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "friend" ];
	}

	public float getGuild( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "guild" ];
	}

	public float getMonsterSender( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "monsterSender" ];
	}

	public float getLaserCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "laserCannon" ];
	}

	public float getHideCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "hideCannon" ];
	}

	public float getRapidCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "rapidCannon" ];
	}

	public float getGoldMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "goldMaker" ];
	}

	public float getGoldTank( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "goldTank" ];
	}

	public float getManaMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "manaMaker" ];
	}

	public float getManaTank( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "manaTank" ];
	}

	public float getGranMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "granMaker" ];
	}

	public float getGranTank( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "granTank" ];
	}

	public float getNest( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "nest" ];
	}

	public float getBuilderHouse( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "builderHouse" ];
	}

	public float getTrap( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "trap" ];
	}

	public float get100t( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		// Column keys are plain strings, so a name starting with a digit such as "100t" works as a
		// key even though the method must be spelled get100t.
		return (float)(double)row[ "100t" ];
	}

	public float getPrison( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "prison" ];
	}

	public float getEnemyBarrack( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "enemyBarrack" ];
	}

	public float getBlastDoor( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "blastDoor" ];
	}

	public float getFixCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "fixCannon" ];
	}

	public float getFireBarrack( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "fireBarrack" ];
	}

	public float getEnemyHome( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "enemyHome" ];
	}

	public float getEnemyCastle( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "enemyCastle" ];
	}

	public float getKnockbackCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "knockbackCannon" ];
	}

	public float getKnockbackTotemCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "knockbackTotemCannon" ];
	}

	public float getLegendMonsterMaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "legendMonsterMaker" ];
	}

	public float getMarotTower( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "marotTower" ];
	}

	public float getDragonCannon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "dragonCannon" ];
	}

	public float getMagicWall( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "magicWall" ];
	}

	public float getBoss( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "boss" ];
	}

	public float getDragon( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "dragon" ];
	}

	public float getFighter( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "fighter" ];
	}

	public float getHeavyFighter( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "heavyFighter" ];
	}

	public float getAttacker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "attacker" ];
	}

	public float getHeavyAttacker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "heavyAttacker" ];
	}

	public float getCollector( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "collector" ];
	}

	public float getHunter( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "hunter" ];
	}

	public float getBreaker( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "breaker" ];
	}

	public float getRanger( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "ranger" ];
	}

	public float getChaser( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "chaser" ];
	}

	public float getHealer( string key )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		return (float)(double)row[ "healer" ];
	}

	/// <summary>
	/// Generic lookup by column name. Unlike the named getters, it checks ContainsKey first, so a
	/// missing row and a missing column both give 0. It truncates toward zero instead of returning
	/// a float, e.g. a stored 1.5 gives 1 and 120.0 gives 120.
	/// </summary>
	public int getRateValue( string key, string column )
	{
		ParameterTable.Map row = get( key );
		if ( row == null )
			return 0;
		if ( ! row.ContainsKey( column ) )
			return 0;
		// Unboxing still needs the stored value to be a double, so an existing column holding
		// another type throws rather than returning 0. In an unchecked context, a double beyond
		// the int range yields an unspecified value.
		return (int)(double)row[ column ];
	}

	/// <summary>
	/// Carries one row so that several columns can be read after a single get call. A default
	/// RowHash has a null row_, which getRateValue treats as a missing row.
	/// </summary>
	public struct RowHash
	{
		public ParameterTable.Map row_;

		public RowHash( ParameterTable.Map hash )
		{
			row_ = hash;
		}
	}

	/// <summary>
	/// Takes the hash by ref, so the caller must pass a variable holding the result of getRateHash,
	/// not the call expression itself. The null and ContainsKey checks make it return 0 for any
	/// column when the row was not found.
	/// </summary>
	public int getRateValue( ref RowHash hash, string column )
	{
		if ( ( hash.row_ == null ) ||
		     ( ! hash.row_.ContainsKey( column ) ) )
			return 0;
		return (int)(double)hash.row_[ column ];
	}

	/// <summary>
	/// Looks the key up once; call this before a run of getRateValue(ref ...) calls on the same
	/// row.
	/// </summary>
	public RowHash getRateHash( string key )
	{
		RowHash hash = new RowHash( get( key ) );
		// A missing row gives back a default RowHash; its row_ is null, so later getRateValue
		// calls on it return 0.
		if ( hash.row_ == null )
			return new RowHash();
		return hash;
	}
}
