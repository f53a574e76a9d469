/*
 * Shows one entry of the rental list: either the no-assistant placeholder or a player's monster.
 * The one-argument setup prepares the placeholder. The three-argument setup fills in the icon,
 * levels, names, skill, unit count, relation tag and in-deck mask from a RentalUserInfo. isInit
 * marks first-time setup: it decides whether a monster icon is taken from the pool and which input
 * delegate the button gets. freeObject returns the icon and clears the flag. A tap plays a sound,
 * selects the item and reports it to the stored callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class HudRentalListItem : MonoBehaviour {
	
	[SerializeField]
	private Transform iconRoot_ = null;

	[SerializeField]
	private UIButton button_ = null;
	[SerializeField]
	private GameObject selectedBg_ = null;

	[SerializeField]
	private SpriteText levelText_ = null;
	[SerializeField]
	private SpriteText unitLevelText_ = null;
	[SerializeField]
	private TextMesh nameText_ = null;
	[SerializeField]
	private SpriteText skillText_ = null;
	[SerializeField]
	private SpriteText unitText_ = null;
	[SerializeField]
	private SpriteText unitNameText_ = null;
	[SerializeField]
	private GameObject typePanel_ = null;
	[SerializeField]
	private SpriteText typeText_ = null;
	[SerializeField]
	private BTButton skillBg_ = null;
	[SerializeField]
	private SpriteText emptyText_ = null;
	[SerializeField]
	private UIButton maskObj_ = null;
	
	/// <summary>
	/// Taken from the pool on first data setup; only freeObject returns it.
	/// </summary>
	private monsterIcon monsterIcon_ = null;

	public RentalUserInfo RentalInfo { get; private set; }
	
	private System.Action<HudRentalListItem> selectAction_ = null;
	
	/// <summary>
	/// Edge length of the monster icon; the placeholder's sprite is sized 75 by 75 instead.
	/// </summary>
	private readonly float iconSize_ = 72.0f;
	private readonly Color levelGrey_ = new Color( 180.0f/255.0f, 176.0f/255.0f, 176.0f/255.0f );
	/// <summary>
	/// Set by whichever setup runs first; cleared only by freeObject.
	/// </summary>
	private bool isInit = false;
	
	/// <summary>
	/// Sets up.
	/// </summary>
	/// <param name="action">Action.</param>
	public void setup(System.Action<HudRentalListItem> action)
	{
		// Resets to the unselected look: background hidden, button shown, icon root under the
		// button.
		select(false);		
		PackedSprite sprite = iconRoot_.GetComponent<PackedSprite>();
		sprite.SetSize(75, 75);
		
		// The input delegate and placeholder text are set once; a later call only replaces the
		// callback.
		if( !isInit ) {
			button_.SetInputDelegate(emptyInputDelegate);
			emptyText_.Text = MessageTableAccessor.Instance.getMessage("SystemMsg_NoRental");
			isInit = true;
		}
		selectAction_ = action;
	}

	/// <summary>
	/// Sets up.
	/// </summary>
	public void setup(RentalUserInfo info, System.Action<HudRentalListItem> action, List<int> selectedDeckMonsterIds)
	{
		RentalInfo = info;

		select(false);
		
		// The icon is taken from the pool only on first setup, so running setup again reuses it.
		// freeObject must run before the item is destroyed so the icon goes back to the pool.
		if( isInit == false ) {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.gameObject.SetActive(true);
			
			monsterIcon_.transform.parent = iconRoot_;
			monsterIcon_.transform.localPosition = Vector2.zero;

			button_.SetInputDelegate(defaultInputDelegate);
			
			isInit = true;
		}
		
		
		
		MessageTableAccessor messageMng = MessageTableAccessor.Instance;
		SkillTableAccessor skillMng = SkillTableAccessor.Instance;
		MonsterTableAccessor monsterMng = MonsterTableAccessor.Instance;
		
		summonMonsterStatus monsterData = RentalInfo.Info.RentalMonster;
		
		monsterIcon_.setup(monsterData, monsterIcon.ParameterView.Level);
		monsterIcon_.SetSize(iconSize_, iconSize_);
		monsterIcon_.SetActiveStatusText(false);
		
		setRentalTypeIcon(RentalInfo.Type);
		
		setMaskForUsingDeck(RentalInfo, selectedDeckMonsterIds);
		
		
		// 代理者レベル
		levelText_.Text = StringUtil.format(messageMng.getMessage("SystemMsg_LevelValue"), RentalInfo.Info.Level);
		
		// ユニットレベル
		int unitLevel = monsterData.Level;
		// The level text is the same either way; max level only adds the orange color, and IsLimit
		// then replaces it with grey.
		if (monsterMng.getMaxLevel(monsterData.MonsterId) == unitLevel) {
			unitLevelText_.Text = StringUtil.format(messageMng.getMessage("SystemMsg_LevelValue"), unitLevel);
			unitLevelText_.Color = ColorTmp.LightOrange_;
		} else {
			unitLevelText_.Text = StringUtil.format(messageMng.getMessage("SystemMsg_LevelValue"), unitLevel);
		}
		
		if (monsterData.IsLimit == true) {
			unitLevelText_.Color = levelGrey_;
		}

		// 代理者名
		nameText_.text = RentalInfo.Info.Name;

		// ユニット名
		unitNameText_.Text = messageMng.getMessage(monsterMng.getNameId( monsterData.MonsterId ) );
		
		// The skill key is looked up only when a skill exists. The name is shown only when the
		// first skill id is positive and the key is non-empty.
		string skillKey = monsterData.Skills.Length > 0 ? Singleton<StringSaver>.Instance.find(monsterData.Skills[0].skillId__) : null;
		
		// 先頭スキルがある場合
		if (monsterData.Skills.Length > 0 && monsterData.Skills[0].skillId__ > 0 && !string.IsNullOrEmpty(skillKey))
		{
			//ユニットスキル名
			string nameId = skillMng.getNameId(skillKey);
			skillText_.Text = messageMng.getMessage( nameId );
			
			Bounds bounds = skillText_.GetComponent<Renderer>().bounds;
			// The background width is the rendered text width plus 16, at the current height; for
			// example, text 100 units wide gives a 116-wide background.
			float width = bounds.max.x - skillText_.GetComponent<Renderer>().bounds.min.x;
			skillBg_.SetSize(width + 16, skillBg_.height);
		}
		else
		{
			skillText_.Text = string.Empty;
			skillBg_.SetSize(0, 0);	// 背景を消す
		}

		selectAction_ = action;
		
		//ユニット数
		int unitMaxNum = monsterData.Unit;
		unitText_.Text = unitMaxNum.ToString();
		
		// The unit count turns orange when it equals the monster's maximum unit count.
		if (monsterMng.getMaxUnit(monsterData.MonsterId) == unitMaxNum) {
			unitText_.Color = ColorTmp.LightOrange_;
		}
	}
	
	/// <summary>
	/// Frees the object.
	/// </summary>
	public void freeObject()
	{
		if(monsterIcon_ != null)
		{
			// The icon is detached before it is returned, so destroying this item does not destroy
			// the pooled icon with its children.
			monsterIcon_.transform.parent = null;
			monsterIcon_.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
			monsterIcon_ = null;
		}
		isInit = false;
	}
	
	/// <summary>
	/// Select the specified active.
	/// </summary>
	/// <param name="active">If set to <c>true</c> active.</param>
	public void select(bool active)
	{
		// Selected shows selectedBg_ and hides the button. The icon root moves between the two so
		// it stays visible, and its scale and position are reset after each move.
		selectedBg_.SetActive(active);
		button_.gameObject.SetActive(!active);
		
		if( iconRoot_ != null) {
			if(active)
			{
				iconRoot_.parent = selectedBg_.transform;
			}
			else
			{
				iconRoot_.parent = button_.transform;
			}
			iconRoot_.transform.localScale = Vector3.one;
			iconRoot_.transform.localPosition = new Vector3(-154, 2f, -1f);
		}
	}
	
	/// <summary>
	/// Sets the type of the rental.
	/// </summary>
	/// <param name="type">Type.</param>
	private void setRentalTypeIcon(RentalUserInfo.Relationship type)
	{
		MessageTableAccessor msgMng = MessageTableAccessor.Instance;
		
		// Own, Friend, Guild and GuildAndFriend show a tag and every other relationship hides it.
		// Friend sets no color, so the panel keeps its current color.
		switch(type)
		{
		case RentalUserInfo.Relationship.Own:
			typePanel_.SetActive(true);
			typeText_.Text = msgMng.getMessage("SystemMsg_Rental_type_1");
			typePanel_.GetComponent<UIButton>().SetColor(ColorTmp.PastelRed_);
			break;
			
		case RentalUserInfo.Relationship.Friend:
			typePanel_.SetActive(true);
			typeText_.Text = msgMng.getMessage("SystemMsg_Friend");
			break;
			
		case RentalUserInfo.Relationship.Guild:
		case RentalUserInfo.Relationship.GuildAndFriend:
			typePanel_.SetActive(true);
			typeText_.Text = msgMng.getMessage("SystemMsg_Guild");
			typePanel_.GetComponent<UIButton>().SetColor(ColorTmp.WashyOrange_);
			break;
			
		default:
			typePanel_.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Sets the mask for using deck.
	/// 自分のデッキで使われているかどうかチェック
	/// </summary>
	/// <param name="info">Info.</param>
	private void setMaskForUsingDeck(RentalUserInfo info, List<int> selectedDeckMonsterIds)
	{
		// Only an Own entry whose monster Id is in selectedDeckMonsterIds gets the mask; both the
		// mask and the button are disabled, and the method returns early. All other cases hide the
		// mask.
		if (maskObj_ == null)	return;
		
		switch(info.Type)
		{
		case RentalUserInfo.Relationship.Own:
			if(selectedDeckMonsterIds != null)
			{
				MessageTableAccessor messageMng = MessageTableAccessor.Instance;

				for(int i = 0; i < selectedDeckMonsterIds.Count; i++)
				{
					if(selectedDeckMonsterIds[i] == info.Info.RentalMonster.Id)
					{
						maskObj_.gameObject.SetActive(true);
						maskObj_.Text = messageMng.getMessage("SystemMsg_Rental_maskMessage");
						maskObj_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
						button_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
						return;
					}
				}
			}
			
			maskObj_.gameObject.SetActive(false);
			break;
			
		default:
			maskObj_.gameObject.SetActive(false);
			break;
		}
	}
	
	private void emptyInputDelegate(ref POINTER_INFO ptr) 
	{
		// Reacts only to TAP. The item selects itself before notifying, so the list's
		// selectCallBack only needs to deselect the previous item.
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			select(true);
			
			if(selectAction_ != null)
			{
				selectAction_(this);
			}
		}
	}
	
	/// <summary>
	/// Behaves like emptyInputDelegate; which of the two the button gets depends on which setup ran
	/// first.
	/// </summary>
	private void defaultInputDelegate(ref POINTER_INFO ptr) 
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			select(true);
			if(selectAction_ != null)
			{
				selectAction_(this);
			}
		}
	}
}
