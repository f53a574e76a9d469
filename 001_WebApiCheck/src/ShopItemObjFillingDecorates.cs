/*
 * Fills one shop row for a decoration building. It sorts the building into statue, nature obstacle
 * or neither, then writes the name, price, image, owned count, limit text and requirement banner
 * onto the shared row. setup must run first, because it sets category_, the message and table
 * accessors and buidingGradeId_, which every later method reads. DisplayForObstacleCnt then fills
 * the possession and limit texts and updates canBuy_. Taps return through the row: the main button
 * reports buidingGradeId_ to the finish callback, and the mask button picks its message from
 * canBuy_.
 */
using UnityEngine;

public class ShopItemObjFillingDecorates : ShopItemObjFillingBase
{
	/// <summary>
	/// Display group taken from the building table category in setCategory; None gives an empty
	/// name, a null cost type, a cost of -1 and blank counters.
	/// </summary>
	private enum Category
	{
		Statue,
		Nature,
		None,
	}

	[SerializeField]
	private SimpleSprite itemImage_;
	[SerializeField]
	private SpriteText time_;
	[SerializeField]
	private SpriteText possessionNum_;
	[SerializeField]
	private SpriteText possessionText_;
	[SerializeField]
	private SpriteText timeText_;
	[SerializeField]
	private GameObject conditionObj_;
	[SerializeField]
	private UIButton conditionBg_;
	[SerializeField]
	private SpriteText conditionLabel_;
	[SerializeField]
	private SpriteText conditionMessage_;
	private UIButton bgButton_;
	[SerializeField]
	private UIButton timeButton_;
	[SerializeField]
	private UIButton possessionButton_;
	[SerializeField]
	private UIButton detailButton_;
	/// <summary>
	/// Padding added to the scaled label width when deciding whether the condition background must
	/// grow.
	/// </summary>
	private const float ConditionBgSpaceWidth_g = 24f;

	private ShopItemObjFillingDecorates.Category category_;
	private Building_gradeTableAccessor buildingGradeTable_;
	private Building_obstacles_shoppackageTableAccessor buildingObstaclesTable_;
	private ShopItemObjFillingBase.canBuyItem canBuy_;
	/// <summary>
	/// Id of the first grade, built as buildingId plus "_01"; it keys the name, cost and image
	/// lookups.
	/// </summary>
	private string buidingGradeId_;
	private ShopItemObjRoot rootOb_;
	private MessageTableAccessor msgTA;

	private void Start()
	{
		// The background button is the UIButton on the grandparent object; the possession and time
		// buttons pass their pointer input to ButtonPressHandler together with it.
		bgButton_ = transform.parent.parent.gameObject.GetComponent<UIButton>();
		possessionButton_.SetInputDelegate(delegate (ref POINTER_INFO ptr)
		{
			ButtonPressHandler(bgButton_, ref ptr);
		});
		timeButton_.SetInputDelegate(delegate (ref POINTER_INFO ptr)
		{
			ButtonPressHandler(bgButton_, ref ptr);
		});
	}

	public override void setup(string buildingId, ShopItemObjRoot rootObj, System.Action<string> finishCallback, System.Action<string> tapCallback)
	{
		// tapCallback is not kept; null goes to the base instead.
		base.setup(buildingId, rootObj, finishCallback, null);

		rootOb_ = rootObj;

		conditionObj_.SetActive(false);
		// Category must be known before the table lookups below, because the obstacle table is
		// fetched only for Nature.
		setCategory();

		msgTA = Singleton<MessageTableAccessor>.Instance;
		buidingGradeId_ = buildingId + "_01";
		buildingGradeTable_ = Singleton<Building_gradeTableAccessor>.Instance;
		if (category_ == Category.Nature) {
			// Only Nature rows get the obstacle table; getName, setLowerDescripiton and
			// pressDetailButton use it for that category.
			buildingObstaclesTable_ = Singleton<Building_obstacles_shoppackageTableAccessor>.Instance;
		}

		rootObj.setName(getName());

		string costType = getBuildCostType();
		int cost = getBuildCost();
		rootObj.setPrice(DataModel.MoneyType.getByName(costType), cost, string.Empty);

		setDetailIcon();

		// canBuy_ is assigned only here and in setLowerDescripiton, so at this point it holds the
		// value left by an earlier DisplayForObstacleCnt call, or its default. When the item is
		// not buyable, the next level at which it opens is shown; -1 means no such level remains,
		// so the state becomes MaxLevel.
		if (canBuy_ != ShopItemObjFillingBase.canBuyItem.Buy) {
			int nextlevel = nextPossibleLevel(possession_, buildingId);
			if (nextlevel != -1) {
				conditionObj_.SetActive(true);
				conditionLabel_.Text = msgTA.getMessage(@"SystemMsg_Requirements");
				conditionMessage_.Text = StringUtil.format(msgTA.getMessage(@"SystemMsg_ShopNextBuyableLevel"), nextlevel);

				float bgWidth = conditionBg_.width;
				// Worked example: a label width of 100 at scale 0.8 gives 80 + 24 = 104. Against a
				// background of 90, the background grows to 104 and the banner moves right by (104
				// - 90) / 2 = 7, half of the growth.
				float textWidth = (conditionLabel_.TotalWidth * conditionLabel_.transform.localScale.x) + ConditionBgSpaceWidth_g;

				if (textWidth > bgWidth) {
					conditionBg_.SetSize(textWidth, conditionBg_.height);
					float x = conditionObj_.transform.localPosition.x;
					float toX = x + (textWidth - bgWidth) / 2f;
					conditionObj_.transform.SetLocalPosX(toX);
				}
			} else {
				canBuy_ = ShopItemObjFillingBase.canBuyItem.MaxLevel;
			}

			rootObj.setMask(string.Empty, false);
		}

		setImage();

		// Spanish text gets scale 0.6; the scale computed from time_ is applied to all four
		// counter labels so they stay the same size.
		localizeTextScale.LangScale[] langScaleArray = {
			new localizeTextScale.LangScale("es", 0.6f)
		};
		Vector2 scale = localizeTextScale.Instance.getScale(langScaleArray, time_.transform);

		time_.transform.localScale = scale;
		possessionNum_.transform.localScale = scale;
		possessionText_.transform.localScale = scale;
		timeText_.transform.localScale = scale;
	}


	private void setCategory()
	{
		// Numeric category id from the building table, cast through int into
		// PoliticBuildingCategory.
		PoliticBuildingCategory categoryId = (PoliticBuildingCategory)(int)Singleton<BuildingTableAccessor>.Instance.getCategoryId(buildingId_);

		switch (categoryId) {
		case PoliticBuildingCategory.Charm:
			category_ = Category.Statue;
			break;
		case PoliticBuildingCategory.Obstacle:
		case PoliticBuildingCategory.ObstacleNoLawn:
			category_ = Category.Nature;
			break;
		default:
			category_ = Category.None;
			break;
		}
	}

	private string getName()
	{
		string name = null;

		switch (category_) {
		case Category.Statue:
			// Statues are named from the message id in the grade table, nature items from the
			// label in the obstacle table, and both are formatted with argument 1.
			name = msgTA.getLocalMessageFormat(buildingGradeTable_.getNameMsgId(buidingGradeId_), 1);
			break;
		case Category.Nature:
			name = msgTA.getLocalMessageFormat(buildingObstaclesTable_.getLabel(buildingId_), 1);
			break;
		default:
			name = string.Empty;
			break;
		}

		return name;
	}

	private string getBuildCostType()
	{
		string type = null;

		switch (category_) {
		case Category.Statue:
		case Category.Nature:
			// Only the first listed cost type is used; None returns null.
			type = buildingGradeTable_.getCostTypes(buidingGradeId_)[0].ToString();
			break;
		}
		return type;
	}

	private int getBuildCost()
	{
		int cost = -1;

		switch (category_) {
		case Category.Statue:
		case Category.Nature:
			ParameterTable.Array costArray = buildingGradeTable_.getCostAmounts(buidingGradeId_);
			// The cost is read as a double and truncated to int, so 1500.0 becomes 1500; None
			// returns -1.
			cost = (int)(double)costArray[0];
			break;
		}

		return cost;
	}

	/// <summary>
	/// Call after setup. It first refreshes the possession counts, which also sets canBuy_, then
	/// fills the time and limit area for the category. For Nature the current count is capped for
	/// display: with 12 current and 10 max the label reads "10/10" and the row is masked with the
	/// description message.
	/// </summary>
	public void DisplayForObstacleCnt(int curNatureNum, int maxNatureNum)
	{
		setLowerDescripiton(maxNatureNum);

		switch (category_) {
		case Category.Statue:
			timeText_.Text = string.Empty;
			time_.Text = string.Empty;
			timeButton_.gameObject.SetActive(false);

			conditionObj_.SetActive(false);

			break;
		case Category.Nature:
			timeText_.Text = msgTA.getMessage("SystemMsg_ShopPossessionText_2");
			if (curNatureNum < maxNatureNum) {
				time_.Text = StringUtil.format("{0}/{1}", curNatureNum, maxNatureNum);
			} else {
				time_.Text = StringUtil.format("{0}/{1}", maxNatureNum, maxNatureNum);
				rootOb_.setMask(msgTA.getMessage(@"SystemMsg_ShopDescriptionText"), true);
			}

			conditionObj_.SetActive(true);
			conditionLabel_.Text = msgTA.getMessage(@"SystemMsg_ShopLimitText_Title");
			conditionMessage_.Text = msgTA.getMessage(@"SystemMsg_ShopLimitText_body");

			float bgWidth = conditionBg_.width;
			float textWidth = (conditionLabel_.TotalWidth * conditionLabel_.transform.localScale.x) + ConditionBgSpaceWidth_g;

			if (textWidth > bgWidth) {
				conditionBg_.SetSize(textWidth, conditionBg_.height);
				float orgX = conditionObj_.transform.localPosition.x;
				// Unlike setup, this shift adds the padding again and moves the message label back
				// left by the same amount; a label of 104 against a background of 90 gives diff =
				// (104 - 90 + 24) / 2 = 19.
				float diff = (textWidth - bgWidth + ConditionBgSpaceWidth_g) / 2f;
				float toX = orgX + diff;
				conditionObj_.transform.SetLocalPosX(toX);
				conditionMessage_.transform.SetLocalPosX(conditionMessage_.transform.localPosition.x - diff);
			}
			break;
		default:
			timeText_.Text = string.Empty;
			time_.Text = string.Empty;
			timeButton_.gameObject.SetActive(false);
			break;
		}
	}

	private void setDetailIcon()
	{
		switch (category_) {
		case Category.Statue:
			detailButton_.gameObject.SetActive(false);
			break;
		case Category.Nature:
			detailButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(detailButton_, "nt_sys_000", pressDetailButton);
			break;
		default:
			detailButton_.gameObject.SetActive(false);
			break;
		}
	}

	private void setLowerDescripiton(int maxNatureNum)
	{
		switch (category_) {
		case Category.Statue:
			// Counts come from the politic map's building manager when one exists; otherwise
			// possession_ and possessionLimit_ keep their earlier values.
			if (ServiceLocator<PoliticMap>.Valid) {
				PoliticBuildingManager politicBuildingManager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
				if (politicBuildingManager != null) {
					possessionLimit_ = politicBuildingManager.getBuildingCountMax(buildingId_);
					possession_ = politicBuildingManager.countBuilding(buildingId_);
				}
			}

			canBuy_ = checkCanBuyItem(possession_, possessionLimit_);

			possessionNum_.Text = StringUtil.format("{0}/{1}", possession_, possessionLimit_);
			possessionText_.Text = msgTA.getMessage("SystemMsg_ShopPossessionText");

			// Reaching the limit masks the row with no message.
			if (possession_ >= possessionLimit_) {
				rootOb_.setMask(string.Empty, true);
			}
			break;
		case Category.Nature:
			if (ServiceLocator<PoliticMap>.Valid) {
				PoliticBuildingManager politicBuildingManager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
				if (politicBuildingManager != null) {
					possession_ = politicBuildingManager.countBuilding(buildingId_);
				}
			}

			possessionText_.Text = msgTA.getMessage("SystemMsg_ShopPossessionText_3");

			// A max count of 0 or less, or one at or above the map-wide nature limit, counts as no
			// per-item limit: the item stays buyable and only the owned count is shown. Example:
			// max 5, map limit 10 and 5 owned give "5/5", checkCanBuyItem(5, 5) and a mask.
			possessionLimit_ = (int)buildingObstaclesTable_.getMax_cnt(buildingId_);
			if (possessionLimit_ <= 0 || possessionLimit_ >= maxNatureNum) {
				canBuy_ = ShopItemObjFillingBase.canBuyItem.Buy;
				possessionNum_.Text = possession_.ToString();
			} else {
				canBuy_ = checkCanBuyItem(possession_, possessionLimit_);
				possessionNum_.Text = StringUtil.format("{0}/{1}", possession_, possessionLimit_);

				if (possession_ >= possessionLimit_) {
					rootOb_.setMask(string.Empty, true);
				}
			}
			break;
		default:
			possessionNum_.Text = string.Empty;
			possessionText_.Text = string.Empty;
			possessionButton_.gameObject.SetActive(false);
			break;
		}
	}

	public override void setImage()
	{
		itemImage_.autoResize = false;

		// Material and UV rectangle are looked up per grade id; if there is no material, the image
		// is left unchanged.
		buildingImageUvCache cache = ServiceLocator<buildingImageUvCache>.Instance;

		Material material = cache.getMaterial(buidingGradeId_);
		if (material == null) {
			return;
		} else {
			itemImage_.SetMaterial(material);
		}

		Rect coords = cache.getUvCoords(buidingGradeId_);
		// With autoResize off, the sprite size is set from the UV rectangle's pixel size.
		itemImage_.SetSize(coords.width, coords.height);
		itemImage_.SetUVsFromPixelCoords(coords);
	}

	public override void pressMainButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// Reports the grade id, not the building id, to the finish callback.
		ButtonFinishCallback(buidingGradeId_);
	}

	public override void pressDetailButton()
	{
		// The detail button is active only on Nature rows, which are the rows where
		// buildingObstaclesTable_ is set.
		string html_id = buildingObstaclesTable_.getHtml_id(buildingId_);
		HudMain.Instance.Generic.openHelpWindow(html_id);
	}

	public override void pressMaskButton()
	{
		// Buy does nothing; each other state opens its own message through the base class.
		switch (canBuy_) {
		case ShopItemObjFillingBase.canBuyItem.Buy:
			break;
		case ShopItemObjFillingBase.canBuyItem.EmptyLevel:
			emptyLevel();
			break;
		case ShopItemObjFillingBase.canBuyItem.MaxPossession:
			maxPossession();
			break;
		case ShopItemObjFillingBase.canBuyItem.MaxLevel:
			maxLevel();
			break;
		}
	}
}
