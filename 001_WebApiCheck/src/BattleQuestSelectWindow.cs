/*
 * Fills in the quest detail window of the quest selection screen. Awake clears the text fields and
 * hides the notice icon, and Start writes the user's battle points and the start button label.
 * setIcon builds one reward button per reward entry, each holding either a pooled monster icon or
 * an instantiated item icon. grayIcon and iconFree work on the references setIcon leaves in icon_,
 * monsterIcon_ and rewardButtonObj_, and OnDestroy calls iconFree.
 */
using System.Collections;
using UnityEngine;

public class BattleQuestSelectWindow : MonoBehaviour
{
	[SerializeField]
	private BTButton	bg_ = null;
	public BTButton	bg { get { return bg_; } }
	
	[SerializeField]
	private SpriteText	bp_ = null;
	public SpriteText bp { get { return bp_;} }

	[SerializeField]
	private SpriteText questTitleText_ = null;
	public SpriteText questTitleText { get{ return questTitleText_;}}

	[SerializeField]
	private GameObject stageNo_ = null;
	public GameObject stageNo { get{ return stageNo_;}}

	[SerializeField]
	private SpriteText stageNoText_ = null;
	public SpriteText stageNoText { get{ return stageNoText_;}}

	[SerializeField]
	private SpriteText manaNumberText_ = null;
	public SpriteText manaNumberText { get{ return manaNumberText_;}}

	[SerializeField]
	private SpriteText goldNumberText_ = null;
	public SpriteText goldNumberText { get{ return goldNumberText_;}}

	[SerializeField]
	private SpriteText granNumberText_ = null;
	public SpriteText granNumberText { get{ return granNumberText_;}}
	
	[SerializeField]
	private UIButton entryBtn_ = null;
	public UIButton EntryBtn{ get{ return entryBtn_;}}
	
	[SerializeField]
	private PackedSprite reward_ = null;
	
	[SerializeField]
	private PackedSprite ribbon_ = null;
	
	[SerializeField]
	private SpriteText userBp_ = null;
	
	[SerializeField]
	private SpriteText userBpTitle_ = null;
	
	[SerializeField]
	public static readonly int	startObjNum_g = 3;
	
	public bool isClear = false;
	
	/// <summary>
	/// These three are reassigned for every reward in setIcon, so once it returns they refer to the
	/// last reward built.
	/// </summary>
	private GameObject icon_ = null;
	private monsterIcon monsterIcon_ = null;
	private GameObject rewardButtonObj_ = null;
	
	[SerializeField]
	private GameObject guideIcon_ = null;
	
	[SerializeField]
	private SpriteText guideIconText_ = null;

	
	/// <summary>
	/// granNumberText_, stageNoText and bp are null-checked; the other fields are used unchecked
	/// and must be assigned.
	/// </summary>
	private void Awake()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		manaNumberText_.Text =  string.Empty;
		goldNumberText_.Text =  string.Empty;
		questTitleText.Text =  string.Empty;
		if(granNumberText_ != null)
			granNumberText_.Text =  string.Empty;
		if(stageNoText != null)
			stageNoText.Text =  string.Empty;
		guideIconText_.Text = msgTable.getMessage("SystemMsg_NOGuide" , new object[]{});
		guideIcon_.SetActive( false );
		if(bp != null)
			bp.Text = StringUtil.format( msgTable.getMessage("SystemMsg_BpNeeded" , new object[]{}) ,"  ");
	}
	
	private void Start()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		if(userBpTitle_ != null)
			userBpTitle_.Text = msgTable.getMessage("SystemMsg_Bp" , new object[]{});
		
		if(userBp_ != null)
		{
			UserBattlePoint bp = UserDataHolder.Own.Status.BattlePoint;
			
			// Points above capacity use the over-capacity message on white text; otherwise the
			// label is plain value/capacity, e.g. 3/5.
			if( bp.Capacity < bp.Value )
			{
				userBp_.Color = Color.white;
				userBp_.Text = StringUtil.format( msgTable.getMessage("SystemMsg_BpOver_B" , new object[]{}) , bp.Value , bp.Capacity);
			}
			else{
				userBp_.Text = bp.Value.ToString() + "/" + bp.Capacity.ToString();
			}
		}
		entryBtn_.Text = msgTable.getMessage("SystemMsg_QuestStart" , new object[]{});
	}
	
	/// <summary>
	/// リワードアイコンを生成して配置
	/// </summary>
	public void setIcon( Hashtable reward )
	{
		// Resetting the ribbon to white undoes a gray left by an earlier grayIcon.
		ribbon_.Color = Color.white;
				
		HashAccessor rewardArray = new HashAccessor(reward);
		// Entries are read by the string keys "0", "1" and so on, so the table must be keyed by
		// index strings.
		for(int i=0 ; i<rewardArray.Count ; i++)
		{
			ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
			icon_ = null;
			monsterIcon_ = null;
			
			string category = itemTable.getCategory(rewardArray[i.ToString()].getString("itemId"));
			
			rewardButtonObj_ = GameObject.Instantiate ( SceneResources.load<GameObject>("globalAssets.unity3d" , "battleQuestRewardButton") ) as GameObject;
			Transform t = rewardButtonObj_.transform;
			t.parent = reward_.gameObject.transform;
			// Buttons are spaced 100 apart around the reward_ anchor: with 3 rewards, i = 0, 1, 2
			// gives x = -100, 0, 100.
			t.localPosition = new Vector3( 100f * ( i - ( reward.Count - 1 ) / 2f ) , 0f , -2f);
			
			// Monster rewards take an icon from the shared pool; every other category gets a
			// freshly instantiated item icon.
			if("monster" == category)
			{
				// Pooled icons are handed back in iconFree rather than destroyed.
				monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				
				monsterIcon_.transform.parent = rewardButtonObj_.transform;
				monsterIcon_.transform.localPosition = Vector3.back;
				
				monsterIcon_.transform.localScale = Vector3.one;
				
				monsterIcon_.gameObject.SetActive(true);
				// The amount label appears only for amounts above 1.
				if(rewardArray[i.ToString()].getInt("amount") > 1 )
				{
					monsterIcon_.SetNumText( "x" + rewardArray[i.ToString()].getInt("amount") );
				}
				monsterIcon_.setup(itemTable.getParameterId(rewardArray[i.ToString()].getString("itemId")));
			}
			else
			{
				icon_ = GameObject.Instantiate ( SceneResources.load<GameObject>("globalAssets.unity3d" , "itemIcon") ) as GameObject;
				icon_.transform.parent = rewardButtonObj_.transform;
				icon_.transform.localPosition = Vector3.back;
				icon_.transform.localScale = Vector3.one;
				icon_.SetActive(true);
				if(rewardArray[i.ToString()].getInt("amount") > 1 )
				{
					icon_.GetComponent<itemObject>().Num.Text = "x" + StringUtil.ToSeparatorString( rewardArray[i.ToString()].getInt("amount") );
				}
				icon_.GetComponent<itemObject>().setSprite(rewardArray[i.ToString()].getString("itemId"), -1, -1);
			}
			
			// The button's label is the localized item name, then x, then the separator-formatted
			// amount.
			string itemId = rewardArray[i.ToString()].getString("itemId");
			string itemName = itemTable.getNameId(itemId);
			string name = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(itemName, 1);
			int amount = rewardArray[i.ToString()].getInt("amount");
			string text = name + " x" + StringUtil.ToSeparatorString(amount);
			
			QuestSelectRewardButton b = rewardButtonObj_.GetComponent<QuestSelectRewardButton>();
			b.setup(text);
		}
		
	}
	
	/// <summary>
	/// rewardアイコンをグレーに塗る
	/// </summary>
	public void grayIcon()
	{
		// Grays and stops the ping-pong animation of the icons held in icon_ and monsterIcon_, and
		// grays the ribbon.
		if(icon_ != null)
		{
			icon_.gameObject.GetComponent<SimpleSprite>().Color = Color.gray;
			icon_.gameObject.GetComponent<itemObject>().stopPingPong(1);
		}
		if(monsterIcon_ != null)
		{
			monsterIcon_.IconColor = Color.gray;
			monsterIcon_.gameObject.GetComponent<monsterIcon>().stopPingPong();
		}
		ribbon_.Color = Color.gray;
	}
	
	public void showNotice(string text)
	{
		guideIcon_.SetActive( true );
		guideIconText_.Text = text;
	}
	
	public void hideNotice()
	{
		guideIcon_.SetActive( false );
	}
	
	public void iconFree()
	{
		// InstanceOrNull lets this run when the cache service is absent; then the button and the
		// pooled icon are not released, but the item icon is still destroyed.
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		
		if(cache != null)
		{
			//アイコン破棄
			if(rewardButtonObj_ != null)
			{
				Destroy(rewardButtonObj_);
				rewardButtonObj_ = null;
			}
			// The pooled icon is detached first so that destroying rewardButtonObj_, which takes
			// its children with it, leaves the pooled icon intact.
			if(monsterIcon_ != null)
			{
				// アイコンの参照を切る
				monsterIcon_.transform.parent = null;
				monsterIcon_.free();
			}
			cache.MonsterIconPool.free(monsterIcon_);
		}
		// The item icon is detached before it is destroyed, as the pooled icon is above.
		if(icon_ != null)
		{
			// アイコンの参照を切る
			icon_.transform.parent = null;
			Destroy(icon_);
		}
		
		// Clearing the references makes a repeat call skip the detach and destroy steps.
		monsterIcon_ = null;
		icon_ = null;
	}
	
	private void OnDestroy(){
		iconFree();
	}
}
