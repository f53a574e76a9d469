/*
 * Builds one selectable quest entry. create loads the button prefab, and createInst instantiates
 * it and runs setup. setup fills the level, name, reward amounts, medal icons and status badge
 * from SETUP_DATA_ST and stores the data in setupData. A tap on the background plays a sound and
 * passes the button to onPush, so listeners read setupData to learn which entry was picked.
 */
using UnityEngine;

public class BattleQuestSelectItemButton : MonoBehaviour
{
	/// <summary>
	/// Called with this button on a tap; when it is null, the tap only plays the sound.
	/// </summary>
	public System.Action< BattleQuestSelectItemButton > onPush;


	[SerializeField]
	private UIButton		bg_					= null;

	[SerializeField]
	private SpriteText		lvTitleSpText_		= null;

	[SerializeField]
	private SpriteText		lvNumSpText_		= null;

	[SerializeField]
	private SpriteText		nameSpText_			= null;

	[SerializeField]
	private SpriteText		destructionTitleSpText_ = null;
	
	[SerializeField]
	private SpriteText		bootyTitleSpText_	= null;

	[SerializeField]
	private SpriteText		goldNumberText_		= null;

	[SerializeField]
	private SpriteText		manaNumberText_		= null;

	[SerializeField]
	private SpriteText		granNumberText_		= null;

	[SerializeField]
	private PackedSprite	statusIcon_ 		= null;

	[SerializeField]
	private utilityObject[]	aStarIcon_			= null;

	/// <summary>
	/// startNum sets how many medal icons switch to the earned animation; bClear takes precedence
	/// over bNew for the badge.
	/// </summary>
	public struct SETUP_DATA_ST
	{
		public string	id;
		public string	titleNameText;
		public int		lvNum;
		public int		goldNum;
		public int		manaNum;
		public int		granNum;
		public int		startNum;
		public bool		bNew;
		public bool		bClear;
	}

	public SETUP_DATA_ST setupData
	{
		get;
		private set;
	}

	public static GameObject createPrefab()
	{
		return ( SceneResources.load<GameObject>( "globalAssets.unity3d", "battleQuestSelectItemBtn" ) );
	}

	public static BattleQuestSelectItemButton createInst( GameObject in_btnPrefab, SETUP_DATA_ST in_setupData )
	{
		GameObject	go	= ( GameObject )Instantiate( in_btnPrefab );

		BattleQuestSelectItemButton		body_ = go.GetComponent<BattleQuestSelectItemButton>();
		// Returns null instead of the component when setup reports failure.
		if( !body_.setup( in_setupData ) )
		{
			return( null );
		}
		return( body_ );
	}

	public static BattleQuestSelectItemButton create( SETUP_DATA_ST in_setupData )
	{
		return( createInst( createPrefab(), in_setupData ) );
	}

	public bool setup( SETUP_DATA_ST in_setupData )
	{
		MessageTableAccessor msgTblAccs_	= Singleton<MessageTableAccessor>.Instance;

		bootyTitleSpText_.Text = msgTblAccs_.getMessage( "SystemMsg_RemainReward_Title" );
		lvTitleSpText_.Text = msgTblAccs_.getMessage( "SystemMsg_Lv_Title" );
		destructionTitleSpText_.Text = msgTblAccs_.getMessage( "SystemMsg_DestroyRatio" );
		goldNumberText_.Text = in_setupData.goldNum.ToString();
		manaNumberText_.Text = in_setupData.manaNum.ToString();
		// The gran amount is optional in the prefab, so the text is set only when it is assigned.
		if( granNumberText_ != null )
		{
			granNumberText_.Text = in_setupData.granNum.ToString();
		}
		nameSpText_.Text = in_setupData.titleNameText;
		lvNumSpText_.Text = in_setupData.lvNum.ToString();
		// The first startNum entries of aStarIcon_ get the medal animation and the rest keep their
		// prefab state, so startNum must not exceed aStarIcon_.Length.
		for (int index = 0; index < in_setupData.startNum; ++index)
		{
			if (in_setupData.startNum <= index)
			{
				break;
			}

			aStarIcon_[index].AnimName = "icon_medal_001_00";
		}

		setupData = in_setupData;

		bg_.SetInputDelegate( delegate (ref POINTER_INFO ptr)
								{
									if( ptr.evt != POINTER_INFO.INPUT_EVENT.TAP )
									{
										return;
									}

									ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
									if( onPush != null )
									{
										onPush( this );
									}
								} );

		// The cleared badge wins over the new badge, and an entry with neither flag hides the
		// badge.
		if( in_setupData.bClear )
		{
			statusIcon_.PlayAnim( "complete" );
		}
		else if( in_setupData.bNew )
		{
			statusIcon_.PlayAnim( "new" );
		}
		else
		{
			statusIcon_.gameObject.SetActive( false );
		}


		return( true );
	}
}
