/*
 * Shows a result window for one monster with a single button. setup looks up the monster's status
 * by the int under "monster", places a pooled icon under monsterRoot_ and plays a sound chosen by
 * rarity. It also hooks the close callback so the icon goes back to its pool. setText formats the
 * body with the monster's name, its Unit value and Unit minus one.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentIncreaseResult : commonWindow_ContentBase
{
	/// <summary>
	/// The value stored under this key must be a boxed int, because setup unboxes it with a direct
	/// cast.
	/// </summary>
	public readonly static string monsterKey_g = "monster";

	[SerializeField] Transform monsterRoot_;

	private UIButton button_;
	private summonMonsterStatus st_;

	private monsterIcon icon_;

	public override void setup(Hashtable hash,toBackCall toBack){
		button_ = addCommonButton( new Vector3(0f,-127f,-2f) );
		button_.Text = hash["buttonText"].ToString();
		buttonText_ = button_.spriteText;
		button_.SetValueChangedDelegate( (obj)=>{ pressButton();});

		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;

		st_ = cache.getMonsterStatus((int)hash[monsterKey_g]);
		icon_ = cache.MonsterIconPool.alloc();
		icon_.setup(st_.MonsterId);
		icon_.SetSize(94f, 94f);
		icon_.transform.parent = monsterRoot_;
		icon_.transform.localPosition = Vector3.zero;

		base.setup(hash,toBack);

		// Closing through toBackCallback_ frees the icon and returns it to the same pool it was
		// taken from.
		toBackCallback_ += (ha)=>{ icon_.free(); cache.MonsterIconPool.free(icon_); };

		string seKey = string.Empty;

		// Rarity 2 and 3 each have their own sound, and 4 and 5 share one. Any other rarity leaves
		// seKey empty, so no sound plays.
		switch (st_.Rare) {
		case 2:
			seKey = "nt_jing_mas_012";
			break;
		case 3:
			seKey = "nt_jing_mas_013";
			break;
		case 4:
		case 5:
			seKey = "nt_jing_mas_014";
			break;
		}

		if (seKey.Length > 0) {
			soundPlayer_.sePlay(seKey);
		}
	}

	protected override void setText()
	{
		string temp = (string)initHash_[commonWindow.titleKey_g];
		titleText_.Text = temp ?? string.Empty;

		if(titleText_.text.Contains("RGBA(")){
			titleText_.Color = Color.white;
		}

		temp = (string)initHash_[commonWindow.textKey_g];

		string monsterName = Singleton<MonsterTableAccessor>.Instance.getNameId(st_.MonsterId);

		// The placeholders receive the name message, Unit and Unit-1. For example, a Unit of 3
		// fills in 3 and 2.
		textText_.Text = StringUtil.format(temp,
			Singleton<MessageTableAccessor>.Instance.getMessage(monsterName),
			st_.Unit,
			(st_.Unit-1)
		);

		if( textText_.text.Contains("RGBA(") ){ textText_.Color = Color.white; }
	}

	/// <summary>
	/// Returns the button's own text as "ans", then notifies InsertEventUIManager with the button
	/// object's name.
	/// </summary>
	private void pressButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		Hashtable hash;

		toBackCallback_( hash = new Hashtable(){ { "ans", buttonText_.text } } );

		InsertEventUIManager insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call (button_.gameObject.name);
	}
}
