/*
 * Fills one shop row for a building at its first grade. setup appends "_01" to the building id to
 * get the grade id, then writes the name, cost, build time, possession count, demand message and
 * image into the row, and settles the purchase state in canBuy_. The press handlers read canBuy_,
 * buidingGradeId_ and isSufficientResource_, so they act on whatever the last setup call left
 * there. Start finds the UIButton two levels up the hierarchy and routes input on the possession
 * and time labels to it, so taps on those labels act as taps on the row background.
 */
using System;
using UnityEngine;
using DataModel;

public class ShopItemObjFillingProducts : ShopItemObjFillingBase
{
	//=========================================================================================

	//	メンバー.

	//=========================================================================================


	/// <summary>
	/// ShopItemObjFillingProducts.cs, setup()から使用.
	/// グループ切り替えボタンのすべての名前の語尾が"_xx"（番号）で作るられているので、その語尾を作るための名前.
	/// </summary>
#pragma warning disable 0414 // private readonly約束
	static private readonly string detailButtonNameFormat_ = "shopItemDetailBtn_{0}";
#pragma warning restore 0414


	//=========================================================================================

	//	定数.

	//=========================================================================================


	/// <summary>
	/// 需要見出し右のスペースのピクセル単位での長さ.
	/// </summary>
	private const float ConditionBgSpaceWidth_g = 24.0f;


	//=========================================================================================

	//	SerializeField.

	//=========================================================================================

	// 建物アイコン.
	[SerializeField] private SimpleSprite itemImage_ = null;
	// 建造時間.
	[SerializeField] private SpriteText time_ = null;
	// 保有数.
	[SerializeField] private SpriteText possessionNum_ = null;
	// 「保有数」というテキストの表示オブジェ.
	[SerializeField] private SpriteText possessionText_ = null;
	// 時間という単位の表示オブジェ.
	[SerializeField] private SpriteText timeText_ = null;
	// 詳細ボタン.
	[SerializeField] private UIButton detailButton_ = null;
	// 需要見出しの背景.
	[SerializeField] private UIButton conditionBg_ = null;
	// 表示非表示用の需要のオブジェクト.
	[SerializeField] private GameObject conditionObj_ = null;
	// 需要の内容.
	[SerializeField] private SpriteText conditionMessage_ = null;
	// 需要見出し.
	[SerializeField] private SpriteText labelText_ = null;
	// 時間ボタン.
	[SerializeField] private UIButton timeButton_ = null;
	// 保有数ボタン.
	[SerializeField] private UIButton possessionButton_ = null;


	/// <summary>
	/// Row background button, found in Start on the grandparent object; pressMainButton reads the
	/// name of its parent, so Start must have run before a purchase.
	/// </summary>
	private UIButton bgButton_;
	private Building_gradeTableAccessor buildingGradeTable_;
	/// <summary>
	/// Purchase state from checkCanBuyItem, which setup may override to MaxLevel or ZeroCapacity;
	/// only Buy lets pressMainButton proceed, and pressMaskButton picks its reaction from it.
	/// </summary>
	private ShopItemObjFillingBase.canBuyItem canBuy_;
	/// <summary>
	/// Grade id of the first grade, the building id plus "_01"; used for the name, cost, time and
	/// image lookups and handed to the finish callback.
	/// </summary>
	private string buidingGradeId_;
	/// <summary>
	/// Result of rootObj.setPrice; it is combined with canBuy_ to tell the detail view whether the
	/// row can be bought.
	/// </summary>
	private bool isSufficientResource_;



	//=========================================================================================

	//	Methods.

	//=========================================================================================

	/// <summary>
	/// Start.
	/// </summary>
	private void Start()
	{
		// ----------
		// ShopItemObjFillingBaseで使うので自身のコンポーネントから除外している.
		// ボタンコンポーネントを検索したくないので自身から取得しない.
		// ----------
		bgButton_ = transform.parent.parent.gameObject.GetComponent<UIButton>();

		// ------------------------------
		possessionButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			// Pointer info is forwarded as if it came from the background button, so the base
			// class handles the press once for the whole row.
			ButtonPressHandler(bgButton_, ref ptr);
		});

		// ------------------------------
		timeButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			ButtonPressHandler(bgButton_, ref ptr);
		});
	}



	/// <summary>
	/// ボタンの情報を埋めるコールバック関数.
	/// </summary>
	public override void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> finishCallback, Action<string> tapCallback)
	{
		// ベース.
		base.setup(buildingId, rootObj, finishCallback, null);


		buildingGradeTable_ = Singleton<Building_gradeTableAccessor>.Instance;

		BuildingTableAccessor table = Singleton<BuildingTableAccessor>.Instance;


		// ----------------------------------------
		// 名前の設定.
		buidingGradeId_ = buildingId + "_01";
		rootObj.setName(Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(
			buildingGradeTable_.getNameMsgId(buidingGradeId_),
			1
		));


		// ----------------------------------------
		// コストの設定.
		int amount = 0;

		// Labor-category buildings are priced by how many labor houses already exist: with 3
		// built, the gem-for-builder table is read at key "4", the price of the next house. Other
		// categories take the first cost amount of the grade.
		if ((PoliticBuildingCategory)(int)table.getCategoryId(buildingId_) == PoliticBuildingCategory.labor)
		{
			Gem_for_builderTableAccessor gem_forBuilderTableAccessor = Singleton<Gem_for_builderTableAccessor>.Instance;
            var LaborHouses_Count = ServiceLocator<PoliticMap>.Instance.BuildingManager.LaborHouses.Count;
			amount = (int)(gem_forBuilderTableAccessor.getGem((LaborHouses_Count + 1).ToString()));
		}
		else
		{
			ParameterTable.Array costs = buildingGradeTable_.getCostAmounts(buidingGradeId_);
			amount = (int)((double)costs[0]);
		}

		// In both branches the currency comes from the first cost type of the grade, so a labor
		// building's gem-table amount is shown in that currency.
		string moneyTypeString = buildingGradeTable_.getCostTypes(buidingGradeId_)[0].ToString();
		// 所持してるリソースにある場合はtrueが返る.
		isSufficientResource_ = rootObj.setPrice(
			MoneyType.getByName(moneyTypeString),
			amount,
			string.Empty,
			-1);


		// ----------------------------------------
		// 時間の設定.
		float timeCost = buildingGradeTable_.getTimeCost_seconds(buidingGradeId_);
		// A zero build time shows the "none" message instead of a formatted duration.
		if (timeCost == 0)
		{
			time_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_None");
		}
		else
		{
			time_.Text = Singleton<TimeFormatter>.Instance.shieldFormatTimeSpan_DH_to_S(timeCost);
		}


		// 指定建物が制限をかされているか確認する.
		if (ServiceLocator<PoliticMap>.Valid)
		{
			PoliticBuildingManager buildingManager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
			if (buildingManager != null)
			{
				// Limit and count are refreshed only when a map and a building manager exist;
				// otherwise possessionLimit_ and possession_ keep their earlier values when
				// checkCanBuyItem reads them.
				possessionLimit_ = buildingManager.getBuildingCountMax(buildingId);
				possession_ = buildingManager.countBuilding(buildingId);
			}
		}
		canBuy_ = checkCanBuyItem(possession_,possessionLimit_);


		// ----------------------------------------
		// 「保有数」と「時間」はテキストで表示するが、
		// LanguageAssetなので、外部でテキストを設定しておく.
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		possessionNum_.Text = StringUtil.format(message.getMessage("SystemMsg_ShopPossessionNumber"), possession_, possessionLimit_);
		possessionText_.Text = message.getMessage("SystemMsg_ShopPossessionText");
		timeText_.Text = message.getMessage("SystemMsg_Hours2");



		// ----------------------------------------
		// 需要の設定.
		// カテゴリIDで分岐することにした建物名では判断しない.

		// 選択しているアイテムを表示期間でIDをひっぱり値を取得してカテゴリーの名前を取得する.
		PoliticBuildingCategory category = (PoliticBuildingCategory)(int)table.getCategoryId(buildingId);
		// The category name string drives the branches below through substring tests on "Maker"
		// and "Monster".
		string buildingCategoryName = PoliticBuildingCategoryConv.categoryToString( category );

		// 需要を初期化する.
		conditionObj_.SetActive(false);

		// 保有数の個数がマックスでない場合.
		if (canBuy_ != ShopItemObjFillingBase.canBuyItem.Buy)
		{
			// When the row cannot be bought, nextPossibleLevel gives the level at which another
			// one opens up. A result of -1 means no level does; the state then becomes MaxLevel
			// and no demand text is shown.
			int nextLevel = nextPossibleLevel(possession_ , buildingId );
			if (nextLevel != -1)
			{
				conditionObj_.SetActive(true);
				conditionMessage_.Text = StringUtil.format(message.getMessage("SystemMsg_ShopNextBuyableLevel"), nextLevel);
			}
			else
			{
				//これ以上建築できないとき nextBuildingLevel == -1 

				canBuy_ = ShopItemObjFillingBase.canBuyItem.MaxLevel;
			}
			// In this branch the row is masked in both outcomes, with no mask text.
			rootObj.setMask(string.Empty, false);
		}
		// 建てられる建物がメーカー系の場合.
		else if (buildingCategoryName.Contains("Maker") && !buildingCategoryName.Contains("Monster"))
		{
			// The currency is the text before "Maker" in the category name, for example "AbcMaker"
			// gives "Abc". If that wallet has zero capacity, the row is blocked as ZeroCapacity,
			// masked, and shows the tank message with that currency's name.
			string makerMoneyName = buildingCategoryName.Substring(0, buildingCategoryName.IndexOf("Maker"));
			MoneyType makerMoneyType = MoneyType.getByName(makerMoneyName);
			if (UserDataHolder.Own.Status.getWallet(makerMoneyType).Capacity == 0)
			{
				canBuy_ = ShopItemObjFillingBase.canBuyItem.ZeroCapacity;

				conditionObj_.SetActive(true);
				conditionMessage_.Text = StringUtil.format(message.getMessage("SystemMsg_ShopBuyableTank"), message.getMessage(makerMoneyType.MessageId));
				rootObj.setMask(string.Empty, false);
			}
		}
		// それ以外.
		else
		{
			// 石油が上限だというのを判断できるメソッドを求めたら無いのでパラメータを判断する.
			if ((moneyTypeString == MoneyType.Gran.Name) && !UserDataHolder.Own.Status.isSaveGran())
			{
				// Rows paid in Gran while isSaveGran reports false get the same ZeroCapacity
				// block, mask and message as the maker case, naming Gran.
				canBuy_ = ShopItemObjFillingBase.canBuyItem.ZeroCapacity;

				conditionObj_.SetActive(true);
				conditionMessage_.Text = StringUtil.format(message.getMessage("SystemMsg_ShopBuyableTank"), message.getMessage(MoneyType.Gran.MessageId));
				rootObj.setMask(string.Empty, false);
			}
		}

		// setImage runs after buidingGradeId_ is set because it looks the image up by that id.
		setImage();



		// ----------------------------------------
		// 詳細ボタンの設定.
		detailButton_.gameObject.name = StringUtil.format(detailButtonNameFormat_, buildingId);
		// Only a TAP event opens the detail view; other pointer events on the detail button are
		// ignored.
		detailButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
			{
				return;
			}
			pressDetailButton();
		});


		// ----------------------------------------
		// サイズ調整.
		// 需要の文字の元の長さ: 63.
		// 需要の文字の本来のスケール: (1.0f, 1.0f, 1.0f).
		labelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Requirements");

		// 見出しが背景に収まらない時は背景を広げる.
		float conditionBgWidth = conditionBg_.width;
		// The needed width is the heading's rendered width plus the 24-pixel margin. For example,
		// TotalWidth 90 at scale 1 gives 114. Against a 100-wide background, the background grows
		// to 114 and lengthRatio is (114 - 100 + 24) / 2 = 19. The demand object then moves 19
		// right and the message's local x drops by 19.
		float textWidth = labelText_.TotalWidth * labelText_.transform.localScale.x + ShopItemObjFillingProducts.ConditionBgSpaceWidth_g;
		if (textWidth > conditionBgWidth)
		{
			conditionBg_.SetSize(textWidth, conditionBg_.height);

			Vector3 condPos = conditionObj_.transform.localPosition;

			float offsetX = condPos.x;
			float lengthRatio = (textWidth - conditionBgWidth + ShopItemObjFillingProducts.ConditionBgSpaceWidth_g) / 2.0f;
			float posXValue = offsetX + lengthRatio;
			conditionObj_.transform.SetLocalPosX(posXValue);

			conditionMessage_.transform.SetLocalPosX(conditionMessage_.transform.localPosition.x - lengthRatio);
		}


		// ----------
		// このシーンは建設コスト条件?がひとつだけなので、スペイン語もそんなに長くならない.
		// (合計にして個別で15%アップになっているので条件が重なると改変必要かも).
		// ----------
		localizeTextScale.LangScale[] scale = new localizeTextScale.LangScale[] {
			new localizeTextScale.LangScale("es", 0.6f)
		};
		// One scale, taken from time_ with a 0.6 factor for Spanish, is applied to all four labels
		// so they stay the same size.
		Vector2 scale2 = localizeTextScale.Instance.getScale(scale, time_.transform);
		time_.transform.localScale = scale2;

		possessionNum_.transform.localScale = scale2;
		possessionText_.transform.localScale = scale2;
		timeText_.transform.localScale = scale2;
	}



	/// <summary>
	/// 画像の設定.
	/// </summary>
	public override void setImage()
	{
		// リサイズ管理は不要.
		itemImage_.autoResize = false;


		// ----------------------------------------
		buildingImageUvCache buildingImageUvCache = ServiceLocator<buildingImageUvCache>.Instance;

		Material material = buildingImageUvCache.getMaterial(buidingGradeId_);
		if (material == null)
		{
			return;
		}
		itemImage_.SetMaterial(material);


		Rect uv = buildingImageUvCache.getUvCoords(buidingGradeId_);
		itemImage_.SetSize(uv.width, uv.height);
		itemImage_.SetUVsFromPixelCoords(uv);
	}



	//-----------------------------------------------------------------------------------------


	/// <summary>
	/// 実行ボタンが押下時のコールバック.
	/// </summary>
	public override void pressMainButton()
	{
		// Only the Buy state proceeds. It plays the click sound, passes the grade id to the finish
		// callback, then calls the insert-event manager with the name of the background button's
		// parent.
		if (canBuy_ == ShopItemObjFillingBase.canBuyItem.Buy)
		{
			var clickSe = ServiceLocator<SoundPlayer>.Instance;
			clickSe.sePlay("nt_sys_000");

			ButtonFinishCallback(buidingGradeId_);

            var insert = Singleton<InsertEventUIManager>.Instance;
            insert.call(bgButton_.transform.parent.gameObject.name);
        }
	}


	/// <summary>
	/// 詳細ボタンが押下時のコールバック.
	/// </summary>
	public override void pressDetailButton()
	{
		// The detail view gets true only when the row is buyable and the price was within the
		// resources held.
		toDetail(buidingGradeId_, canBuy_ == ShopItemObjFillingBase.canBuyItem.Buy && isSufficientResource_);
	}


	/// <summary>
	/// マスク部分が押下時のコールバック.
	/// </summary>
	public override void pressMaskButton()
	{
		// Buy needs nothing here. The three limit states defer to base-class handlers, and
		// ZeroCapacity plays a sound and shows a one-button window naming the building.
		switch (canBuy_)
		{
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
			// 容量が足りないとき.
			case ShopItemObjFillingBase.canBuyItem.ZeroCapacity:
				{
					var clickSe = ServiceLocator<SoundPlayer>.Instance;
					clickSe.sePlay("nt_sys_001");

					MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
					string title = msgTable.getMessage("WindowMsg_348_Title");
					string body = StringUtil.format(msgTable.getMessage("WindowMsg_348_Body"),
						msgTable.getMessageInSentence(buildingGradeTable_.getNameMsgId(buidingGradeId_), 1));
					string okMsg = msgTable.getMessage("WindowMsg_OK");

					// PopupCommonで対応できるので、プレハブない.
					commonWindow.pushOneButtonWindow(title, body, okMsg, null, null, 0.0f, null);
					break;
				}
			default:
				break;
		}
	}
}
