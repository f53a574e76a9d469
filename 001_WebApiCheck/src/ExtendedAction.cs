/*
 * Base class for monster-specific extended behaviour. It holds the monster it acts on and offers
 * empty virtual hooks (setup, critical, damage, activeAct, clear) for subclasses to override. Its
 * helpers read a per-character parameter table, returned by getTable, and pick values by the
 * monster's level from paired arrays: a list of level thresholds and a list of values at the same
 * indices. The set* helpers write the picked values straight into the monster's DamageParameter,
 * so they need the table that getTable has set up for this monster.
 */
using UnityEngine;

/// <summary>
/// モンスター固有の拡張アクション基底クラス
/// </summary>
public class ExtendedAction {
    /// <summary>
    /// Column names in the character table. The rate-level list is the threshold column for both
    /// the attack-cut and the knockback lookups.
    /// </summary>
    protected const string columnAntiDefenseCategory = "antiDefenseCategory";
    protected const string columnAntiDefenseRateLvList = "antiDefenseRateLvList";
    protected const string columnAntiDefenseRateList = "antiDefenseRateList";
    protected const string columnAntiNockbackRateList = "antiNockbackRateList";

    /// <summary>
    /// The monster whose level and DamageParameter the helpers read and write. It is set once, in
    /// the constructor.
    /// </summary>
    protected CommonMonster monster_;

    public ExtendedAction( CommonMonster monster ) {
        monster_ = monster;
    }

    public virtual void setup() {
    }

    public virtual void critical( DamageParameter.HitParameter hitParam ) {
    }

    public virtual void damage() {
    }

    public virtual void activeAct( int remainCount ) {
    }

    public virtual void clear() {
    }

    /// <summary>
    /// レベルリストに対応する値リストの値を返す
    /// </summary>
    protected static int getValueInLvList( int lv, Monster_legend_characterTableAccessor mlcta, string lvListName, string valueListName ) {
        // Both arrays come from the table set up by getTable. If either one is missing or empty,
        // the result is 0.
        ParameterTable.Array levels = mlcta.getArray( lvListName );
        ParameterTable.Array values = mlcta.getArray( valueListName );

        // 配列が設定されていない場合
        if ( levels == null || levels.Count == 0 ) {
            return 0;
        }
        if ( values == null || values.Count == 0 ) {
            return 0;
        }

        // Walks the level list backwards and stops at the last threshold not above lv. If no
        // threshold matches, the index stays at the last entry. Example: levels [1, 10, 20] give
        // index 1 for lv 15, index 2 for lv 25, and also index 2 for lv 0.
        int index = levels.Count - 1;
        for ( int i = index; i >= 0; i-- ) {
            // Table entries are stored as doubles, so each one is unboxed as double before it is
            // truncated to int.
            if ( lv >= ( int )( double )levels[ i ] ) {
                index = i;
                break;
            }
        }
        // A value list shorter than the level list falls back to its last element. For example,
        // with three levels and two values, index 2 returns values[1].
        if ( index >= values.Count ) {
            index = values.Count - 1;
        }

        return ( int )( double )values[ index ];
    }

    protected static int getAttackCutRate( int lv, Monster_legend_characterTableAccessor mlcta ) {
        return getValueInLvList( lv, mlcta, columnAntiDefenseRateLvList, columnAntiDefenseRateList );
    }

    protected static int getAntiKnockbackForce( int lv, Monster_legend_characterTableAccessor mlcta ) {
        return getValueInLvList( lv, mlcta, columnAntiDefenseRateLvList, columnAntiNockbackRateList );
    }

    protected virtual void setAntiCategory( Monster_legend_characterTableAccessor table ) {
        // Builds the defense target bitmask. Each category string is converted to a defense
        // category, then to a target id from the monster manager, and the ids are ORed together. A
        // missing or empty array leaves the current mask untouched; otherwise the mask is reset to
        // 0 first, so only the listed categories remain.
        ParameterTable.Array categories = table.getArray( columnAntiDefenseCategory );
        int size = categories == null ? 0 : categories.Count;
        if ( size > 0 ) {
            monster_.DamageParameter.base_.defenseTarget_ = 0;
            for ( int i = 0; i < size; ++i ) {
                monster_.DamageParameter.base_.defenseTarget_ |= monster_.monsterMgr_.getAttackTargetId( PoliticBuildingCategoryConv.stringToDefenseCategory( categories[ i ].ToString() ) );
            }
        }
    }

    protected virtual void setAttackCutRate( Monster_legend_characterTableAccessor table ) {
        // Level-picked percentage, or 0 when either list is missing.
        monster_.DamageParameter.defense_.attackCutRate_ = getAttackCutRate( monster_.Level, table );
    }

    protected virtual void setAntiKnockbackForce( Monster_legend_characterTableAccessor table ) {
        monster_.DamageParameter.defense_.specialNockbackForce_ = getAntiKnockbackForce( monster_.Level, table );
    }

    /// <summary>
    /// レベルに該当するリストのインデックスを返す（リストが無い場合は-1）
    /// </summary>
    public static int getChangeLevelIndex( int lv, ParameterTable.Array lvList ) {
        if ( lvList == null || lvList.Count == 0 ) {
            return -1;
        }

        // Uses the same backward search as getValueInLvList but returns the index itself. The
        // index is never checked against a value list, so a paired value list needs at least as
        // many entries as lvList.
        int index = lvList.Count - 1;
        for ( int i = index; i >= 0; i-- ) {
            if ( lv >= ( int )( double )lvList[ i ] ) {
                index = i;
                break;
            }
        }
        return index;
    }

    protected string getTableValueStr( Monster_legend_characterTableAccessor table, string lvListName, string valueListName ) {
        // Returns the picked value as a string, or an empty string when the level list is missing
        // or empty.
        int index = getChangeLevelIndex( monster_.Level, table.getArray( lvListName ) );
        if ( index >= 0 ) {
            ParameterTable.Array values = table.getArray( valueListName );
            return values[ index ].ToString();
        }
        return string.Empty;
    }

    protected int getTableValueInt( Monster_legend_characterTableAccessor table, string lvListName, string valueListName ) {
        // Integer counterpart of getTableValueStr; it returns 0 when the level list is missing or
        // empty.
        int index = getChangeLevelIndex( monster_.Level, table.getArray( lvListName ) );
        if ( index >= 0 ) {
            ParameterTable.Array values = table.getArray( valueListName );
            return ( int )( double )values[ index ];
        }
        return 0;
    }

    protected Monster_legend_characterTableAccessor getTable() {
        // Both accessors are shared singletons. The character accessor is set up again with this
        // monster's table name on every call.
        Monster_legendTableAccessor legendTable = Singleton<Monster_legendTableAccessor>.Instance;
        Monster_legend_characterTableAccessor characterTable = Singleton<Monster_legend_characterTableAccessor>.Instance;

        string tableName = legendTable.getTableName( monster_.monsterId_ );
        // An empty name from the legend table makes this return null, and callers get that null.
        if ( tableName == string.Empty ) {
            return null;
        }

        characterTable.setup( tableName );
        return characterTable;
    }
}
