/*
 * Fills a chat item for a cheer request with a title, the received and maximum cheer counts, a
 * progress bar, the player's own remaining cheer count from ChatMain and a cheer button. setup
 * hides the bar and the button and stops when no yell data is attached. setTapEventEnable checks
 * the button and the count text again each time touch is toggled. It disables them when the base
 * item's isTapEnable_ is off or OwnYellSendCount is negative.
 */
using UnityEngine;

public class ChatItem_Request : ChatItem
{
	private static readonly string requestCountKey_g = string.Empty;
	private static readonly string requestMaxCountKey_g = string.Empty;

	
	[SerializeField] private SpriteText 		title_;	//依頼メッセージ
	[SerializeField] private SpriteText 		yellCount_;	//現在受け取った応援数
	[SerializeField] private UIButton 			yellButton_;//応援ボタン
	[SerializeField] private BTProgressBar		reqProgress_;	//プログレスバー
	[SerializeField] private SpriteText			sendYellCount_;
	
	#region -- -- -- ChatItem -- -- --
	public override void setup(ChatStatement statement)
	{
		base.setup(statement);
		setMessage(statement_.Statement);
		
		// The rate is zeroed before the null check, so an item without yell data returns with its
		// hidden bar at 0.
		reqProgress_.Rate = 0f;
		
		// NULLだったら
		if(statement_.YellData == null)
		{
			reqProgress_.gameObject.SetActive(false);
			yellButton_.gameObject.SetActive(false);
			return;
		}
		
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		
		// 依頼
		title_.Text		=  msgTable.getMessage("ChatMsg_request");
		
		// プレイヤー情報
		var sendCount = ServiceLocator<ChatMain>.Instance.OwnYellSendCount;
		if(isTapEnable_ && sendCount >= 0)
		{
			sendYellCount_.Text = string.Format(msgTable.getMessage("ChatMsg_send_yell_count"), sendCount);
		}else
		{
			sendYellCount_.Text = string.Empty;
		}
		
		yellCount_.Text	= string.Format(msgTable.getMessage("ChatMsg_yell_request_count")
									   ,statement_.YellData.YellCount
									   ,statement_.YellData.MaxYellCount
									   );
		
		// アタックバーのパーセント設定
		reqProgress_.Rate = (float)statement.YellData.YellCount / (float)statement.YellData.MaxYellCount;
		
		// The disabled path moves the button's text under this item's transform and returns before
		// any click delegate is attached.
		if(!isTapEnable_ || !statement.YellData.canDonateYell())
		{
			yellButton_.Text = msgTable.getMessage("ChatMsg_yell_cant_yell");
			yellButton_.spriteText.transform.parent = this.transform;
			yellButton_.controlIsEnabled = false;
			return;
		}
		
		yellButton_.Text = msgTable.getMessage("ChatMsg_send_yell");
		yellButton_.SetValueChangedDelegate( (obj) => 
		{
			yell();
		});
	}
	
	/// <summary>
	/// -- タッチON/OFF --
	/// </summary>
	public override void setTapEventEnable(bool in_enable)
	{
		base.setTapEventEnable(in_enable);
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		var sendCount = ServiceLocator<ChatMain>.Instance.OwnYellSendCount;
		
		// 応援機能が無効
		if(!isTapEnable_ || sendCount < 0)
		{
			// Text and parent are changed only while the button is still enabled, so disabling it
			// again does not repeat them.
			if(yellButton_.controlIsEnabled == true)	// enable -> disabled
			{
				yellButton_.Text = msgTable.getMessage("ChatMsg_yell_cant_yell");
				yellButton_.spriteText.transform.parent = this.transform;
				yellButton_.controlIsEnabled = false;
			}
			
			sendYellCount_.Text	= string.Empty;
		}
		
		// 応援機能が正常
		else
		{
			sendYellCount_.Text	= string.Format(msgTable.getMessage("ChatMsg_send_yell_count"), sendCount);
			
			// An item without yell data is treated like one that cannot receive cheers.
			if(statement_.YellData == null || !statement_.YellData.canDonateYell())	// 依頼が達成されている
			{
				yellButton_.Text = msgTable.getMessage("ChatMsg_yell_cant_yell");
				yellButton_.spriteText.transform.parent = this.transform;
				yellButton_.controlIsEnabled = false;
				
			}
			
			// 達成していない依頼
			else
			{
				yellButton_.controlIsEnabled = true;	// disabled -> enable
				
				yellButton_.Text				= msgTable.getMessage("ChatMsg_send_yell");
				// Each switch back to enabled registers the click delegate again through
				// SetValueChangedDelegate.
				yellButton_.SetValueChangedDelegate( (obj) => 
				{
					yell();
				});
			}
		}
		
	}
	#endregion // -- -- -- ChatItem -- -- --
}
