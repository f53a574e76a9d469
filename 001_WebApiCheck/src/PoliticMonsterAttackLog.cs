/*
 * Keeps the highest damage reported for each pair of slot and map monster, then turns it into a
 * nested Hashtable. updateDamage packs slotId and monsterMapId into one uint key and keeps the
 * maximum per key. makeHashtable unpacks each key into a table of slot string, then monster
 * string, then damage. clear empties the log between uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

public class PoliticMonsterAttackLog
{
    Dictionary<uint, int> maxDamages_;

    public PoliticMonsterAttackLog(int num)
    {
        maxDamages_ = new Dictionary<uint, int>(num);
    }

    public void clear()
    {
        maxDamages_.Clear();
    }

    public void updateDamage(byte slotId, int monsterMapId, int damage)
    {
        uint monsterKey = makeKey(slotId, monsterMapId);
        // The first report for a key is stored as it is. Later reports replace it only when
        // larger, so 120 then 80 leaves 120.
        if (maxDamages_.ContainsKey(monsterKey))
        {
            maxDamages_[monsterKey] = Math.Max(maxDamages_[monsterKey], damage);
        }
        else
        {
            maxDamages_[monsterKey] = damage;
        }
    }

    public Hashtable makeHashtable()
    {
        // Returns null, not an empty table, when nothing was recorded.
        if (maxDamages_.Count <= 0) { return null; }

        Hashtable result = new Hashtable();
        foreach (KeyValuePair<uint, int> p in maxDamages_)
        {
            var slotId = ((byte)(p.Key >> 16)).ToString();
            var monsterMapId = ((ushort)p.Key).ToString();
            var damage = p.Value;
            if(!result.ContainsKey(slotId)) { result.Add(slotId, new Hashtable()); }
            var scoreTable = result[slotId] as Hashtable;
            if (!scoreTable.ContainsKey(monsterMapId))
            {
                scoreTable.Add(monsterMapId, damage);
            }
            else
            {
                scoreTable[monsterMapId] = (int)scoreTable[monsterMapId] + damage;
            }
        }

        return result;
    }

    protected static uint makeKey(byte slotId, int monsterMapId)
    {
        // The slot goes in bits 16 to 23 and monsterMapId is cut to its low 16 bits. For example,
        // slot 2 with map id 300 gives 0x2012C, and makeHashtable reads it back as "2" and "300".
        return (uint)slotId << 16 | (ushort)monsterMapId;
    }
}
