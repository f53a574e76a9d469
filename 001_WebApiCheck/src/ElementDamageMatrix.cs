// The element damage ratios of the element_damage_matrix table: [row element, column element], rows keyed and columns named by the element in lower case.
public class ElementDamageMatrix
{
	private readonly Element_damage_matrixTableAccessor table_ = Singleton<Element_damage_matrixTableAccessor>.Instance;

	public double this[DamageParameter.ElementType row, DamageParameter.ElementType column]
	{
		get
		{
			string key = row.ToString().ToLower();
			switch (column)
			{
			case DamageParameter.ElementType.Fire: return table_.getFireDouble(key);
			case DamageParameter.ElementType.Water: return table_.getWaterDouble(key);
			case DamageParameter.ElementType.Wind: return table_.getWindDouble(key);
			case DamageParameter.ElementType.Dark: return table_.getDarkDouble(key);
			case DamageParameter.ElementType.Light: return table_.getLightDouble(key);
			default: return table_.getNoneDouble(key);
			}
		}
	}
}
