// カテゴリ文字列変換クラス
public class PoliticBuildingCategoryConv
{
    #region カテゴリ変換

    /// <summary>
    /// Turns a category into the lower-camel-case name used as its text key. The returned names
    /// match, case by case, the labels that stringToCategory accepts, so for every value listed
    /// here stringToCategory(categoryToString(c)) gives c back. categoryToDefenseCategory also
    /// passes its input through this method first, so the spelling chosen here decides which
    /// defense category a building gets.
    /// </summary>
    public static string categoryToString(PoliticBuildingCategory pbc)
    {
        // Each case returns at once, so there is no fall-through and the order of cases has no
        // effect. A new PoliticBuildingCategory member needs a case here and a matching label in
        // stringToCategory; without one it is written as an empty string and read back as
        // Obstacle.
        switch ( pbc ) {
        case PoliticBuildingCategory.Cannon:                 return "cannon";
        case PoliticBuildingCategory.CannonTower:            return "cannonTower";
        case PoliticBuildingCategory.BarrelCannon:           return "barrelCannon";
        case PoliticBuildingCategory.AnticraftCannon:        return "anticraftCannon";
        case PoliticBuildingCategory.ClanGate:               return "clanGate";
        case PoliticBuildingCategory.MonsterMaker:           return "monsterMaker";
        case PoliticBuildingCategory.MagicMaker:             return "magicMaker";
        case PoliticBuildingCategory.Friend:                 return "friend";
        case PoliticBuildingCategory.Guild:                  return "guild";
        case PoliticBuildingCategory.MonsterSender:          return "monsterSender";
        case PoliticBuildingCategory.LaserCannon:            return "laserCannon";
        case PoliticBuildingCategory.HideCannon:             return "hideCannon";
        case PoliticBuildingCategory.RapidCannon:            return "rapidCannon";
        case PoliticBuildingCategory.DragonEgg:              return "dragonEgg";
        case PoliticBuildingCategory.GoldMaker:              return "goldMaker";
        case PoliticBuildingCategory.GoldTank:               return "goldTank";
        case PoliticBuildingCategory.ManaMaker:              return "manaMaker";
        case PoliticBuildingCategory.ManaTank:               return "manaTank";
        case PoliticBuildingCategory.GranMaker:              return "granMaker";
        case PoliticBuildingCategory.GranTank:               return "granTank";
        case PoliticBuildingCategory.Nest:                   return "nest";
        case PoliticBuildingCategory.BuilderHouse:           return "builderHouse";
        case PoliticBuildingCategory.Wall:                   return "wall";
        case PoliticBuildingCategory.Trap:                   return "trap";
        case PoliticBuildingCategory.Prison:                 return "prison";
        case PoliticBuildingCategory.EnemyBarrack:           return "enemyBarrack";
        case PoliticBuildingCategory.BlastDoor:              return "blastDoor";
        // The numbered fixed cannons get their own names, distinct from the plain "fixCannon"
        // further down. stringToDefenseCategory has a case only for "fixCannon", so FixCannon1 to
        // FixCannon4 end up as the obstacle defense category, while FixCannon maps to fixCannon.
        case PoliticBuildingCategory.FixCannon1:             return "fixCannon1";
        case PoliticBuildingCategory.FixCannon2:             return "fixCannon2";
        case PoliticBuildingCategory.FixCannon3:             return "fixCannon3";
        case PoliticBuildingCategory.FixCannon4:             return "fixCannon4";
        case PoliticBuildingCategory.FireBarrack:            return "fireBarrack";
        case PoliticBuildingCategory.WallAssister:           return "wallAssister";
        case PoliticBuildingCategory.EnemyHome:              return "enemyHome";
        case PoliticBuildingCategory.EnemyCastle:            return "enemyCastle";
        // The numbered knockback and knockback totem cannons follow the same pattern as the fixed
        // cannons: their names carry a digit suffix. stringToDefenseCategory has cases only for
        // "knockbackCannon" and "knockbackTotemCannon", so these eight values all reach the
        // obstacle fallback through categoryToDefenseCategory.
        case PoliticBuildingCategory.KnockbackCannon1:       return "knockbackCannon1";
        case PoliticBuildingCategory.KnockbackCannon2:       return "knockbackCannon2";
        case PoliticBuildingCategory.KnockbackCannon3:       return "knockbackCannon3";
        case PoliticBuildingCategory.KnockbackCannon4:       return "knockbackCannon4";
        case PoliticBuildingCategory.KnockbackTotemCannon1:  return "knockbackTotemCannon1";
        case PoliticBuildingCategory.KnockbackTotemCannon2:  return "knockbackTotemCannon2";
        case PoliticBuildingCategory.KnockbackTotemCannon3:  return "knockbackTotemCannon3";
        case PoliticBuildingCategory.KnockbackTotemCannon4:  return "knockbackTotemCannon4";
        // "fixCannon" and "knockbackCannon" without a digit are separate members from the numbered
        // ones. Among the fixed and knockback cannons, only these two names appear in
        // stringToDefenseCategory.
        case PoliticBuildingCategory.FixCannon:              return "fixCannon";
        case PoliticBuildingCategory.KnockbackCannon:        return "knockbackCannon";
        // "monster", "targetDrone" and "flyingMonster" are in the building category list but have
        // no case in stringToDefenseCategory, while "dragon" and "boss" do have one.
        case PoliticBuildingCategory.Monster:                return "monster";
        case PoliticBuildingCategory.Dragon:                 return "dragon";
        case PoliticBuildingCategory.Boss:                   return "boss";
        case PoliticBuildingCategory.TargetDrone:            return "targetDrone";
        case PoliticBuildingCategory.FlyingMonster:          return "flyingMonster";
        case PoliticBuildingCategory.LegendMonsterMaker:     return "legendMonsterMaker";
        case PoliticBuildingCategory.MarotTower:             return "marotTower";
        // antiDragon and antiDragonPump have no defense case, unlike dragonCannon next to them, so
        // only dragonCannon keeps its own defense category through categoryToDefenseCategory.
        case PoliticBuildingCategory.AntiDragon:             return "antiDragon";
        case PoliticBuildingCategory.AntiDragonPump:         return "antiDragonPump";
        case PoliticBuildingCategory.DragonCannon:           return "dragonCannon";
        case PoliticBuildingCategory.MagicWall:              return "magicWall";
        case PoliticBuildingCategory.Charm:                  return "charm";
        case PoliticBuildingCategory.Obstacle:               return "obstacle";
        case PoliticBuildingCategory.Exobstacle:             return "exobstacle";
        case PoliticBuildingCategory.Signboard:              return "signboard";
        case PoliticBuildingCategory.ObstacleNoLawn:         return "obstacleNoLawn";
        // "test" round-trips through stringToCategory like any other value, but it has no defense
        // case, so categoryToDefenseCategory maps Test to obstacle.
        case PoliticBuildingCategory.Test:                   return "test";
        }

        // Reached only for a value that has no case above, such as an integer cast to the enum
        // that names no member. The empty string then maps to Obstacle in stringToCategory and to
        // obstacle in stringToDefenseCategory, so such a value becomes an obstacle when converted
        // back.
        return string.Empty;
    }

    /// <summary>
    /// Parses a category name back into the enum by exact, case-sensitive comparison, so "Cannon"
    /// or "cannon " with a trailing space match nothing. A null string matches no case either and,
    /// since a C# string switch does not throw on null, falls through to the default return.
    /// </summary>
    public static PoliticBuildingCategory stringToCategory(string str)
    {
	    switch (str) {
        // These labels mirror categoryToString one for one and in the same order. Changing a
        // spelling on one side only breaks the round trip, and the changed value would parse as
        // Obstacle.
        case "cannon":                 return PoliticBuildingCategory.Cannon;
        case "cannonTower":            return PoliticBuildingCategory.CannonTower;
        case "barrelCannon":           return PoliticBuildingCategory.BarrelCannon;
        case "anticraftCannon":        return PoliticBuildingCategory.AnticraftCannon;
        case "clanGate":               return PoliticBuildingCategory.ClanGate;
        case "monsterMaker":           return PoliticBuildingCategory.MonsterMaker;
        case "magicMaker":             return PoliticBuildingCategory.MagicMaker;
        case "friend":                 return PoliticBuildingCategory.Friend;
        case "guild":                  return PoliticBuildingCategory.Guild;
        case "monsterSender":          return PoliticBuildingCategory.MonsterSender;
        case "laserCannon":            return PoliticBuildingCategory.LaserCannon;
        case "hideCannon":             return PoliticBuildingCategory.HideCannon;
        case "rapidCannon":            return PoliticBuildingCategory.RapidCannon;
        case "dragonEgg":              return PoliticBuildingCategory.DragonEgg;
        case "goldMaker":              return PoliticBuildingCategory.GoldMaker;
        case "goldTank":               return PoliticBuildingCategory.GoldTank;
        case "manaMaker":              return PoliticBuildingCategory.ManaMaker;
        case "manaTank":               return PoliticBuildingCategory.ManaTank;
        case "granMaker":              return PoliticBuildingCategory.GranMaker;
        case "granTank":               return PoliticBuildingCategory.GranTank;
        case "nest":                   return PoliticBuildingCategory.Nest;
        case "builderHouse":           return PoliticBuildingCategory.BuilderHouse;
        case "wall":                   return PoliticBuildingCategory.Wall;
        case "trap":                   return PoliticBuildingCategory.Trap;
        case "prison":                 return PoliticBuildingCategory.Prison;
        case "enemyBarrack":           return PoliticBuildingCategory.EnemyBarrack;
        case "blastDoor":              return PoliticBuildingCategory.BlastDoor;
        case "fixCannon1":             return PoliticBuildingCategory.FixCannon1;
        case "fixCannon2":             return PoliticBuildingCategory.FixCannon2;
        case "fixCannon3":             return PoliticBuildingCategory.FixCannon3;
        case "fixCannon4":             return PoliticBuildingCategory.FixCannon4;
        case "fireBarrack":            return PoliticBuildingCategory.FireBarrack;
        case "wallAssister":           return PoliticBuildingCategory.WallAssister;
        case "enemyHome":              return PoliticBuildingCategory.EnemyHome;
        case "enemyCastle":            return PoliticBuildingCategory.EnemyCastle;
        case "knockbackCannon1":       return PoliticBuildingCategory.KnockbackCannon1;
        case "knockbackCannon2":       return PoliticBuildingCategory.KnockbackCannon2;
        case "knockbackCannon3":       return PoliticBuildingCategory.KnockbackCannon3;
        case "knockbackCannon4":       return PoliticBuildingCategory.KnockbackCannon4;
        case "knockbackTotemCannon1":  return PoliticBuildingCategory.KnockbackTotemCannon1;
        case "knockbackTotemCannon2":  return PoliticBuildingCategory.KnockbackTotemCannon2;
        case "knockbackTotemCannon3":  return PoliticBuildingCategory.KnockbackTotemCannon3;
        case "knockbackTotemCannon4":  return PoliticBuildingCategory.KnockbackTotemCannon4;
        case "fixCannon":              return PoliticBuildingCategory.FixCannon;
        case "knockbackCannon":        return PoliticBuildingCategory.KnockbackCannon;
        case "monster":                return PoliticBuildingCategory.Monster;
        case "dragon":                 return PoliticBuildingCategory.Dragon;
        case "boss":                   return PoliticBuildingCategory.Boss;
        case "targetDrone":            return PoliticBuildingCategory.TargetDrone;
        case "flyingMonster":          return PoliticBuildingCategory.FlyingMonster;
        case "legendMonsterMaker":     return PoliticBuildingCategory.LegendMonsterMaker;
        case "marotTower":             return PoliticBuildingCategory.MarotTower;
        case "antiDragon":             return PoliticBuildingCategory.AntiDragon;
        case "antiDragonPump":         return PoliticBuildingCategory.AntiDragonPump;
        case "dragonCannon":           return PoliticBuildingCategory.DragonCannon;
        case "magicWall":              return PoliticBuildingCategory.MagicWall;
        case "charm":                  return PoliticBuildingCategory.Charm;
        case "obstacle":               return PoliticBuildingCategory.Obstacle;
        case "exobstacle":             return PoliticBuildingCategory.Exobstacle;
        case "signboard":              return PoliticBuildingCategory.Signboard;
        case "obstacleNoLawn":         return PoliticBuildingCategory.ObstacleNoLawn;
        case "test":                   return PoliticBuildingCategory.Test;
	    }
        // Any unmatched input, including null and the empty string from categoryToString, becomes
        // Obstacle, which is the same value "obstacle" yields. The return value alone therefore
        // cannot tell an unknown name from a real obstacle; for example, "cannons" returns
        // Obstacle while "cannon" returns Cannon.
        return PoliticBuildingCategory.Obstacle;
    }

    // 攻撃ユニットの種類判別
    public static PoliticBuildingDefenseCategory stringToDefenseCategory(string str)
    {
        // Accepts a different set of labels from stringToCategory: many of the building category
        // names, plus the unit-type names from "heavyFighter" to "healer" and "100t", none of
        // which categoryToString produces. Those values can come only from a caller passing the
        // raw string. Several category names, such as "dragonEgg", "monster" or "signboard", have
        // no case here. Matching is exact and case-sensitive, and null falls through like any
        // unmatched string.
        switch ( str ) {
        // The case order differs from the category switches ("wall" comes first here), which has
        // no effect because every label is a distinct constant. What matters is that each label
        // here is spelled exactly as categoryToString emits it for the intended building.
        case "wall":                       return PoliticBuildingDefenseCategory.wall;
        case "cannon":                     return PoliticBuildingDefenseCategory.cannon;
        case "cannonTower":                return PoliticBuildingDefenseCategory.cannonTower;
        case "barrelCannon":               return PoliticBuildingDefenseCategory.barrelCannon;
        case "anticraftCannon":            return PoliticBuildingDefenseCategory.anticraftCannon;
        case "clanGate":                   return PoliticBuildingDefenseCategory.clanGate;
        case "monsterMaker":               return PoliticBuildingDefenseCategory.monsterMaker;
        case "magicMaker":                 return PoliticBuildingDefenseCategory.magicMaker;
        case "friend":                     return PoliticBuildingDefenseCategory.friend;
        case "guild":                      return PoliticBuildingDefenseCategory.guild;
        case "monsterSender":              return PoliticBuildingDefenseCategory.monsterSender;
        case "laserCannon":                return PoliticBuildingDefenseCategory.laserCannon;
        case "hideCannon":                 return PoliticBuildingDefenseCategory.hideCannon;
        case "rapidCannon":                return PoliticBuildingDefenseCategory.rapidCannon;
        case "goldMaker":                  return PoliticBuildingDefenseCategory.goldMaker;
        case "goldTank":                   return PoliticBuildingDefenseCategory.goldTank;
        case "manaMaker":                  return PoliticBuildingDefenseCategory.manaMaker;
        case "manaTank":                   return PoliticBuildingDefenseCategory.manaTank;
        case "granMaker":                  return PoliticBuildingDefenseCategory.granMaker;
        case "granTank":                   return PoliticBuildingDefenseCategory.granTank;
        case "nest":                       return PoliticBuildingDefenseCategory.nest;
        case "builderHouse":               return PoliticBuildingDefenseCategory.builderHouse;
        case "trap":                       return PoliticBuildingDefenseCategory.trap;
        // "100t" maps to oneHundredT. No PoliticBuildingCategory is written as "100t", so
        // categoryToDefenseCategory never returns this value.
        case "100t":                       return PoliticBuildingDefenseCategory.oneHundredT;
        case "prison":                     return PoliticBuildingDefenseCategory.prison;
        case "enemyBarrack":               return PoliticBuildingDefenseCategory.enemyBarrack;
        case "blastDoor":                  return PoliticBuildingDefenseCategory.blastDoor;
        case "fixCannon":                  return PoliticBuildingDefenseCategory.fixCannon;
        case "fireBarrack":                return PoliticBuildingDefenseCategory.fireBarrack;
        case "enemyHome":                  return PoliticBuildingDefenseCategory.enemyHome;
        case "enemyCastle":                return PoliticBuildingDefenseCategory.enemyCastle;
        case "knockbackCannon":            return PoliticBuildingDefenseCategory.knockbackCannon;
        // No category is named exactly "knockbackTotemCannon", because the totem cannons are
        // numbered 1 to 4. This case is therefore reached only through a raw string, not through
        // categoryToDefenseCategory.
        case "knockbackTotemCannon":       return PoliticBuildingDefenseCategory.knockbackTotemCannon;
        case "legendMonsterMaker":         return PoliticBuildingDefenseCategory.legendMonsterMaker;
        case "marotTower":                 return PoliticBuildingDefenseCategory.marotTower;
        case "dragonCannon":               return PoliticBuildingDefenseCategory.dragonCannon;
        case "magicWall":                  return PoliticBuildingDefenseCategory.magicWall;
        case "boss":                       return PoliticBuildingDefenseCategory.boss;
        case "dragon":                     return PoliticBuildingDefenseCategory.dragon;
        // From here to "healer", the labels are unit types with no PoliticBuildingCategory
        // counterpart; they are read only from strings passed in directly.
        case "heavyFighter":               return PoliticBuildingDefenseCategory.heavyFighter;
        case "attacker":                   return PoliticBuildingDefenseCategory.attacker;
        case "heavyAttacker":              return PoliticBuildingDefenseCategory.heavyAttacker;
        case "collector":                  return PoliticBuildingDefenseCategory.collector;
        case "hunter":                     return PoliticBuildingDefenseCategory.hunter;
        case "breaker":                    return PoliticBuildingDefenseCategory.breaker;
        case "ranger":                     return PoliticBuildingDefenseCategory.ranger;
        case "chaser":                     return PoliticBuildingDefenseCategory.chaser;
        case "healer":                     return PoliticBuildingDefenseCategory.healer;
        case "charm":                      return PoliticBuildingDefenseCategory.charm;
        case "obstacle":                   return PoliticBuildingDefenseCategory.obstacle;
        }

        // Unmatched or null input becomes obstacle, the same result as "obstacle" itself. Through
        // categoryToDefenseCategory this covers dragonEgg, wallAssister, monster, targetDrone,
        // flyingMonster, antiDragon, antiDragonPump, exobstacle, signboard, obstacleNoLawn, test,
        // the numbered fixed and knockback cannons, and any enum value that categoryToString turns
        // into an empty string.
        return PoliticBuildingDefenseCategory.obstacle;
    }

    // 攻撃ユニットの種類判別
    public static PoliticBuildingDefenseCategory categoryToDefenseCategory(PoliticBuildingCategory pbc)
    {
        // Converts through the text name rather than a direct table, so the result depends on both
        // switches agreeing on spelling. Traces: Cannon becomes "cannon" and then cannon;
        // FixCannon2 becomes "fixCannon2", matches nothing and yields obstacle; Dragon becomes
        // "dragon" and then dragon. Each call does two string-switch lookups.
        return stringToDefenseCategory(categoryToString(pbc));
    }
    #endregion
}
