using UnityEngine;
using System.Collections;

public class SnsConnect : HudScenePrefab {

	#region UnityEngine

	private void Awake() {
		GameObject f_prefab = SceneResources.load<GameObject>("facebookGear");
		GameObject f_obj = GameObject.Instantiate(f_prefab) as UnityEngine.GameObject;
		var f_panel = f_obj.GetComponent<UIPanel> ();
		f_panel.gameObject.transform.parent = panelsObject_.transform;
		facebookGear_.panel = f_panel;
		f_panel.transform.localPosition = Vector3.zero;
		f_panel.transform.AddLocalPosZ (-110f);

		GameObject fl_prefab = SceneResources.load<GameObject>("facebookList");
		GameObject fl_obj = GameObject.Instantiate(fl_prefab) as UnityEngine.GameObject;
		var fl_panel = fl_obj.GetComponent<UIPanel>();
		fl_panel.gameObject.transform.parent = panelsObject_.transform;
		facebookList_.panel = fl_panel;
		fl_panel.transform.localPosition = Vector3.zero;
		fl_panel.transform.SetLocalPosZ (-110f);
	}

	#endregion
	#region HudScenePrefab

	protected override IEnumerator onStart(Hashtable initHash) 
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		yield return null;
		HudMain.Instance.pushLayout("header");
		HudMain.Instance.Generic.setupHeader( 
			                                    msgTable.getMessage("HeaderMsg_076"), 
			                                    toBack, 
			                                    toHome,
			                                    () => { HudMain.Instance.Generic.openHelpWindow("Html_Guide37"); }
		                                    );
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		accountRegister_.Text = msgTable.getMessage("SystemMsg_AccountHeader");
		facebookGear_.Text = msgTable.getMessage("SystemMsg_FacebookGear");
		facebookList_.Text = msgTable.getMessage("SystemMsg_FacebookList");
		accountRegister_.SetValueChangedDelegate((obj) => {viewAccountRegister();});
		facebookGear_.SetValueChangedDelegate((obj) => {viewFacebookGear();});
		facebookList_.SetValueChangedDelegate((obj) => {viewFacebookList();});
		accountRegisterPanel_ = accountRegister_.panel;
		facebookGearPanel_ = facebookGear_.panel;
		facebookListPanel_ = facebookList_.panel;

		accountRegister register = accountRegisterPanel_.gameObject.GetComponent<accountRegister>();
		register.Setup();
		if((int)Singleton<DefinesTableAccessor>.Instance.getValue("facebookEnable") != 0) {
			fbGear = facebookGearPanel_.gameObject.GetComponent<FacebookGear>();
			fbList = facebookListPanel_.gameObject.GetComponent<FacebookFriendList>();
			fbGear.Setup();
		}
		else {
			facebookGear_.gameObject.SetActive(false);
			facebookList_.gameObject.SetActive(false);
		}

		showAccountRegister();

	}

	#endregion
	#region MonoBehaviour

	void Update () {
		if(FacebookGear.chainState == FacebookGear.CHAISTATE.Enable) {
			#if !UNITY_EDITOR
			if(Facebook.Unity.FB.IsInitialized == true)	{
				facebookList_.gameObject.SetActive(true);
			}
			#endif
		} 
		else {
			facebookList_.gameObject.SetActive(false);
		}
	}

	#endregion

	private void viewAccountRegister()
	{
		if(!accountRegister_.Value) 
		{ 
			return; 
		}
		soundPlayer_.sePlay("nt_sys_000");
		showAccountRegister();
	}
	
	private void viewFacebookGear() {
		if(!facebookGear_.Value) 
		{ 
			return; 
		}
		soundPlayer_.sePlay("nt_sys_000");
		showFacebookGear();
	}

	private void viewFacebookList() 
	{
		if(!facebookList_.Value) 
		{ 
			return; 
		}
		soundPlayer_.sePlay("nt_sys_000");
		showFacebookList();
	}

	#region ShowPanel

	private void showAccountRegister() {
	}
	
	private void showFacebookGear() {
		fbGear.show();
	}

	private void showFacebookList() {
		fbList.show();
	}

	#endregion

	private void toBack() { 
		if(!IsFowardScene||isDeleting) { return; }
		HudMain.Instance.popLayout();
		soundPlayer_.saveVolume();
		this.onDelete(null); 
	}
	private void toHome() { 
		Hashtable returnHash = new Hashtable();
		returnHash.Add("toMap",true);
		this.onDelete(returnHash); 
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}
	
	private SoundPlayer soundPlayer_;

	[SerializeField] private UIPanelTab accountRegister_;
	[SerializeField] private UIPanelTab facebookGear_;
	[SerializeField] private UIPanelTab facebookList_;
	[SerializeField] private GameObject panelsObject_;
	private UIPanelBase accountRegisterPanel_;
	private UIPanelBase facebookGearPanel_;
	private UIPanelBase facebookListPanel_;
	private FacebookGear fbGear;
	private FacebookFriendList fbList;
}
