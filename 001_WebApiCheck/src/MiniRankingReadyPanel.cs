/*
 * Builds the mini ranking panel shown in ready or matching mode. FirstSetup runs first. It creates
 * the hidden rule balloon and fills the titles, descriptions and rule icons. It also sets the
 * header for the mode, hides the copy and edit buttons and creates the map layout item. Last, it
 * starts the setLeagueBattleLayout coroutine. That coroutine holds a loading panel and an input
 * lock. It reloads the owner's map if needed, then runs two RPC requests one after the other,
 * waiting on a flag for each. After that it enables the copy and edit buttons and releases the
 * lock. SetupPerPushedTab fills the term text apart from this. The fields infoList, ruleIconDict_
 * and curRuleIconGo_ carry state between the request callbacks, the button delegates and the
 * balloon toggling.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MiniRankingReadyPanel : MonoBehaviour
{
	/// <summary>
	/// Passed to the layout item's setIds in initLeagueMapItem.
	/// </summary>
	public static readonly int mapManageId = 21 ;
	
	[SerializeField]
	private SpriteText titleText;
	[SerializeField]
	private SpriteText ruleTitleText;
	[SerializeField]
	private SpriteText emptyRuleText;
	[SerializeField]
	private UIButton detailBtn;
	[SerializeField]
	private UIScrollList ruleIconScrollList_;
	[SerializeField]
	private Transform ruleDetailBalloonRoot_;
	[SerializeField]
	private SpriteText termTitle;
	[SerializeField]
	private SpriteText term;
	[SerializeField]
	private SpriteText ruleDescription1;
	[SerializeField]
	private SpriteText ruleDescription2;
	[SerializeField]
	private SpriteText ruleDescription3;
	[SerializeField]
	private SpriteText ruleDescription4;
	[SerializeField]
	private Transform mapLayout;
	[SerializeField]
	private UIButton copyBtn;
	[SerializeField]
	private UIButton editBtn;
	[SerializeField]
	private SpriteText headerText;
	[SerializeField]
	private SpriteText fotterText;
	[SerializeField]
	private Transform mapLayoutItemPos;
	
	private MapLayoutSelectItem item;
	/// <summary>
	/// The raw "info" table from getLayoutInfoAll. It stays null until that request succeeds. The
	/// copy button's delegate reads it at tap time.
	/// </summary>
	private Hashtable infoList;
	
	
	
	private BattleRuleData ruleData_;
	/// <summary>
	/// Keyed by the icon object, not its holder. openRuleDetailBalloon receives the icon and looks
	/// up its data here.
	/// </summary>
	private Dictionary<GameObject, BattleRuleData.RuleIconData> ruleIconDict_;
	private BattleRuleBalloonController ruleDetailCtrl_;
	/// <summary>
	/// The icon whose balloon is open, or null. Tapping the same icon again hides the balloon.
	/// </summary>
	private GameObject curRuleIconGo_;
	
	private MiniRankingStoryData storyData_;
	
	/// <summary>
	/// canCopy checks these ids in this order. The first one that is in the layout info and not
	/// flagged unavailable or attacked allows copying.
	/// </summary>
	private int[] canSelectMap = { 1, 2, 3, 11, 12, 13 };
	
	public void FirstSetup(Action setDisactiveRootObj, Action setActiveRootObj, QuestSelectDataHolder.MiniRankingData.LeagueType type, ViewMode mode, Action setHeader, BattleRuleData ruleData, int deckCost, int infoId, ChampionLeagueData championLeagueData)
	{
		// A positive infoId creates story data. That switches the title to the story title with a
		// 400 width limit and wires the detail button to the story window. Otherwise the rule
		// title is used with a 600 width limit and the detail button is hidden.
		if(infoId > 0)
			storyData_ = new MiniRankingStoryData(infoId);
		else
			storyData_ = null;
		
		// ルール関連情報の初期化
		ruleData_ = ruleData;
		// The balloon is created once and starts hidden. openRuleDetailBalloon fills and shows it
		// later.
		ruleDetailCtrl_ = new BattleRuleBalloonController();
		ruleDetailCtrl_.create(ruleDetailBalloonRoot_);
		ruleDetailCtrl_.setLimitWorldPos(9563, 10448);
		ruleDetailCtrl_.hide();
        
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		// For an empty rule set the regulation heading is left blank.
		ruleTitleText.Text = ruleData_.isEmptyRule() == false
		                     ? msgTable.getMessage("MiniRankingMsg_RegulationDetail") : string.Empty;
		detailBtn.Text = msgTable.getMessage("MiniRankingMsg_Btn_Detail");
		termTitle.Text = msgTable.getMessage("MiniRankingMsg_BattleTermsLabel");
		
		setupDescription(championLeagueData);
		
		string titleStr = string.Empty;
		float titleMaxWidth = 0;
		if(storyData_ != null)
		{
			titleStr = storyData_.Title;
			titleMaxWidth = 400;
			HudUtil.setButtonDelegate(detailBtn, "nt_sys_000", openStoryWindow, false);
		}
		else
		{
			titleStr = getRuleTitle(type, championLeagueData);
			titleMaxWidth = 600;
			detailBtn.gameObject.SetActive(false);
		}
		
		titleText.Text = titleStr;
		// The size is computed before scaling, so the clamp to titleMaxWidth works on the new
		// text.
		titleText.CalcSize();
		localizeTextScale.setScaleForClampWidth(titleText, titleMaxWidth, 0.91f);
		
		// ルールアイコンの作成
		createRuleIcons(ruleData_.getRuleIconDataList(deckCost));
		
		// Ready mode hides the footer. Matching mode sets both header and footer text.
		switch(mode)
		{
		case ViewMode.Ready:
			headerText.Text = msgTable.getMessage("MiniRankingMsg_ReadyMapHeader");
			fotterText.gameObject.SetActive(false);
			break;
		case ViewMode.Matching:
			headerText.Text = msgTable.getMessage("MiniRankingMsg_MachingMapHeader");
			fotterText.Text = msgTable.getMessage("MiniRankingMsg_MachingMapfooter");
			break;
		}
		
		// Copy and edit start disabled and hidden. setCopyBtn and setEditBtn show them only after
		// the coroutine's requests finish.
		copyBtn.Text = msgTable.getMessage("MiniRankingMsg_Btn_CopyMap");
		copyBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		copyBtn.gameObject.SetActive(false);
		
		editBtn.Text = msgTable.getMessage("MiniRankingMsg_Btn_EditMap");
		editBtn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		editBtn.gameObject.SetActive(false);
		
		
		// The layout item is placed at the origin under mapLayoutItemPos and initialised before
		// the coroutine gets it.
		var layoutItemPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mapLayoutItem");
		var obj = Instantiate(layoutItemPrefab) as GameObject;
		obj.transform.parent = mapLayoutItemPos;
		obj.transform.localPosition = Vector3.zero;
		item = obj.GetComponent<MapLayoutSelectItem>();
		item.init();
		
		StartCoroutine(setLeagueBattleLayout(item, setDisactiveRootObj, setActiveRootObj, mode, setHeader));
		
		if (mode == ViewMode.Ready)
		{
			StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open( OneTimeGuideManager.Type.MiniRankingReady, null, null));
		}
		
		localizeTextScale.Instance.scalingTextToButton(termTitle.transform.parent.GetComponent<UIButton>(), termTitle, 8.0f);
	}
	
	public enum ViewMode
	{
		Ready,
		Matching,
	}
	
	/// <summary>
	/// For each building id under "list", the element type from "attr" is applied to the matching
	/// building only when end_at is earlier than server time. For example, end_at 100 with server
	/// time 200 is applied. A null result returns at once.
	/// </summary>
	private void getLeagueElementCallback(HashAccessor ha)
	{
		if(ha == null)
			return;
		PoliticMap politic = ServiceLocator<PoliticMap>.Instance;
		HashAccessor hashVal;
		HashAccessor listHash = ha["list"];
		List<string> userBuildingIdList = listHash.getKeyList();
		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
		long serverSec = clockTimer.ServerSec;
		
		for(int i = 0; i < userBuildingIdList.Count ; i++)
		{
			string userBuildingId = userBuildingIdList[i];
			hashVal = listHash[userBuildingId];
			
			int elementType = hashVal.getInt("attr");
			
			int endAt = hashVal.getInt("end_at");
			
			if(endAt < serverSec)
			{
				// Ids with no matching building are skipped.
				PoliticBuilding building = politic.BuildingManager.Buildings.Find(x => x.UserBuildingId  == userBuildingId);
				if(null != building)
					building.MiniRankingElementType =  (DamageParameter.ElementType)elementType;
			}
		}
	}
	
	public void SetupPerPushedTab(long readyStartTime, long matchingStartTime)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		TimeFormatter timeFormat = Singleton<TimeFormatter>.Instance;
		// Both arguments are unix times, converted to dates and written into the term message as
		// start and end.
		var startDate = ClockTimer.getDateTimeByUnixTime(readyStartTime);
		var endDate = ClockTimer.getDateTimeByUnixTime(matchingStartTime);
		term.Text = StringUtil.format(msgTable.getMessage("MiniRankingMsg_BattleTerms"), timeFormat.formatDateTime_YMDHM(startDate), timeFormat.formatDateTime_YMDHM(endDate));
	}
	
	
	IEnumerator setLeagueBattleLayout(MapLayoutSelectItem item, Action setDisactiveRootObj, Action setActiveRootObj, ViewMode mode, Action setHeader)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		
		// The loading panel and input lock stay on through both requests and are released only at
		// the end of the coroutine.
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		
		PoliticMap map = PoliticMap.Instance;
		// The owner's map is reloaded when no map is shown or another user's map is. The header is
		// then replaced, and setHeader rebuilds it.
		if(null == map || map.OwnerUser != UserDataHolder.Own) // 自分のマップが表示されていなければ読み込み直す
		{
			yield return StartCoroutine( ServiceLocator<PoliticMapLoader>.Instance.LoadMyMapToMiniRankingTopInReady() );
			
			// 画面上部の表示書き換え（ボタンの再設定含む）
			HudMain.Instance.replaceLayout("header", null);
			setHeader.Invoke();
		}
		
		// マップ情報の取得
		HashAccessor infoListHa = null;
		bool isWait = true;
		// A null result clears isWait and leaves infoListHa null, so the loop below ends and input
		// is unlocked.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			client.getLayoutInfoAll(result =>
			                        {
				// serverAPIから情報取れなったら
				if(result == null)
				{
					isWait = false;
					return;
				}
				
				HashAccessor ha =  new HashAccessor( (Hashtable)result );
				infoList = ha.getHash( "info", new Hashtable() );
				
				infoListHa = new HashAccessor( infoList );
				isWait = false;
			});
		});
		// Polls once per frame until the callback clears isWait.
		while(isWait)
			yield return null;
		
		// infoListHa is still null here if the request failed.
		initLeagueMapItem(item, infoListHa,  mode);
		
		// 要塞情報の取得
		isWait = true;
		// The element request starts only after the layout request has returned. Its callback
		// always clears isWait, so the wait ends on failure too.
		getLeagueElementList((HashAccessor ha) => {
			getLeagueElementCallback(ha);
			isWait = false;
		});
		while(isWait)
			yield return null;
		
		
		// canCopy needs the layout info, so copy availability is decided only after both requests.
		bool canCopyMap = canCopy(infoListHa);
		setCopyBtn(canCopyMap, item, mode);
		setEditBtn(item, setDisactiveRootObj, setActiveRootObj, mode);
		
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
	}
	
	/// <summary>
	/// Returns false for null info. Status is tested bitwise, so a map with either the InAvailable
	/// or the Attacked flag set is skipped.
	/// </summary>
	private bool canCopy(HashAccessor infoListHa)
	{
		if(infoListHa == null)
			return false;
		
		foreach(var id in canSelectMap)
		{
			if(infoListHa.hasKey(id.ToString()) == false)
				continue;
			
			var edit = PoliticMap.Instance.Edit;
			PoliticMapEdit.MapStatus status = edit.getMapStatus(id);
			if( (PoliticMapEdit.MapStatus.InAvailable & status) > 0 || (PoliticMapEdit.MapStatus.Attacked & status) > 0 )
				continue;
			
			return true;
		}
		return false;
	}
	
	private void initLeagueMapItem(MapLayoutSelectItem item, HashAccessor infoListHa, ViewMode mode)
	{
		item.setIds(mapManageId);
		item.updateLayoutItem(infoListHa);
		
		// In matching mode, a map whose status allows no edit gets its thumbnail text emptied and
		// unset.
		if(mode == ViewMode.Matching && item.isMapStatusNoEdit())
		{
			item.setThumbnailTextEmptyAndUnset();
		}
	}
	
	/// <summary>
	/// Matching mode hides the button. Ready mode shows it, but it is enabled and wired only when
	/// canCopyMap is true; otherwise it keeps the disabled state from FirstSetup.
	/// </summary>
	private void setCopyBtn(bool canCopyMap, MapLayoutSelectItem item, ViewMode mode)
	{
		if(mode == ViewMode.Matching)
		{
			copyBtn.gameObject.SetActive(false);
			return;
		}
		
		copyBtn.gameObject.SetActive(true);
		if(canCopyMap)
		{
			copyBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			
			OpenLeagueCopyMapWindowButton btn = copyBtn.GetComponent<OpenLeagueCopyMapWindowButton>();
			if(btn == null)
				return;
			
			// The delegate reads the infoList field when tapped, not when wired.
			HudUtil.setButtonDelegate(copyBtn.GetComponent<UIButton>(), "nt_sys_000", () => {
				btn.openSelectMapWindow(item, infoList);
			}, false);
		}
		
	}
	
	private void setEditBtn(MapLayoutSelectItem item, Action setDisactiveRootObj, Action setActiveRootObj, ViewMode mode)
	{
		// Matching mode hides the edit button. Ready mode always enables it.
		if(mode == ViewMode.Matching)
		{
			editBtn.gameObject.SetActive(false);
			return;
		}
		
		editBtn.gameObject.SetActive(true);
		editBtn.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		EditMapLayoutButton btn = editBtn.GetComponent<EditMapLayoutButton>();
		if(btn == null)
			return;
		
		// The callback passed to editMap frees the map's mini ranking element balloon.
		Action editActive = ()=> 
		{ 
			btn.editMap(item, setDisactiveRootObj, setActiveRootObj, null, l => PoliticMap.Instance.Edit.freeMinirankingElementBalloon(), false );
		};
		
		HudUtil.setButtonDelegate(editBtn.GetComponent<UIButton>(), "nt_sys_000", editActive, false);
	}
	
	
	
	private void createRuleIcons(List<BattleRuleData.RuleIconData> iconDataList)
	{
		// A null or empty list shows the no-regulation text. The dictionary is still created, so
		// later ContainsKey calls work.
		if(iconDataList == null || iconDataList.Count <= 0)
		{
			emptyRuleText.gameObject.SetActive(true);
			emptyRuleText.Text = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_NoRegulation");
			ruleIconDict_ = new Dictionary<GameObject, BattleRuleData.RuleIconData>();
			return;
		}
		
		emptyRuleText.gameObject.SetActive(false);
		
		ruleIconDict_ = new Dictionary<GameObject, BattleRuleData.RuleIconData>();
		
		int IconWidth = 57;
		var iconResource = SceneResources.load<GameObject>("ruleIcon");
		var maskResource = SceneResources.load<GameObject>("mask");
		for(int i = 0; i < iconDataList.Count; i++)
		{
			var iconData = iconDataList[i];
			// Each holder groups an icon with a clear button of the same 57-unit size. The button
			// takes the taps for that icon.
			var holder = new GameObject("iconItem");
			
			var icon = Instantiate(iconResource) as GameObject;
			var iconSprite = icon.GetComponent<PackedSprite>();
			iconSprite.PlayAnim(iconData.getIconName());
			iconSprite.SetSize(IconWidth, IconWidth);
			iconSprite.CalcSize();
			var iconTransform = icon.transform;
			iconTransform.parent = holder.transform;
			iconTransform.localPosition = Vector3.zero;
			
			var mask = Instantiate(maskResource) as GameObject;
			var maskBtn = mask.GetComponent<UIButton>();
			maskBtn.SetSize(IconWidth, IconWidth);
			maskBtn.CalcSize();
			maskBtn.SetColor(ColorTmp.Clear);
			var maskTransform = maskBtn.transform;
			maskTransform.parent = holder.transform;
			maskTransform.localPosition = Vector3.back;
			
			ruleIconDict_.Add(icon, iconData);
			
			// With more than 5 icons, each holder goes into the scroll list and uses the list
			// delegate. With 5 or fewer, they are placed in a centred row.
			if(iconDataList.Count > 5)
			{
				arrangeIconForScrollList(holder);
				HudUtil.setListButtonDelegate(maskBtn, "nt_sys_000", () => openRuleDetailBalloon(icon));
			}
			else
			{
				arrangeIconForPosition(holder, IconWidth, i, iconDataList.Count);
				HudUtil.setButtonDelegate(maskBtn, "nt_sys_000", () => openRuleDetailBalloon(icon), false);
			}
		}
	}
	
	private void arrangeIconForScrollList(GameObject icon)
	{
		icon.AddComponent<UIListItemContainer>();
		ruleIconScrollList_.AddItem(icon);
	}
	
	private void arrangeIconForPosition(GameObject icon, int iconWidth, int index, int length)
	{
		float space = ruleIconScrollList_.itemSpacing;
		// The offset from centre is step × (index − (length−1)/2), where step = width + spacing.
		// With 3 icons the offsets are −1, 0 and +1 step. With 4 icons they are −1.5, −0.5, 0.5
		// and 1.5 steps.
		float diffX = (iconWidth + space) * (index - (float)(length-1)/2);
		
		var trans = icon.transform;
		trans.parent = ruleIconScrollList_.transform;
		trans.localPosition = new Vector3(diffX, 0, -1f);
	}
	
	private void openRuleDetailBalloon(GameObject iconGo)
	{
		// Unknown objects are ignored. Tapping a different icon clears and refills the open
		// balloon instead of hiding it.
		if(ruleIconDict_.ContainsKey(iconGo))
		{
			// 詳細が表示されてなければ・・表示に
			if(iconGo != curRuleIconGo_)
			{
				var iconData = ruleIconDict_[iconGo];
				ruleDetailCtrl_.clear();
				ruleDetailCtrl_.setup(iconData, ruleData_, iconGo.transform);
				ruleDetailCtrl_.show();
				
				curRuleIconGo_ = iconGo;
			}
			else
			{
				ruleDetailCtrl_.hide();
				curRuleIconGo_ = null;
			}
		}
	}
	
	void openStoryWindow()
	{
		// The story window gets the story data under the "data" key.
		Hashtable infoHash = new Hashtable {{"data", storyData_}};
		
		var prefab = SceneResources.load<GameObject>("miniRankingStoryWindow");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, infoHash, null, null);
	}
	
	private void setupDescription(ChampionLeagueData championLeagueData)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		
		ruleDescription1.Text = championLeagueData.GetReadyDetailFirst();
		// Each text is sized before its bounds are read below.
		ruleDescription1.CalcSize();
		ruleDescription2.Text = championLeagueData.GetReadyDetailSecond();
		ruleDescription2.CalcSize();
		ruleDescription3.Text = msgTable.getMessage("MiniRankingMsg_RuleDetail_2");
		ruleDescription3.CalcSize();
		ruleDescription4.Text = msgTable.getMessage("MiniRankingMsg_RuleDetail_3");
		ruleDescription4.CalcSize();
		
		float startPosY = ruleDescription1.transform.localPosition.y;
		
		var renderer = ruleDescription1.gameObject.GetComponent<MeshRenderer>();
		// Each description sits 10 units below the bottom of the one above it, using rendered
		// height. For example, description 1 at y 0 with height 40 puts description 2 at −50.
		startPosY -= renderer.bounds.size.y + 10;
		ruleDescription2.transform.SetLocalPosY (startPosY);
		
		renderer = ruleDescription2.gameObject.GetComponent<MeshRenderer>();
		startPosY -= renderer.bounds.size.y + 10;
		ruleDescription3.transform.SetLocalPosY (startPosY);
		
		renderer = ruleDescription3.gameObject.GetComponent<MeshRenderer>();
		startPosY -= renderer.bounds.size.y + 10;
		ruleDescription4.transform.SetLocalPosY(startPosY);
	}
	
	private void getLeagueElementList(Action<HashAccessor> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			client.getLeagueElementList(result =>
			                            {
				if(result == null)
				{
					// On failure the callback still gets null, so the caller's wait loop ends;
					// getLeagueElementCallback then skips a null result.
					callback(null);
					return;
				}
				
				HashAccessor ha = new HashAccessor( (Hashtable)result );
				callback(ha);
			});
		});
	}
	
	private string getRuleTitle(QuestSelectDataHolder.MiniRankingData.LeagueType type, ChampionLeagueData championLeagueData)
	{
		// A held champion league's title takes priority. Only without one does the league type
		// choose between the two overview messages.
		if(championLeagueData != null && championLeagueData.IsHeld())
		{
			return championLeagueData.GetReadyTitle();
		}
		
		if(type == QuestSelectDataHolder.MiniRankingData.LeagueType.NORMAL)
		{
			return Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_RuleOverviewNormal");
		}
		else
		{
			return Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_RuleOverviewByCore");
		}
	}
	
}
