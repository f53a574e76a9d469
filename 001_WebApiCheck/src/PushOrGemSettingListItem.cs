/*
 * Implements one settings row with an on/off switch made of two buttons, only one of which is
 * visible at a time. A tap on the visible button flips the state, as does a horizontal drag past
 * 30 units in the switch direction. Flipping plays a sound and reports the new state through
 * onPushSw.
 */
using UnityEngine;
using System;

public class PushOrGemSettingListItem : MonoBehaviour {

	/// <summary>
	/// Indexes into btnArray_: element 0 is shown while on, element 1 while off.
	/// </summary>
	private const int ON = 0;
	private const int OFF = 1;
	private const float DRAG_THRESHOLD = 30f;

	public Action<PushOrGemSettingListItem,bool> onPushSw;
	[SerializeField] private SpriteText titleSpText_;
	[SerializeField] private SpriteText textSpText_;
	[SerializeField] private SpriteText btnText_;
	public UIButton[] btnArray_ = null;
	private bool bSwOn_ = false;

	private const int btnTextDistance = 10;

	public string id { get; set;}
	public string TitleText {
		get {
			return titleSpText_.Text;
		}
		set {
			titleSpText_.Text = value;
		}
	}
	
	public string Text {
		get {
			return textSpText_.Text;
		}
		set {
			textSpText_.Text = value;
		}
	}

	/// <summary>
	/// Setting the state also swaps the visible button and moves the label 10 units left when on,
	/// right when off. It does not raise onPushSw.
	/// </summary>
	public bool bSwOn{
		get { return bSwOn_; }
		set{
			bSwOn_ = value;
			btnArray_[ON].gameObject.SetActive(bSwOn_);
			btnArray_[OFF].gameObject.SetActive(!bSwOn_);
			if(bSwOn_){
				btnText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_On");
				btnText_.transform.localPosition = Vector3.left * btnTextDistance;
			}else{
				btnText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Off");
				btnText_.transform.localPosition = Vector3.right * btnTextDistance;
			}
		}
	}
	public UIButton[] Bsw{
		get { return btnArray_; }
	}

	//Prefab生成
	public static GameObject CreatePrefab() {
		return SceneResources.load<GameObject>("globalAssets.unity3d", "pushOrGemSettingListItem");
	}
	//インスタンス生成
	public static PushOrGemSettingListItem CreateInst(GameObject inPrefab) {
		// Returns null when no prefab is given. Otherwise Setup runs before the item is returned,
		// so its input delegates are already wired.
		if (inPrefab != null) {
			GameObject createdObj = (GameObject)UnityEngine.Object.Instantiate(inPrefab);
			var item = createdObj.GetComponent<PushOrGemSettingListItem>();
			item.Setup();
			return item;
		}
		else {
			return null;
		}
	}
	
	//セットアップ処理
	public void Setup(){
		btnArray_[ON].SetInputDelegate(dee);
		btnArray_[OFF].SetInputDelegate(deg);
		var languageScale = new localizeTextScale.LangScale[]{new localizeTextScale.LangScale("es",0.5f)};
		btnText_.transform.localScale = localizeTextScale.Instance.getScale(languageScale,btnText_.transform);
	}

	private void SwitchOnOrOff(ref POINTER_INFO ptr,bool isOn,bool expression){
		// && binds tighter than ||, so a tap always counts and a drag counts only when expression
		// holds.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || 
		   ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG && expression){
			// Repeat input that would not change the state does nothing, so listeners see only
			// real changes.
			if(isOn != bSwOn_){
				bSwOn = isOn;
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				if(onPushSw != null){ onPushSw(this,bSwOn_); } 
			}
		}
	}

	private void dee( ref POINTER_INFO ptr ){
		// The visible on button switches the row off. Example: origPos.x is 100 and the drag
		// reaches devicePos.x 65; since 65 < 70, the drag turns it off.
		SwitchOnOrOff(ref ptr,false,(ptr.devicePos.x < ptr.origPos.x - DRAG_THRESHOLD));
	}

	private void deg( ref POINTER_INFO ptr ){
		SwitchOnOrOff(ref ptr,true,(ptr.devicePos.x > ptr.origPos.x + DRAG_THRESHOLD));
	}
}
