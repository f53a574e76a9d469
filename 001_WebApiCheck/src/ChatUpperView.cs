/*
 * Drives the chat header: the input field, guild name and emblem, member count, request and send
 * buttons, and the translation guide. setEmptyGuild, setJoinGuild and setGlobal each fill these
 * widgets from the message table for one chat mode. setJoinGuild also reads the guild name, flag
 * and level from the user's own status. stopSendButton and Update share sendTime_ to lock the send
 * button for a few seconds after each send.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChatUpperView: UIBehaviour
{
	/// <summary>
	/// Seconds the send button stays disabled after stopSendButton; Update compares the real time
	/// elapsed since startup against it.
	/// </summary>
	private const int WAIT_SEC = 3;

	[SerializeField]
	private InputField		inputField_ = null;

	[SerializeField]
	private GuildLevelEmblem	guildEmblem_ = null;

	[SerializeField]
	private Text			guildName_ = null;

	[SerializeField]
	private Text			sendMessageButtonText_	= null;

	[SerializeField]
	private Text			sendRequestButtonText_	= null;

	[SerializeField]
	private Text			requestText_			= null;

	[SerializeField]
	private Button			switchTranslate_		= null;

	[SerializeField]
	private Image			translateMark_			= null;

	[SerializeField]
	private Text			translateGuideText_		= null;

	[SerializeField]
	private Button			sendMessageButton_		= null;

	[SerializeField]
	private Button			sendRequestButton_		= null;

	[SerializeField]
	private	Image			memberIcon_				= null;
	[SerializeField]
	private	Text			memberCount_			= null;

	/// <summary>
	/// Real time of the last stopSendButton call; -1 means no lock has been started, so Update does
	/// nothing.
	/// </summary>
	private float			sendTime_				= -1;

	/// <summary>
	/// Request-text colour while in a guild; setEmptyGuild uses gray instead.
	/// </summary>
	private static readonly Color		normalFontColor_g = new Color32( 78, 62, 62, 255 );

	public string InputText
	{
		get
		{
			return inputField_.text;
		}

		// The assigned value is ignored, so any assignment empties the field.
		set
		{
			inputField_.text = string.Empty;
		}
	}

	public void switchTranslateButton(bool enable)
	{
		translateMark_ .gameObject.SetActive (enable);
	}

	public void setEmptyGuild()
	{
		var message = Singleton<MessageTableAccessor>.Instance;
		inputField_.interactable = false;
		sendMessageButton_.interactable = false;
		sendRequestButton_.interactable = false;
		guildName_.text = message.getMessage("SystemMsg_GuildUnbelonged");
		// Shows a fixed emblem id at level 0 for the no-guild state.
		guildEmblem_.setup("flag100_000", 0, false);
		requestText_.text = message.getMessage("ChatMsg_request_info");
		requestText_.color = Color.gray;
		sendMessageButtonText_.text = message.getMessage("ChatMsg_send_message");
		// The request count is shown as 0 and the button stays disabled.
		sendRequestButtonText_.text = StringUtil.format(message.getMessage("ChatMsg_send_request_count"), new object[]{0});
		memberIcon_.gameObject.SetActive(false);
		memberCount_.text   = string.Empty;
		translateGuideText_.text = message.getMessage("ChatMsg_translate_guide");
		// A one-entry table pairing "de" with 0.9 is passed to localizeTextScale, and the returned
		// vector becomes the guide text's scale; setJoinGuild and setGlobal build the same table.
		localizeTextScale.LangScale[] scales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.9f),
		};
		translateGuideText_.transform.localScale = localizeTextScale.Instance.getScale( scales, translateGuideText_.transform );
	}

	public void setJoinGuild(bool requestFormActive, int requestCount, int activeMemberCount, int guildMemberCount)
	{
		var message = Singleton<MessageTableAccessor>.Instance;
		inputField_.interactable = true;
		sendMessageButton_.interactable = true;
		// Without the request form, the request button, its label and the info text are hidden.
		// Otherwise they are shown, and the button is enabled only when requestCount is above 0.
		if (requestFormActive == false)
		{
			sendRequestButtonText_.gameObject.SetActive(false);
			sendRequestButton_.gameObject.SetActive(false);
			requestText_.gameObject.SetActive(false);
		}else
		{
			sendRequestButtonText_.gameObject.SetActive(true);
			sendRequestButton_.gameObject.SetActive(true);
			requestText_.gameObject.SetActive(true);
			sendRequestButtonText_.text = StringUtil.format(message.getMessage("ChatMsg_send_request_count"),new object[]{requestCount});
			if(requestCount <= 0)
			{
				sendRequestButton_.interactable = false;
			}else
			{
				sendRequestButton_.interactable = true;
			}
		}
		UserStatus userStatus = UserDataHolder.Own.Status;
		guildName_.text = userStatus.GuildName;
		guildEmblem_.setup(userStatus.GuildFlagId, userStatus.GuildLevel, false);
		requestText_.text = message.getMessage("ChatMsg_request_info");
		requestText_.color = normalFontColor_g;
		sendMessageButtonText_.text = message.getMessage("ChatMsg_send_message");
		memberIcon_.gameObject.SetActive(true);
		// Formats the active and total member counts into one message, for example 12 and 30.
		memberCount_.text = StringUtil.format( message.getMessage("ChatMsg_guild_memberCount"), new object[]{activeMemberCount, guildMemberCount});
		translateGuideText_.text = message.getMessage("ChatMsg_translate_guide");
		localizeTextScale.LangScale[] scales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.9f),
		};
		translateGuideText_.transform.localScale = localizeTextScale.Instance.getScale( scales, translateGuideText_.transform );
	}

	/// <summary>
	/// Global mode changes only the input field, title, send label and guide text; the send button,
	/// request widgets and member count keep whatever the previous mode set.
	/// </summary>
	public void setGlobal()
	{
		var message = Singleton<MessageTableAccessor>.Instance;
		inputField_.interactable = true;
		guildName_.text = message.getMessage("ChatMsg_global_chat");
		sendMessageButtonText_.text = message.getMessage("ChatMsg_send_message");
		translateGuideText_.text = message.getMessage("ChatMsg_translate_guide");
		localizeTextScale.LangScale[] scales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.9f),
		};
		translateGuideText_.transform.localScale = localizeTextScale.Instance.getScale( scales, translateGuideText_.transform );
	}

	public void stopSendButton()
	{
		// Locks the send button and records when; Update unlocks it.
		sendMessageButton_.interactable = false;
		sendTime_ = Time.realtimeSinceStartup;
	}

	private void Update()
	{
		// Nothing to do while the button is already enabled or before any lock has been started.
		if(sendMessageButton_.interactable == true || sendTime_ < 0)
			return;

		// Example: a lock set at 100.0 s is lifted on the first frame after 103.0 s.
		// realtimeSinceStartup is not affected by Time.timeScale, so the lock also runs out while
		// the game is paused.
		if(Time.realtimeSinceStartup - sendTime_ > WAIT_SEC)
		{
			sendMessageButton_.interactable = true;            
		}
	}

	public void OnValueChange(string str)
	{
		// Each edit is run through StringUtil.replaceDisableCharCategory with '?' as the
		// replacement argument, and the result is written back to the field.
		str = StringUtil.replaceDisableCharCategory(str, '?');
		inputField_.text = str;
	}
}
