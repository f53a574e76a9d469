/*
 * Drives a HUD scene that shows a mini ranking window and, in a longer sequence, an item icon, a
 * talking character and an up-ranking animation. onStart wires the button to skip, hides the back
 * light root, mask and message character, then runs resultFlow, which opens the window and hides
 * the button. rankingFlow opens the same window, then uses 0.5 second waits to show and hide the
 * icon and character before starting a miniRankingUpAction. Closing the window or ending the up
 * action both lead to toBack, which removes the window, this scene and any item icon.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ミニランキングROOT
/// 
/// </summary>
public class miniRankingRoot : HudScenePrefab {

	[SerializeField]
	private UIButton button_;

	[SerializeField]
	private GameObject charaRoot_;

	[SerializeField]
	private GameObject messageWindow_;

	[SerializeField]
	private SpriteText messageWindowMsg_;

	[SerializeField]
	private GameObject backLight_;
	[SerializeField]
	private GameObject backLightRoot_;

	[SerializeField]
	private UIButton mask_;

	[SerializeField]
	private GameObject messageCharacter_;

	/// <summary>
	/// Assigned by createWindow and read by toBack, which destroys its GameObject if it is set.
	/// </summary>
	private miniRankingWindow window_;
	private GameObject icon_;
	/// <summary>
	/// setIcon fills monsterIcon_ for items in the "monster" category and icon_ for any other item;
	/// freeItemObj releases both and clears them.
	/// </summary>
	private monsterIcon monsterIcon_;
	private string category_;

	private miniRankingUpAction upAction_;
	private TalkingMecanimCharacter character_;

	/// <summary>
	/// 開始処理
	/// </summary>
	/// <param name="initHash">Init hash.</param>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		HudUtil.setButtonDelegate(button_, "nt_sys_000", () => {
				skip();
		});
		// backLightRoot_ also parents the item icon, so hiding it hides the icon until rankingFlow
		// shows it again.
		backLightRoot_.SetActive(false);
		mask_.gameObject.SetActive(false);
		messageCharacter_.SetActive(false);
		StartCoroutine(resultFlow());
		yield break;
	}

	/// <summary>
	/// 更新チェックフロー
	/// </summary>
	/// <returns>The flow.</returns>
	private IEnumerator rankingFlow()
	{
		// ウインドウを表示
		createWindow();
		yield return new WaitForSeconds(0.5f);

		messageCharacter_.SetActive(true);
		backLightRoot_.SetActive(true);
		mask_.gameObject.SetActive(true);
		// The icon is attached while backLightRoot_ is active, so it appears together with the
		// back light and mask.
		setIcon("item01_0000101");

		createCharacter();
		yield return new WaitForSeconds (0.5f);

		messageCharacter_.SetActive(false);

		backLightRoot_.SetActive(false);
		mask_.gameObject.SetActive(false);

		// createUpAction assigns upAction_, so it has to run before startAction is called on it.
		createUpAction(null);
		upAction_.startAction();
		yield break;
	}

	/// <summary>
	/// リザルトフロー
	/// </summary>
	/// <returns>The flow.</returns>
	private IEnumerator resultFlow()
	{
		// ウインドウを表示
		createWindow();
		button_.gameObject.SetActive(false);
		yield break;
	}


	/// <summary>
	/// キャラを生成
	/// </summary>
	private void createCharacter(){
		HudRoot hud = ServiceLocator<HudRoot>.Instance;
		// The result is used as a negative y offset. With ScreenHeightHalf 400 and a base height
		// of 640, this gives 400 - 320 = 80, and the character sits at local y -80.
		float characterPosX = hud.ScreenHeightHalf - (Configs.baseScreenHeight_g / 2.0f);
		
		GameObject origine = SceneResources.load<GameObject>("politicAssets.unity3d", "talker_01");
		GameObject characterObj = Instantiate(origine) as GameObject;
		characterObj.transform.parent = charaRoot_.transform;
		characterObj.transform.localPosition = new Vector3(0, -characterPosX, -1);
		character_ = characterObj.AddComponent<TalkingMecanimCharacter>();
		character_.setup();
		
		// playCharAmin uses character_, so it is only valid after the AddComponent and setup calls
		// above.
		playCharAmin();
	}

	private void playCharAmin(){

		TalkingCharacterController.MecanimCommandValue talkCommandValue = new TalkingCharacterController.MecanimCommandValue();						
		talkCommandValue.setAnimeIds(2, 1, 1, 1, 1);
		character_.playAnime(1, talkCommandValue);
		
	}

	/// <summary>
	/// UpActionを生成
	/// </summary>
	private void createUpAction(Hashtable hash){
		GameObject origine = SceneResources.load<GameObject>("politicAssets.unity3d", "miniRankingUpAction");
		GameObject upActionObj = Instantiate(origine) as GameObject;
		upActionObj.transform.parent = transform;
		// This places the up action at local z -10 under this root; the window stays at the
		// origin.
		upActionObj.transform.localPosition = Vector3.back * 10.0f;
		upAction_ = upActionObj.GetComponent<miniRankingUpAction>();

		// The end callback closes everything through toBack. The ranking callback only hides the
		// up action and the button, and leaves the window open.
		upAction_.setup(hash, ()=>{
			upActionEndCallback();
		},()=>{
			upActionRankingCallback();
		});
	}

	/// <summary>
	/// スキップしました
	/// </summary>
	private void skip() {
	}

	private void upActionEndCallback(){
		toBack ();
	}
	
	private void upActionRankingCallback(){
		upAction_.gameObject.SetActive (false);
		button_.gameObject.SetActive (false);
	}
	
	private void createWindow()
	{
		GameObject origine = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingWindow");
		GameObject windowObj = Instantiate(origine) as GameObject;
		windowObj.transform.parent = transform;
		windowObj.transform.localPosition = new Vector3(0, 0, 0);
		window_ = windowObj.GetComponent<miniRankingWindow>();
		// windwoClose is passed as the window's end callback. miniRankingWindow calls it when its
		// ranking list comes back empty.
		window_.setup(new Hashtable(), miniRankingWindow.Type.Start, windwoClose);
	}
	
	private void windwoClose()
	{
		toBack();
	}
	
	private void toBack()
	{
		// The window is destroyed first, then onDelete removes this scene. Icons are released in
		// every case, even when no window exists.
		if(null != window_)
		{
			Destroy(window_.gameObject);
		}

		onDelete((Hashtable)null);
		freeItemObj();
	}
	
	private void setIcon(string itemId){
		ItemTableAccessor itemTableAccessor = Singleton<ItemTableAccessor>.Instance;
		category_ = itemTableAccessor.getCategory(itemId);
		
		// Each branch is guarded by its own null check, so a later call with another item of the
		// same kind keeps the first icon.
		if (category_=="monster") {
			if (null == monsterIcon_) {
				monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monsterIcon_.transform.parent = backLightRoot_.gameObject.transform;
				monsterIcon_.transform.localPosition =Vector3.back;
				monsterIcon_.SetSize(86, 86);
				monsterIcon_.gameObject.SetActive (true);
				monsterIcon_.setup( itemTableAccessor.getParameterId(itemId));
			}
		} else {
			if (null == icon_) {
				icon_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
				icon_.transform.parent = backLightRoot_.gameObject.transform;
				icon_.transform.localPosition = Vector3.zero;
				icon_.SetActive (true);
				icon_.GetComponent<itemObject>().setSprite(itemId);
			}
		}
	}

	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update ()
	{
		if (backLight_ != null) {
			// Spins 90 degrees per second about this root's forward axis. At 60 frames per second
			// that is about 1.5 degrees per frame.
			backLight_.transform.RotateAround (backLight_.transform.position, transform.forward, Time.deltaTime * 90f);
		}
	}

	public void freeItemObj(){
		// The pooled monster icon is freed and then returned to the pool. Both fields are nulled
		// afterwards, so calling this again does nothing.
		if (monsterIcon_ != null) {
			monsterIcon_.free ();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
			monsterIcon_ = null;
		}
		
		if (icon_ != null) {
			Destroy (icon_);
			icon_ = null;
		}
	}
}
