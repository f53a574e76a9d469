/// <summary>
/// Holds one mission hint's display data: setData stores the id and read flag, looks the id up as a
/// string key in the hint table for category, HTML place and sort order, then resolves the title
/// and category messages and a category colour. onReadFlg marks the hint read and passes its id to
/// the manager's hint holder.
/// </summary>
public class MissionHintData
{
	public int Id { get; private set; }

	public LeadMissionData.CategoryType Category { get; private set; }

	public bool ReadFlg { get; private set; }

	public string HtmlPlace { get; private set; }

	public int SortId { get; private set; }

	public string TitleMsg { get; private set; }

	public string CategoryMsg { get; private set; }

	public UnityEngine.Color CategoryBgColor { get; private set; }

	public MissionHintData()
	{
		this.clear();
	}

	public void clear()
	{
		this.Id = 0;
		this.Category = LeadMissionData.CategoryType.Other;
		this.ReadFlg = false;
		this.TitleMsg = string.Empty;
		this.CategoryMsg = string.Empty;
		this.CategoryBgColor = ColorTmp.White;
	}

	public void setData(int id, bool readFlg)
	{
		this.Id = id;
		this.ReadFlg = readFlg;

		var table = Singleton<MissionhinthtmlTableAccessor>.Instance;
		var key = id.ToString();

		var categoryId = (int)table.getCategory(key);
		this.Category = LeadMissionData.getCategory(categoryId);

		this.HtmlPlace = table.getHtmlPlace(key);
		this.SortId = (int)table.getSortId(key);

		var msgTable = Singleton<MessageTableAccessor>.Instance;
		var titleMsgId = table.getTitleMsgId(key);
		// The category message id and colour are derived from the mapped Category, so these steps
		// must follow its assignment above.
		var categoryMsgId = LeadMissionData.getCategoryMsgId(this.Category);
		this.TitleMsg = msgTable.getMessage(titleMsgId);
		this.CategoryMsg = msgTable.getMessage(categoryMsgId);
		this.CategoryBgColor = LeadMissionData.getCategoryColor(this.Category);
	}

	public void onReadFlg()
	{
		// Returning early keeps the hint holder from being notified again for a hint already
		// marked read.
		if (this.ReadFlg) return;
		this.ReadFlg = true;
		Singleton<LeadMissionManager>.Instance.HintDataHolder.onReadFlg(this.Id);
	}
}
