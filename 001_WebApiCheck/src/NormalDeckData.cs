/// <summary>
/// Loads monster IDs and then anima data from one HashAccessor, and Clear resets both the deck data
/// and the anima data.
/// </summary>
public class NormalDeckData : DeckDataWithAnima
{
    public NormalDeckData(string name, int maxSlotSize) : base(name, maxSlotSize)
    {
    }

    public override void LoadData(HashAccessor ha)
    {
        this.setMonsterIds(ha);
        this.SetAnimaData(ha);
    }

    public override void Clear()
    {
        this.clearDeckData();
        this.ClearAnima();
    }
}
