/*
 * Holds one attack record from a guild battle, built either with zero defaults or from a Hashtable
 * whose keys are read through HashAccessor into typed properties.
 */
using System.Collections;

public class GuildBattleIndividualLog
{
    public GuildBattleIndividualLog()
    {
        AtkUserId = 0;
        AtkDeckId = 0;
        DefUserId = 0;
        Star = 0;
        DestroyRatio = 0;
        StartTime = 0L;
        FinishTime = 0L;
        IsReplay = false;
    }

    /// <summary>
    /// Routes straight to setInfo, so every property is set from the hash instead of the zero
    /// defaults the other constructor assigns.
    /// </summary>
    public GuildBattleIndividualLog(Hashtable hash)
    {
        setInfo(hash);
    }

    public int AtkUserId { get; set; }
    public int AtkDeckId { get; set; }
    public int DefUserId { get; set; }
    public int Star { get; set; }
    public int DestroyRatio { get; set; }
    public long StartTime { get; set; }
    public long FinishTime { get; set; }
    public bool IsReplay { get; set; }

    /// <summary>
    /// Can be called again on an existing instance; each call overwrites all eight properties from
    /// the given hash.
    /// </summary>
    public void setInfo(Hashtable hash)
    {
        HashAccessor accessor = new HashAccessor(hash);
        AtkUserId = accessor.getInt("viewer_id");
        AtkDeckId = accessor.getInt("deck");
        DefUserId = accessor.getInt("defender_id");
        Star = accessor.getInt("stars");
        DestroyRatio = accessor.getInt("result_ratio");
        StartTime = accessor.getLong("start_time");
        FinishTime = accessor.getLong("finish_time");
        IsReplay = accessor.getBool("is_replay");
    }
}
