
/// <summary>
/// Defines the string codes for item sub-categories and maps the currency codes among them to a
/// DataModel.MoneyType.
/// </summary>
public static class ItemSubCategory
{
	public const string none_g = "none";
	public const string paramGold_g = "gold";
	public const string paramMana_g = "mana";
	public const string paramFgem_g = "fgem";
	public const string paramGem_g = "pgem";
	public const string paramExp_g = "exp";
	public const string paramGachaPt_g = "gachaPt";
	public const string paramBp_g = "bp";
	public const string paramGran_g = "gran";
	public const string paramSeasonReward_g = "season";

	public static DataModel.MoneyType getMoneyType(string subCategory)
	{
		switch(subCategory) {
		case paramGold_g: return DataModel.MoneyType.Gold;
		case paramMana_g: return DataModel.MoneyType.Mana;
		case paramGem_g:  return DataModel.MoneyType.Gem;
		// Both gem codes map to the same money type.
		case paramFgem_g: return DataModel.MoneyType.Gem;
		case paramGran_g: return DataModel.MoneyType.Gran;
		// The codes exp, gachaPt, bp, season and none, any other string, and a null string all get
		// null. The match is exact and case-sensitive.
		default: return null;
		}
	}

	public static bool hasMoneyType(string subCategory)
	{
		return (null != getMoneyType(subCategory)) ? true : false;
	}
}
