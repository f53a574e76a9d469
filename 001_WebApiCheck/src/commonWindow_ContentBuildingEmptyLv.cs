/*
 * Window telling the player that a building level is required. It shows the building name and the
 * needed level, and widens the requirement background to fit the text. Its OK button closes the
 * window with null and then fires an inserted event keyed by the button's name.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_ContentBuildingEmptyLv : commonWindow_ContentBase
{

	public static readonly string buildingNameIdKey_g = "buidingId";
	public static readonly string levelKey_g = "lv";



	[SerializeField]
	UIButton	needBg_;
	[SerializeField]
	SpriteText	needText_;
	[SerializeField]
	SpriteText	toUpgradeText_;


	UIButton	button_;
	int			needLevel_;
	string		buildingName_;

	public override void setup (Hashtable hash, toBackCall toBack)
	{


		// The button and both fields are set before base.setup, because base.setup calls the
		// overridden setText, which uses all three.
		button_ = addCommonButton (new Vector3 (0, buttonPos_y, 0.0f - 2.0f));
		button_.SetValueChangedDelegate (delegate(IUIObject obj) {
			pressButton ();
		});

		// The level must be stored as a boxed int, or the cast throws.
		needLevel_ = (int)hash [levelKey_g];
		buildingName_ = hash [buildingNameIdKey_g].ToString ();

		base.setup (hash, toBack);

	}

	/// <summary>
	/// Replaces the base text logic entirely, so system font mode and the notNeeded keys have no
	/// effect in this window.
	/// </summary>
	protected override void setText ()
	{
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = (string)initHash_ [commonWindow.titleKey_g];
		textText_.Text = (string)initHash_ [commonWindow.textKey_g];
		needText_.Text = StringUtil.format (mta.getMessage ("WindowMsg_340_Body1"), buildingName_, needLevel_);
		toUpgradeText_.Text = StringUtil.format (mta.getMessage ("WindowMsg_340_Body2"), buildingName_);			
		button_.Text = mta.getMessage ("WindowMsg_OK");

		//テキストが長すぎたら背景の横幅増やす
		float width = needBg_.width;
		// Example: text 200 wide at scale 0.5 needs 100 + 48 = 148. A 120-wide background grows to
		// 148; a wider one is kept as is.
		float textWidth = needText_.TotalWidth * needText_.transform.localScale.x + 48.0f;
		if (textWidth > width) {
			needBg_.SetSize (textWidth, needBg_.height);
		}
	}

	/// <summary>
	/// Closes through the callback first, then calls the event manager with the button's object
	/// name.
	/// </summary>
	void pressButton ()
	{
		//閉じる
		toBackCallback_ (null);
		//イベント管理のUIを飛ばすゾイ
		InsertEventUIManager IEeventMan = Singleton<InsertEventUIManager>.Instance;
		IEeventMan.call (button_.gameObject.name);
	}
		
}
