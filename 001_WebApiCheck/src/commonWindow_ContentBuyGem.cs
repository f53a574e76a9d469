/*
 * Gem purchase prompt. setText uses fixed messages. setup adds one button that plays a sound and
 * returns ans = toShop to the parent.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_ContentBuyGem : commonWindow_ContentBase
{
	public override void setup (Hashtable hash, toBackCall toBack)
	{
		base.setup (hash, toBack);
		// The button is added after base.setup, so it does not exist while setText runs; its label
		// is therefore set here.
		UIButton button = addCommonButton (new Vector3 (0, buttonPos_y, -2.0f));
		button.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("WindowMsg_ToBuyGemButton");
		button.SetValueChangedDelegate (delegate(IUIObject iuiObject) {
			buyGem ();
		});
		buttonText_ = button.spriteText;
	}

	protected override void setText ()
	{
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

		titleText_.Text = mta.getMessage ("WindowMsg_010_Title");
		textText_.Text = mta.getMessage ("WindowMsg_010_Body");
	}

	void buyGem ()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_000");

		//親のHashにデータを結果を渡す
		Hashtable hash;
		hash = new Hashtable () {
			{"ans", "toShop"},
		};

		toBackCallback_ (hash);
	}
}
