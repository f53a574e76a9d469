/*
 * Fills the ranking panel of a row with the score, win counts and an attack button. The button's
 * label and state depend on the league's hold state and on whether the row is the player's own or
 * was already attacked. init must run before loadByHash, which uses the message table, callbacks
 * and BP cost that init stores. loadByHash records the hold state, which later gates
 * setRewardButton (End only) and setDeckEdiButton (Open only).
 */
using System;
using UnityEngine;

public class MiniRankingObject_Ranking : MonoBehaviour
{
	[SerializeField]
	private UIButton attackButton_;

	[SerializeField]
	private UIButton bp_;

	[SerializeField]
	private SpriteText bpText_;

	[SerializeField]
	private UIButton point_;

	[SerializeField]
	private SpriteText pointText_;

	[SerializeField]
	private UIButton victoryOrDefeatLabel_;

	[SerializeField]
	private SpriteText atkVictoryText_;

	[SerializeField]
	private SpriteText defVictoryText_;

	[SerializeField]
	private SpriteText pointAfterAttack_;

	[SerializeField]
	private UIButton toDeckEditButton_;

	private Action battleCallback_;

	private Action toDeckEditCallback_;

	private MessageTableAccessor msgTable_;

	private LeagueBattleCommonData.HoldState state_;

	private bool alreadyAttacked_;

	/// <summary>
	/// BP cost shown next to the attack button; init replaces this 5 with the caller's value.
	/// </summary>
	private int needBp_ = 5;

	public bool isAlreadyAttacked()
	{
		return alreadyAttacked_;
	}

	public void init(Action toBattleCallback, Action toDeckEditCallback, int bp)
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		setText(point_, msgTable_.getMessage("MiniRankingMsg_TotalPoint"));
		// The UseBp message is formatted with a single space, and the count itself goes into
		// bpText_ instead.
		setText(bp_, StringUtil.format(msgTable_.getMessage("MiniRankingMsg_UseBp"), ' '));
		setText(victoryOrDefeatLabel_, msgTable_.getMessage("MiniRankingMsg_VoD"));
		battleCallback_ = toBattleCallback;
		toDeckEditCallback_ = toDeckEditCallback;
		needBp_ = bp;
		// German, French and Spanish are paired with a 0.58 scale, and getScale chooses from these
		// for the current language.
		localizeTextScale.LangScale[] atkVictoryScales = new localizeTextScale.LangScale[3]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.58f),
			new localizeTextScale.LangScale("fr".ToString(), 0.58f),
			new localizeTextScale.LangScale("es".ToString(), 0.58f)
		};
		atkVictoryText_.transform.localScale = localizeTextScale.Instance.getScale(atkVictoryScales, atkVictoryText_.transform);
		localizeTextScale.LangScale[] defVictoryScales = new localizeTextScale.LangScale[3]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.58f),
			new localizeTextScale.LangScale("fr".ToString(), 0.58f),
			new localizeTextScale.LangScale("es".ToString(), 0.58f)
		};
		defVictoryText_.transform.localScale = localizeTextScale.Instance.getScale(defVictoryScales, defVictoryText_.transform);
		if (point_ != null)
		{
			localizeTextScale.Instance.scalingTextToButton(point_, 8f);
		}
		if (victoryOrDefeatLabel_ != null)
		{
			localizeTextScale.Instance.scalingTextToButton(victoryOrDefeatLabel_, 8f);
		}
	}

	private void setText(UIButton spritetext, string msg)
	{
		if (spritetext != null)
		{
			spritetext.Text = msg;
		}
	}

	public void loadByHash(HashAccessor ha, bool isOwn, LeagueBattleCommonData.HoldState state)
	{
		int @int = ha.getInt("score");
		pointText_.Text = StringUtil.ToSeparatorString(@int);
		state_ = state;
		if (toDeckEditButton_ != null)
		{
			toDeckEditButton_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_Edit");
			toDeckEditButton_.gameObject.SetActive(false);
		}
		if (victoryOrDefeatLabel_ != null)
		{
			// Win counts appear only when all four count keys are present; otherwise the whole
			// label is hidden.
			if (ha.hasKey("atk_count") && ha.hasKey("def_count") && ha.hasKey("v_atk_cnt") && ha.hasKey("v_def_cnt"))
			{
				atkVictoryText_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_WinCount"), ha.getInt("atk_count"), ha.getInt("v_atk_cnt"));
				defVictoryText_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_LoseCount"), ha.getInt("def_count"), ha.getInt("v_def_cnt"));
			}
			else
			{
				victoryOrDefeatLabel_.gameObject.SetActive(false);
			}
			if (pointAfterAttack_ != null)
			{
				pointAfterAttack_.Text = string.Empty;
			}
		}
		// The login window stops here: no attack handler is set, alreadyAttacked_ keeps its
		// previous value, and only an own row's label turns white.
		if (state == LeagueBattleCommonData.HoldState.LoginWindow)
		{
			if (isOwn && victoryOrDefeatLabel_ != null)
			{
				victoryOrDefeatLabel_.Color = Color.white;
			}
			return;
		}
		// This is read before the own-row return, so isAlreadyAttacked also holds for own rows.
		alreadyAttacked_ = ha.getBool("is_battle");
		attackButton_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && battleCallback_ != null)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				battleCallback_();
			}
		});
		if (isOwn)
		{
			attackButton_.gameObject.SetActive(false);
			bp_.gameObject.SetActive(false);
			if (victoryOrDefeatLabel_ != null)
			{
				victoryOrDefeatLabel_.Color = Color.white;
			}
			return;
		}
		attackButton_.gameObject.SetActive(true);
		if (victoryOrDefeatLabel_ != null)
		{
			victoryOrDefeatLabel_.Color = ColorTmp.LightOrangeGray_;
		}
		// Any state other than Open shows a blank disabled button. In Open, an attacked row shows
		// a disabled "already" label with the points earned, and otherwise the button is enabled
		// with the BP cost.
		if (state != LeagueBattleCommonData.HoldState.Open)
		{
			attackButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			attackButton_.Color = Color.clear;
			attackButton_.Text = string.Empty;
			bp_.gameObject.SetActive(false);
		}
		else if (alreadyAttacked_)
		{
			attackButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			attackButton_.Color = Color.clear;
			attackButton_.Text = msgTable_.getMessage("MiniRankingMsg_AttackAlready");
			bp_.gameObject.SetActive(false);
			// A positive score passes "+" as the sign argument, e.g. "+" and 30. Zero and negative
			// scores pass an empty sign, so a negative's minus comes from the number itself.
			int myScore = ha.getInt("my_score");
			if (myScore > 0)
			{
				pointAfterAttack_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount"), "+", myScore);
			}
			else
			{
				pointAfterAttack_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount"), string.Empty, myScore);
			}
		}
		else
		{
			attackButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			attackButton_.Color = Color.white;
			attackButton_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_Attack");
			bp_.gameObject.SetActive(true);
			bpText_.Text = needBp_.ToString();
		}
	}

	/// <summary>
	/// After the league ends, the attack button is reused as the reward button and moved to y = 0;
	/// false hides it.
	/// </summary>
	public void setRewardButton(bool isReward)
	{
		if (state_ != LeagueBattleCommonData.HoldState.End)
		{
			return;
		}
		if (isReward)
		{
			attackButton_.gameObject.SetActive(true);
			Vector3 localPosition = attackButton_.transform.localPosition;
			localPosition.y = 0f;
			attackButton_.transform.localPosition = localPosition;
			attackButton_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_GetReward");
			localizeTextScale.LangScale[] array = new localizeTextScale.LangScale[3]
			{
				new localizeTextScale.LangScale("de".ToString(), 0.8f),
				new localizeTextScale.LangScale("fr".ToString(), 0.8f),
				new localizeTextScale.LangScale("es".ToString(), 0.8f)
			};
			attackButton_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(array, attackButton_.spriteText.transform);
		}
		else
		{
			attackButton_.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The deck edit button appears only in the Open state and only when the button exists.
	/// </summary>
	public void setDeckEdiButton()
	{
		if (state_ != LeagueBattleCommonData.HoldState.Open || toDeckEditButton_ == null)
		{
			return;
		}
		toDeckEditButton_.gameObject.SetActive(true);
		toDeckEditButton_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				toDeckEditCallback_();
			}
		});
	}
}
