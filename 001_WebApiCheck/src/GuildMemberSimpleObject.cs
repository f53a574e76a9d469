/*
 * Fills one guild member row with level, name, authority badge, rank text and medal background,
 * and an optional monster icon taken from a shared pool. setup has to run first, because it stores
 * the member info and rank that the later handlers read. While the monster button is held, Update
 * counts frames, and past NUM_CLICKS_NEEDED it hands the member's monster to the open-detail
 * delegate. freeObject returns the pooled icon; setup calls it for members without a monster, and
 * it is public so the icon can also be released from outside.
 */
using UnityEngine;

public class GuildMemberSimpleObject : MonoBehaviour
{
	[SerializeField] private SpriteText levelTitleText_;
	[SerializeField] private SpriteText levelText_;
	[SerializeField] private TextMesh nameText_;
	[SerializeField] private SpriteText authorityText_;
	[SerializeField] private PackedSprite authorityBg_;
	[SerializeField] private SpriteText rankText_;
	[SerializeField] private PackedSprite rankBg_;
	[SerializeField] private Transform monsterIconRoot_;
	[SerializeField] private PackedSprite emptyMonsterIcon_;
	[SerializeField] private GameObject[] bgPlates_;


	/// <summary>
	/// Receives the monster when a long press completes; if it is null, goDetail returns and a long
	/// press does nothing.
	/// </summary>
	public System.Action<summonMonsterStatus> DelOpenMonsterDetail_
						{ set{ delOpenMonsterDetail_ = value; } }
	/// <summary>
	/// Only affects the own row when it uses the "other" rank background: true gives white, false
	/// gives LightOrangeGray_.
	/// </summary>
	public bool IsFlowAuthorityBgColor
						{ set{ isFlowAuthorityBgColor_ = value; } }


	public UIListItemContainer ListItemContainer { get{ return GetComponent<UIListItemContainer>(); } }
	public GuildMemberInfo Info { get{ return info_; } }


	/// <summary>
	/// Counted in Update frames while the button is held, not in taps: the press must last at least
	/// 61 consecutive frames.
	/// </summary>
	private const int NUM_CLICKS_NEEDED = 60;
	private MessageTableAccessor msgTA_;
	private GuildMemberInfo info_;
	private int myRank_;
	private monsterIcon monsterIcon_;
	private UIButton monsterButton_;
	private bool bMouseDown_;
	private bool isSelf_;
	private bool isFlowAuthorityBgColor_ = true;
	private int clicks_;
	private System.Action<summonMonsterStatus> delOpenMonsterDetail_;


	/// <summary>
	/// If the own user id does not parse as an int, this returns before any field is set, so the
	/// row keeps its previous contents and info_.
	/// </summary>
	public void setup( GuildMemberInfo info, int rank, bool useListBgPlate = false )
	{
		int userId = 0;
		if( !int.TryParse( UserDataHolder.Own.UserId, out userId ) )
			return;
		// isSelf_ must be set before setupRankAndApplyBg reads it at the end of this method.
		isSelf_ = ( info.UserId == userId );

		GameObject bgPlate = HudUtil.radioActivation( bgPlates_, useListBgPlate );
		if( isSelf_ && bgPlate != null )
			bgPlate.GetComponent<BTButton>().Color = ColorTmp.PaleOrange_;

		// getAuthorityStr uses msgTA_, so this must be assigned before the authority text is built
		// below.
		msgTA_ = Singleton<MessageTableAccessor>.Instance;

		levelTitleText_.Text = msgTA_.getMessage("SystemMsg_Lv");

		if( !int.TryParse( UserDataHolder.Own.UserId, out userId ) )
			return;

		info_ = info;
		myRank_ = rank;

		levelText_.Text = info.Level.ToString();
		nameText_.text = info.Name;
		authorityText_.Text = getAuthorityStr( info.Authority );

		//モンスター
		if( info_.Monster != null ){
			// The icon is allocated only once per row object and reused on later setup calls, so
			// repeated setups do not take more icons from the pool.
			if( null == monsterIcon_ ){
				monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monsterIcon_.transform.parent = monsterIconRoot_;
				monsterIcon_.transform.localPosition = Vector3.zero;
				monsterIcon_.transform.localScale = Vector3.one;
			}
			emptyMonsterIcon_.gameObject.SetActive( false );
			monsterIcon_.setup( info_.Monster.MonsterId );

			// The button is found by child name under the icon root, and its input delegate is
			// assigned again on every setup with a monster.
			monsterButton_ = monsterIconRoot_.transform.FindChild( "monsterButton" ).GetComponent<UIButton>();

			monsterButton_.SetInputDelegate( delegate( ref POINTER_INFO ptr )
			{
				// PRESS restarts the count at zero; TAP or RELEASE stops it, so a quick tap never
				// reaches the threshold.
				if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS ){
					bMouseDown_ = true;
					clicks_ = 0;
				}
				else if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ||
						ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ){
					bMouseDown_ = false;
				}
			});
		}
		else {
			 freeObject();
			 emptyMonsterIcon_.gameObject.SetActive( true );
		}

		setupRankAndApply ( myRank_,info_.Authority );
	}

	/// <summary>
	/// Ids 0 and 1 get a label and a badge animation; any other id hides the badge and returns an
	/// empty string.
	/// </summary>
	private string getAuthorityStr( int authorityId )
	{
		string str = string.Empty;
		authorityBg_.gameObject.SetActive( true );

		switch( authorityId ){
		case 0:
			str = msgTA_.getMessage( "SystemMsg_GuildLeader" );
			authorityBg_.PlayAnim( "leader" );
			break;
		case 1:
			str = msgTA_.getMessage( "SystemMsg_GuildSubLeader" );
			authorityBg_.PlayAnim( "subLeader" );
			break;
		default:
			authorityBg_.gameObject.SetActive( false );
			break;
		}
		return str;
	}

	private void setupRankAndApply ( int rank, int authority )
	{
		setupRankAndApplyText( rank , authority );
		setupRankAndApplyBg( rank, authority );
	}

	/// <summary>
	/// Authority 9 overrides the rank with the applying message; ranks above 3 show the number,
	/// e.g. 7 shows "7"; ranks 3 and below show nothing.
	/// </summary>
	private void setupRankAndApplyText ( int rank, int authority )
	{
		if ( authority == 9 ){//申請中
			rankText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_GuildApplying" );
		
		}
		else if( 3 < rank ){
			rankText_.Text =rank.ToString();
		}
		else {
			rankText_.Text = string.Empty;
		}
	}

	/// <summary>
	/// Authority 9 or rank 4 and up share the "other" look; ranks 1 to 3 get medal animations, and
	/// rank 0 or below plays none but is still tinted white.
	/// </summary>
	private void setupRankAndApplyBg ( int rank, int authority )
	{
		//申請中とあまり色を変えたくないので上位ソート的に正しいかはさておき、
		//その他の3位以下と一緒にしておく
		if ( authority == 9 || 4 <= rank   ) {
			rankBg_.PlayAnim( "other" );
			if( isSelf_ && isFlowAuthorityBgColor_ )
				rankBg_.Color = Color.white;
			else
				rankBg_.Color = ColorTmp.LightOrangeGray_;
		}
		else {
			switch( rank ){
			case 1:
				rankBg_.PlayAnim( "gold" );
				break;
			case 2:
				rankBg_.PlayAnim( "silver" );
				break;
			case 3:
				rankBg_.PlayAnim( "bronze" );
				break;
			}
			rankBg_.Color = ColorTmp.White;
		}

	}





	/// <summary>
	/// Resets both the counter and the flag after firing, so one continuous hold opens the detail
	/// only once.
	/// </summary>
	private void Update()
	{
		if( bMouseDown_ )
			clicks_++;

		if( clicks_ > NUM_CLICKS_NEEDED ){
			goDetail();
			clicks_ = 0;
			bMouseDown_ = false;
		}
	}

	/// <summary>
	/// The null check makes repeated calls harmless; the transform is detached and reset before the
	/// icon goes back to the pool.
	/// </summary>
	public void freeObject()
	{
		if( null == monsterIcon_ )
			return;

		monsterIcon_.transform.parent = null;
		monsterIcon_.transform.localScale = Vector3.one;
		monsterIcon_.transform.localPosition = Vector3.zero;

		monsterIcon_.free();
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIcon_ );
		monsterIcon_ = null;
	}

	/// <summary>
	/// Returns silently when there is no delegate, no member info, or no monster.
	/// </summary>
	private void goDetail()
	{
		if( delOpenMonsterDetail_ == null || info_ == null || info_.Monster == null )
			return;

		delOpenMonsterDetail_( info_.Monster );
	}
}
