/*
 * Shows a rental-battle log entry. setup runs the base setup first, then sets the localized labels
 * and player level, lays out the resource panels, shows the assist monster when the entry is a
 * friend's, and configures the replay button. Resource panel layout depends on the entry type, the
 * gained amounts and whether the own player saves gran.
 */
using System;
using UnityEngine;

public class LogHudRentalListItem : LogHudListItemBase
{
	[SerializeField] private BTButton			manaPanel_;
	[SerializeField] private BTButton			goldPanel_;
	[SerializeField] private BTButton			granPanel_;
	[SerializeField] private SpriteText			levelText_;
	[SerializeField] private SpriteText    	    finishTimeLabel_;
	[SerializeField] private GameObject         rentalEmptyIcon_;
	[SerializeField] private Button				replayButton_;
	[SerializeField] private SpriteText			emptyResourceText_;

	private readonly float              resourcePanelSpan_ = 28f;
	private readonly float              shadowOffset_      = 1f;
	private readonly Vector2            monsterIconSize_   = new Vector2(84, 84);

	public override void setup(LogData data, Action<LogHudScene.eListItemPushType, LogHudListItemBase> buttonCallback, Func<bool >isShareReplayFunc)
	{
		base.setup(data, buttonCallback, isShareReplayFunc);

		var messageTable = Singleton<MessageTableAccessor>.Instance;

		finishTimeLabel_.Text = messageTable.getMessage("SystemMsg_BattleFinishTime");
		emptyResourceText_.Text = messageTable.getMessage( "SystemMsg_RentalNoReward" );
		var s = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue");
		var t = StringUtil.format(s, data.userProfile_.lvNum_);
		levelText_.Text = t;
		setupResourcePanel(data);
		setupMonsters(data);
		// isShareReplayFunc_ is assigned in base.setup, so the base call must come first.
		setupButton(data, isShareReplayFunc_());

		localizeTextScale.Instance.scalingTextToButton(finishTimeLabel_.transform.parent.GetComponent<UIButton>(),finishTimeLabel_,8);
	}


    /// <summary>
    /// With span 28 and offset 1, the three-panel layout puts mana, gold and gran at y = 29, 1 and
    /// -27, and the two-panel layout puts mana and gold at y = 15 and -13.
    /// </summary>
    public void setupResourcePanel(LogData data)
    {
        // A DEFENCE entry, or one where all three amounts are 0 or below, shows only the
        // empty-reward text.
        if (data.dataType_ == LogData.eDataType.DEFENCE || (0 >= data.getGoldNum_ && 0 >= data.getManaNum_ && 0 >= data.getGranNum_))
        {
            manaPanel_.gameObject.SetActive(false);
            goldPanel_.gameObject.SetActive(false);
            granPanel_.gameObject.SetActive(false);

            emptyResourceText_.gameObject.SetActive(true);
        }
        else if (UserDataHolder.Own.Status.isSaveGran())
        {
            var managPos = manaPanel_.transform.localPosition;
            managPos.y = resourcePanelSpan_ + shadowOffset_;
            manaPanel_.transform.localPosition = managPos;

            var goldPos = goldPanel_.transform.localPosition;
            goldPos.y = shadowOffset_;
            goldPanel_.transform.localPosition = goldPos;

            var granPos = granPanel_.transform.localPosition;
            granPos.y = -resourcePanelSpan_ + shadowOffset_;
            granPanel_.transform.localPosition = granPos;

            granPanel_.gameObject.SetActive(true);

            emptyResourceText_.gameObject.SetActive(false);
        }
        else
        {
            var managPos = manaPanel_.transform.localPosition;
            managPos.y = (resourcePanelSpan_ / 2) + shadowOffset_;
            manaPanel_.transform.localPosition = managPos;

            var goldPos = goldPanel_.transform.localPosition;
            goldPos.y = -(resourcePanelSpan_ / 2) + shadowOffset_;
            goldPanel_.transform.localPosition = goldPos;

            granPanel_.gameObject.SetActive(false);

            emptyResourceText_.gameObject.SetActive(false);
        }
    }

	private void setupMonsters(LogData data)
	{
		// Only friend entries get an assist monster icon, taken from assistIndex_ and placed over
		// the rentalEmptyIcon_ placeholder.
		if (data.bFriend_)
		{
			InitCard(data.assistIndex_, monsterIconSize_, this.transform, rentalEmptyIcon_ );
		}
	}

	private void setupButton(LogData data, bool canShareReplay)
	{
		var messageTable = Singleton<MessageTableAccessor>.Instance;
		// A replay press reports REPLAY with this item to the list's callback.
		replayButton_.setup(() => { buttonCallback_(LogHudScene.eListItemPushType.REPLAY, this); }
						   , messageTable.getMessage("SystemMsg_Replay")
						   , messageTable.getMessage("SystemMsg_Replay_Unable"));
		// bReplay_ decides whether the button or the unable text is shown.
		replayButton_.setEnable(data.bReplay_);
   }
}
