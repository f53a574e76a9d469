/*
 * Fills two policy panels at start with localized titles, button labels and body text, and shrinks
 * the body text for some display languages. It wires each panel's button to open its own HTML page
 * in a webview. Both panels share one scale helper, which reads the top body text's transform.
 */
using UnityEngine;

public class ShopPolicyBoard : MonoBehaviour
{
	[SerializeField]
	SpriteText	topName_;
	[SerializeField]
	SpriteText	topButtonText_;
	[SerializeField]
	SpriteText	topContentsText_;
	[SerializeField]
	SpriteText	bottomName_;
	[SerializeField]
	SpriteText	bottomButtonText_;
	[SerializeField]
	SpriteText	bottomContentsText_;
	[SerializeField]
	UIButton	topButton_;
	[SerializeField]
	UIButton	bottomButton_;

	void Start()
	{
		var messageAccessor = Singleton<MessageTableAccessor>.Instance;
		topName_.Text		= messageAccessor.getMessage ("SystemMsg_Aos_Title");
		topButtonText_.Text	= messageAccessor.getMessage ("SystemMsg_Confirmation");
		topContentsText_.Text = messageAccessor.getMessage ("SystemMsg_Aos_Info");
		var topScale = getContentsTextScale();
		// Only x and y come from the helper; z stays as the text's own.
		topContentsText_.transform.localScale = new Vector3(topScale.x, topScale.y, topContentsText_.transform.localScale.z);

		bottomName_.Text	= messageAccessor.getMessage ("SystemMsg_Asct_Title");
		bottomButtonText_.Text	= messageAccessor.getMessage ("SystemMsg_Confirmation");
		bottomContentsText_.Text = messageAccessor.getMessage ("SystemMsg_Asct_Info");
		// The helper reads the top text's scale, just written above, so the bottom text takes the
		// top's x and y.
		var bottomScale = getContentsTextScale();
		bottomContentsText_.transform.localScale = new Vector3(bottomScale.x, bottomScale.y, bottomContentsText_.transform.localScale.z);
		
		// Only a RELEASE event acts, so a press alone does nothing. A release plays a sound, then
		// opens the looked-up place in a webview.
		topButton_.SetInputDelegate ((ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_000");

				var place = Singleton<Html_placeTableAccessor>.Instance.getHtmlPlace ("Html_Aos");
                commonWindow.pushWebviewContents(place, string.Empty, false);
			}
		});

		bottomButton_.SetInputDelegate ((ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_000");

				var place = Singleton<Html_placeTableAccessor>.Instance.getHtmlPlace ("Html_Asct");
                commonWindow.pushWebviewContents(place, string.Empty, false);
			}
		});
	}

	/// <summary>
	/// With DispLanguage "fr" and a scale of (1,1,1), this returns (0.8,0.8,1). Any other language
	/// returns the scale unchanged.
	/// </summary>
	Vector2 getContentsTextScale()
	{
		var scl = topContentsText_.transform.localScale;

		var lang = ServiceLocator<Configs>.Instance.DispLanguage;

		// 表示言語ごとにリサイズ
		float reductionScale = -1;
		switch( lang )
		{
		case "de":
		case "fr":
		case "es":
			reductionScale = 0.8f;
			break;
		}

		if( reductionScale > 0 )
		{
			scl.x = scl.y = reductionScale;
		}

		return scl;
	}

}
