/*
 * Sets up one entry in the chat picker, either a text phrase or a stamp. setup keeps the message
 * id, then gives the button a tap handler that plays a sound and passes the prefixed id to the
 * callback. A stamp uses a lazily created sprite child, and a phrase uses the text component, and
 * each way sizes the button.
 */
using UnityEngine;

public class BattleChatSelectorItem : MonoBehaviour {
	[SerializeField] private UIButton button_;
	[SerializeField] private MultiLineSystemFont text_;

    private readonly string stampPrefabName_ = "battleChatStamp";

	private string chatItemId_;
	private PackedSprite stampSprite_;
	public PackedSprite StampSprite { get { return stampSprite_; } }

	//メッセージだったりスタンプだったり
	public void setup(string typeId, string message, System.Action<string> callback) {
		chatItemId_ = message;
		var battlechat = Singleton<Battlechat_itemsTableAccessor>.Instance;
		var stamp = Singleton<Battlechat_stampTableAccessor>.Instance;
		bool isStamp = "stamp" == typeId;
		// For example, the stamp id "x" reaches the callback as "stp:x".
		var sendMsg = (isStamp ? BattleChatMain.stampPrefix_g : BattleChatMain.messagePrefix_g) + message;
		EZInputDelegate sendCallback = delegate(ref POINTER_INFO ptr) {
			// Only taps send; every other pointer event is ignored.
			if (POINTER_INFO.INPUT_EVENT.TAP != ptr.evt) {
				return;
			}
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			callback(sendMsg);
		};
		button_.SetInputDelegate(sendCallback);
		if (isStamp) {
			// The stamp sprite is created once and reused when setup runs again. Only its frame
			// changes, looked up from the item id through the stamp table.
			if (null == stampSprite_) {
				var lang = ServiceLocator<Configs>.Instance.getLanguageAssetName();
				var original = SceneResources.load<GameObject>(lang, stampPrefabName_);
				var instance = Instantiate(original) as GameObject;
				instance.transform.parent = button_.transform;
				instance.transform.localPosition = Vector3.zero;
				stampSprite_ = instance.GetComponent<PackedSprite>();
			}
			stampSprite_.SetFrame(0, (int)stamp.getStampId(battlechat.getItemId(chatItemId_)));
			button_.SetSize(stampSprite_.width, stampSprite_.height);
			button_.CalcSize();
			button_.SetUVs(new Rect(0, 0, 0, 0));
		} else if (null != text_) {
			text_.Text_ = chatItemId_;
			// Button height is the text height plus 20 units of padding.
			button_.height = text_.Height_ + 20;
		}
	}

	public void unclip() {
		button_.Unclip();
		if (null != stampSprite_) {
			stampSprite_.Unclip();
		}
	}
}
