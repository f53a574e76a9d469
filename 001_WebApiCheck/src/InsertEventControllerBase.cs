///=========================================================
/// InsertEventSequencer の 操作を担当するクラス
///=========================================================
public class InsertEventControllerBase
{
    /// <summary>
    /// Set by setup(); derived controllers act on the sequencer through it.
    /// </summary>
    protected InsertEventSequencer sequencer_;

    public InsertEventControllerBase()
    {}

    /// <summary>
    /// Must run before a derived controller uses sequencer_.
    /// </summary>
    public virtual void setup(InsertEventSequencer inSequencer)
    {
        sequencer_ = inSequencer;
    }
}
