/*
 * Fills a cure-selection window with up to three full-recovery options (anima, BP and legend) and
 * reports the pressed option back through the window's return callback. Each option gets a title,
 * description, formatted cost, currency icon and button. setup reads the anima and BP costs from
 * the init hash, while the legend cost comes from the monster cache. The legend row appears only
 * when the player's LegendMakerGrade is above zero, and the window position, body text and button
 * handlers differ by that case. Each button passes a ChoiceId to choice, which wraps it in a
 * result table.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_ContentCureSelect : commonWindow_ContentBase {
	public enum ChoiceId {
		Anima,
		Bp,
		Legend,
	}
	/// <summary>
	/// Keys the caller uses in the init hash for the anima and BP costs, read at the start of
	/// setup.
	/// </summary>
	public const string animaCureCostKey_g = "animaCureCost";
	public const string bpCureCostKey_g = "bpCureCost";

	/// <summary>
	/// Offsets in local units: the whole window is lowered by LayoutDownDistance_g when the legend
	/// row is hidden, and the body text is shifted by TextDownDistance_g when it is shown.
	/// </summary>
	private const float LayoutDownDistance_g = 50f;
	private const float TextDownDistance_g = 8f;

	[SerializeField]
	private GameObject	animaObj_;

	[SerializeField]
	private SpriteText animaTitle_;
	[SerializeField]
	private SpriteText animaDesc_;
	[SerializeField]
	private SpriteText animaCost_;
	[SerializeField]
	private utilityObject animaCostType_;
	[SerializeField]
	private UIButton animaButton_;

	[SerializeField]
	private GameObject  bpObj_;

	[SerializeField]
	private SpriteText bpTitle_;
	[SerializeField]
	private SpriteText bpDesc_;
	[SerializeField]
	private SpriteText bpCost_;
	[SerializeField]
	private utilityObject bpCostType_;
	[SerializeField]
	private UIButton bpButton_;
	[SerializeField]
	private GameObject	legendObj_;

	[SerializeField]
	private SpriteText legendTitle_;
	[SerializeField]
	private SpriteText legendDesc_;
	[SerializeField]
	private SpriteText legendCost_;
	[SerializeField]
	private utilityObject legendCostType_;
	[SerializeField]
	private UIButton legendButton_;

	public override void setup(Hashtable hash,toBackCall toBack) {
		base.setup(hash,toBack);

		MessageTableAccessor	msgTable	= Singleton<MessageTableAccessor>.Instance;

		HashAccessor			acce	= new HashAccessor(this.initHash_);
		int	animaCureCost	= acce.getInt(animaCureCostKey_g);
		int	bpCureCost		= acce.getInt(bpCureCostKey_g);

		////////// アニマ回復部分
		this.animaTitle_.Text = msgTable.getMessage("SystemMsg_AnimaHpFullRecover");
		this.animaDesc_.Text	= msgTable.getMessage("SystemMsg_AnimaHpFullRecovercDesc");
		this.animaCost_.Text	= StringUtil.ToSeparatorString(animaCureCost);
		this.animaCostType_.AnimName	= DataModel.MoneyType.Gem.UtilityAnimName;
		this.animaButton_.Text	= msgTable.getMessage("SystemMsg_FullRecover");
		// A cost of zero or less leaves the button disabled, so that cure cannot be chosen.
		this.animaButton_.controlIsEnabled	= (animaCureCost > 0);

		////////// BP回復部分
		this.bpTitle_.Text	= msgTable.getMessage("SystemMsg_BattlePointFullRecover");
		this.bpDesc_.Text	= msgTable.getMessage("SystemMsg_BattlePointFullRecovercDesc");
		this.bpCost_.Text	= StringUtil.ToSeparatorString(bpCureCost);
		this.bpCostType_.AnimName   = DataModel.MoneyType.Gem.UtilityAnimName;
		this.bpButton_.Text	= msgTable.getMessage("SystemMsg_FullRecover");	
		this.bpButton_.controlIsEnabled	= (bpCureCost > 0);

		////////// レジェンド回復部分
		int legendRank = UserDataHolder.Own.Status.LegendMakerGrade;
		// Grade 0 or below hides the legend row, and its texts and button handler are then left
		// unset.
		bool legendActive = ( 0 < legendRank );
		this.legendObj_.SetActive( legendActive );

		string	titleMessage	= string.Empty;
		string	msgKey			= string.Empty;
		if( true == legendActive ) {
			summonMonsterCache msCache = ServiceLocator<summonMonsterCache>.Instance;
			// Legend recovery is priced in Gran from the monster cache, unlike the Gem-priced
			// anima and BP cures.
			int legendCureCost = msCache.legendRecoverAllGran;
			titleMessage	= msgTable.getMessage("WindowMsg_543_Title");
			// msgKey holds the resolved body text, not a key; with the legend row the body comes
			// from WindowMsg_596_body instead of WindowMsg_543_Body.
			msgKey			= msgTable.getMessage("WindowMsg_596_body");
			// Moves the body text by TextDownDistance_g on its local y axis to fit the extra row.
			this.textText_.transform.AddLocalPosY( TextDownDistance_g );

			this.legendTitle_.Text = msgTable.getMessage("SystemMsg_LegendFullRecover");
			this.legendDesc_.Text  = msgTable.getMessage("SystemMsg_LegendFullRecovercDesc");
			this.legendCost_.Text  = StringUtil.ToSeparatorString(legendCureCost);
			this.legendButton_.Text = msgTable.getMessage("SystemMsg_FullRecover");
			this.legendCostType_.AnimName   = DataModel.MoneyType.Gran.UtilityAnimName;
			this.legendButton_.controlIsEnabled	= (legendCureCost > 0);
		} else {
			titleMessage	= msgTable.getMessage("WindowMsg_543_Title");
			msgKey			= msgTable.getMessage("WindowMsg_543_Body");
			// レジェンド回復を出さないときはレイアウトを詰める
			this.transform.SetLocalPosY( this.transform.localPosition.y - LayoutDownDistance_g );
		}

		this.titleText_.Text = titleMessage;
		this.textText_.Text = msgKey;

		////////// ボタン設定部分
		HudUtil.setButtonDelegate(this.animaButton_,"nt_sys_000", () => { this.choice(ChoiceId.Anima); });
		HudUtil.setButtonDelegate(this.bpButton_, "nt_sys_000", () => { this.choice(ChoiceId.Bp); });
		if( true == legendActive ) {
			HudUtil.setButtonDelegate(this.legendButton_, "nt_sys_000", () => { this.choice(ChoiceId.Legend); });
		}

	}

	private void	choice(ChoiceId choiceId) {

		// The caller reads the chosen row from the "ans" entry as a ChoiceId value.
		Hashtable	res	= new Hashtable{{"ans",choiceId}};

		this.toBackCallback_(res);
	}
}
