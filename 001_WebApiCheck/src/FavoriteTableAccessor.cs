/// <summary>
/// Reads one row per key from the favorite table, whose numeric columns are named for buildings,
/// cannons, monsters and other unit kinds. Each getter calls get for the row, returns 0 or
/// string.Empty when it is missing, and otherwise reads one column, narrowing numbers from double
/// to float. Getters share nothing, so reading several columns of one row means several separate
/// calls to get with the same key.
/// </summary>
public class FavoriteTableAccessor :  TableAccessorCore
{
	public	FavoriteTableAccessor()
	{
		// Runs reset with the file name and root key name before any getter can be used on this
		// instance.
		reset ("favorite.json", "favorite");
	}
	
	public float getId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// A missing row and a stored 0 both return 0.0f, so a zero here does not prove that the
		// key exists.
		return (float)(double)data_["id"];
	}

	public string getRow_id(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		// row_id is read as a string here, while Favorite_idTableAccessor reads its row_id column
		// as a float, so values passed between the two need converting.
		return (string)data_["row_id"];
	}

	public string getParamMessageId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		// Returns string.Empty only when get finds no row. A null stored value passes through the
		// cast unchanged.
		return (string)data_["paramMessageId"];
	}

	public float getCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// Narrowing to float keeps about seven significant digits, so a stored 1234.5678 is read
		// back as 1234.5677490234375.
		return (float)(double)data_["cannon"];
	}

	public float getCannonTower(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["cannonTower"];
	}

	public float getBarrelCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["barrelCannon"];
	}

	public float getAnticraftCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["anticraftCannon"];
	}

	public float getClanGate(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["clanGate"];
	}

	public float getMonsterMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["monsterMaker"];
	}

	public float getMagicMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["magicMaker"];
	}

	public float getFriend(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["friend"];
	}

	public float getGuild(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["guild"];
	}

	public float getMonsterSender(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["monsterSender"];
	}

	public float getLaserCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["laserCannon"];
	}

	public float getHideCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["hideCannon"];
	}

	public float getRapidCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["rapidCannon"];
	}

	public float getDragonEgg(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["dragonEgg"];
	}

	public float getGoldMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// goldMaker and goldTank, like the mana and gran pairs after them, come as maker-and-tank
		// pairs read as two independent columns.
		return (float)(double)data_["goldMaker"];
	}

	public float getGoldTank(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["goldTank"];
	}

	public float getManaMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["manaMaker"];
	}

	public float getManaTank(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["manaTank"];
	}

	public float getGranMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["granMaker"];
	}

	public float getGranTank(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["granTank"];
	}

	public float getNest(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["nest"];
	}

	public float getBuilderHouse(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["builderHouse"];
	}

	public float getWall(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// Values are returned as stored. Nothing here clamps them to a range, so a negative stored
		// value reaches the caller unchanged.
		return (float)(double)data_["wall"];
	}

	public float getTrap(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["trap"];
	}

	public float getPrison(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["prison"];
	}

	public float getEnemyBarrack(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["enemyBarrack"];
	}

	public float getBlastDoor(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["blastDoor"];
	}

	public float getFixCannon1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// fixCannon1 to fixCannon4 are four separate columns. getFixCannon further down reads a
		// fifth, unnumbered fixCannon column, and none of them combines with or falls back to
		// another.
		return (float)(double)data_["fixCannon1"];
	}

	public float getFixCannon2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["fixCannon2"];
	}

	public float getFixCannon3(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["fixCannon3"];
	}

	public float getFixCannon4(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["fixCannon4"];
	}

	public float getFireBarrack(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["fireBarrack"];
	}

	public float getWallAssister(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["wallAssister"];
	}

	public float getEnemyHome(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["enemyHome"];
	}

	public float getEnemyCastle(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["enemyCastle"];
	}

	public float getKnockbackCannon1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// knockbackCannon1 to knockbackCannon4 likewise sit beside an unnumbered knockbackCannon
		// column read by getKnockbackCannon, and each is returned as stored.
		return (float)(double)data_["knockbackCannon1"];
	}

	public float getKnockbackCannon2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackCannon2"];
	}

	public float getKnockbackCannon3(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackCannon3"];
	}

	public float getKnockbackCannon4(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackCannon4"];
	}

	public float getKnockbackTotemCannon1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// The knockbackTotemCannon columns are a separate numbered set of four with no unnumbered
		// counterpart in this accessor.
		return (float)(double)data_["knockbackTotemCannon1"];
	}

	public float getKnockbackTotemCannon2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackTotemCannon2"];
	}

	public float getKnockbackTotemCannon3(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackTotemCannon3"];
	}

	public float getKnockbackTotemCannon4(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackTotemCannon4"];
	}

	public float getFixCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// The unnumbered fixCannon column is read on its own. A caller wanting one of the numbered
		// columns must call getFixCannon1 to getFixCannon4 instead.
		return (float)(double)data_["fixCannon"];
	}

	public float getKnockbackCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["knockbackCannon"];
	}

	public float getMonster(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// monster, dragon, boss, targetDrone and flyingMonster are unit-kind columns read exactly
		// like the building columns above, as floats that default to 0.
		return (float)(double)data_["monster"];
	}

	public float getDragon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["dragon"];
	}

	public float getBoss(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["boss"];
	}

	public float getTargetDrone(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["targetDrone"];
	}

	public float getFlyingMonster(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["flyingMonster"];
	}

	public float getLegendMonsterMaker(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// legendMonsterMaker is its own column, read independently of monsterMaker, with no
		// fallback between the two.
		return (float)(double)data_["legendMonsterMaker"];
	}

	public float getMarotTower(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["marotTower"];
	}

	public float getAntiDragon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// antiDragon and antiDragonPump share a name stem but are separate columns, each with its
		// own get call and cast.
		return (float)(double)data_["antiDragon"];
	}

	public float getAntiDragonPump(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["antiDragonPump"];
	}

	public float getDragonCannon(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["dragonCannon"];
	}

	public float getMagicWall(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// Adding a column means adding another getter with the same get call, null check and cast,
		// since no getter here takes the column name as a parameter.
		return (float)(double)data_["magicWall"];
	}

}
