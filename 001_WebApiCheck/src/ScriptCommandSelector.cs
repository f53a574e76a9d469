/*
 * Presents a row of script-chosen command buttons and records which one is picked. Scripts call
 * addCommand for each choice, which clones the button prefab under a wrapper node and re-centres
 * the row. They then call show and poll IsSelected and SelectedId. A click goes through
 * ScriptButtonEventMediator to onDecideForce, which stores the id, plays the decide sound and
 * closes the window, destroying the buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Opecode;
using Opecode.Analyzer;
using Opecode.Compiler;

public class ScriptCommandSelector : MonoBehaviour {
	
	//----------------------------------------------------------------------------------------------------
	// static変数
	//----------------------------------------------------------------------------------------------------
	static private readonly string bundleName_g = "scriptAssets.unity3d";
	static private readonly string titleTextNodeName_g = "text";
	
	static private readonly float margin_g = 16;  ///< ボタン間の間隔(px)   
	
	//----------------------------------------------------------------------------------------------------
	// メンバ変数
	//----------------------------------------------------------------------------------------------------
	private SpriteText title_ = null;						///< コマンドウィンドウ用のタイトルスプライト
	private GameObject buttonPrefab_ = null;				///< コマンド表示用のボタンプレハブ
	private List<UIButton> buttonList_ = new List<UIButton>(); ///< ボタンリスト
	private int selectedId_ = -1;							///< 選択したボタンのID
	private bool isSelected_ = true;						///< 選択が完了しているか
	private string decideSeId_ = "se005";					///< 決定時のSE

	//! 決定時のSE
	public string DecideSeId {
		get { return decideSeId_; }
		set { decideSeId_ = value; }
	}

	//----------------------------------------------------------------------------------------------------
	// メンバ関数
	//----------------------------------------------------------------------------------------------------
	void Awake() {
		//! タイトルノードを探す
		buttonPrefab_ = SceneResources.load<GameObject>(bundleName_g, "selectButton");
		
		// Without a text child there is no title: setTitle then does nothing and getTitle returns
		// an empty string.
		Transform titleNode = transform.FindChild(titleTextNodeName_g);
		if(null == titleNode) {
			return;
		}
		title_ = titleNode.gameObject.GetComponent<SpriteText>();
		title_.gameObject.SetActive(false);
	}
	
	//! 表示開始
	public void show() {
		selectedId_ = -1;
		// With no buttons the selection counts as done at once and the window stays hidden, so a
		// wait on IsSelected ends immediately.
		isSelected_ = ( buttonList_.Count == 0 );
		gameObject.SetActive(! isSelected_);
		
		if(null != title_) {
			title_.gameObject.SetActive(! isSelected_);
		}
		
		foreach(UIButton button in buttonList_) {
			button.gameObject.SetActive(gameObject.activeInHierarchy);
		}
	}
	//! 表示終わり
	public void close() {
		foreach(UIButton button in buttonList_) {
			// Destroys each button's wrapper node created in addCommand, and the button with it.
			Destroy(button.transform.parent.gameObject);
		}
		
		//! タイトル
		if(null != title_) {
			// After a decision isSelected_ is true, so the title is hidden here.
			title_.gameObject.SetActive(! isSelected_);
			title_.Text = string.Empty;
		}
		
		gameObject.SetActive(false);
		buttonList_.Clear();
	}	
	//! タイトルを決定する
	public void setTitle(string name) {
		if(null == title_) {
			return;
		}
		title_.Text = name;
	}
	//! タイトルを取得する
	public string getTitle() {
		if(null == title_) {
			return string.Empty;
		}
		return title_.Text;
	}

	//! コマンドを追加する
	public void addCommand(string name) {
		// The default id is the current count, so commands added this way get 0, 1, 2 in order.
		addCommand(name, buttonList_.Count);
	}
	//! コマンドを追加する
	public void addCommand(string name, int id) {
		GameObject buttonObj = (GameObject.Instantiate(buttonPrefab_) as GameObject);
		if(null == buttonObj) {
			Debug.Log("error");
		}

		UIButton button = buttonObj.GetComponent<UIButton>();
		if(null == button) {
			Debug.Break();
			return;
		}
		
		// Layout moves this wrapper node, while the button stays at the node's local origin.
		GameObject buttonNode = new GameObject("node");
		buttonNode.transform.parent = gameObject.transform;
		buttonNode.transform.localPosition = Vector3.zero;
		
		// The button stays inactive until show activates it.
		buttonObj.SetActive (false);
		buttonObj.transform.parent = buttonNode.transform;
		buttonObj.transform.localPosition = Vector3.zero;
	
		button.Text = name;
		
		ScriptButtonEventMediator mediator = buttonObj.AddComponent<ScriptButtonEventMediator>();
		button.scriptWithMethodToInvoke = mediator;
		button.methodToInvoke = "call";
		// The mediator hands id back to onDecideForce when the button invokes its call method.
		mediator.setup(onDecideForce, id);
		
		buttonList_.Add(button);
		
		//! レイアウトを更新する
		processAutoLayout();
	}
	
	//! ボタンの位置を自動で計算し整列する
	private void processAutoLayout() {
		if(buttonList_.Count == 0) {
			return;
		}
		
		//! 左下を原点として
		UIButton button = buttonList_[0];
		
		//! まず幅を決める
		float buttonWidth = button.width;
		// Every button is treated as being as wide as the first. With width 100, three buttons and
		// a margin of 16, the row is 332 wide and starts at -116, giving x of -116, 0 and 116,
		// centred on the parent.
		float marginWidth = (buttonList_.Count-1) * margin_g;
		float totalWidth = buttonWidth * buttonList_.Count;
		
		float offset = (marginWidth + totalWidth) * 0.5f;
		float startX = -offset + (buttonWidth*0.5f); //ｘ
		
		float buttonX = startX;
		
		//! ボタンの位置を調整する
		foreach(UIButton buttonTmp in buttonList_) {
			buttonTmp.transform.parent.localPosition = new Vector3(buttonX, 0, 0);
			
			//! 左位置を調整
			buttonX += buttonWidth + margin_g;
		}	
	}
	
	//! 決定イベント
	public void onDecide(object argv) {
		// argv must be a boxed int. An out-of-range id still triggers the decision, just without
		// setting a button state.
		if(buttonList_.Count > (int)argv) {
			buttonList_[(int)argv].SetControlState(UIButton.CONTROL_STATE.ACTIVE);
		}
		onDecideForce(argv);
	}
	//! 強制的に決定イベント
	private void onDecideForce(object argv) {	
		selectedId_ = (int)argv;
		isSelected_ = true;
		
		ServiceLocator<SoundPlayer>.Instance.sePlay(DecideSeId);
		
		close ();
	}
	//! ボタンが選択済か
	public bool IsSelected {
		get { return isSelected_; }
	}
	//! 選択したボタンのID
	public int SelectedId {
		get { return selectedId_; }
	}	
	//! ボタンの数
	public int SelectCount {
		get { return buttonList_.Count; }
	}
	//! ボタンを取得する
	public UIButton getButton(int selectId) {
		// Negative or out-of-range ids give null.
		if(selectId < 0 || buttonList_.Count <= selectId) {
			return null;
		}
		return buttonList_[selectId];
	}
}
