/// <summary>
/// Holds the settings for each motion (loop flag, shadow flag, priority) as immutable records and
/// exposes a fixed table of them, looked up by integer id. getById indexes the records_ array
/// directly, which works only because each table entry sits at the index equal to its id constant,
/// 0 through 16. Every record has a shadow. Priorities are 0 except for dead, trap fire, trap fire
/// end and powerup effect, which use -100. Only attack, hide-cannon start, damaged and dragon howl
/// do not loop.
/// </summary>
public class PoliticBuildingMotionType
{
    public  int   Id          { get; private set; }
    public  bool  IsLoopAnim  { get; private set; }
    public  bool  HasShadow   { get; private set; }
    public  float Priority    { get; private set; }

    public PoliticBuildingMotionType(int id, bool isLoopAnim, bool hasShadow, float priority)
    {
        Id = id;
        IsLoopAnim = isLoopAnim;
        HasShadow  = hasShadow;
        Priority = priority;
    }
    #region テーブル

    public const int idDead_g            = 0;
    public const int idIdle_g            = 1;
    public const int idUpgrade_g         = 2;
    public const int idFirstUpgrade_g    = 3;
    public const int idAttack_g          = 4;
    public const int idTrapFire_g        = 5;
    public const int idTrapFireEnd_g     = 6;
    public const int idHideCannonWait_g  = 7;
    public const int idHideCannonStart_g = 8;
    public const int idPowerup_g         = 9;
    public const int idBreak_g           = 10;
    public const int idPowerupEff_g      = 11;
    public const int idLoopAttack_g      = 12;
    public const int idDamaged_g         = 13;
    public const int idRankerGuild_g     = 14;
    public const int idDragonHowl_g      = 15;
    public const int idDragonSleep_g     = 16;

    public const int idViewSubModel_g = 999;//モーションを合切さずに表示する

    /// <summary>
    /// Adding a motion means appending its record at the position equal to its new id constant;
    /// otherwise getById returns the wrong record.
    /// </summary>
    private static readonly PoliticBuildingMotionType[] records_ = new PoliticBuildingMotionType[]
    {
        new PoliticBuildingMotionType(idDead_g,            true,  true,  -100f),
        new PoliticBuildingMotionType(idIdle_g,            true,  true,   0f),
        new PoliticBuildingMotionType(idUpgrade_g,         true,  true,   0f),
        new PoliticBuildingMotionType(idFirstUpgrade_g,    true,  true,   0f),
        new PoliticBuildingMotionType(idAttack_g,          false, true,   0f),
        new PoliticBuildingMotionType(idTrapFire_g,        true,  true,  -100f),
        new PoliticBuildingMotionType(idTrapFireEnd_g,     true,  true,  -100f),
        new PoliticBuildingMotionType(idHideCannonWait_g,  true,  true,   0f),
        new PoliticBuildingMotionType(idHideCannonStart_g, false, true,   0f),
        new PoliticBuildingMotionType(idPowerup_g,         true,  true,   0f),
        new PoliticBuildingMotionType(idBreak_g,           true,  true,   0f),
        new PoliticBuildingMotionType(idPowerupEff_g,      true,  true,  -100f),
        new PoliticBuildingMotionType(idLoopAttack_g,      true,  true,  0f),
        new PoliticBuildingMotionType(idDamaged_g,         false, true,   0f),
        new PoliticBuildingMotionType(idRankerGuild_g,     true,  true,   0f),
        new PoliticBuildingMotionType(idDragonHowl_g,      false, true,   0f),
        new PoliticBuildingMotionType(idDragonSleep_g,     true,  true,   0f),
    };

    public static PoliticBuildingMotionType getById(int id)
    {
        // Ids outside 0 to 16, such as idViewSubModel_g (999), have no record and make this array
        // access throw IndexOutOfRangeException.
        return records_[id];
    }
    #endregion
}
