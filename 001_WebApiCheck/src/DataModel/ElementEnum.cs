// The element values under the data model's names (the same values as DamageParameter.ElementType).
namespace DataModel
{
	public static class ElementEnum
	{
		public const DamageParameter.ElementType NONE = DamageParameter.ElementType.None;
	}
}
